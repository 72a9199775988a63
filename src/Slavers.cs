/// <summary>
/// The slavers' camp (asset type 4).
/// </summary>
public class Slavers : Location
{
}
