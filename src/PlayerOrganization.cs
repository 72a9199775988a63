using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player's raider organization: its chips and fear, the stockpiles of unequipped gear,
/// modifications and schematics, the captured tradesmen, the officer posts, the laws adopted, the
/// black market's visits and the ledger totals, and the player's own character.
/// Capacities and bonuses are worked out from the first player base's buildings and the treasure
/// room whenever they are asked for.
/// </summary>
[System.Serializable]
public class PlayerOrganization
{
    //Base amounts, before buildings, treasures and leadership
    private const int baseResourceCapacity = 300;       //Each resource in the hideout
    private const int baseLivestockCapacity = 10;       //Camels, and cattle, in the hideout
    private const int baseGarrisonCapacity = 10;        //Hideout (and a captured raider hideout)
    private const int baseLocationGarrisonCapacity = 5; //Any other captured location
    private const int baseMaximumFear = 100;
    private const int dailyTaxesPerSettlement = 50;     //Chips from each captured settlement
    public const int blackMarketChipsPerVisit = 5000;   //The caravans' chips for buying resources
    private const int profitShareMaximum = 50;          //Percent

    //Treasury
    public int chips = 0;
    public int fear = 0;
    public int profitSharePercentage = 10;              //Percent of the takings shared with the raiders

    //Character
    public PlayerCharacter OrganizationPlayerCharacter = new PlayerCharacter();
    public int organizationKills = 0;
    public int organizationDeaths = 0;
    public bool hasSergeant = false;
    public bool hasLieutenant = false;
    public int bannerNumber = 0;                        //0 double fear, 1 double experience, 2 hit chance

    //Stockpiles
    public List<Weapon> OrganizationWeapons = new List<Weapon>();
    public List<Armor> OrganizationArmor = new List<Armor>();
    public List<Helmet> OrganizationHelmets = new List<Helmet>();
    public List<Shield> OrganizationShields = new List<Shield>();
    public List<Accessory> OrganizationAccessories = new List<Accessory>();
    public List<Modification> OrganizationWeaponsModifications = new List<Modification>();
    public List<Modification> OrganizationHelmetModifications = new List<Modification>();
    public List<Modification> OrganizationArmorModifications = new List<Modification>();
    public List<LandSailSchematic> OrganizationLandSailSchematics = new List<LandSailSchematic>();
    public List<ArtillerySchematic> OrganizationArtillerySchematics = new List<ArtillerySchematic>();
    public bool landSailBuilt = false;
    public bool artilleryBuilt = false;
    public bool hasCompassAccessory = false;

    //Captives
    public List<Tradesman> TradesmenCollected = new List<Tradesman>();
    public bool hasRatCatcher = false;
    public bool hasDiplomat = false;
    public bool hasSpy = false;

    //Activities
    public bool arenaFightAvailable = true;             //One fight pit match a day
    // A new game starts on the first day of a month, while the black market caravans are in
    // (GameText.blackMarketOpen).
    public bool blackMarketAvailable = true;
    public int blackMarketChipsAvailable = blackMarketChipsPerVisit;

    //Laws
    // Each law value stays 0 until its law is adopted, so callers can add them unconditionally.
    public List<int> LawsAdopted = new List<int>();
    public int law0Bonus = 0;
    public int law1Bonus = 0;
    public int law2Bonus = 0;
    public int law2Penalty = 0;
    public int law3Bonus = 0;
    public int law3Penalty = 0;
    public int law8Penalty = 0;
    public int law11Bonus = 0;
    public int law11Penalty = 0;
    public int law12Bonus = 0;
    public int law14Penalty = 0;
    public int law16Bonus = 0;
    public int law17Bonus = 0;
    public int law17Penalty = 0;
    public int law19Penalty = 0;
    public int law20Bonus = 0;
    public int law20Penalty = 0;
    public int law21Bonus = 0;
    public int law22Bonus = 0;
    public int law22Penalty = 0;
    public int law23Penalty = 0;
    public int law26Bonus = 0;
    public int law27Bonus = 0;
    public int law28Bonus = 0;
    public int law29Penalty = 0;

    //Ledger: Earnings
    public int taxesCollected = 0;
    public int goodsSold = 0;
    public int ransomPayments = 0;
    public int counterfeitEarnings = 0;
    public int gamblingEarnings = 0;
    public int lootedCaravans = 0;
    public int lootedVillages = 0;
    public int eventsEarnings = 0;
    public int demandsCaravans = 0;
    public int demandsVillages = 0;

    //Ledger: Expenses
    public int raiderCosts = 0;                         //Profit sharing paid out
    public int goodsPurchased = 0;
    public int structuresBuilt = 0;
    public int graftLosses = 0;
    public int gamblingLosses = 0;

    #region CHIPS AND FEAR
    /// <summary>
    /// Chips are clamped to 0..10,000,000, as a unit's are. The header shows the new amount.
    /// </summary>
    public void AdjustChips(int _amount)
    {
        chips = Mathf.Clamp(chips + _amount, 0, 10000000);
        HeaderPanel.instance.UpdateStats();
    }

    /// <summary>
    /// Raises the share in steps from the ledger screen, within 0 to 50 percent.
    /// </summary>
    public void AdjustProfitSharePercentage(int _amount)
    {
        profitSharePercentage = Mathf.Clamp(profitSharePercentage + _amount, 0, profitShareMaximum);
    }

    /// <summary>
    /// Gains fear, or spends it with _spend. A gain from a wasteland attack gets the leader's
    /// aggression bonus (GameData.leadership1 per point), and banner 0 doubles every gain. Fear
    /// never exceeds GetMaximumFear. The header shows the new amount.
    /// </summary>
    public void AddFear(bool _wastelandAttack, int _amount, bool _spend)
    {
        if (_spend)
        {
            fear = Mathf.Max(fear - _amount, 0);
        }
        else
        {
            if (_wastelandAttack)
            {
                _amount += OrganizationPlayerCharacter.intimidationLevel * GameData.leadership1;
            }

            if (bannerNumber == 0)
            {
                _amount += _amount;
            }

            fear = Mathf.Clamp(fear + _amount, 0, GetMaximumFear());
        }

        HeaderPanel.instance.UpdateStats();
    }

    /// <summary>
    /// Raised by the leader's cruelty (GameData.leadership8 per point).
    /// </summary>
    private int GetMaximumFear()
    {
        return baseMaximumFear + OrganizationPlayerCharacter.crueltyLevel * GameData.leadership8;
    }

    /// <summary>
    /// Counts a kill by one of the organization's units. Treasure 5 adds fear with each kill.
    /// </summary>
    public void AdjustOrganizationKills()
    {
        organizationKills++;

        if (Lists.TreasureRoom.Any(p => p.treasureNumber == 5))
        {
            AddFear(false, GameData.treasure5, false);
        }
    }
    #endregion

    #region LAWS AND LEADERSHIP
    public bool CheckLawAdopted(int _lawNumber)
    {
        return LawsAdopted.Contains(_lawNumber);
    }

    /// <summary>
    /// Extra artillery and trap damage from the leader's shrewdness (GameData.leadership11 per
    /// point).
    /// </summary>
    public int GetShrewdnessBonus()
    {
        return OrganizationPlayerCharacter.shrewdnessLevel * GameData.leadership11;
    }
    #endregion

    #region CAPACITIES
    /// <summary>
    /// Storage for each resource in the hideout: the base, plus the warehouses' output, plus
    /// treasure 7.
    /// </summary>
    public int CalculateResourceCapacity()
    {
        int _capacity = baseResourceCapacity + GetBuildingOutput(8);

        if (Lists.TreasureRoom.Any(p => p.treasureNumber == 7))
        {
            _capacity += GameData.treasure7;
        }

        return _capacity;
    }

    /// <summary>
    /// Camels, and cattle, the hideout can hold: the base plus the stables' output.
    /// </summary>
    public int CalculateLivestockCapacity()
    {
        return baseLivestockCapacity + GetBuildingOutput(1);
    }

    /// <summary>
    /// Raiders a garrison can hold: the hideout's (also used for a captured raider hideout) or a
    /// captured location's, each raised by GameData.barracksBonus once the hideout has barracks.
    /// </summary>
    public int CalculateGarrisonCapacity(bool _isBase)
    {
        int _capacity = baseLocationGarrisonCapacity;

        if (_isBase)
        {
            _capacity = baseGarrisonCapacity;
        }

        if (Lists.PlayerBaseList[0].BuildingsConstructed.Any(p => p.buildingType == 9))
        {
            _capacity += GameData.barracksBonus;
        }

        return _capacity;
    }
    #endregion

    #region CRAFTING
    /// <summary>
    /// Crafting roll bonuses: the output of the workshop for that kind of item (armor shop,
    /// blacksmith, metal press, siege factory), plus treasure 8 for every kind.
    /// </summary>
    public int CalculateArmorSuccessBonus()
    {
        return GetBuildingOutput(20) + GetTreasureCraftingBonus();
    }

    public int CalculateMeleeWeaponSuccessBonus()
    {
        return GetBuildingOutput(14) + GetTreasureCraftingBonus();
    }

    public int CalculateRangedWeaponSuccessBonus()
    {
        return GetBuildingOutput(15) + GetTreasureCraftingBonus();
    }

    public int CalculateMachineSuccessBonus()
    {
        return GetBuildingOutput(10) + GetTreasureCraftingBonus();
    }

    /// <summary>
    /// The starting recipes: potato sack, wrapped armor, road shield, machete, pipe wrench and the
    /// 1911, each list in item number order. The lists are filled anew, so a new game knows no
    /// recipe learned in an earlier one.
    /// </summary>
    public void CreateInitialRecipes()
    {
        Lists.HelmetRecipes.Clear();
        Lists.ArmorRecipes.Clear();
        Lists.ShieldRecipes.Clear();
        Lists.WeaponRecipes.Clear();

        AddRecipe(Lists.HelmetRecipes, 0, 0);
        AddRecipe(Lists.ArmorRecipes, 4, 400);
        AddRecipe(Lists.ShieldRecipes, 8, 800);
        AddRecipe(Lists.WeaponRecipes, 10, 1000);
        AddRecipe(Lists.WeaponRecipes, 12, 1200);
        AddRecipe(Lists.WeaponRecipes, 14, 1400);
    }

    private void AddRecipe(List<Recipe> _list, int _category, int _number)
    {
        Recipe _recipe = new Recipe();
        _recipe.InitializeRecipe(_category, _number, _number % 100);
        _list.Add(_recipe);
    }

    /// <summary>
    /// The land sail is built once all six of its parts have been found and built.
    /// </summary>
    public void CheckIfLandSailBuilt()
    {
        landSailBuilt = OrganizationLandSailSchematics.Count(p => p.isBuilt) == 6;
    }

    private int GetTreasureCraftingBonus()
    {
        int _bonus = 0;

        if (Lists.TreasureRoom.Any(p => p.treasureNumber == 8))
        {
            _bonus = GameData.treasure8;
        }

        return _bonus;
    }
    #endregion

    #region DAILY INCOME
    /// <summary>
    /// Chips that the captured settlements send each day.
    /// </summary>
    public int CalculateDailyTaxes()
    {
        return Lists.SettlementList.Count(p => p.isCaptured) * dailyTaxesPerSettlement;
    }

    /// <summary>
    /// Chips that the hideout's counterfeit shops make each day.
    /// </summary>
    public int CalculateDailyCounterfieting()
    {
        return GetBuildingOutput(13);
    }

    /// <summary>
    /// Chips that the hideout's gambling dens take off the raiders each day.
    /// </summary>
    public int CalculateDailyGamblingDenDeduction()
    {
        return GetBuildingOutput(21);
    }

    /// <summary>
    /// The summed output of the first player base's buildings of one type (Building.buildingType).
    /// </summary>
    private int GetBuildingOutput(int _buildingType)
    {
        return Lists.PlayerBaseList[0].BuildingsConstructed.Where(p => p.buildingType == _buildingType).Sum(p => p.buildingOutput);
    }
    #endregion

    #region UNITS
    /// <summary>
    /// The unit that stands for a group in a message panel: the highest ranked, so the leader when
    /// present, else the first unit.
    /// </summary>
    public int UnitIndexToShow(List<Unit> _units)
    {
        int _index = 0;

        for (int i = 1; i < _units.Count; i++)
        {
            if (_units[i].unitRank > _units[_index].unitRank)
            {
                _index = i;
            }
        }

        return _index;
    }

    /// <summary>
    /// Succession after the leader's death: the highest ranked raider takes over, the higher level
    /// one between equals. Animals cannot lead. With nobody to take over the game is lost.
    /// </summary>
    public void SelectNextLeader()
    {
        Unit _successor = null;

        foreach (Unit _unit in Lists.PlayerUnits)
        {
            if (_unit.isAnimal)
            {
                continue;
            }

            if (_successor == null || _unit.unitRank > _successor.unitRank || (_unit.unitRank == _successor.unitRank && _unit.level > _successor.level))
            {
                _successor = _unit;
            }
        }

        if (_successor == null)
        {
            Raiders.MiscGameData.leaderIsDead = true;
            return;
        }

        _successor.PromoteRaiderLeader();
        Lists.SortPlayerUnitsList();
    }

    /// <summary>
    /// The raider who killed the leader in a duel takes command.
    /// </summary>
    public void SelectNextLeaderDuel(Unit _duelist)
    {
        _duelist.PromoteRaiderLeader();
        Lists.EnemyDuelist.Clear();
        Lists.SortPlayerUnitsList();
    }

    /// <summary>
    /// A hostage used as a human shield has been killed in battle; the party holding it loses it.
    /// The shield and its hostage share the humanShieldNumber.
    /// </summary>
    public void RemoveHostageFromOrganization(Unit _humanShield)
    {
        foreach (Party _party in Lists.PlayerPartyList)
        {
            _party.HostagesAttached.RemoveAll(item => item.humanShieldNumber == _humanShield.humanShieldNumber);
        }
    }
    #endregion
}
