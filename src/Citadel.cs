/// <summary>
/// The region's seat of power (asset type 0). Capturing it is the first step to governorship.
/// </summary>
public class Citadel : Location
{
}
