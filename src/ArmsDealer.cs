/// <summary>
/// The arms dealer's compound (asset type 7), guarded by mercenaries.
/// </summary>
public class ArmsDealer : Location
{
}
