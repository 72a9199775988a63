/*
 * Describes one land sail part blueprint and how it is crafted. The constructor stores the part
 * number, which fixes the icon, the resource costs, and the name and description text for parts 0
 * to 5. Costs are fetched from ResourcesForItem once at construction and copied into fields.
 * Callers can check ownership against PlayerOperation.OrganizationLandSailSchematics and compare
 * the costs with the first player base's inventory. CraftSchematic then deducts those costs and
 * marks the part built.
 */
using UnityEngine;
using System.Linq;
using static Raiders;

[System.Serializable]
public class LandSailSchematic
{
    public int schematicNumber;
    public int iconNumber;
    public int recipeNumber;
    public int recipeCategory;
    /// <summary>
    /// CraftSchematic sets this to true; nothing in this class sets it back to false.
    /// </summary>
    public bool isBuilt;
    public int steelRequired;
    public int clothRequired;
    public int woodRequired;
    public int plasticRequired;
    public int rubberRequired;
    public int leatherRequired;

    public LandSailSchematic(int _number)
    {
        schematicNumber = _number;
        CreateSchematic();
    }

    public void CreateSchematic()
    {
        // The icon index is the schematic number itself, so part 3 uses icon 3.
        iconNumber = schematicNumber;
        AssignResources();
    }

    public void AssignResources()
    {
        // The six amounts copied below are read from ResourcesForItem's static fields after this
        // call, so the call has to come first.
        ResourcesForItem.AssignResourceAmountLandSail(schematicNumber);

        clothRequired = 0;
        woodRequired = 0;
        plasticRequired = 0;
        steelRequired = 0;
        rubberRequired = 0;
        leatherRequired = 0;

        clothRequired = ResourcesForItem.clothAmount;
        woodRequired = ResourcesForItem.woodAmount;
        plasticRequired = ResourcesForItem.plasticAmount;
        steelRequired = ResourcesForItem.steelAmount;
        rubberRequired = ResourcesForItem.rubberAmount;
        leatherRequired = ResourcesForItem.leatherAmount;
    }

    public string GetName()
    {
        string _name = "";

        // Parts 0 to 5 have names. Any other number returns an empty string, as GetDescription
        // also does.
        switch (schematicNumber)
        {
            default:
                break;
            case 0:
                _name = GameText.sails;
                break;
            case 1:
                _name = GameText.hull;
                break;
            case 2:
                _name = GameText.skids;
                break;
            case 3:
                _name = GameText.navigation;
                break;
            case 4:
                _name = GameText.cabin;
                break;
            case 5:
                _name = GameText.rigging;
                break;
        }

        return _name;
    }

    public string GetDescription()
    {
        string _description = "";

        switch (schematicNumber)
        {
            default:
                break;
            case 0:
                _description = GameText.sailsDescription;
                break;
            case 1:
                _description = GameText.hullDescription;
                break;
            case 2:
                _description = GameText.skidsDescription;
                break;
            case 3:
                _description = GameText.navigationDescription;
                break;
            case 4:
                _description = GameText.cabinDescription;
                break;
            case 5:
                _description = GameText.riggingDescription;
                break;
        }

        return _description;
    }

    public bool CheckIfSchematicAlreadyHave()
    {
        bool _alreadyHave = false;

        // Matches on schematicNumber only, so any owned schematic with the same number counts,
        // including this object if it is already in the list.
        if (PlayerOperation.OrganizationLandSailSchematics.Any(p => p.schematicNumber == schematicNumber))
        {
            _alreadyHave = true;
        }

        return _alreadyHave;
    }

    public bool CheckEnoughResources()
    {
        // Only the first player base is checked, which is the same base that CraftSchematic
        // deducts from.
        var _playerBase = Lists.PlayerBaseList[0];
        bool _steel = false;
        bool _cloth = false;
        bool _plastic = false;         
        bool _wood = false;
        bool _rubber = false;
        bool _leather = false;

        if (_playerBase.inventorySteel >= steelRequired)
        {
            _steel = true;
        }

        if (_playerBase.inventoryCloth >= clothRequired)
        {
            _cloth = true;
        }

        if (_playerBase.inventoryPlastic >= plasticRequired)
        {
            _plastic = true;
        }

        if (_playerBase.inventoryWood >= woodRequired)
        {
            _wood = true;
        }

        if (_playerBase.inventoryRubber >= rubberRequired)
        {
            _rubber = true;
        }

        if (_playerBase.inventoryLeather >= leatherRequired)
        {
            _leather = true;
        }

        // All six checks must pass. A requirement of 0 passes whenever that inventory is at least
        // 0.
        if (_steel && _cloth && _plastic && _wood && _rubber && _leather)
        {
            return true;
        }          
        
        return false;
    }

    public void CraftSchematic()
    {
        // No resource check happens here, so CheckEnoughResources is the test that keeps these
        // subtractions from taking an inventory below zero.
        isBuilt = true;
        Lists.PlayerBaseList[0].inventoryCloth -= clothRequired;
        Lists.PlayerBaseList[0].inventoryWood -= woodRequired;
        Lists.PlayerBaseList[0].inventoryPlastic -= plasticRequired;
        Lists.PlayerBaseList[0].inventorySteel -= steelRequired;
        Lists.PlayerBaseList[0].inventoryRubber -= rubberRequired;
        Lists.PlayerBaseList[0].inventoryLeather -= leatherRequired;

        // Runs after isBuilt is set and the resources are deducted, so anything this call reads
        // from this schematic already shows it as built.
        PlayerOperation.CheckIfLandSailBuilt();
    }
}
