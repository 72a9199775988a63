using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The game's shared lists, all static: the player's units, parties and bases, the wasteland's
/// parties and locations, the known recipes, the treasure room and the ledger transactions. Every
/// list exists from the start, so callers never meet a null list. Raiders keeps an instance, but
/// the lists are used through the class.
/// </summary>
public class Lists
{
    //Player
    public static List<Unit> PlayerUnits = new List<Unit>();
    public static List<Unit> PlayerRaiderMorgue = new List<Unit>();
    public static List<Party> PlayerPartyList = new List<Party>();
    public static List<RaiderHideout> PlayerBaseList = new List<RaiderHideout>();
    public static List<Unit> HumanShields = new List<Unit>();
    public static List<Unit> EnemyDuelist = new List<Unit>();
    public static List<Treasure> TreasureRoom = new List<Treasure>();
    public static List<string> Transactions = new List<string>();

    //Recipes Known
    public static List<Recipe> HelmetRecipes = new List<Recipe>();
    public static List<Recipe> ArmorRecipes = new List<Recipe>();
    public static List<Recipe> ShieldRecipes = new List<Recipe>();
    public static List<Recipe> WeaponRecipes = new List<Recipe>();
    public static List<Recipe> SiegeMachineRecipes = new List<Recipe>();

    //Wasteland Parties (MainPartyList holds them all)
    public static List<Party> MainPartyList = new List<Party>();
    public static List<Party> CaravanList = new List<Party>();
    public static List<Party> MercenaryPartyList = new List<Party>();
    public static List<Party> RegulatorPartyList = new List<Party>();
    public static List<Party> EnemyRaiderPartyList = new List<Party>();
    public static List<Party> ExpeditionaryPartyList = new List<Party>();

    //Wasteland Locations (MainLocationList holds them all)
    public static List<Location> MainLocationList = new List<Location>();
    public static List<Citadel> CitadelList = new List<Citadel>();
    public static List<Settlement> SettlementList = new List<Settlement>();
    public static List<Industry> IndustryList = new List<Industry>();
    public static List<Tribe> TribeList = new List<Tribe>();
    public static List<Slavers> SlaversList = new List<Slavers>();
    public static List<ArmsDealer> ArmsDealerList = new List<ArmsDealer>();
    public static List<Tile> SpecialTileSideBar = new List<Tile>();

    /// <summary>
    /// Brings the player's lists in line with the units' flags. Dead, eaten, exiled, captured and
    /// runaway units leave the roster and every party and garrison. A unit moved between a party
    /// and a garrison is only added to its new list by the transfer, so it is dropped here from the
    /// list whose flag it no longer has: parties keep units in a party, the captured locations (the
    /// hideout among them) units in a garrison.
    /// </summary>
    public static void RefreshUnitsList()
    {
        PlayerUnits.RemoveAll(item => IsGone(item));

        foreach (Party _party in PlayerPartyList)
        {
            _party.UnitsAttached.RemoveAll(item => IsGone(item) || !item.isInParty);
        }

        foreach (Location _location in MainLocationList)
        {
            if (_location.isCaptured)
            {
                _location.UnitsAttached.RemoveAll(item => IsGone(item) || !item.isInGarrison);
            }
        }
    }

    /// <summary>
    /// After a battle, the wasteland's parties and locations (all but the player's: captured ones
    /// and the hideout, location type 3) lose their killed units and any unit that has come over to
    /// the player.
    /// </summary>
    public static void RefreshEnemyUnitsList()
    {
        foreach (Party _party in MainPartyList)
        {
            _party.UnitsAttached.RemoveAll(item => item.wasKilled || item.isPlayerOwned);
        }

        foreach (Location _location in MainLocationList)
        {
            if (!_location.isCaptured && _location.locationType != 3)
            {
                _location.UnitsAttached.RemoveAll(item => item.wasKilled || item.isPlayerOwned);
            }
        }
    }

    /// <summary>
    /// Equipping leaves the item in the organization's stockpile; equipped items are taken out of
    /// the stockpiles here.
    /// </summary>
    public static void RefreshEquipmentList()
    {
        Raiders.PlayerOperation.OrganizationWeapons.RemoveAll(item => item.isEquipped);
        Raiders.PlayerOperation.OrganizationArmor.RemoveAll(item => item.isEquipped);
        Raiders.PlayerOperation.OrganizationHelmets.RemoveAll(item => item.isEquipped);
        Raiders.PlayerOperation.OrganizationShields.RemoveAll(item => item.isEquipped);
        Raiders.PlayerOperation.OrganizationAccessories.RemoveAll(item => item.isEquipped);
    }

    /// <summary>
    /// Ranked units first (the leader, then the lieutenant and the sergeant), then by name. The
    /// leader therefore stays at index 0.
    /// </summary>
    public static void SortPlayerUnitsList()
    {
        List<Unit> _sorted = PlayerUnits.OrderByDescending(item => item.unitRank).ThenBy(item => item.unitName).ToList();
        PlayerUnits.Clear();
        PlayerUnits.AddRange(_sorted);
    }

    /// <summary>
    /// Each recipe list in item number order, so a newly learned recipe takes its place among the
    /// others.
    /// </summary>
    public static void SortRecipesLists()
    {
        HelmetRecipes.Sort((a, b) => a.recipeNumber.CompareTo(b.recipeNumber));
        ArmorRecipes.Sort((a, b) => a.recipeNumber.CompareTo(b.recipeNumber));
        ShieldRecipes.Sort((a, b) => a.recipeNumber.CompareTo(b.recipeNumber));
        WeaponRecipes.Sort((a, b) => a.recipeNumber.CompareTo(b.recipeNumber));
    }

    private static bool IsGone(Unit _unit)
    {
        return _unit.wasKilled || _unit.wasEaten || _unit.wasKickedOut || _unit.isPrisoner || _unit.isRunningAway;
    }
}
