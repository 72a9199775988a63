/// <summary>
/// Shields. Category 8 is light (800, 801) and 9 heavy (900, 901); the icon number indexes the
/// light or heavy sprite set. Every shield brings the shield bash and shields up actions.
/// </summary>
[System.Serializable]
public class Shield : Item
{
    public void InitializeItem(int _category, int _number, bool _crafted)
    {
        itemMasterCategory = (int)ItemMasterCategoryEnum.Shield;
        itemCategory = _category;
        itemNumber = _number;
        recipeCategory = _category;
        recipeNumber = _number;
        iconNumber = _number % 100;
        isCraftedItem = _crafted;

        switch (_number)
        {
            //light shields
            case 800: SetStats(10, 2, 4, 1, 1, 350); break;
            case 801: SetStats(12, 1, 3, 1, 1, 350); break;

            //heavy shields
            case 900: SetStats(20, 4, 8, 3, 1, 700); break;
            case 901: SetStats(18, 3, 7, 2, 1, 700); break;
        }

        ActionsAvailable.Clear();
        ActionsAvailable.Add(new Action(220));
        ActionsAvailable.Add(new Action(221));

        CalculateTotalBonuses();
    }

    private void SetStats(int _block, int _armor, int _hitPoints, int _hitCritPenalty, int _staminaPenalty, int _cost)
    {
        blockBonus = _block;
        armorPoints = _armor;
        hitPoints = _hitPoints;
        hitCritPenalty = _hitCritPenalty;
        staminaPenalty = _staminaPenalty;
        itemCost = _cost;
    }
}
