/// <summary>
/// A tribal camp (asset type 5) guarded by savages.
/// </summary>
public class Tribe : Location
{
}
