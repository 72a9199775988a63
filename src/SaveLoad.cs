using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The save system (StartScreen.saveLoad). Each slot is two files in the SavedGames folder:
/// SaveGame-slot.sav, the game (a SaveGame as JSON), and Details-slot.sav, what the slot's box in
/// the save menu shows. The slots "quick" and "auto" are the quick and the auto save; any other
/// name is a save made from the menu.
/// </summary>
public class SaveLoad : MonoBehaviour
{
    static readonly JsonSerializerSettings settings = new JsonSerializerSettings
    {
        ContractResolver = new SaveContractResolver(),
        // Lists of a base type (units, items) keep each element's own class.
        TypeNameHandling = TypeNameHandling.Auto,
        // A unit in both the roster and a party is written once and shared again on load.
        PreserveReferencesHandling = PreserveReferencesHandling.Objects,
        // Blank fields are left out; a loaded object starts blank.
        DefaultValueHandling = DefaultValueHandling.Ignore,
    };

    string GetSaveFolder()
    {
        return Application.persistentDataPath + "/SavedGames/";
    }

    /// <summary>
    /// Writes the game and the slot's details, overwriting what the slot held.
    /// </summary>
    public void QuickSave(string _slot)
    {
        SaveGame _save = new SaveGame();

        _save.PlayerOperation = Raiders.PlayerOperation;
        _save.WastelandVigilance = Raiders.WastelandVigilance;
        _save.MiscGameData = Raiders.MiscGameData;

        _save.PlayerUnits = Lists.PlayerUnits;
        _save.PlayerRaiderMorgue = Lists.PlayerRaiderMorgue;
        _save.HumanShields = Lists.HumanShields;
        _save.TreasureRoom = Lists.TreasureRoom;
        _save.Transactions = Lists.Transactions;
        _save.HelmetRecipes = Lists.HelmetRecipes;
        _save.ArmorRecipes = Lists.ArmorRecipes;
        _save.ShieldRecipes = Lists.ShieldRecipes;
        _save.WeaponRecipes = Lists.WeaponRecipes;
        _save.SiegeMachineRecipes = Lists.SiegeMachineRecipes;

        _save.sharableSeed = WorldMapHex.instance.sharableSeed;

        foreach (Tile _tile in WorldMapHex.instance.TileGrid)
        {
            _save.Tiles.Add(_tile.Save());
        }

        foreach (Location _location in Lists.MainLocationList)
        {
            LocationData _data = new LocationData();
            CopyFields(_location, _data);
            _save.Locations.Add(_data);
        }

        foreach (Party _party in Lists.PlayerPartyList)
        {
            PartyData _data = new PartyData();
            CopyFields(_party, _data);
            _data.position = _party.transform.position;
            _save.Parties.Add(_data);
        }

        Directory.CreateDirectory(GetSaveFolder());
        File.WriteAllText(GetSaveFolder() + "SaveGame-" + _slot + ".sav", JsonConvert.SerializeObject(_save, settings));
        File.WriteAllText(GetSaveFolder() + "Details-" + _slot + ".sav", SaveDetails(_slot));
    }

    /// <summary>
    /// Brings the game back as the slot saved it. The map is made again from its seed, as a new
    /// game makes it, and the saved state is laid over it. The caller sets GameData.isLoading
    /// first; it is cleared here once the game is back.
    /// </summary>
    public void QuickLoad(string _slot)
    {
        SaveGame _save = JsonConvert.DeserializeObject<SaveGame>(File.ReadAllText(GetSaveFolder() + "SaveGame-" + _slot + ".sav"), settings);

        // The map draws its garrisons and loot with the state of a new game, so it comes out as it
        // first did.
        Raiders.instance.GameReset();
        WorldMapHex.instance.sharableSeed = _save.sharableSeed;
        WorldMapHex.instance.CreateNewMap();

        Raiders.PlayerOperation = _save.PlayerOperation;
        Raiders.WastelandVigilance = _save.WastelandVigilance;
        Raiders.MiscGameData = _save.MiscGameData;

        Restore(Lists.PlayerUnits, _save.PlayerUnits);
        Restore(Lists.PlayerRaiderMorgue, _save.PlayerRaiderMorgue);
        Restore(Lists.HumanShields, _save.HumanShields);
        Restore(Lists.TreasureRoom, _save.TreasureRoom);
        Restore(Lists.Transactions, _save.Transactions);
        Restore(Lists.HelmetRecipes, _save.HelmetRecipes);
        Restore(Lists.ArmorRecipes, _save.ArmorRecipes);
        Restore(Lists.ShieldRecipes, _save.ShieldRecipes);
        Restore(Lists.WeaponRecipes, _save.WeaponRecipes);
        Restore(Lists.SiegeMachineRecipes, _save.SiegeMachineRecipes);

        // The map puts the schematics back on their tiles: those the organization owns already
        // are dropped again. A tile changed since the map was made (scavenged) shows so again.
        int _index = 0;

        foreach (Tile _tile in WorldMapHex.instance.TileGrid)
        {
            string _fresh = _tile.Save();
            _tile.Load(_save.Tiles[_index]);
            _tile.CheckIfEmpty();

            if (_tile.Save() != _fresh)
            {
                _tile.ChangeTileSprite();
            }

            _index++;
        }

        // A rival hideout razed before the save (no saved location stands at its place) is razed
        // again, so that the saved locations line up with the map's.
        foreach (RaiderHideout _razed in Lists.MainLocationList.OfType<RaiderHideout>().Where(h => !_save.Locations.Any(l => l.LocationVector == h.LocationVector)).ToList())
        {
            BanditBaseWindow.instance.SelectedRaiderBase = _razed;
            BanditBaseWindow.instance.DestroyBase();
        }

        for (int i = 0; i < Lists.MainLocationList.Count; i++)
        {
            CopyFields(_save.Locations[i], Lists.MainLocationList[i]);
        }

        // The party the new map placed gives way to the saved ones.
        foreach (Party _party in Lists.PlayerPartyList)
        {
            Destroy(_party.gameObject);
        }
        Lists.PlayerPartyList.Clear();

        foreach (PartyData _data in _save.Parties)
        {
            GenerateAsset.instance.GenerateRaiderParty(_data.position);
            Party _party = Lists.PlayerPartyList[Lists.PlayerPartyList.Count - 1];
            CopyFields(_data, _party);
            _party.GetComponent<FoW.FogOfWarUnit>().UpdateCircleRadius();
        }

        GameData.isLoading = false;

        HeaderPanel.instance.UpdateStats();
        UnitTracker.instance.Populate();
    }

    /// <summary>
    /// The saved slots, the latest save first.
    /// </summary>
    public List<string> GetSavedSlots()
    {
        List<string> _slots = new List<string>();

        if (!Directory.Exists(GetSaveFolder()))
        {
            return _slots;
        }

        foreach (string _file in Directory.GetFiles(GetSaveFolder(), "Details-*.sav").OrderByDescending(File.GetLastWriteTime))
        {
            string _name = Path.GetFileNameWithoutExtension(_file);
            _slots.Add(_name.Substring("Details-".Length));
        }

        return _slots;
    }

    /// <summary>
    /// The slot's details, in SaveDetails's order: save name, save type, date, game date, chips,
    /// infamy level, fear, portrait number, male.
    /// </summary>
    public string[] LoadDetails(string _slot)
    {
        return File.ReadAllText(GetSaveFolder() + "Details-" + _slot + ".sav").Split('|');
    }

    /// <summary>
    /// Pipe-separated like Tile.Save: the player's name, the save type, the real date of the save,
    /// the in-game day and month, the organization's chips, the wasteland's infamy level, the
    /// organization's fear, and the player's portrait.
    /// </summary>
    string SaveDetails(string _slot)
    {
        PlayerCharacter _player = Raiders.PlayerOperation.OrganizationPlayerCharacter;
        string _type = "Manual";

        if (_slot == "quick")
        {
            _type = "Quick";
        }
        else if (_slot == "auto")
        {
            _type = "Auto";
        }

        string temp = "";
        temp += _player.playerName + "|";
        temp += _type + "|";
        temp += DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "|";
        temp += GameText.day + " " + Raiders.MiscGameData.day + ", " + GameText.month + " " + Raiders.MiscGameData.month + "|";
        temp += Raiders.PlayerOperation.chips.ToString() + "|";
        temp += Raiders.WastelandVigilance.infamyLevel.ToString() + "|";
        temp += Raiders.PlayerOperation.fear.ToString() + "|";
        temp += _player.playerPortraitNumber.ToString() + "|";
        temp += _player.playerMale.ToString();

        return temp;
    }

    static void Restore<T>(List<T> _list, List<T> _saved)
    {
        _list.Clear();
        _list.AddRange(_saved);
    }

    /// <summary>
    /// Copies each public field of _to that _from has too, by name and type: a component's state
    /// into its saved data, or back.
    /// </summary>
    static void CopyFields(object _from, object _to)
    {
        foreach (FieldInfo _field in _to.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            FieldInfo _source = _from.GetType().GetField(_field.Name, BindingFlags.Public | BindingFlags.Instance);

            if (_source != null && _source.FieldType == _field.FieldType)
            {
                _field.SetValue(_to, _source.GetValue(_from));
            }
        }
    }
}
