using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The saved state of one location: the fields of Location and RaiderHideout that change in play,
/// under the same names, so that SaveLoad copies them by name to and from the location's
/// component (a location that is no hideout leaves the hideout's fields out). What the map gives
/// a location (name, type, place) comes back with the map; the place is kept too, so that a rival
/// hideout razed before the save is known on load.
/// </summary>
[System.Serializable]
public class LocationData
{
    //Location
    public Vector3 LocationVector;
    public bool locationDiscovered;
    public bool isCaptured;
    public bool isTrapped;
    public bool fortificationIsBeingBuilt;
    public List<Fortification> FortificationsAvailable;
    public List<Unit> UnitsAttached;
    public List<Unit> PrisonersAttached;
    public int inventoryChips;
    public List<Helmet> HelmetsForSale;

    //RaiderHideout
    public bool hideoutLocationDiscovered;
    public int chanceOfCompromise;
    public bool buildingIsBeingBuilt;
    public bool hasTavernBuilding;
    public bool hasFightPitBuilding;
    public bool hasSaltShackBuilding;
    public bool hasHospitalBuilding;
    public bool hasWaterWorks;
    public List<Building> BuildingsConstructed;
    public List<Unit> UnitsAvailableForRecruitment;
    public List<Building> BuildingsNews;
    public List<Fortification> FortificationNews;
    public List<string> AmmoNews;
    public List<string> BuildingNews;
    public List<string> RecruitNews;
    public List<string> ResourceNews;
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
}
