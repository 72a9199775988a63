using System.Collections.Generic;
using UnityEngine;
using static Raiders;

/// <summary>
/// A party on the world map: its units and the supplies it carries. It moves with the
/// PartyMovement on the same object.
/// </summary>
public class Party : MonoBehaviour
{
    // Capacities before bonuses.
    const int baseUnitCapacity = 6;
    const int baseConsumableCapacity = 100;

    [Header("Information")]
    public string partyName;
    public bool partyDiscovered;
    public float distanceFromParty;
    public string directionFromParty;

    [Header("Units")]
    public List<Unit> UnitsAttached = new List<Unit>();
    public List<Item> SiegeMachinesAttached = new List<Item>();
    public List<Hostage> HostagesAttached = new List<Hostage>();
    public List<Tradesman> TradesmenAttached = new List<Tradesman>();

    [Header("Inventory")]
    public int inventoryAmmo;
    public int inventoryCamels;
    public int inventoryMeat;
    public int inventoryNapalm;
    public int inventoryMustardGas;
    public int inventoryTacticalNuke;

    /// <summary>
    /// Raider slots: the base plus the leader's logistics points.
    /// </summary>
    public int GetUnitCapacity()
    {
        return baseUnitCapacity + PlayerOperation.OrganizationPlayerCharacter.logisticsLevel * GameData.leadership4;
    }

    /// <summary>
    /// One camel can be led for each raider slot.
    /// </summary>
    public int GetLivestockCapacity()
    {
        return GetUnitCapacity();
    }

    public int GetConsumableCapacity()
    {
        int _capacity = baseConsumableCapacity;

        if (PlayerOperation.CheckLawAdopted(5))
        {
            _capacity += GameData.lb5;
        }

        return _capacity;
    }

    /// <summary>
    /// True when the party has units and every one of them rides (animals count as mounted).
    /// </summary>
    public bool CheckAllPartyMounted()
    {
        if (UnitsAttached.Count == 0)
        {
            return false;
        }

        foreach (Unit _unit in UnitsAttached)
        {
            if (!_unit.isMounted)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Scavenges the tile the party stands on. Resources go to the hideout's store (up to its
    /// capacity), weapons of mass destruction to the party, new schematics to the organization.
    /// Schematics already owned are dropped by CheckIfEmpty first.
    /// </summary>
    public void ScavengeTile()
    {
        Tile _tile = WorldMapHex.instance.GetTileAtPosition(transform.position);
        _tile.CheckIfEmpty();

        RaiderHideout _base = Lists.PlayerBaseList[0];
        _base.inventoryScrap = Mathf.Clamp(_base.inventoryScrap + _tile.inventoryScrap, 0, PlayerOperation.CalculateResourceCapacity());
        _base.inventoryGarbage = Mathf.Clamp(_base.inventoryGarbage + _tile.inventoryGarbage, 0, PlayerOperation.CalculateResourceCapacity());
        _base.inventoryWood = Mathf.Clamp(_base.inventoryWood + _tile.inventoryWood, 0, PlayerOperation.CalculateResourceCapacity());
        _base.inventoryRubber = Mathf.Clamp(_base.inventoryRubber + _tile.inventoryRubber, 0, PlayerOperation.CalculateResourceCapacity());

        inventoryNapalm += _tile.inventoryNapalm;
        inventoryMustardGas += _tile.inventoryMustardGas;
        inventoryTacticalNuke += _tile.inventoryTacticalNuke;

        PlayerOperation.OrganizationLandSailSchematics.AddRange(_tile.SchematicsAttached);
        PlayerOperation.OrganizationArtillerySchematics.AddRange(_tile.ArtillerySchematicsAttached);

        _tile.ClearAllResources();
        _tile.ChangeTileSprite();
    }
}
