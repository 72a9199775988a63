/*
 * Checks a new game from the scene load to a running world. This covers the start menu and its
 * seed input, the map and locations the seed lays out, the tile save string, scavenging,
 * right-clicks on the map, the sidebar's rows, and what passing hours and days do to the raiders.
 * Most facts start with NewGame.Start. They then drive the UI through Program.Run commands (type,
 * click, rightclick, call, show, tick, map) and read the replies and the game's static lists.
 * Describe turns all that a seed decides into one string, so two starts can be compared by
 * equality.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>
/// A new game's start, the world map from its seed, the map's tiles and the sidebar.
/// </summary>
public class StartTests
{
    // ------------------------------------------------------------------ start

    [Fact]
    public void SceneLoadsWithOnlyTheStartMenuUp()
    {
        // Only the scene is loaded, with no GameReset or GameStart, so the windows are as the
        // scene itself brings them up.
        NewGame.LoadScene();

        Assert.True(StartScreen.instance.gameObject.activeSelf);
        // Each window listed must start hidden, and every UIStatus flag that tracks an open window
        // must be false.
        Component[] windows =
        {
            BanditBaseWindow.instance, LocationScreen.instance, OperationWindow.instance, MenuWindow.instance,
            ProceedBox.instance, ProceedBoxUtility.instance, Tutorial.instance, GameOverScreen.instance, CombatUI.instance,
            LocationDefense.instance,
        };
        foreach (Component window in windows)
            Assert.False(window.gameObject.activeSelf, window.GetType().Name + " is up");
        Assert.False(UIStatus.operationWindowOpen || UIStatus.mapWindowOpen || UIStatus.utilityWindowOpen || UIStatus.proceedBoxOpen);
    }

    [Fact]
    public void GameStartGivesChipsHeaderRecipesAndSixAccessories()
    {
        NewGame.LoadScene();
        // GameReset runs before GameStart, in the order NewGame.Start uses, and GameStart must
        // reply empty.
        Raiders.instance.GameReset();

        Assert.Equal("", Program.Run("call Raiders.GameStart"));

        Assert.True(Raiders.MiscGameData.gameStarted);
        // Chips show with a thousands separator, as "Chips: 2,000". The weapon recipes are sorted
        // before comparing, so only their numbers are checked and not their order.
        Assert.Equal(GameData.startingChipsAmount, Raiders.PlayerOperation.chips);
        Assert.Equal("Chips: 2,000", HeaderPanel.instance.ChipsLabel.text);
        Assert.Equal("Vigilance: Relaxed (0)", HeaderPanel.instance.VigilanceLabel.text);
        Assert.Equal(new[] { 0 }, Lists.HelmetRecipes.Select(r => r.recipeNumber));
        Assert.Equal(new[] { 400 }, Lists.ArmorRecipes.Select(r => r.recipeNumber));
        Assert.Equal(new[] { 800 }, Lists.ShieldRecipes.Select(r => r.recipeNumber));
        Assert.Equal(new[] { 1000, 1200, 1400 }, Lists.WeaponRecipes.Select(r => r.recipeNumber).OrderBy(n => n));
        Assert.Equal(new[] { 5500, 5501, 5502, 5503, 5504, 5505 }, Raiders.PlayerOperation.OrganizationAccessories.Select(a => a.itemNumber));
        Assert.NotNull(WorldMapHex.instance.TileGrid);
        Assert.Single(Lists.PlayerPartyList);
    }

    [Fact]
    public void NewGameTakesATenDigitSeedAndTheSettingsAndClosesTheScreen()
    {
        NewGame.LoadScene();
        Raiders.instance.GameReset();
        // A five-digit seed and a ten-character seed containing a letter both get the same refusal
        // and no game start. A seed is accepted only when it is ten characters long and all of
        // them are digits.
        foreach (string seed in new[] { "12345", "123456789a" })
        {
            Program.Run("type StartScreen.MapSeedInput " + seed);
            Assert.Equal("", Program.Run("click StartScreen.NewGameButton"));
            Assert.Contains("SeedResultLabel: Seed must be 10 numbers long.", Program.Run("show StartScreen"));
            Assert.False(Raiders.MiscGameData.gameStarted);
        }

        Program.Run("type StartScreen.MapSeedInput 1234567890");
        // After one click on each of the two toggles, equipOnStart reads true and showTutorials
        // false. The untouched successionAllowed and improvedRaiders read true and false.
        Program.Run("click StartScreen.EquipOnStartToggle");
        Program.Run("click StartScreen.ShowTutorialsToggle");
        Assert.Equal("", Program.Run("click StartScreen.NewGameButton"));

        MiscData settings = Raiders.MiscGameData;
        Assert.True(settings.gameStarted && settings.equipOnStart && settings.successionAllowed);
        Assert.False(settings.showTutorials || settings.improvedRaiders);
        Assert.Equal("1234567890", WorldMapHex.instance.sharableSeed);
        Assert.False(StartScreen.instance.gameObject.activeSelf);
    }

    // ------------------------------------------------------------------ world map

    [Fact]
    public void SameSeedGivesSameMapAndAnotherSeedAnother()
    {
        // Each NewGame.Start reloads the scene on empty lists and calls Random.InitState(1). Only
        // the seed string can then change what Describe returns.
        NewGame.Start("1234567890");
        string first = Describe();
        NewGame.Start("1234567890");
        Assert.Equal(first, Describe());
        NewGame.Start("9876543210");
        Assert.NotEqual(first, Describe());
    }

    [Fact]
    public void AMapLessTallThanWideKeepsItsTerrainInTheGrid()
    {
        // gridHeight is static, so the finally block restores it. Without that, later facts would
        // start on a 40-row map. Every value at an odd index of each block in seed layers 1 to 5
        // must fall within the 40 rows, 0 to 39.
        int height = WorldMapHex.gridHeight;
        WorldMapHex.gridHeight = 40;
        try
        {
            NewGame.Start();
            for (int layer = 1; layer <= 5; layer++)
                foreach (int[] block in WorldMapHex.instance.seed[layer])
                    for (int i = 1; i < block.Length; i += 2)
                        Assert.InRange(block[i], 0, 39);
        }
        finally
        {
            WorldMapHex.gridHeight = height;
        }
    }

    [Fact]
    public void ShortSeedIsCompletedAndWrittenBackSoTheMapCanBeMadeAgain()
    {
        // A two-digit seed comes back padded to ten digits and written into sharableSeed. Starting
        // again from the written seed must rebuild the same map.
        NewGame.Start("42");
        string seed = WorldMapHex.instance.sharableSeed;
        Assert.Matches("^42[0-9]{8}$", seed);
        string first = Describe();

        NewGame.Start(seed);
        Assert.Equal(first, Describe());
    }

    [Fact]
    public void EachKindOfLocationStandsOnItsSeedSite()
    {
        NewGame.Start();
        WorldMapHex map = WorldMapHex.instance;
        // counts and kinds follow location types 0 to 7. RaiderHideout appears twice: type 3 with
        // one site, which is the player's hideout checked below, and type 6 with two sites, the
        // rivals.
        int[] counts = { 1, GameData.industryToGenerate, GameData.settlementsToGenerate, 1, 1, 2, 2, 1 };
        System.Type[] kinds = { typeof(Citadel), typeof(Industry), typeof(Settlement), typeof(RaiderHideout), typeof(Slavers), typeof(Tribe), typeof(RaiderHideout), typeof(ArmsDealer) };
        string listed = Program.Run("map");

        for (int type = 0; type < 8; type++)
        {
            // seed[7][0] holds the count for each type, and seed[7][type + 1] holds x,y pairs. For
            // example, the second Tribe (type 5, i = 1) is at seed[7][6][2], seed[7][6][3]. The
            // grid is indexed [y, x].
            Assert.Equal(counts[type], map.seed[7][0][type]);
            for (int i = 0; i < counts[type]; i++)
            {
                int x = map.seed[7][type + 1][i * 2], y = map.seed[7][type + 1][i * 2 + 1];
                Tile tile = map.TileGrid[y, x];
                Location location = (Location)tile.GetComponent(kinds[type]);
                Assert.NotNull(location);
                Assert.Equal(type, location.locationType);
                Assert.Contains(location, Lists.MainLocationList);
                Assert.Equal(tile.transform.position, location.LocationVector);
                Assert.Equal(location.locationName, tile.tileName);
                Assert.True(tile.isLocation);
                Assert.Contains(x + "," + y + " " + location.locationName + "\n", listed);
                Assert.Equal(6, location.FortificationsAvailable.Count);
            }
        }

        // The main list has exactly as many entries as the sites checked above, and every checked
        // location is in it.
        Assert.Equal(counts.Sum(), Lists.MainLocationList.Count);
        // The player's hideout first, then the rival ones.
        Assert.Equal(3, Lists.PlayerBaseList.Count);
        RaiderHideout home = Lists.PlayerBaseList[0];
        Assert.Equal(map.TileGrid[map.seed[7][4][1], map.seed[7][4][0]], home.GetComponent<Tile>());
        Assert.True(home.isPlayerBase && home.locationDiscovered);
        Assert.Equal("Sunhorn Retreat", home.locationName);
        Assert.Empty(home.UnitsAttached);

        // The two other RaiderHideouts are neither the player's nor captured, and both have the
        // generic name.
        List<RaiderHideout> rivals = Lists.MainLocationList.OfType<RaiderHideout>().Where(h => h != home).ToList();
        Assert.Equal(2, rivals.Count);
        Assert.All(rivals, h => Assert.False(h.isPlayerBase || h.isCaptured));
        Assert.All(rivals, h => Assert.Equal("Raiders Hideout", h.locationName));
        // The citadel starts with 7 units. Settlement names are compared in list order, and
        // industries only need distinct names.
        Assert.Equal(7, Lists.CitadelList[0].UnitsAttached.Count);
        Assert.Equal(new[] { "Misery", "Starvation", "Horn", "Foolshope", "Devils Fork", "Purgatory", "Hackdirt" }, Lists.SettlementList.Select(s => s.locationName));
        Assert.Equal(GameData.industryToGenerate, Lists.IndustryList.Select(s => s.locationName).Distinct().Count());
        Assert.Equal(2, Lists.TribeList.Count);
        Assert.Single(Lists.SlaversList);
        Assert.Single(Lists.ArmsDealerList);
    }

    [Fact]
    public void SpecialSitesRoadsLootAndThePlayersPartyAreLaidOut()
    {
        NewGame.Start();
        WorldMapHex map = WorldMapHex.instance;
        // Special site i has its x,y pair at seed[6][0][2i] and seed[6][0][2i + 1]. Each site has
        // tileType 4, some scrap, a line in the map listing and a place in the sidebar list.
        int sites = TileSpritesHexArray.instance.SpecialSprites.Length;
        Assert.Equal(27, sites);
        Assert.Equal(sites, Lists.SpecialTileSideBar.Count);

        string listed = Program.Run("map");
        for (int i = 0; i < sites; i++)
        {
            int x = map.seed[6][0][i * 2], y = map.seed[6][0][i * 2 + 1];
            Tile tile = map.TileGrid[y, x];
            Assert.Equal(4, tile.tileType);
            Assert.Contains(x + "," + y + " " + tile.tileName + "\n", listed);
            Assert.Contains(tile, Lists.SpecialTileSideBar);
            Assert.True(tile.inventoryScrap > 0);
        }
        // The schematics numbered 0 to 5, of each kind, are spread over the special sites, each
        // number exactly once, since the sorted numbers must equal 0..5.
        Tile village = Lists.SpecialTileSideBar.Single(t => t.tileName == "Village");
        Assert.Equal(4, village.UnitsAttached.OfType<Militia>().Count());
        Assert.Equal(2, Lists.SpecialTileSideBar.Single(t => t.tileName == "Oasis").UnitsAttached.OfType<Hippo>().Count());
        Assert.Equal(1001, village.eventNumber);
        Assert.Equal(Enumerable.Range(0, 6), Lists.SpecialTileSideBar.SelectMany(t => t.SchematicsAttached).Select(s => s.schematicNumber).OrderBy(n => n));
        Assert.Equal(Enumerable.Range(0, 6), Lists.SpecialTileSideBar.SelectMany(t => t.ArtillerySchematicsAttached).Select(s => s.schematicNumber).OrderBy(n => n));

        Assert.NotEmpty(map.roadCoords);
        // roadCoords store x then y, so a road tile is read as TileGrid[(int)c.y, (int)c.x].
        Assert.All(map.roadCoords, c => Assert.True(map.TileGrid[(int)c.y, (int)c.x].isRoad));

        // The party stands on the player's hideout with 5 units, exactly one of them a Leader, and
        // every one of them is also in PlayerUnits.
        Party party = Assert.Single(Lists.PlayerPartyList);
        Assert.Equal(Lists.PlayerBaseList[0].LocationVector, party.transform.position);
        Assert.Equal(5, party.UnitsAttached.Count);
        Assert.Single(party.UnitsAttached.OfType<Leader>());
        Assert.All(party.UnitsAttached, u => Assert.Contains(u, Lists.PlayerUnits));
    }

    // ------------------------------------------------------------------ map tiles

    [Fact]
    public void TileSaveStringLoadsBack()
    {
        NewGame.Start();
        // A special site is copied because it carries event flags and loot. Setting two more
        // fields makes the copy carry values that the plain tile at [0, 0] would not have.
        Tile site = Lists.SpecialTileSideBar[0];
        site.eventWindowShowMultipleTimes = true;
        site.inventoryNapalm = 2;
        Tile other = WorldMapHex.instance.TileGrid[0, 0];

        other.Load(site.Save());

        Assert.Equal(site.Save(), other.Save());
        Assert.True(other.eventTrigger && other.eventWindowShowMultipleTimes);
        Assert.Equal(site.eventNumber, other.eventNumber);
        Assert.Equal(site.inventoryRubber, other.inventoryRubber);
        Assert.Equal(2, other.inventoryNapalm);
    }

    [Fact]
    public void ScavengingASiteTakesNewSchematicsAndDropsThoseOwned()
    {
        NewGame.Start();
        Party party = Lists.PlayerPartyList[0];
        // owned is a land-sail schematic the organization already holds, so scavenging its site
        // must not add a second one. found is new, so it moves into the artillery schematics and
        // leaves the gun site empty.
        Tile sail = Lists.SpecialTileSideBar.First(t => t.SchematicsAttached.Count > 0);
        Tile gun = Lists.SpecialTileSideBar.First(t => t.ArtillerySchematicsAttached.Count > 0);
        int owned = sail.SchematicsAttached[0].schematicNumber;
        int found = gun.ArtillerySchematicsAttached[0].schematicNumber;
        Raiders.PlayerOperation.OrganizationLandSailSchematics.Add(new LandSailSchematic(owned));

        party.transform.position = sail.transform.position;
        party.ScavengeTile();
        party.transform.position = gun.transform.position;
        party.ScavengeTile();

        Assert.Equal(new[] { owned }, Raiders.PlayerOperation.OrganizationLandSailSchematics.Select(s => s.schematicNumber));
        Assert.Contains(found, Raiders.PlayerOperation.OrganizationArtillerySchematics.Select(s => s.schematicNumber));
        Assert.Empty(gun.ArtillerySchematicsAttached);
        Assert.True(gun.CheckIfEmpty());
    }

    [Fact]
    public void ScavengeButtonOnThePartysRowTakesTheTileThenGreys()
    {
        NewGame.Start();
        // A tileType 1 tile off the road with scrap and wood is used, so the hideout's totals must
        // grow by both amounts. After scavenging, the tile shows the scavenged desert sprite for
        // its spriteNumber.
        Tile site = WorldMapHex.instance.TileGrid.Cast<Tile>().First(t => t.tileType == 1 && !t.isRoad && t.inventoryScrap > 0 && t.inventoryWood > 0);
        RaiderHideout home = Lists.PlayerBaseList[0];
        int scrap = home.inventoryScrap + site.inventoryScrap, wood = home.inventoryWood + site.inventoryWood;
        Lists.PlayerPartyList[0].transform.position = site.transform.position;
        // Sixteen ticks let the sidebar build row 0, the party's row, which holds the scavenge
        // button that the tooltip helper reads.
        Program.Run("tick 16");
        string Tooltip() => UnitTracker.instance.TextGrid.transform.GetChild(0).GetComponent<RightBarBox>().ScavengeButton.GetComponent<TooltipTrigger>().GetTooltipText();
        Assert.Contains("ScavengeLabel: Scavenge", Program.Run("show UnitTracker"));
        Assert.Equal(GameText.itemsToScavenge, Tooltip());

        Assert.Equal("", Program.Run("click UnitTracker.TextGrid/0.ScavengeButton"));

        Assert.Equal(scrap, home.inventoryScrap);
        Assert.Equal(wood, home.inventoryWood);
        Assert.True(site.CheckIfEmpty());
        Assert.Same(TileSpritesHexArray.instance.DesertSpritesScavenged[site.spriteNumber], site.TileSprite.sprite);
        Assert.Equal(GameText.nothingMoreToScavenge, Tooltip());
        // After the tile is emptied, the same button is refused instead of taking the tile again.
        Assert.Contains("cannot be clicked now", Program.Run("click UnitTracker.TextGrid/0.ScavengeButton"));
    }

    [Fact]
    public void RightClickOnTheHideoutOpensItsWindowWithThePartyWhenNear()
    {
        NewGame.Start();
        // GetTileCoords gives the x,y that the rightclick command takes. When the party is near,
        // the window opens with the party selected and rightClicked false.
        Vector2 at = WorldMapHex.instance.GetTileCoords(Lists.PlayerBaseList[0].GetComponent<Tile>());
        string click = "rightclick " + at.x + " " + at.y;

        Program.Run(click);

        Assert.True(BanditBaseWindow.instance.gameObject.activeSelf);
        Assert.Same(Lists.PlayerBaseList[0], BanditBaseWindow.instance.SelectedRaiderBase);
        Assert.Same(Lists.PlayerPartyList[0], BanditBaseWindow.instance.SelectedPlayerParty);
        Assert.False(BanditBaseWindow.instance.rightClicked);
        Assert.True(TimePanel.instance.timePaused);

        BanditBaseWindow.instance.Close();
        // Moving 2000 units east puts the party out of reach. The window still opens, but with no
        // party and with rightClicked true, and time is paused both times.
        Lists.PlayerPartyList[0].transform.position += new Vector3(2000, 0, 0);
        Program.Run(click);

        Assert.True(BanditBaseWindow.instance.gameObject.activeSelf);
        Assert.Null(BanditBaseWindow.instance.SelectedPlayerParty);
        Assert.True(BanditBaseWindow.instance.rightClicked);
        Assert.True(TimePanel.instance.timePaused);
    }

    [Fact]
    public void RightClickOpensNoOtherHideoutAndOnlyCapturedLocations()
    {
        NewGame.Start();
        RaiderHideout rival = Lists.MainLocationList.OfType<RaiderHideout>().First(h => !h.isPlayerBase);
        Settlement town = Lists.SettlementList[0];

        // A rival hideout and an uncaptured settlement open nothing. The settlement opens
        // LocationScreen on itself only after isCaptured is set.
        Program.Run(RightClick(rival));
        Program.Run(RightClick(town));
        Assert.False(BanditBaseWindow.instance.gameObject.activeSelf);
        Assert.False(LocationScreen.instance.gameObject.activeSelf);

        town.isCaptured = true;
        Program.Run(RightClick(town));
        Assert.True(LocationScreen.instance.gameObject.activeSelf);
        Assert.Same(town, LocationScreen.instance.SelectedLocation);
    }

    // ------------------------------------------------------------------ sidebar

    [Fact]
    public void SidebarShowsThePartyAndTheVillagesWithDistanceAndDirection()
    {
        NewGame.Start();
        // Two ticks let the sidebar fill. View 2 lists the player's hideout and the special sites.
        // The Battle Dome row shows its distance with no decimals and a direction of one or two
        // letters, such as "NE" or "S".
        Program.Run("tick 2");
        string parties = Program.Run("show UnitTracker");
        Assert.Contains("UnitTrackerLabel: Parties", parties);
        Assert.Contains("TextLabel: Raiders\n", parties);
        Assert.Contains("BottomLabel: Units: 5/6", parties);

        Program.Run("call UnitTracker.SwitchView 2");
        string villages = Program.Run("show UnitTracker");

        Assert.Contains("UnitTrackerLabelTwo: Click Below To Move To Location", villages);
        Assert.Contains("TextLabel: Sunhorn Retreat\n", villages);
        Tile dome = Lists.SpecialTileSideBar.Single(t => t.tileName == "Battle Dome");
        Assert.True(dome.distanceFromParty > 0);
        Assert.Matches("^(N|S)?(E|W)?$", dome.directionFromParty);
        Assert.NotEqual("", dome.directionFromParty);
        Assert.Contains("TextLabel: Battle Dome\n" + RowPath + "BottomLabel: " + dome.distanceFromParty.ToString("F0") + "km (" + dome.directionFromParty + ")\n", villages);
    }

    [Fact]
    public void VillageRowMovesThePartyThereOverFramesWhileTimeRuns()
    {
        // Clicking the dome's row sets the party moving, and the ticks move it closer. After the
        // first PauseTime(false), ten ticks leave it in place; after the second, a hundred ticks
        // bring it onto the dome, where the row reads 0km.
        NewGame.Start();
        Party party = Lists.PlayerPartyList[0];
        Tile dome = Lists.SpecialTileSideBar.Single(t => t.tileName == "Battle Dome");
        Program.Run("call UnitTracker.SwitchView 2");
        Vector3 start = party.transform.position;

        Program.Run("click UnitTracker.TextGrid/" + Row("Battle Dome") + ".ClickButton");
        Program.Run("tick 2");
        Vector3 moved = party.transform.position;
        Assert.NotEqual(start, moved);
        Assert.True(Vector3.Distance(moved, dome.transform.position) < Vector3.Distance(start, dome.transform.position));

        TimePanel.instance.PauseTime(false);
        Program.Run("tick 10");
        Assert.Equal(moved, party.transform.position);

        TimePanel.instance.PauseTime(false);
        Program.Run("tick 100");
        Assert.Equal(dome.transform.position, party.transform.position);
        Assert.Contains("TextLabel: Battle Dome\n" + RowPath + "BottomLabel: 0km", Program.Run("show UnitTracker"));
    }

    [Fact]
    public void PartyRowPutsTheCameraOnTheParty()
    {
        NewGame.Start();
        Party party = Lists.PlayerPartyList[0];
        // One tick before the click lets the party's row appear, and one after lets the camera
        // follow. Only x and y are compared, since the camera keeps its own z.
        Program.Run("tick 1");

        Program.Run("click UnitTracker.TextGrid/0.ClickButton");
        Program.Run("tick 1");

        Transform camera = Scene.Find("CameraFollow").transform;
        Assert.NotNull(camera.GetComponent<Camera>());
        Assert.Same(party.transform, camera.GetComponent<CameraFollow>().Target);
        Assert.Equal(party.transform.position.x, camera.position.x);
        Assert.Equal(party.transform.position.y, camera.position.y);
    }

    [Fact]
    public void UnitRowOpensTheOperationWindowOnTheRaiders()
    {
        NewGame.Start();
        // View 1 lists raiders. Clicking row 0 opens the operation window on its raiders screen
        // and greys the sidebar's two view buttons, and closing it makes ShowParty clickable
        // again.
        Program.Run("call UnitTracker.SwitchView 1");
        Assert.Contains("UnitTrackerLabel: Raiders", Program.Run("show UnitTracker"));

        Program.Run("click UnitTracker.TextGrid/0.ClickButton");

        Assert.True(OperationWindow.instance.gameObject.activeSelf);
        Assert.True(OperationWindow.instance.RaidersSubScreen.gameObject.activeSelf);
        Assert.True(UIStatus.operationWindowOpen);
        Assert.False(UnitTracker.instance.ShowParty.interactable || UnitTracker.instance.ShowVillages.interactable);

        OperationWindow.instance.Close();
        Assert.False(UIStatus.operationWindowOpen);
        Assert.True(UnitTracker.instance.ShowParty.interactable);
    }

    // ------------------------------------------------------------------ the world's time

    [Fact]
    public void AnInjuryHealsAsTheWorldsHoursPassWithTimeRunning()
    {
        NewGame.Start();
        // The raider's injury is given 5 hours. Twenty-five frames cross two or three hour marks,
        // depending on where the frame count stands, which leaves 2 or 3 hours and explains the
        // range 2 to 4. Forty more frames pass four hours and clear the injury.
        Unit raider = Lists.PlayerUnits[1];
        raider.SelectInjury(0);
        Injury injury = raider.InjuryList[0];
        injury.injuryDuration = 5;
        Assert.False(TimePanel.instance.timePaused);

        // An hour every 10 frames.
        Program.Run("tick 25");
        Assert.InRange(injury.injuryDuration, 2, 4);
        Assert.True(raider.isInjured);

        Program.Run("tick 40");
        Assert.False(raider.isInjured);
        Assert.Empty(raider.InjuryList);
    }

    [Fact]
    public void EachNewDayTheRaidersRollForSicknessDiseaseAndOnlyThoseOfLowMoraleForDesertion()
    {
        NewGame.Start();
        // Only the first rank-0 raider gets morale 400, and all others get 1000. Hour 23 plus 20
        // ticks crosses midnight into day 2, when the daily rolls happen.
        Unit low = Lists.PlayerUnits.First(u => u.unitRank == 0);
        foreach (Unit unit in Lists.PlayerUnits)
            unit.morale = unit == low ? 400 : 1000;
        Program.Run("call UnitTracker.SwitchView 1");
        // On this seed the raider of low morale runs away; were morale not read, it would be another.
        Raiders.MiscGameData.hour = 23;
        Random.InitState(73);

        Program.Run("tick 20");

        Assert.Equal(2, Raiders.MiscGameData.day);
        // The deserter ends in PlayerRaiderMorgue, flagged as running away and removed from the
        // roster, the party and the sidebar.
        Unit deserter = Assert.Single(Lists.PlayerRaiderMorgue);
        Assert.Same(low, deserter);
        Assert.True(deserter.isRunningAway);
        Assert.DoesNotContain(deserter, Lists.PlayerUnits);
        Assert.DoesNotContain(deserter, Lists.PlayerPartyList[0].UnitsAttached);
        Assert.DoesNotContain(deserter.unitName, Program.Run("show UnitTracker"));

        // On this seed, the next day, one raider falls sick and one catches a disease.
        Raiders.MiscGameData.hour = 23;
        // Hour 23 again and 20 more ticks reach day 3. On this seed exactly one raider is sick and
        // one has a disease.
        Random.InitState(35);
        Program.Run("tick 20");
        Assert.Single(Lists.PlayerUnits, u => u.isSick);
        Assert.Single(Lists.PlayerUnits, u => u.DiseaseList.Count > 0);
    }

    // ------------------------------------------------------------------ helpers

    private const string RowPath = "TextGrid/SideBarPrefabParty(Clone)/";

    private static string RightClick(Location location)
    {
        // Builds the rightclick command for the tile that the location sits on, x first.
        Vector2 at = WorldMapHex.instance.GetTileCoords(location.GetComponent<Tile>());
        return "rightclick " + at.x + " " + at.y;
    }

    /// <summary>The index of the sidebar row that shows that name.</summary>
    private static int Row(string name)
    {
        // Returns the first row whose label equals the name, or -1 when no row does.
        Transform grid = UnitTracker.instance.TextGrid.transform;
        for (int i = 0; i < grid.childCount; i++)
        {
            if (grid.GetChild(i).GetComponent<RightBarBox>().TextLabel.text == name)
                return i;
        }
        return -1;
    }

    /// <summary>All that the seed decides: every tile, every location and where the party stands.</summary>
    private static string Describe()
    {
        // Tiles are appended in the grid's own order, then each location with its units' names,
        // then the party's position. A change in any of these makes two descriptions differ.
        StringBuilder text = new StringBuilder();
        foreach (Tile tile in WorldMapHex.instance.TileGrid)
        {
            text.Append(tile.tileType).Append(tile.tileName).Append(tile.isRoad).Append(tile.roadTileNumber)
                .Append(tile.spriteNumber).Append(tile.Save()).Append(tile.UnitsAttached.Count)
                .Append(tile.SchematicsAttached.Count).Append(tile.ArtillerySchematicsAttached.Count).Append(';');
        }
        foreach (Location location in Lists.MainLocationList)
        {
            text.Append(location.GetType().Name).Append(location.locationName).Append(location.LocationVector)
                .Append(string.Join(",", location.UnitsAttached.Select(u => u.unitName))).Append(';');
        }
        text.Append(Lists.PlayerPartyList[0].transform.position);
        return text.ToString();
    }
}
