using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A raider hideout: the player's own base (asset type 3, isPlayerBase, first in
/// Lists.PlayerBaseList and the organization's store of resources) or a rival one (asset type 6),
/// listed after it, as the sidebar shows them.
/// </summary>
public class RaiderHideout : Location
{
    public bool isPlayerBase;

    [Header("Discovery")]
    public bool hideoutLocationDiscovered;
    public int chanceOfCompromise;

    [Header("Buildings")]
    public bool buildingIsBeingBuilt;
    public bool hasTavernBuilding;
    public bool hasFightPitBuilding;
    public bool hasSaltShackBuilding;
    public bool hasHospitalBuilding;
    public bool hasWaterWorks;
    public List<Building> BuildingsConstructed = new List<Building>();
    public List<Unit> UnitsAvailableForRecruitment = new List<Unit>();

    [Header("News")]
    public List<Building> BuildingsNews = new List<Building>();
    public List<Fortification> FortificationNews = new List<Fortification>();
    public List<string> AmmoNews = new List<string>();
    public List<string> BuildingNews = new List<string>();
    public List<string> RecruitNews = new List<string>();
    public List<string> ResourceNews = new List<string>();

    [Header("Inventory")]
    public int inventoryWood;
    public int inventoryScrap;
    public int inventorySaltpeter;
    public int inventoryAmmo;
    public int inventoryWater;
    public int inventoryMeat;
    public int inventoryBeer;
    public int inventoryCotton;
    public int inventoryBarley;
    public int inventoryGarbage;
    public int inventoryHide;
    public int inventoryPlastic;
    public int inventoryLeather;
    public int inventoryCloth;
    public int inventorySteel;
    public int inventoryRubber;
    public int inventoryCamels;
    public int inventoryCattle;

    /// <summary>
    /// Each visit to the hideout raises the chance that the wasteland finds it by 1%.
    /// </summary>
    public void IncreaseChanceOfDiscovery()
    {
        if (chanceOfCompromise < 100)
        {
            chanceOfCompromise++;
        }
    }

    /// <summary>
    /// The confirmed "leak location" action: the hideout becomes known and open to attack.
    /// </summary>
    public void RevealBaseLocation()
    {
        hideoutLocationDiscovered = true;
    }
}
