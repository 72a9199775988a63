/// <summary>
/// Headgear. Categories 0 to 3 are light, medium, heavy and full helmets, with item numbers 0..10,
/// 100..110, 200..206 and 300..304. Number 206 is the crown.
/// </summary>
[System.Serializable]
public class Helmet : Item
{
    /// <summary>
    /// Sets the base stats for the item number and marks the item as crafted when _crafted is set.
    /// Light and medium helmets carry no stamina penalty, which matches what GetPenalty shows for
    /// categories 0 and 1.
    /// </summary>
    public void InitializeItem(int _category, int _number, bool _crafted)
    {
        itemMasterCategory = (int)ItemMasterCategoryEnum.Helmet;
        itemCategory = _category;
        itemNumber = _number;
        recipeCategory = _category;
        recipeNumber = _number;
        iconNumber = _number % 100;
        isCraftedItem = _crafted;
        isCrown = _number == 206;

        switch (_number)
        {
            //light helmets
            case 0: SetStats(1, 1, 0, 0, 150); break;
            case 1: SetStats(1, 2, 0, 0, 150); break;
            case 2: SetStats(1, 2, 0, 0, 150); break;
            case 3: SetStats(1, 1, 0, 0, 150); break;
            case 4: SetStats(1, 3, 1, 0, 200); break;
            case 5: SetStats(2, 3, 1, 0, 250); break;
            case 6: SetStats(1, 1, 0, 0, 150); break;
            case 7: SetStats(2, 2, 1, 0, 200); break;
            case 8: SetStats(1, 2, 0, 0, 150); break;
            case 9: SetStats(1, 3, 0, 0, 150); break;
            case 10: SetStats(1, 1, 0, 0, 150); break;

            //medium helmets
            case 100: SetStats(3, 4, 1, 0, 400); break;
            case 101: SetStats(3, 5, 2, 0, 400); break;
            case 102: SetStats(4, 5, 1, 0, 450); break;
            case 103: SetStats(4, 6, 2, 0, 450); break;
            case 104: SetStats(3, 4, 1, 0, 400); break;
            case 105: SetStats(4, 4, 2, 0, 400); break;
            case 106: SetStats(3, 5, 2, 0, 400); break;
            case 107: SetStats(3, 6, 1, 0, 450); break;
            case 108: SetStats(3, 3, 1, 0, 350); break;
            case 109: SetStats(4, 5, 2, 0, 450); break;
            case 110: SetStats(4, 4, 2, 0, 400); break;

            //heavy helmets
            case 200: SetStats(5, 7, 3, 1, 700); break;
            case 201: SetStats(6, 8, 2, 1, 750); break;
            case 202: SetStats(5, 7, 2, 1, 700); break;
            case 203: SetStats(6, 7, 3, 1, 700); break;
            case 204: SetStats(5, 8, 2, 1, 700); break;
            case 205: SetStats(6, 9, 3, 1, 750); break;
            case 206: SetStats(7, 10, 2, 1, 2000); break;

            //full helmets
            case 300: SetStats(8, 10, 5, 1, 1000); break;
            case 301: SetStats(8, 11, 4, 1, 1000); break;
            case 302: SetStats(7, 12, 4, 1, 1000); break;
            case 303: SetStats(7, 10, 4, 1, 950); break;
            case 304: SetStats(9, 12, 4, 1, 1200); break;
        }

        CalculateTotalBonuses();
    }

    private void SetStats(int _armor, int _hitPoints, int _hitCritPenalty, int _staminaPenalty, int _cost)
    {
        armorPoints = _armor;
        hitPoints = _hitPoints;
        hitCritPenalty = _hitCritPenalty;
        staminaPenalty = _staminaPenalty;
        itemCost = _cost;
    }
}
