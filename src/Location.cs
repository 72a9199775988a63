using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A place on the world map, carried by the GameObject of its tile. locationType is the asset type
/// that SeedGeneration placed it as: 0 citadel, 1 industry, 2 settlement, 3 player hideout, 4
/// slavers, 5 tribe, 6 rival raider hideout, 7 arms dealer.
/// </summary>
public class Location : MonoBehaviour
{
    [Header("Information")]
    public string locationName;
    public int locationType;
    public Vector3 LocationVector;
    public bool locationDiscovered;
    public bool isCaptured;
    public float distanceFromParty;
    public string directionFromParty;

    [Header("Defense")]
    public bool isTrapped;
    public bool fortificationIsBeingBuilt;
    public List<Fortification> FortificationsAvailable = new List<Fortification>();

    [Header("Units")]
    public List<Unit> UnitsAttached = new List<Unit>();
    public List<Unit> PrisonersAttached = new List<Unit>();

    [Header("Market")]
    public int inventoryChips;
    public List<Helmet> HelmetsForSale = new List<Helmet>();

    /// <summary>
    /// A negative amount takes chips from the location, for example when it buys from the player.
    /// </summary>
    public void AdjustChips(int _amount)
    {
        inventoryChips += _amount;
    }

    /// <summary>
    /// Names the fortification whose countdown is running, for example "Building: Walls".
    /// </summary>
    public string CheckWhichFortificationConstructing()
    {
        string _text = GameText.building + ": " + GameText.none;

        foreach (Fortification _fortification in FortificationsAvailable)
        {
            if (_fortification.fortificationBuildTimeHoursCountdown > 0 && !_fortification.fortificationIsBuilt)
            {
                _text = GameText.building + ": " + _fortification.GetName();
            }
        }

        return _text;
    }

    /// <summary>
    /// Number of attackers that the built fortifications wound before a battle here.
    /// </summary>
    public int GetFortificationUnitsAmount()
    {
        int _amount = 0;

        foreach (Fortification _fortification in FortificationsAvailable)
        {
            if (_fortification.fortificationIsBuilt)
            {
                _amount += _fortification.GetFortificationUnitNumber();
            }
        }

        return _amount;
    }

    /// <summary>
    /// Percent of its current hit points that each wounded attacker loses. With every fortification
    /// built the total is 95.
    /// </summary>
    public int GetFortificationsUnitDamage()
    {
        int _damage = 0;

        foreach (Fortification _fortification in FortificationsAvailable)
        {
            if (_fortification.fortificationIsBuilt)
            {
                _damage += _fortification.GetFortificationUnitDamage();
            }
        }

        return _damage;
    }
}
