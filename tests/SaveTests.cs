/*
 * Drives a freshly started game through its menu and save-slot commands, and checks what the
 * screens, files and map show before and after. xUnit makes a new instance for each fact, so each
 * fact gets its own temporary folder, points Application.persistentDataPath at it and starts a new
 * game on the default seed, and Dispose removes the folder. Helpers build the commands passed to
 * Program.Run, find a slot's box in the menu grid, and capture the screens and the map as values.
 * A load is then checked by comparing these values with what was captured before the save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Saves: a slot saved from the menu and loaded back, a slot deleted, the quick and auto
/// slots that refuse a save, and the menu's list of slots. Saves go to a temporary folder.
/// </summary>
public class SaveTests : IDisposable
{
    /// <summary>
    /// A GUID in "N" format gives each instance a folder of its own, so slots written by one fact
    /// never show up in another fact's menu.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "SaveTests-" + Guid.NewGuid().ToString("N"));

    public SaveTests()
    {
        // The assignment comes before NewGame.Start, so the game has the temporary folder as its
        // data path from the first frame on.
        Application.persistentDataPath = folder;
        NewGame.Start();
    }

    public void Dispose()
    {
        // Directory.Delete throws when the folder is missing, and it can be missing for a fact
        // that never wrote into it.
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    /// <summary>
    /// Each slot has two files under SavedGames, SaveGame-&lt;slot&gt;.sav here and
    /// Details-&lt;slot&gt;.sav in DetailsFile. For slot "1" this gives
    /// &lt;folder&gt;/SavedGames/SaveGame-1.sav.
    /// </summary>
    string SaveFile(string _slot)
    {
        return folder + "/SavedGames/SaveGame-" + _slot + ".sav";
    }

    string DetailsFile(string _slot)
    {
        return folder + "/SavedGames/Details-" + _slot + ".sav";
    }

    /// <summary>The host's X Y of the player's hideout tile.</summary>
    static string Hideout()
    {
        // The grid is indexed [row, column], so GetLength(0) walks y and GetLength(1) walks x. The
        // answer is written x first, as the rightclick command takes it: a hideout at _grid[12,
        // 30] gives "30 12".
        Tile[,] _grid = WorldMapHex.instance.TileGrid;
        for (int y = 0; y < _grid.GetLength(0); y++)
            for (int x = 0; x < _grid.GetLength(1); x++)
                if (_grid[y, x].gameObject == Lists.PlayerBaseList[0].gameObject)
                    return x + " " + y;
        // Reached only when no tile holds the first player base's GameObject.
        throw new InvalidOperationException("no hideout tile");
    }

    /// <summary>The first raider of the party goes to the hideout's garrison, as the garrison screen does it.</summary>
    static void MoveRaiderToGarrison()
    {
        // The hideout window has to be open before its garrison screen can be. An empty reply to
        // the click means it was taken, since a refused click replies with text such as "cannot be
        // clicked now".
        Program.Run("rightclick " + Hideout());
        Program.Run("call BanditBaseWindow.OpenGarrisonScreen");
        Assert.Equal("", Program.Run("click BanditBaseWindow.GarrisonScreen.PartyUnitsGrid/0.UnitButton"));
        Program.Run("call BanditBaseWindow.Close");
    }

    /// <summary>The party goes to a tile with loot, no event and no road, and scavenges it.</summary>
    static void Scavenge(int _skip)
    {
        // Only road-free, event-free tiles with at least one unit of scrap, wood, garbage or
        // rubber qualify. _skip picks a later tile, so calls with 0 and then 1 scavenge two
        // different tiles. First throws if fewer than _skip + 1 tiles qualify.
        Tile _tile = WorldMapHex.instance.TileGrid.Cast<Tile>()
            .Where(t => !t.isRoad && t.eventNumber == 0 && t.inventoryScrap + t.inventoryWood + t.inventoryGarbage + t.inventoryRubber > 0)
            .Skip(_skip).First();
        Party _party = Lists.PlayerPartyList[0];
        // ScavengeTile is called after the move, so it acts on the tile the party now stands on.
        _party.transform.position = _tile.transform.position;
        _party.ScavengeTile();
    }

    /// <summary>What the sidebar, the header and the hideout's three screens show.</summary>
    static string Screens()
    {
        // The first tick lets the sidebar and header refresh. Every command's reply, including any
        // error text, goes into one string in a fixed order, so two captures are equal only when
        // every screen and reply match.
        string _shown = Program.Run("tick") + Program.Run("show UnitTracker") + Program.Run("show HeaderPanel");
        _shown += Program.Run("rightclick " + Hideout()) + Program.Run("show BanditBaseWindow");
        _shown += Program.Run("call BanditBaseWindow.OpenGarrisonScreen") + Program.Run("show BanditBaseWindow");
        _shown += Program.Run("call BanditBaseWindow.OpenFortifyScreen") + Program.Run("show BanditBaseWindow");
        return _shown + Program.Run("call BanditBaseWindow.Close");
    }

    /// <summary>Each tile: what the map shows of it and what Tile.Save keeps.</summary>
    static List<object> Map()
    {
        // The list mixes the map listing, a text line for each tile and each tile's sprite object.
        // Two maps are therefore equal only if the shown sprites match as well as the text that
        // Tile.Save keeps.
        List<object> _map = new List<object> { Program.Run("map") };
        foreach (Tile _tile in WorldMapHex.instance.TileGrid)
        {
            _map.Add(_tile.tileType + " " + _tile.isRoad + " " + _tile.spriteNumber + " " + _tile.Save());
            _map.Add(_tile.TileSprite.sprite);
        }
        return _map;
    }

    static SaveBox Box(string _slot)
    {
        // Returns the first child of the grid whose SaveBox holds the slot, or null when none
        // does. The delete fact relies on the null to see that a box is gone.
        Transform _grid = MenuWindow.instance.SaveGrid.transform;
        for (int i = 0; i < _grid.childCount; i++)
        {
            SaveBox _box = _grid.GetChild(i).GetComponent<SaveBox>();
            if (_box != null && _box.saveSlot == _slot)
                return _box;
        }
        return null;
    }

    [Fact]
    public void ASlotSavedFromTheMenuLoadsBackTheSavedStateAndTheSameMap()
    {
        // Three changes (a garrisoned raider, 500 fewer chips from the starting 2,000, one
        // scavenged tile) are captured, then saved to a new slot. After a second round of changes,
        // slot 1 is loaded and must bring back the captured screens, map and party position.
        MoveRaiderToGarrison();
        Raiders.PlayerOperation.AdjustChips(-500);
        Scavenge(0);
        string _screens = Screens();
        List<object> _map = Map();
        Vector3 _partyPosition = Lists.PlayerPartyList[0].transform.position;
        Assert.Contains("Chips: 1,500", _screens);
        Assert.Contains("Hideout(1/", _screens);

        // With true, clicking NewSaveButton writes a new slot. Slot "1" is the one written,
        // because no slot exists yet.
        Program.Run("call MenuWindow.Open true");
        Assert.Equal("", Program.Run("click MenuWindow.NewSaveButton"));
        Assert.True(File.Exists(SaveFile("1")));
        Assert.Contains("(MenuWindow is hidden)", Program.Run("show MenuWindow"));

        // A second tile is scavenged and the party goes back onto the hideout, because the hideout
        // window only takes a party that is near it. The further -700 leaves 800 chips, so both
        // captures must now differ.
        Scavenge(1);
        Lists.PlayerPartyList[0].transform.position = Lists.PlayerBaseList[0].LocationVector;
        MoveRaiderToGarrison();
        Raiders.PlayerOperation.AdjustChips(-700);
        Assert.NotEqual(_screens, Screens());
        Assert.NotEqual(_map, Map());

        // With false the menu's boxes load instead of saving, so SaveSlot on box "1" loads it. The
        // load is finished only after a frame ends, which is why EndFrame runs before isLoading
        // and the state are checked.
        Program.Run("call MenuWindow.Open false");
        Box("1").SaveSlot();
        Engine.EndFrame();

        Assert.False(GameData.isLoading);
        Assert.Contains("(MenuWindow is hidden)", Program.Run("show MenuWindow"));
        Assert.Equal(_screens, Screens());
        Assert.Equal(_map, Map());
        Assert.Equal(_partyPosition, Lists.PlayerPartyList[0].transform.position);

        // A raider in the garrison is the same raider as the roster's, not a copy.
        Unit _garrisoned = Lists.PlayerBaseList[0].UnitsAttached.Single();
        // The party's units are checked the same way, by reference. A load that rebuilt the roster
        // apart from the party or the garrison would fail here.
        Assert.Contains(Lists.PlayerUnits, u => ReferenceEquals(u, _garrisoned));
        Assert.All(Lists.PlayerPartyList[0].UnitsAttached, u => Assert.Contains(Lists.PlayerUnits, p => ReferenceEquals(p, u)));
    }

    /// <summary>A rival hideout razed with no garrison left leaves the sidebar, and a save made
    /// then loads with it still razed and the other locations as saved.</summary>
    [Fact]
    public void ARivalHideoutRazedBeforeTheSaveStaysRazedAfterTheLoad()
    {
        // Index 1 is a rival, because the player's hideout comes first in PlayerBaseList. Emptying
        // its garrison is what lets DestroyEmptyBase raze it, and razing removes it from the list.
        RaiderHideout _rival = Lists.PlayerBaseList[1];
        Vector3 _place = _rival.LocationVector;
        _rival.UnitsAttached.Clear();
        BanditBaseWindow.instance.Open(_rival, Lists.PlayerPartyList[0], null);
        Program.Run("call BaseCombatScreen.DestroyEmptyBase");
        Assert.DoesNotContain(_rival, Lists.PlayerBaseList);
        // Setting 37 on the player's hideout shows that the fields of the bases that remain also
        // come back after the load.
        Lists.PlayerBaseList[0].chanceOfCompromise = 37;
        string _map = Program.Run("map");

        // Both calls must reply empty. Afterwards the map listing must match, the base count must
        // stay at 2 (3 less the razed rival), and no location may stand on the razed place.
        Assert.Equal("", Program.Run("call SaveLoad.QuickSave 2") + Program.Run("call SaveLoad.QuickLoad 2"));

        Assert.Equal(_map, Program.Run("map"));
        Assert.Equal(2, Lists.PlayerBaseList.Count);
        Assert.DoesNotContain(Lists.MainLocationList, l => l.LocationVector == _place);
        Assert.Equal(37, Lists.PlayerBaseList[0].chanceOfCompromise);
    }

    [Fact]
    public void DeleteAsksThenRemovesTheSlotsTwoFilesAndItsBox()
    {
        // Two slots are written so that deleting one can be checked against the other one, which
        // is left in place.
        StartScreen.instance.saveLoad.QuickSave("1");
        StartScreen.instance.saveLoad.QuickSave("2");
        Program.Run("call MenuWindow.Open false");

        // DeleteGameButton only asks. The files stay until the yes button of the confirm box is
        // clicked.
        Box("1").DeleteGameButton();
        Assert.Contains("Delete Saved Game?", Program.Run("show ProceedBoxUtility"));
        Assert.True(UIStatus.proceedBoxOpen);
        Assert.True(File.Exists(SaveFile("1")));

        Program.Run("click ProceedBoxUtility.YesButtonDelete");

        Assert.False(File.Exists(SaveFile("1")));
        Assert.False(File.Exists(DetailsFile("1")));
        Assert.True(File.Exists(SaveFile("2")));
        Assert.Null(Box("1"));
        Assert.NotNull(Box("2"));
        Assert.False(UIStatus.proceedBoxOpen);
        Assert.Contains("(ProceedBoxUtility is hidden)", Program.Run("show ProceedBoxUtility"));
    }

    [Fact]
    public void TheQuickAndAutoSlotsRefuseASaveAndAnotherSlotIsOverwrittenOnlyAfterTheConfirm()
    {
        // Each slot gets a file first, so refused saves can be shown to leave the file as it was.
        // Slot 1's details are kept to show that the overwrite waits for the confirm.
        foreach (string _slot in new[] { "quick", "auto", "1" })
            StartScreen.instance.saveLoad.QuickSave(_slot);
        string _saved = File.ReadAllText(DetailsFile("1"));
        Raiders.PlayerOperation.AdjustChips(-500);
        Program.Run("call MenuWindow.Open true");
        List<AudioClip> _played = GameSounds.instance.SoundSource.played;

        // A refused save plays the cancel sound last, opens no confirm box and leaves the slot's
        // details file unchanged.
        foreach (string _slot in new[] { "quick", "auto" })
        {
            string _before = File.ReadAllText(DetailsFile(_slot));
            Box(_slot).SaveSlot();
            Assert.Same(GameSounds.instance.CancelSound, _played.Last());
            Assert.False(UIStatus.proceedBoxOpen);
            Assert.Equal(_before, File.ReadAllText(DetailsFile(_slot)));
        }

        // Slot 1 asks to overwrite and keeps its old details until yes is clicked. After that the
        // file holds the 1500 chips left by the -500, and both the box and the menu close.
        Box("1").SaveSlot();
        Assert.Contains("Overwrite Save Game?", Program.Run("show ProceedBoxUtility"));
        Assert.Equal(_saved, File.ReadAllText(DetailsFile("1")));

        Program.Run("click ProceedBoxUtility.YesButtonDelete");

        Assert.Contains("|1500|", File.ReadAllText(DetailsFile("1")));
        Assert.False(UIStatus.proceedBoxOpen);
        Assert.Contains("(ProceedBoxUtility is hidden)", Program.Run("show ProceedBoxUtility"));
        Assert.Contains("(MenuWindow is hidden)", Program.Run("show MenuWindow"));
    }

    [Fact]
    public void TheMenuListsEachSlotWithItsDetailsTheLatestFirst()
    {
        // The quick slot is saved on the start values. Slot 1 is saved after chips go to 3,234,
        // fear to 7, infamy to level 2, the portrait to female 3 and the day to 3, so the two
        // boxes differ in every label.
        StartScreen.instance.saveLoad.QuickSave("quick");
        Raiders.PlayerOperation.AdjustChips(1234);
        Raiders.PlayerOperation.fear = 7;
        Raiders.WastelandVigilance.infamyLevel = 2;
        Raiders.PlayerOperation.OrganizationPlayerCharacter.playerMale = false;
        Raiders.PlayerOperation.OrganizationPlayerCharacter.playerPortraitNumber = 3;
        Raiders.MiscGameData.day = 3;
        StartScreen.instance.saveLoad.QuickSave("1");

        // Carriage returns are dropped so that only "\n" separates lines. The expected text lists
        // slot 1 first because it is the later save. Infamy level 2 shows as
        // GameText.vigilanceThree, and level 0 shows as "Relaxed".
        string _menu = Program.Run("call MenuWindow.Open false") + Program.Run("show MenuWindow");

        string _leader = Raiders.PlayerOperation.OrganizationPlayerCharacter.playerName;
        string _box = "SaveGrid/UI-SaveBox(Clone)/";
        string _today = DateTime.Now.ToString("yyyy-MM-dd");
        Assert.Equal("TitleLabel: Load\n"
            + _box + "SaveNameLabel: " + _leader + "\n" + _box + "SaveTypeLabel: Manual\n" + _box + "SaveGameDateLabel: " + _today + "\n"
            + _box + "GameDateLabel: day 3, month 1\n"
            + _box + "ChipsLabel: Chips: 3,234\n" + _box + "InfamyLabel: Vigilance: " + GameText.vigilanceThree + "\n" + _box + "FearLabel: Fear: 7\n"
            + _box + "SaveNameLabel: " + _leader + "\n" + _box + "SaveTypeLabel: Quick\n" + _box + "SaveGameDateLabel: " + _today + "\n"
            + _box + "GameDateLabel: day 1, month 1\n"
            + _box + "ChipsLabel: Chips: 2,000\n" + _box + "InfamyLabel: Vigilance: Relaxed\n" + _box + "FearLabel: Fear: 0\n",
            _menu.Replace("\r", ""));
        Assert.Same(GameSprites.instance.FemalePortraits[3], Box("1").Portrait.sprite);
        Assert.Same(GameSprites.instance.MalePortraits[0], Box("quick").Portrait.sprite);
        // The menu was opened with false, so its boxes are in load mode.
        Assert.False(Box("1").isSave);
    }
}
