/// <summary>
/// A structure built at the hideout (RaiderHideout.BuildingsConstructed). The types follow the
/// order of GameText's building tables (requirements, inputs and outputs): 0 holding pen, 1 stable,
/// 2 watering hole, 3 brewery, 4 hospital, 5 vault, 6 sweat shop, 7 salting shack, 8 warehouse,
/// 9 barracks, 10 siege factory, 11 chophouse, 12 ammo press, 13 counterfeit shop, 14 blacksmith,
/// 15 metal press, 16 brothel, 17 plastic recycler, 18 tannery, 19 furnace, 20 armor shop,
/// 21 gambling den, 22 fight pit, 23 longhouse, 24 well, 25 water works. buildingOutput is the
/// amount of the building's output (GameText.xCraft2): a daily yield for producers, a capacity for
/// the warehouse and stable, a crafting success bonus for the workshops, leader hit points for the
/// longhouse.
/// </summary>
[System.Serializable]
public class Building
{
    public int buildingType;
    public int buildingOutput;

    public string GetName()
    {
        string _name = "";

        switch (buildingType)
        {
            default:
                break;
            case 0:
                _name = GameText.holdingPen;
                break;
            case 1:
                _name = GameText.stable;
                break;
            case 2:
                _name = GameText.wateringHole;
                break;
            case 3:
                _name = GameText.brewery;
                break;
            case 4:
                _name = GameText.hospital;
                break;
            case 5:
                _name = GameText.vault;
                break;
            case 6:
                _name = GameText.sweatShop;
                break;
            case 7:
                _name = GameText.saltingShack;
                break;
            case 8:
                _name = GameText.warehouse;
                break;
            case 9:
                _name = GameText.barracks;
                break;
            case 10:
                _name = GameText.siegeFactory;
                break;
            case 11:
                _name = GameText.chopHouse;
                break;
            case 12:
                _name = GameText.ammoPress;
                break;
            case 13:
                _name = GameText.counterfeitShop;
                break;
            case 14:
                _name = GameText.blackSmith;
                break;
            case 15:
                _name = GameText.metalPress;
                break;
            case 16:
                _name = GameText.brothel;
                break;
            case 17:
                _name = GameText.plasticsRecycler;
                break;
            case 18:
                _name = GameText.tannery;
                break;
            case 19:
                _name = GameText.furnace;
                break;
            case 20:
                _name = GameText.armorShop;
                break;
            case 21:
                _name = GameText.gamblingDen;
                break;
            case 22:
                _name = GameText.arena;
                break;
            case 23:
                _name = GameText.longhouse;
                break;
            case 24:
                _name = GameText.well;
                break;
            case 25:
                _name = GameText.waterWorks;
                break;
        }

        return _name;
    }

    /// <summary>
    /// What the output is, in a word or two, for lines such as "Brewery (20) Beer generated per
    /// day": the produced good for producers, otherwise the output label of GameText's table.
    /// </summary>
    public string GetCraftingOutputDescriptionShort()
    {
        string _description = "";

        switch (buildingType)
        {
            default:
                break;
            case 0:
                _description = GameText.holdingPenCraft2;
                break;
            case 1:
                _description = GameText.stableCraft2;
                break;
            case 2:
                _description = GameText.wateringHoleCraft2;
                break;
            case 3:
                _description = GameText.beer;
                break;
            case 4:
                _description = GameText.hospitalCraft2;
                break;
            case 5:
                _description = GameText.vaultCraft2;
                break;
            case 6:
                _description = GameText.cloth;
                break;
            case 7:
                _description = GameText.saltingShackCraft2;
                break;
            case 8:
                _description = GameText.warehouseCraft2;
                break;
            case 9:
                _description = GameText.barracksCraft2;
                break;
            case 10:
                _description = GameText.siegeFactoryCraft2;
                break;
            case 11:
                _description = GameText.meat;
                break;
            case 12:
                _description = GameText.ammo;
                break;
            case 13:
                _description = GameText.chips;
                break;
            case 14:
                _description = GameText.weaponsmithCraft2;
                break;
            case 15:
                _description = GameText.gunsmithCraft2;
                break;
            case 16:
                _description = GameText.morale;
                break;
            case 17:
                _description = GameText.plastic;
                break;
            case 18:
                _description = GameText.leather;
                break;
            case 19:
                _description = GameText.steel;
                break;
            case 20:
                _description = GameText.armorsmithCraft2;
                break;
            case 21:
                _description = GameText.chips;
                break;
            case 22:
                _description = GameText.arenaCraft2;
                break;
            case 23:
                _description = GameText.longhouseCraft2;
                break;
            case 24:
                _description = GameText.water;
                break;
            case 25:
                _description = GameText.waterWorksCraft2;
                break;
        }

        return _description;
    }
}
