/// <summary>
/// The material table for crafting and breaking down items, and for the land-sail and artillery
/// parts. Each Assign call refills the shared amounts, which the caller reads straight after.
/// A breakdown returns each amount divided by breakdownDivisor.
/// </summary>
public static class ResourcesForItem
{
    public static int breakdownDivisor = 2;

    public static int clothAmount;
    public static int leatherAmount;
    public static int plasticAmount;
    public static int steelAmount;
    public static int woodAmount;
    public static int rubberAmount;

    /// <summary>
    /// Equipment costs go by category: helmets 0..3, armor 4..7, shields 8 and 9, weapons 10..15,
    /// each using the materials Item.ReturnResources gives back for it. Accessories (category 20)
    /// go by item number.
    /// </summary>
    public static void AssignResourceAmount(int _itemCategory, int _itemNumber)
    {
        SetAmounts(0, 0, 0, 0, 0, 0);

        switch (_itemCategory)
        {
            //helmets (cloth, leather, plastic, steel)
            case 0: SetAmounts(10, 0, 4, 0, 0, 0); break;
            case 1: SetAmounts(10, 8, 6, 0, 0, 0); break;
            case 2: SetAmounts(6, 8, 8, 10, 0, 0); break;
            case 3: SetAmounts(6, 10, 10, 16, 0, 0); break;

            //armor
            case 4: SetAmounts(16, 8, 2, 2, 0, 0); break;
            case 5: SetAmounts(10, 16, 6, 6, 0, 0); break;
            case 6: SetAmounts(8, 12, 10, 20, 0, 0); break;
            case 7: SetAmounts(10, 14, 14, 26, 0, 0); break;

            //shields
            case 8: SetAmounts(0, 6, 0, 10, 0, 0); break;
            case 9: SetAmounts(0, 8, 8, 16, 0, 0); break;

            //weapons
            case 10: SetAmounts(0, 4, 2, 10, 0, 0); break;
            case 11: SetAmounts(0, 4, 4, 16, 0, 0); break;
            case 12: SetAmounts(0, 4, 4, 8, 0, 0); break;
            case 13: SetAmounts(0, 4, 6, 14, 0, 0); break;
            case 14: SetAmounts(0, 2, 8, 14, 0, 0); break;
            case 15: SetAmounts(0, 4, 10, 20, 0, 0); break;

            //accessories
            case 20:
                switch (_itemNumber)
                {
                    case 5000: SetAmounts(0, 0, 4, 0, 0, 0); break;
                    case 5001: SetAmounts(2, 2, 0, 0, 0, 0); break;
                    case 5002: SetAmounts(0, 0, 4, 0, 0, 0); break;
                    case 5003: SetAmounts(2, 4, 0, 0, 0, 0); break;
                    case 5004: SetAmounts(4, 0, 0, 0, 0, 0); break;
                    case 5005: SetAmounts(0, 0, 0, 6, 0, 0); break;
                    case 5006: SetAmounts(2, 0, 4, 0, 0, 0); break;
                    case 5007: SetAmounts(0, 2, 0, 0, 0, 0); break;
                    case 5008: SetAmounts(0, 0, 2, 2, 0, 0); break;
                    case 5009: SetAmounts(0, 0, 4, 0, 0, 0); break;
                    case 5010: SetAmounts(0, 2, 0, 2, 0, 0); break;
                    case 5011: SetAmounts(2, 2, 0, 0, 0, 0); break;
                    case 5012: SetAmounts(0, 2, 4, 4, 0, 0); break;
                    case 5013: SetAmounts(6, 0, 0, 0, 0, 0); break;
                    case 5014: SetAmounts(0, 2, 0, 6, 0, 0); break;
                    case 5015: SetAmounts(0, 4, 0, 2, 0, 0); break;
                    case 5020: SetAmounts(6, 0, 4, 0, 0, 0); break;
                    case 5021: SetAmounts(0, 0, 6, 4, 0, 0); break;
                    case 5022: SetAmounts(0, 0, 4, 0, 0, 0); break;
                    case 5023: SetAmounts(0, 0, 0, 6, 0, 0); break;
                    case 5024: SetAmounts(6, 4, 0, 4, 0, 0); break;
                    case 5025: SetAmounts(0, 0, 8, 4, 0, 0); break;
                    case 5500: SetAmounts(0, 0, 8, 4, 0, 0); break;
                    case 5501: SetAmounts(0, 0, 4, 4, 0, 0); break;
                    case 5502: SetAmounts(0, 0, 6, 6, 0, 0); break;
                    case 5503: SetAmounts(0, 0, 2, 8, 0, 0); break;
                    case 5504: SetAmounts(0, 0, 2, 2, 0, 0); break;
                    case 5505: SetAmounts(0, 0, 2, 0, 0, 0); break;
                }
                break;
        }
    }

    /// <summary>
    /// Land-sail parts 0..5: sails, hull, skids, navigation, cabin, rigging.
    /// </summary>
    public static void AssignResourceAmountLandSail(int _schematicNumber)
    {
        SetAmounts(0, 0, 0, 0, 0, 0);

        switch (_schematicNumber)
        {
            //cloth, leather, plastic, steel, wood, rubber
            case 0: SetAmounts(60, 10, 0, 0, 10, 0); break;
            case 1: SetAmounts(0, 0, 10, 20, 80, 0); break;
            case 2: SetAmounts(0, 0, 0, 40, 20, 10); break;
            case 3: SetAmounts(0, 0, 30, 10, 0, 10); break;
            case 4: SetAmounts(0, 10, 30, 20, 30, 10); break;
            case 5: SetAmounts(20, 30, 0, 0, 10, 20); break;
        }
    }

    /// <summary>
    /// Artillery parts 0..5: barrel, recoil system, trail assembly, platform, suspension,
    /// sighting. They take plastic, steel and rubber only, the rows the crafting screen shows.
    /// </summary>
    public static void AssignResourceAmountArtillery(int _schematicNumber)
    {
        SetAmounts(0, 0, 0, 0, 0, 0);

        switch (_schematicNumber)
        {
            //plastic, steel, rubber
            case 0: SetAmounts(0, 0, 0, 60, 0, 0); break;
            case 1: SetAmounts(0, 0, 10, 30, 0, 20); break;
            case 2: SetAmounts(0, 0, 10, 30, 0, 0); break;
            case 3: SetAmounts(0, 0, 0, 40, 0, 10); break;
            case 4: SetAmounts(0, 0, 0, 20, 0, 40); break;
            case 5: SetAmounts(0, 0, 30, 10, 0, 0); break;
        }
    }

    private static void SetAmounts(int _cloth, int _leather, int _plastic, int _steel, int _wood, int _rubber)
    {
        clothAmount = _cloth;
        leatherAmount = _leather;
        plasticAmount = _plastic;
        steelAmount = _steel;
        woodAmount = _wood;
        rubberAmount = _rubber;
    }
}
