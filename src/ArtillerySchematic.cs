using System.Linq;
using static Raiders;

/// <summary>
/// An artillery part blueprint with its material cost; schematicNumber 0..5 picks the part, and
/// also serves as the icon index. The twin of LandSailSchematic, costing plastic, steel and rubber.
/// </summary>
[System.Serializable]
public class ArtillerySchematic
{
    public int schematicNumber;
    public int iconNumber;
    public bool isBuilt;
    public int plasticRequired;
    public int steelRequired;
    public int rubberRequired;

    private const int partsInArtillery = 6;

    public ArtillerySchematic(int _number)
    {
        schematicNumber = _number;
        iconNumber = schematicNumber;

        // Reads the shared amounts straight after they are filled.
        ResourcesForItem.AssignResourceAmountArtillery(schematicNumber);
        plasticRequired = ResourcesForItem.plasticAmount;
        steelRequired = ResourcesForItem.steelAmount;
        rubberRequired = ResourcesForItem.rubberAmount;
    }

    public string GetName()
    {
        string _name = "";

        switch (schematicNumber)
        {
            case 0:
                _name = GameText.barrel;
                break;
            case 1:
                _name = GameText.recoil;
                break;
            case 2:
                _name = GameText.trail;
                break;
            case 3:
                _name = GameText.platform;
                break;
            case 4:
                _name = GameText.suspension;
                break;
            case 5:
                _name = GameText.sighting;
                break;
        }

        return _name;
    }

    public string GetDescription()
    {
        string _description = "";

        switch (schematicNumber)
        {
            case 0:
                _description = GameText.barrelDescription;
                break;
            case 1:
                _description = GameText.recoilDescription;
                break;
            case 2:
                _description = GameText.trailDescription;
                break;
            case 3:
                _description = GameText.platformDescription;
                break;
            case 4:
                _description = GameText.suspensionDescription;
                break;
            case 5:
                _description = GameText.sightingDescription;
                break;
        }

        return _description;
    }

    /// <summary>
    /// Matches by schematicNumber, so a new instance of an owned part still counts as had.
    /// </summary>
    public bool CheckIfSchematicAlreadyHave()
    {
        return PlayerOperation.OrganizationArtillerySchematics.Any(p => p.schematicNumber == schematicNumber);
    }

    /// <summary>
    /// Compares against the first player base only.
    /// </summary>
    public bool CheckEnoughResources()
    {
        var _playerBase = Lists.PlayerBaseList[0];

        return _playerBase.inventoryPlastic >= plasticRequired
            && _playerBase.inventorySteel >= steelRequired
            && _playerBase.inventoryRubber >= rubberRequired;
    }

    /// <summary>
    /// Deducts the costs without checking stock, so CheckEnoughResources must pass first. The
    /// artillery counts as built once all six parts are owned and built.
    /// </summary>
    public void CraftSchematic()
    {
        isBuilt = true;
        Lists.PlayerBaseList[0].inventoryPlastic -= plasticRequired;
        Lists.PlayerBaseList[0].inventorySteel -= steelRequired;
        Lists.PlayerBaseList[0].inventoryRubber -= rubberRequired;

        PlayerOperation.artilleryBuilt = PlayerOperation.OrganizationArtillerySchematics.Count(p => p.isBuilt) >= partsInArtillery;
    }
}
