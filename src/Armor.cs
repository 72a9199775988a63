/// <summary>
/// Body armor. Categories 4 to 7 are light, medium, heavy and full (soldier) armor, with item
/// numbers 400..402, 500..502, 600..602 and 700..701.
/// </summary>
[System.Serializable]
public class Armor : Item
{
    /// <summary>
    /// Sets the base stats for the item number and marks the item as crafted when _crafted is set.
    /// Light armor carries no penalty, which matches the "none" GetPenalty shows for category 4.
    /// The heaviest kit a unit is generated with (a heavy or full helmet, heavy armor and a heavy
    /// shield, or a soldier's full helmet and armor) costs 3 stamina, under the lowest roll of 4.
    /// </summary>
    public void InitializeItem(int _category, int _number, bool _crafted)
    {
        itemMasterCategory = (int)ItemMasterCategoryEnum.Armor;
        itemCategory = _category;
        itemNumber = _number;
        recipeCategory = _category;
        recipeNumber = _number;
        iconNumber = _number % 100;
        isCraftedItem = _crafted;

        switch (_number)
        {
            //light armor
            case 400: SetStats(3, 5, 0, 0, 300); break;
            case 401: SetStats(4, 6, 0, 0, 300); break;
            case 402: SetStats(4, 7, 0, 0, 350); break;

            //medium armor
            case 500: SetStats(7, 10, 2, 1, 600); break;
            case 501: SetStats(8, 11, 2, 1, 650); break;
            case 502: SetStats(7, 12, 1, 1, 600); break;

            //heavy armor
            case 600: SetStats(11, 16, 3, 1, 900); break;
            case 601: SetStats(10, 18, 3, 1, 900); break;
            case 602: SetStats(12, 16, 4, 1, 950); break;

            //full armor
            case 700: SetStats(14, 20, 3, 2, 1300); break;
            case 701: SetStats(15, 22, 4, 2, 1300); break;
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
