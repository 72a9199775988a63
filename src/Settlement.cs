/// <summary>
/// A town of the wasteland (asset type 2), with a market and a garrison of militia.
/// </summary>
public class Settlement : Location
{
}
