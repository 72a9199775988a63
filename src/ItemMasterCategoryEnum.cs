/// <summary>
/// The values of Item.itemMasterCategory, which the upgrade, comparison and recipe switches read
/// as 0 helmets, 1 shields, 2 armor and 3 weapons.
/// </summary>
public enum ItemMasterCategoryEnum
{
    Helmet = 0,
    Shield = 1,
    Armor = 2,
    Weapon = 3,
    Accessory = 4
}
