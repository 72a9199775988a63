using System.Collections.Generic;

/// <summary>
/// What a save file (SaveGame-slot.sav) holds: Raiders' static state, the lists of Lists that the
/// map does not rebuild, and the map: its seed, each tile's Tile.Save string (in TileGrid order),
/// the state of each location (in Lists.MainLocationList order) and the player's parties. A unit
/// or item that two lists share is saved once and shared again when loaded.
/// </summary>
[System.Serializable]
public class SaveGame
{
    //Raiders
    public PlayerOrganization PlayerOperation;
    public Alertness WastelandVigilance;
    public MiscData MiscGameData;

    //Lists
    public List<Unit> PlayerUnits;
    public List<Unit> PlayerRaiderMorgue;
    public List<Unit> HumanShields;
    public List<Treasure> TreasureRoom;
    public List<string> Transactions;
    public List<Recipe> HelmetRecipes;
    public List<Recipe> ArmorRecipes;
    public List<Recipe> ShieldRecipes;
    public List<Recipe> WeaponRecipes;
    public List<Recipe> SiegeMachineRecipes;

    //Map
    public string sharableSeed;
    public List<string> Tiles = new List<string>();
    public List<LocationData> Locations = new List<LocationData>();
    public List<PartyData> Parties = new List<PartyData>();
}
