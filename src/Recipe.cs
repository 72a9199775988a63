using System.Collections.Generic;
using System.Linq;
using static Raiders;

/// <summary>
/// A known crafting recipe. Categories 0..15 make the helmet, armor, shield or weapon whose item
/// number is recipeNumber; 16 (recipe 160) makes a sieger and 17 (recipe 161) a road mine, both
/// attached to the first party. The stat ranges run from a regular to a critical crafting success.
/// </summary>
[System.Serializable]
public class Recipe
{
    public int recipeCategory;
    public int recipeNumber;
    public int iconNumber;

    //type flags, which pick the building and success bonus
    public bool isArmor;
    public bool isMeleeWeapon;
    public bool isRangedWeapon;
    public bool isMachine;

    //stats of the crafted item
    public int armorPoints;
    public int armorPointsHigh;
    public int hitPointBonus;
    public int hitPointBonusHigh;
    public int itemStaminaPenalty;
    public int itemPenalty;
    public int weaponDamage;
    public int weaponDamageHigh;
    public int weaponCriticalDamage;
    public int weaponCriticalDamageHigh;
    public int weaponStaminaCost;
    public int ammoCapacity;

    public List<Action> ActionsAvailable = new List<Action>();

    //materials taken from the hideout
    public int steelRequired;
    public int plasticRequired;
    public int leatherRequired;
    public int clothRequired;
    public int woodRequired;
    public int rubberRequired;
    public int saltpeterRequired;
    public int camelsRequired;

    //how far a critical success raises each stat above a regular one
    private const int craftArmorSpread = 2;
    private const int craftHitPointSpread = 5;
    private const int craftDamageSpread = 4;
    private const int craftCriticalDamageSpread = 4;

    //building types (Building.buildingType) that allow crafting
    private const int siegeFactoryBuilding = 10;
    private const int blackSmithBuilding = 14;
    private const int metalPressBuilding = 15;
    private const int armorShopBuilding = 20;

    /// <summary>
    /// Takes the stats, actions and materials from the item the recipe makes. Shields show one
    /// armor value, so only their hit points vary with success.
    /// </summary>
    public void InitializeRecipe(int _category, int _number, int _icon)
    {
        recipeCategory = _category;
        recipeNumber = _number;
        iconNumber = _icon;

        isArmor = _category >= 0 && _category <= 9;
        isMeleeWeapon = _category >= 10 && _category <= 13;
        isRangedWeapon = _category == 14 || _category == 15;
        isMachine = _category == 16 || _category == 17;

        if (isMachine)
        {
            AssignMachineResources();
            return;
        }

        Item _item = CreateItem(false);

        armorPoints = _item.armorPoints;
        armorPointsHigh = armorPoints;
        hitPointBonus = _item.hitPoints;
        hitPointBonusHigh = hitPointBonus;
        itemStaminaPenalty = _item.staminaPenalty;
        itemPenalty = _item.hitCritPenalty;
        weaponDamage = _item.weaponBaseDamage;
        weaponDamageHigh = weaponDamage;
        weaponCriticalDamage = _item.weaponBaseCriticalDamage;
        weaponCriticalDamageHigh = weaponCriticalDamage;
        weaponStaminaCost = _item.staminaCost;
        ActionsAvailable = _item.ActionsAvailable;

        if (isArmor)
        {
            hitPointBonusHigh = hitPointBonus + craftHitPointSpread;

            if (_category <= 7)
            {
                armorPointsHigh = armorPoints + craftArmorSpread;
            }
        }
        else
        {
            weaponDamageHigh = weaponDamage + craftDamageSpread;
            weaponCriticalDamageHigh = weaponCriticalDamage + craftCriticalDamageSpread;
            ammoCapacity = ((Weapon)_item).GetWeaponAmmoCapacity();
        }

        ResourcesForItem.AssignResourceAmount(_category, _number);
        steelRequired = ResourcesForItem.steelAmount;
        plasticRequired = ResourcesForItem.plasticAmount;
        leatherRequired = ResourcesForItem.leatherAmount;
        clothRequired = ResourcesForItem.clothAmount;
    }

    /// <summary>
    /// With law 25 adopted, each material of a sieger costs GameData.lp25 more.
    /// </summary>
    private void AssignMachineResources()
    {
        if (recipeNumber == 160)
        {
            steelRequired = 80;
            plasticRequired = 20;
            woodRequired = 40;
            rubberRequired = 20;
            saltpeterRequired = 20;
            camelsRequired = 2;

            if (PlayerOperation.CheckLawAdopted(25))
            {
                steelRequired += GameData.lp25;
                plasticRequired += GameData.lp25;
                woodRequired += GameData.lp25;
                rubberRequired += GameData.lp25;
                saltpeterRequired += GameData.lp25;
            }
        }
        else
        {
            saltpeterRequired = 30;
            steelRequired = 10;
            plasticRequired = 4;
        }
    }

    private Item CreateItem(bool _crafted)
    {
        if (recipeCategory <= 3)
        {
            Helmet _helmet = new Helmet();
            _helmet.InitializeItem(recipeCategory, recipeNumber, _crafted);
            return _helmet;
        }
        if (recipeCategory <= 7)
        {
            Armor _armor = new Armor();
            _armor.InitializeItem(recipeCategory, recipeNumber, _crafted);
            return _armor;
        }
        if (recipeCategory <= 9)
        {
            Shield _shield = new Shield();
            _shield.InitializeItem(recipeCategory, recipeNumber, _crafted);
            return _shield;
        }

        Weapon _weapon = new Weapon();
        _weapon.InitializeItem(recipeCategory, recipeNumber, _crafted);
        return _weapon;
    }

    public string GetName()
    {
        if (isMachine)
        {
            return recipeNumber == 160 ? GameText.siegeMachine : GameText.roadsideTrap;
        }

        return CreateItem(false).GetName();
    }

    public string GetDescription()
    {
        if (isMachine)
        {
            return recipeNumber == 160 ? GameText.siegeMachineDesc : GameText.roadsideTrapDesc;
        }

        return CreateItem(false).GetDescription();
    }

    public string GetPenalty()
    {
        if (isMachine)
        {
            return "";
        }

        return CreateItem(false).GetPenalty();
    }

    /// <summary>
    /// Every material is checked against the first player base.
    /// </summary>
    public bool CheckEnoughResources()
    {
        RaiderHideout _hideout = Lists.PlayerBaseList[0];

        return _hideout.inventorySteel >= steelRequired
            && _hideout.inventoryPlastic >= plasticRequired
            && _hideout.inventoryLeather >= leatherRequired
            && _hideout.inventoryCloth >= clothRequired
            && _hideout.inventoryWood >= woodRequired
            && _hideout.inventoryRubber >= rubberRequired
            && _hideout.inventorySaltpeter >= saltpeterRequired
            && _hideout.inventoryCamels >= camelsRequired;
    }

    /// <summary>
    /// Melee weapons need a blacksmith, ranged weapons a metal press, helmets, armor and shields
    /// an armor shop, and machines a siege factory, in the first player base.
    /// </summary>
    public bool CheckIfBuildingPresent()
    {
        int _buildingType = armorShopBuilding;

        if (isMeleeWeapon)
        {
            _buildingType = blackSmithBuilding;
        }
        if (isRangedWeapon)
        {
            _buildingType = metalPressBuilding;
        }
        if (isMachine)
        {
            _buildingType = siegeFactoryBuilding;
        }

        return Lists.PlayerBaseList[0].BuildingsConstructed.Any(p => p.buildingType == _buildingType);
    }

    /// <summary>
    /// Takes the materials, makes the item and rolls its success. The crafting screen only offers
    /// this once CheckEnoughResources and CheckIfBuildingPresent pass, and for machines once a
    /// party exists. Items go to the organization stockpile; machines to the first party.
    /// </summary>
    public void CraftItem()
    {
        RaiderHideout _hideout = Lists.PlayerBaseList[0];
        _hideout.inventorySteel -= steelRequired;
        _hideout.inventoryPlastic -= plasticRequired;
        _hideout.inventoryLeather -= leatherRequired;
        _hideout.inventoryCloth -= clothRequired;
        _hideout.inventoryWood -= woodRequired;
        _hideout.inventoryRubber -= rubberRequired;
        _hideout.inventorySaltpeter -= saltpeterRequired;
        _hideout.inventoryCamels -= camelsRequired;

        if (isMachine)
        {
            CraftMachine();
            return;
        }

        Item _item = CreateItem(true);

        switch (RollCraftingSuccess(_item))
        {
            //exceptional: halfway up each range
            case 1:
                _item.armorPoints = (armorPoints + armorPointsHigh) / 2;
                _item.hitPoints = (hitPointBonus + hitPointBonusHigh) / 2;
                _item.weaponBaseDamage = (weaponDamage + weaponDamageHigh) / 2;
                _item.weaponBaseCriticalDamage = (weaponCriticalDamage + weaponCriticalDamageHigh) / 2;
                break;
            //critical: the top of each range
            case 2:
                _item.armorPoints = armorPointsHigh;
                _item.hitPoints = hitPointBonusHigh;
                _item.weaponBaseDamage = weaponDamageHigh;
                _item.weaponBaseCriticalDamage = weaponCriticalDamageHigh;
                break;
        }

        switch (_item)
        {
            case Helmet _helmet:
                PlayerOperation.OrganizationHelmets.Add(_helmet);
                break;
            case Armor _armor:
                PlayerOperation.OrganizationArmor.Add(_armor);
                break;
            case Shield _shield:
                PlayerOperation.OrganizationShields.Add(_shield);
                break;
            case Weapon _weapon:
                PlayerOperation.OrganizationWeapons.Add(_weapon);
                break;
        }
    }

    /// <summary>
    /// The sieger is item 6000 and rolls with the machine success bonus, though it has no stats for
    /// the result to raise. The road mine (6001) does not roll: the crafting screen always shows it
    /// as a regular success.
    /// </summary>
    private void CraftMachine()
    {
        Item _machine = new Item();
        _machine.itemCategory = recipeCategory;
        _machine.itemNumber = recipeNumber == 160 ? 6000 : 6001;
        _machine.iconNumber = iconNumber;
        _machine.isCraftedItem = true;

        if (recipeNumber == 160)
        {
            RollCraftingSuccess(_machine);
        }

        Lists.PlayerPartyList[0].SiegeMachinesAttached.Add(_machine);
    }

    /// <summary>
    /// Returns 2 for a critical success (10 in 100 before the building bonus), 1 for an exceptional
    /// one (20 in 100) and 0 for a regular one, and sets the message the crafting screen shows.
    /// Item.RollSuccess adds the success bonus that matches the item's category.
    /// </summary>
    private int RollCraftingSuccess(Item _item)
    {
        if (_item.RollSuccess(90))
        {
            MessageOutput.craftingSuccessMessage = GameText.craftChance3;
            return 2;
        }
        if (_item.RollSuccess(80))
        {
            MessageOutput.craftingSuccessMessage = GameText.craftChance2;
            return 1;
        }

        MessageOutput.craftingSuccessMessage = GameText.craftChance1;
        return 0;
    }
}
