/// <summary>
/// One of the six fortifications a location can build: 0 ditch and 1 mounds are free, 2 pikes cost
/// wood, 3 gate, 4 walls and 5 bunker (the inner citadel) cost wood and scrap. The costs come from
/// GameData and are paid from the first player base.
/// </summary>
[System.Serializable]
public class Fortification
{
    public int fortificationType;
    public bool fortificationIsBuilt;
    public int fortificationBuildTimeHoursCountdown;

    public Fortification(int _type)
    {
        fortificationType = _type;
    }

    public string GetName()
    {
        string _name = "";

        switch (fortificationType)
        {
            case 0:
                _name = GameText.ditch;
                break;
            case 1:
                _name = GameText.mounds;
                break;
            case 2:
                _name = GameText.pikes;
                break;
            case 3:
                _name = GameText.gate;
                break;
            case 4:
                _name = GameText.walls;
                break;
            case 5:
                _name = GameText.bunker;
                break;
        }

        return _name;
    }

    public string GetDescription()
    {
        string _description = "";

        switch (fortificationType)
        {
            case 0:
                _description = GameText.ditchDesc + "\n" + GameText.ditchReq;
                break;
            case 1:
                _description = GameText.moundsDesc + "\n" + GameText.moundsReq;
                break;
            case 2:
                _description = GameText.pikesDesc + "\n" + GameText.pikesReq;
                break;
            case 3:
                _description = GameText.gateDesc + "\n" + GameText.gateReq;
                break;
            case 4:
                _description = GameText.wallsDesc + "\n" + GameText.wallsReq;
                break;
            case 5:
                _description = GameText.citadelDesc + "\n" + GameText.citadelReq;
                break;
        }

        return _description;
    }

    int GetWoodCost()
    {
        switch (fortificationType)
        {
            case 2:
                return GameData.pikesResources;
            case 3:
                return GameData.gateWoodResources;
            case 4:
                return GameData.wallsWoodResources;
            case 5:
                return GameData.citadelWoodResources;
            default:
                return 0;
        }
    }

    int GetScrapCost()
    {
        switch (fortificationType)
        {
            case 3:
                return GameData.gateMetalResources;
            case 4:
                return GameData.wallsMetalResources;
            case 5:
                return GameData.citadelMetalResources;
            default:
                return 0;
        }
    }

    /// <summary>
    /// _button is the build button of the box; 0, the regular one, pays in wood and scrap and is
    /// the only one the boxes have.
    /// </summary>
    public bool CheckFortificationCanBuild(int _wood, int _scrap, int _button)
    {
        return _wood >= GetWoodCost() && _scrap >= GetScrapCost();
    }

    /// <summary>
    /// Starts the build: the countdown runs in game hours, and the cost is taken from the first
    /// player base when _payCost is set (the player builds; a location building on its own pays
    /// nothing).
    /// </summary>
    public void BuildFortification(int _button, bool _payCost)
    {
        if (_payCost)
        {
            RaiderHideout _base = Lists.PlayerBaseList[0];
            _base.inventoryWood -= GetWoodCost();
            _base.inventoryScrap -= GetScrapCost();
        }

        fortificationBuildTimeHoursCountdown = GetBuildTimeHours();
    }

    int GetBuildTimeHours()
    {
        switch (fortificationType)
        {
            case 0:
            case 1:
                return 12;
            case 2:
                return 24;
            case 3:
            case 4:
                return 48;
            default:
                return 72;
        }
    }

    /// <summary>
    /// How many attackers this fortification wounds once built.
    /// </summary>
    public int GetFortificationUnitNumber()
    {
        switch (fortificationType)
        {
            case 0:
            case 1:
                return 1;
            case 2:
            case 3:
                return 2;
            default:
                return 3;
        }
    }

    /// <summary>
    /// Percent of current hit points each wounded attacker loses; the six add up to 95, so, as
    /// Combat.InflictFortificationDamageOnAttackers says, they alone never take a unit to zero.
    /// </summary>
    public int GetFortificationUnitDamage()
    {
        switch (fortificationType)
        {
            case 0:
            case 1:
                return 10;
            case 2:
                return 15;
            default:
                return 20;
        }
    }
}
