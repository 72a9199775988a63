using UnityEngine;

/// <summary>
/// Accessories. Chest pieces 5000..5015 give a passive bonus or a protection flag (set on the
/// wearer by Unit.AddAccessoryBonus), arm pieces 5020..5025 give one combat action, and the
/// non-combat pieces 5500..5505 work outside combat. Breakdown reads them as item category 20.
/// </summary>
[System.Serializable]
public class Accessory : Item
{
    public string rarityLabel;

    /// <summary>
    /// Rolls a chest or arm piece: common about 65 times in 100, rare 25 and legendary 10.
    /// </summary>
    public void InitializeCombatAccessory()
    {
        int[] _common = { 5000, 5001, 5002, 5003, 5004, 5006, 5007, 5011 };
        int[] _rare = { 5005, 5008, 5009, 5010, 5014, 5015, 5020, 5022 };
        int[] _legendary = { 5012, 5013, 5021, 5023, 5024, 5025 };

        int _roll = Random.Range(0, 100);

        if (_roll < 65)
        {
            rarityLabel = GameText.common;
            itemCost = 300;
            CreateAccessory(_common[Random.Range(0, _common.Length)]);
        }
        else if (_roll < 90)
        {
            rarityLabel = GameText.rare;
            itemCost = 700;
            CreateAccessory(_rare[Random.Range(0, _rare.Length)]);
        }
        else
        {
            rarityLabel = GameText.legendary;
            itemCost = 1200;
            CreateAccessory(_legendary[Random.Range(0, _legendary.Length)]);
        }
    }

    /// <summary>
    /// Index 0..5: water purifier, camping lantern, metal detector, wood saw, compass, toothbrush.
    /// </summary>
    public void InitializeNonCombatAccessory(int _index)
    {
        rarityLabel = GameText.uniqueAccessory;
        itemCost = 500;
        CreateAccessory(5500 + _index);
    }

    private void CreateAccessory(int _number)
    {
        itemMasterCategory = (int)ItemMasterCategoryEnum.Accessory;
        itemCategory = 20;
        itemNumber = _number;

        // Sprites run chest pieces 0..15, arm pieces 16..21, then non-combat pieces 22..27.
        if (_number >= 5500)
        {
            iconNumber = _number - 5500 + 22;
        }
        else if (_number >= 5020)
        {
            iconNumber = _number - 5020 + 16;
        }
        else
        {
            iconNumber = _number - 5000;
        }

        // The bonuses are set directly on the totals: accessories take no upgrades, mods or kill
        // notches, so CalculateTotalBonuses never runs on them. Hit points go on the base field.
        switch (_number)
        {
            case 5000:
                hitDamageBonus = GameData.shadesBonus;
                break;
            case 5001:
                criticalDamageBonus = GameData.eyePatchBonus;
                break;
            case 5002:
                hitChanceBonus = GameData.diceBonus;
                break;
            case 5003:
                initiativeBonus = GameData.drumBonus;
                break;
            case 5004:
                staminaBonus = GameData.dustMaskBonus;
                break;
            case 5005:
                hitDamageBonus = GameData.brassKnucklesBonus;
                break;
            case 5006:
                staminaBonus = GameData.filtrationMaskBonus;
                break;
            case 5007:
                initiativeBonus = GameData.boneBraceletBonus;
                break;
            case 5010:
                hitPoints = GameData.luckyCharmBonus;
                break;
            case 5011:
                hitDamageBonus = GameData.eyePatchTwoBonus;
                break;
            case 5014:
                hitPoints = GameData.groinPlateBonus;
                break;
            case 5015:
                hitPoints = GameData.skullCupBonus;
                break;

            //arm pieces: aid kit, taser, inhaler, bugle, bomb vest, radio (artillery strike)
            case 5020:
                ActionsAvailable.Add(new Action(240));
                break;
            case 5021:
                ActionsAvailable.Add(new Action(241));
                break;
            case 5022:
                ActionsAvailable.Add(new Action(242));
                break;
            case 5023:
                ActionsAvailable.Add(new Action(243));
                break;
            case 5024:
                ActionsAvailable.Add(new Action(244));
                break;
            case 5025:
                ActionsAvailable.Add(new Action(1001));
                break;
        }
    }

    /// <summary>
    /// The effect text: the loot description for combat pieces, the daily effect for the others.
    /// </summary>
    public string GetBonusDescription()
    {
        string _description = GetAccessoryBonusDescriptionForLoot();

        switch (itemNumber)
        {
            case 5500:
                _description = GameText.accessory0ocDesc;
                break;
            case 5501:
                _description = GameText.accessory1ocDesc;
                break;
            case 5502:
                _description = GameText.accessory2ocDesc;
                break;
            case 5503:
                _description = GameText.accessory3ocDesc;
                break;
            case 5504:
                _description = GameText.accessory4ocDesc;
                break;
            case 5505:
                _description = GameText.accessory5ocDesc;
                break;
        }

        return _description;
    }
}
