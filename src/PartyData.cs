using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The saved state of one of the player's parties: where it stands and the fields of Party, under
/// the same names, so that SaveLoad copies them by name to and from the party re-created on load.
/// </summary>
[System.Serializable]
public class PartyData
{
    public Vector3 position;

    //Party
    public string partyName;
    public bool partyDiscovered;
    public List<Unit> UnitsAttached;
    public List<Item> SiegeMachinesAttached;
    public List<Hostage> HostagesAttached;
    public List<Tradesman> TradesmenAttached;
    public int inventoryAmmo;
    public int inventoryCamels;
    public int inventoryMeat;
    public int inventoryNapalm;
    public int inventoryMustardGas;
    public int inventoryTacticalNuke;
}
