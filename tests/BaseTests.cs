/*
 * Drives the player's hideout window and a captured settlement's location screen through text
 * commands given to Program.Run, the way a player would. A right click on the location's tile
 * opens the window, "call" and "click" act on it, and "show" returns its labels as text for the
 * asserts to search. A reply of "" means the command was carried out, and "cannot be clicked now"
 * means the button refused it. Each test starts from NewGame.Start and then sets fields on the
 * hideout, party or settlement directly to reach the case it checks. The hideout and the party are
 * read from the first entry of static lists, so these fields stay set until the next
 * NewGame.Start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The hideout's window (main, garrison and fortify screens) and a captured location's window
/// (garrison and fortify), opened with the right mouse button on their tiles as the player does.
/// </summary>
public class BaseTests
{
    /// <summary>
    /// First of the player's bases; NewGame.Start must have filled the list, or the indexer throws.
    /// </summary>
    static RaiderHideout Hideout
    {
        get { return Lists.PlayerBaseList[0]; }
    }

    /// <summary>
    /// The player's first party. After a test empties the party list, as
    /// NewPartyIsMadeWhenNoneIsOut does, this throws until a new party is generated.
    /// </summary>
    static Party PlayerParty
    {
        get { return Lists.PlayerPartyList[0]; }
    }

    static void RightClick(Location _location)
    {
        // The tile's map coordinates are truncated to whole numbers for the rightclick command,
        // and the empty reply asserted here makes every caller fail at once if the command is
        // refused.
        Vector2 _xy = WorldMapHex.instance.GetTileCoords(_location.GetComponent<Tile>());
        Assert.Equal("", Program.Run("rightclick " + (int)_xy.x + " " + (int)_xy.y));
    }

    static bool Interactable(Button _button)
    {
        // A button can have its interactable flag set while an inactive parent hides it, so both
        // are required before a button counts as usable.
        return _button.gameObject.activeInHierarchy && _button.interactable;
    }

    /// <summary>
    /// Taken the way a won battle leaves it: the player's, with no defenders left.
    /// </summary>
    static Settlement CaptureSettlement()
    {
        // Takes the first settlement and clears its units list in place, so later asserts on that
        // list see only what the test moves into it.
        Settlement _settlement = Lists.SettlementList[0];
        _settlement.isCaptured = true;
        _settlement.UnitsAttached.Clear();
        return _settlement;
    }

    [Fact]
    public void RightClickOnHideoutShowsOverviewAndNews()
    {
        NewGame.Start();
        // The collected tradesman is added before the first right click, so the window is built
        // with it.
        Raiders.PlayerOperation.TradesmenCollected.Add(new Tradesman { tradesmanNumber = 15 });

        RightClick(Hideout);

        Assert.True(BanditBaseWindow.instance.gameObject.activeSelf);
        string _screen = Program.Run("show BanditBaseWindow");
        // The greeting is compared with MessageOutput's text for the same argument, so the check
        // follows any change to the dialogue itself.
        Assert.Contains("MainScreen/MessageLabel: " + MessageOutput.GetLocationGreetingDialogue(200), _screen);
        // The party is parked at the hideout: the visit raises the chance of discovery.
        Assert.Contains("BaseDiscoveryLabel/LabelTwo: 1%", _screen);
        // A new game starts with no ammunition in store, which the bracketed count reports.
        Assert.Contains(GameText.ammoStoresLow + " (0).", _screen);
        Assert.Contains(GameText.roomInGarrison + " (10)", _screen);
        Assert.Contains(GameText.jester + ": " + GameText.sd16, _screen);
    }

    [Fact]
    public void LeakConfirmRevealsHideoutClosesBoxAndRefreshes()
    {
        NewGame.Start();
        RightClick(Hideout);

        // Leaking goes through the confirmation box first: nothing is revealed until its Yes
        // button is clicked.
        Program.Run("call BaseMainScreen.LeakBaseLocation");
        Assert.True(UIStatus.proceedBoxOpen);
        Assert.Equal("", Program.Run("click ProceedBox.YesButton"));

        Assert.True(Hideout.hideoutLocationDiscovered);
        Assert.False(UIStatus.proceedBoxOpen);
        Assert.False(ProceedBox.instance.gameObject.activeSelf);
        // Once the hideout is discovered, the chance label shows "--" instead of a percentage, and
        // the reveal button is hidden.
        Assert.Equal("--", BanditBaseWindow.instance.MainScreen.BaseDiscoveryLabel.LabelTwo.text);
        Assert.False(BanditBaseWindow.instance.MainScreen.RevealButton.gameObject.activeSelf);
    }

    [Fact]
    public void RaiderMovesToGarrisonAndBack()
    {
        NewGame.Start();
        RightClick(Hideout);
        Program.Run("call BanditBaseWindow.OpenGarrisonScreen");
        // Index 1 is the second party row, the same row clicked below; the party starts with five
        // of its six places filled.
        Unit _unit = PlayerParty.UnitsAttached[1];

        Assert.Equal("", Program.Run("click BanditBaseWindow.GarrisonScreen.PartyUnitsGrid/1.UnitButton"));
        string _screen = Program.Run("show BanditBaseWindow");
        // Worked count: five party members less the one moved gives 4/6, and the empty garrison
        // gains it for 1/10.
        Assert.Contains("PartyLabel: " + GameText.party + "(4/6)", _screen);
        Assert.Contains("BaseLabel: " + GameText.hideout + "(1/10)", _screen);
        Assert.Contains("BaseUnitsGrid/UI-UnitLineItem(Clone)/UnitLabel: " + _unit.unitName, _screen);
        Assert.Equal(new[] { _unit }, Hideout.UnitsAttached);
        Assert.DoesNotContain(_unit, PlayerParty.UnitsAttached);
        // A move also rewrites the unit's location text and takes it out of the party's list, not
        // only out of the grid.
        Assert.Equal(GameText.hideout, _unit.location);

        // The garrison's only row is index 0; clicking it returns the unit, restoring 5/6 and
        // 0/10.
        Assert.Equal("", Program.Run("click BanditBaseWindow.GarrisonScreen.BaseUnitsGrid/0.UnitButton"));
        _screen = Program.Run("show BanditBaseWindow");
        Assert.Contains("PartyLabel: " + GameText.party + "(5/6)", _screen);
        Assert.Contains("BaseLabel: " + GameText.hideout + "(0/10)", _screen);
        Assert.Empty(Hideout.UnitsAttached);
        Assert.Single(PlayerParty.UnitsAttached, _unit);
        Assert.True(_unit.isInParty);
    }

    [Fact]
    public void GarrisonRefusesWhatTheRulesForbid()
    {
        NewGame.Start();
        RightClick(Hideout);
        Program.Run("call BanditBaseWindow.OpenGarrisonScreen");
        // Held once, so the same screen object can be read after the later calls open it again.
        BaseGarrisonScreen _garrison = BanditBaseWindow.instance.GarrisonScreen;

        // The party's last raider cannot be sent to the garrison.
        for (int i = 0; i < 4; i++)
        {
            // Row 0 is clicked four times because each move takes the first raider out of the
            // grid, leaving one raider of the starting five.
            Program.Run("click BanditBaseWindow.GarrisonScreen.PartyUnitsGrid/0.UnitButton");
        }
        // The fifth click is refused because it would leave the party empty.
        Assert.Contains("cannot be clicked now", Program.Run("click BanditBaseWindow.GarrisonScreen.PartyUnitsGrid/0.UnitButton"));
        Assert.Single(PlayerParty.UnitsAttached);

        // With a party out, no new one; no tavern, no recruits; no fight pit, no arena. Each says why.
        Assert.False(_garrison.PartyButton.interactable);
        Assert.Equal(GameText.tt554, _garrison.PartyButton.GetComponent<TooltipTrigger>().GetTooltipText());
        Assert.False(_garrison.RecruitButton.interactable);
        Assert.Equal(GameText.tt555, _garrison.RecruitButton.GetComponent<TooltipTrigger>().GetTooltipText());
        Assert.False(_garrison.ArenaButton.interactable);
        Assert.Equal(GameText.tt566, _garrison.ArenaButton.GetComponent<TooltipTrigger>().GetTooltipText());

        // A garrison over its capacity keeps the window open.
        for (int i = 0; i < 7; i++)
        {
            // The four raiders already garrisoned plus these seven make 11, against the room for
            // 10 shown on the overview.
            Hideout.UnitsAttached.Add(new Raider(true, false) { isInGarrison = true });
        }
        // The screen is opened again so the close button is checked against the new garrison
        // count.
        Program.Run("call BanditBaseWindow.OpenGarrisonScreen");
        Assert.False(_garrison.CloseButton.interactable);
        Assert.Equal(GameText.tooManyInGarrison, _garrison.CloseButton.GetComponent<TooltipTrigger>().GetTooltipText());

        // A party away from the hideout moves nobody, and the visit does not count.
        PlayerParty.transform.position += new Vector3(3000, 0, 0);
        RightClick(Hideout);
        // Still 1% from the first visit: a visit from afar adds nothing.
        Assert.Contains("BaseDiscoveryLabel/LabelTwo: 1%", Program.Run("show BanditBaseWindow"));
        Program.Run("call BanditBaseWindow.OpenGarrisonScreen");
        string _screen = Program.Run("show BanditBaseWindow");
        Assert.Contains("NoneLabelTwo: " + GameText.partyMustBeParkedHideout, _screen);
        Assert.DoesNotContain("PartyUnitsGrid", _screen);
        // Garrisoned raiders cannot be taken out either while the party is away.
        Assert.Contains("cannot be clicked now", Program.Run("click BanditBaseWindow.GarrisonScreen.BaseUnitsGrid/0.UnitButton"));
    }

    [Fact]
    public void FortificationIsBuiltWhenAffordableAndCountsDown()
    {
        NewGame.Start();
        // With 25 wood the pikes in row 2 are affordable; after the click 5 is left, so the build
        // took 20.
        Hideout.inventoryWood = 25;
        RightClick(Hideout);
        Program.Run("call BanditBaseWindow.OpenFortifyScreen");

        Assert.Equal("", Program.Run("click BanditBaseWindow.FortifyScreen.FortificationGrid/2.ButtonRegular"));

        Assert.Equal(5, Hideout.inventoryWood);
        string _screen = Program.Run("show BanditBaseWindow");
        Assert.Contains("ResourceItems0/Label: " + GameText.building + ": " + GameText.pikes, _screen);
        // The requirement label gives the build time in hours, 24 for the pikes.
        Assert.Contains("RequirementSection/Label: " + GameText.building + " (24 " + GameText.hours + ")", _screen);
        // The number in brackets is the hideout's current stock, here the 5 wood left after
        // paying.
        Assert.Contains("ResourcesNeeded0/LabelTwo: " + GameData.pikesResources + " (5)", _screen);
        // One build at a time, even a free one.
        Assert.Contains("cannot be clicked now", Program.Run("click BanditBaseWindow.FortifyScreen.FortificationGrid/0.ButtonRegular"));
    }

    [Fact]
    public void FortificationIsRefusedWhenResourcesAreShort()
    {
        NewGame.Start();
        // Wood is exactly enough for the gate but scrap is one short, so the refusal comes from
        // the metal alone.
        Hideout.inventoryWood = GameData.gateWoodResources;
        Hideout.inventoryScrap = GameData.gateMetalResources - 1;
        RightClick(Hideout);
        Program.Run("call BanditBaseWindow.OpenFortifyScreen");
        BaseFortifyScreen _fortify = BanditBaseWindow.instance.FortifyScreen;

        Assert.Contains("cannot be clicked now", Program.Run("click BanditBaseWindow.FortifyScreen.FortificationGrid/3.ButtonRegular"));
        // Child 3 of the fortification grid is the gate's box, the same row as the refused click.
        BuildingBox _gate = _fortify.FortificationGrid.transform.GetChild(3).GetComponent<BuildingBox>();
        Assert.True(_gate.LockIcon.gameObject.activeSelf);
        // A refused build leaves both stocks, the building flag and the gate's countdown
        // unchanged.
        Assert.Equal(GameData.gateWoodResources, Hideout.inventoryWood);
        Assert.Equal(GameData.gateMetalResources - 1, Hideout.inventoryScrap);
        Assert.False(Hideout.fortificationIsBeingBuilt);
        Assert.Equal(0, Hideout.FortificationsAvailable[3].fortificationBuildTimeHoursCountdown);
    }

    [Fact]
    public void FinishedFortificationShowsBuiltAndInTheNews()
    {
        NewGame.Start();
        RightClick(Hideout);
        Program.Run("call BanditBaseWindow.OpenFortifyScreen");
        // Row 0 starts the ditch without any stock being set first; the window is then closed so
        // that ticks can run.
        Program.Run("click BanditBaseWindow.FortifyScreen.FortificationGrid/0.ButtonRegular");
        Program.Run("call BanditBaseWindow.Close");
        Fortification _ditch = Hideout.FortificationsAvailable[0];
        // The window paused time: no hour passes until it runs again.
        Program.Run("tick 30");
        // Twelve is the ditch's starting countdown, still unchanged after 30 paused ticks.
        Assert.Equal(12, _ditch.fortificationBuildTimeHoursCountdown);
        // Unpausing through TimePanel is what lets the countdown run.
        Program.Run("call TimePanel.PauseTime false");

        // The 5000-tick cap ends the loop if the ditch never finishes, so the asserts below fail
        // instead of the test hanging.
        for (int i = 0; i < 5000 && !_ditch.fortificationIsBuilt; i++)
        {
            Program.Run("tick");
        }

        RightClick(Hideout);
        // Reopening the hideout shows the finished ditch in the news grid.
        Assert.Contains("NewsGrid/UI-IconText(Clone)/Label: " + GameText.ditch + " " + GameText.built, Program.Run("show BanditBaseWindow"));
        Program.Run("call BanditBaseWindow.OpenFortifyScreen");
        string _screen = Program.Run("show BanditBaseWindow");
        // With nothing under construction the building line reads none, and the ditch's box
        // carries the built label.
        Assert.Contains("ResourceItems0/Label: " + GameText.building + ": " + GameText.none, _screen);
        Assert.Contains("ResourceItems2/LabelTwo: 10%", _screen);
        Assert.Contains("BuiltLabel: " + GameText.built, _screen);
    }

    [Fact]
    public void TrapIsArmedWithSaltpeterAndRefusedWithout()
    {
        NewGame.Start();
        // One unit short of the trap's cost keeps the trap button off.
        Hideout.inventorySaltpeter = GameData.trapSaltpeterAmount - 1;
        RightClick(Hideout);
        Program.Run("call BanditBaseWindow.OpenFortifyScreen");
        BaseFortifyScreen _fortify = BanditBaseWindow.instance.FortifyScreen;
        Assert.False(_fortify.TrapButton.interactable);

        Hideout.inventorySaltpeter = GameData.trapSaltpeterAmount + 2;
        // The fortify screen is opened again so the button is checked against the raised stock.
        Program.Run("call BanditBaseWindow.OpenFortifyScreen");
        Assert.True(_fortify.TrapButton.interactable);
        Program.Run("call BaseFortifyScreen.BuildTrap");

        Assert.True(Hideout.isTrapped);
        Assert.True(Raiders.MiscGameData.trapArmed);
        // Arming spends exactly the trap's cost, so trapSaltpeterAmount + 2 less
        // trapSaltpeterAmount leaves 2. It sets both the hideout's flag and the game-wide
        // trapArmed flag.
        Assert.Equal(2, Hideout.inventorySaltpeter);
        Assert.False(_fortify.TrapButton.interactable);
        Assert.Equal(GameText.tt62, _fortify.TrapIcon.GetComponent<TooltipTrigger>().GetTooltipText());
    }

    [Fact]
    public void NewPartyIsMadeWhenNoneIsOut()
    {
        NewGame.Start();
        // Every unit of the party is marked as garrisoned and added to the hideout; then the party
        // list is cleared and the party's object destroyed, so no party is out.
        Party _lost = PlayerParty;
        foreach (Unit _unit in _lost.UnitsAttached)
        {
            _unit.isInParty = false;
            _unit.isInGarrison = true;
            Hideout.UnitsAttached.Add(_unit);
        }
        Lists.PlayerPartyList.Clear();
        Object.Destroy(_lost.gameObject);

        RightClick(Hideout);
        BanditBaseWindow _window = BanditBaseWindow.instance;
        // With no party, the right click opens straight onto the garrison screen and hides the
        // close button, so the player must form a party before leaving.
        Assert.True(_window.GarrisonScreen.gameObject.activeSelf);
        Assert.False(_window.CloseButton.gameObject.activeSelf);
        Assert.True(_window.GarrisonScreen.PartyButton.interactable);

        // GenerateNewParty adds one empty party: 0 of 6 places.
        Program.Run("call BaseGarrisonScreen.GenerateNewParty");

        Assert.Single(Lists.PlayerPartyList);
        Assert.True(_window.CloseButton.gameObject.activeSelf);
        Assert.False(_window.GarrisonScreen.PartyButton.interactable);
        Assert.Contains("PartyLabel: " + GameText.party + "(0/6)", Program.Run("show BanditBaseWindow"));
        Assert.Equal("", Program.Run("click BanditBaseWindow.GarrisonScreen.BaseUnitsGrid/0.UnitButton"));
        Assert.Single(PlayerParty.UnitsAttached);
        // Five garrisoned raiders less the one moved back leaves 4.
        Assert.Equal(4, Hideout.UnitsAttached.Count);
    }

    [Fact]
    public void CapturedLocationGarrisonMovesRaiders()
    {
        NewGame.Start();
        Settlement _settlement = CaptureSettlement();
        // Parking the party on the settlement's position is what lets the garrison move units.
        PlayerParty.transform.position = _settlement.transform.position;
        Unit _unit = PlayerParty.UnitsAttached[1];

        RightClick(_settlement);

        // A captured settlement opens the location screen on its garrison window, titled with the
        // settlement's name.
        Assert.True(LocationScreen.instance.GarrisonWindow.gameObject.activeSelf);
        Assert.Equal(_settlement.locationName, LocationScreen.instance.ScreenLabel.text);
        Assert.Contains("UnitLabel: " + _unit.unitName, Program.Run("show LocationScreen"));

        Assert.Equal("", Program.Run("click LocationScreen.GarrisonWindow.PartyUnitsGrid/1.UnitButton"));
        // The capacity comes from the organization, not from the settlement, and the label below
        // is expected to match it.
        int _capacity = Raiders.PlayerOperation.CalculateGarrisonCapacity(false);
        string _shown = Program.Run("show LocationScreen");
        Assert.Contains("BaseLabel: " + _settlement.locationName + "(1/" + _capacity + ")", _shown);
        // The captured locations' list counts the garrison anew.
        Assert.Contains("BottomLabel: " + GameText.garrison + " (1)", _shown);
        // The unit's location text becomes the settlement's name.
        Assert.Equal(new[] { _unit }, _settlement.UnitsAttached);
        Assert.Equal(_settlement.locationName, _unit.location);
        Assert.DoesNotContain(_unit, PlayerParty.UnitsAttached);

        Assert.Equal("", Program.Run("click LocationScreen.GarrisonWindow.BaseUnitsGrid/0.UnitButton"));
        Assert.Contains("PartyLabel: " + GameText.party + "(5/6)", Program.Run("show LocationScreen"));
        Assert.Empty(_settlement.UnitsAttached);

        // Over capacity, neither close button lets the player leave.
        for (int i = 0; i <= _capacity; i++)
        {
            _settlement.UnitsAttached.Add(new Raider(true, false) { isInGarrison = true });
        }
        // Opening the window again reads the new count; the screen's close button and the window's
        // close button are then both off.
        Program.Run("call LocationScreen.OpenGarrisonWindow");
        Assert.False(LocationScreen.instance.CloseButton.interactable);
        Assert.False(LocationScreen.instance.GarrisonWindow.CloseButton.interactable);

        // From afar the garrison is only shown.
        PlayerParty.transform.position = Hideout.transform.position;
        RightClick(_settlement);
        string _screen = Program.Run("show LocationScreen");
        Assert.Contains("NoneLabelTwo: " + GameText.partyMustBeParkedLocation, _screen);
        Assert.Contains("cannot be clicked now", Program.Run("click LocationScreen.GarrisonWindow.BaseUnitsGrid/0.UnitButton"));
    }

    [Fact]
    public void CapturedLocationFortifiesAndIsTrapped()
    {
        NewGame.Start();
        Settlement _settlement = CaptureSettlement();
        // The hideout's stock is set to exactly the gate's cost and the trap's saltpeter, because
        // the captured settlement's builds draw on the hideout's stores.
        Hideout.inventoryWood = GameData.gateWoodResources;
        Hideout.inventoryScrap = GameData.gateMetalResources;
        Hideout.inventorySaltpeter = GameData.trapSaltpeterAmount;
        RightClick(_settlement);
        Program.Run("call LocationScreen.OpenFortifyWindow");
        Transform _grid = LocationScreen.instance.FortifyWindow.FortificationGrid.transform;

        // The gate shows its own cost, and the walls are refused.
        BuildingBox _gate = _grid.GetChild(3).GetComponent<BuildingBox>();
        Assert.Equal(GameText.gate, _gate.NameLabel.text);
        // Each cost label shows the amount needed with the hideout's stock in brackets; the two
        // are equal here.
        Assert.Equal(GameData.gateWoodResources + " (" + GameData.gateWoodResources + ")", _gate.ResourcesNeeded[0].LabelTwo.text);
        Assert.Equal(GameData.gateMetalResources + " (" + GameData.gateMetalResources + ")", _gate.ResourcesNeeded[1].LabelTwo.text);
        // Row 4, the walls, is refused.
        Assert.Contains("cannot be clicked now", Program.Run("click LocationScreen.FortifyWindow.FortificationGrid/4.ButtonRegular"));

        // The gate is accepted, both of the hideout's stocks drop to 0, and the settlement is
        // marked as building.
        Assert.Equal("", Program.Run("click LocationScreen.FortifyWindow.FortificationGrid/3.ButtonRegular"));
        Assert.Equal(0, Hideout.inventoryWood);
        Assert.Equal(0, Hideout.inventoryScrap);
        Assert.True(_settlement.fortificationIsBeingBuilt);
        string _screen = Program.Run("show LocationScreen");
        Assert.Contains("ResourceItems0/Label: " + GameText.building + ": " + GameText.gate, _screen);
        // The gate takes 48 hours, twice the pikes' 24.
        Assert.Contains("RequirementSection/Label: " + GameText.building + " (48 " + GameText.hours + ")", _screen);

        // The trap button must be both shown and enabled.
        Assert.True(Interactable(LocationScreen.instance.FortifyWindow.TrapButton));
        // The trap goes on the settlement while the saltpeter comes out of the hideout, which
        // stays untrapped.
        Program.Run("call FortifyWindow.BuildTrap");
        Assert.True(_settlement.isTrapped);
        Assert.False(Hideout.isTrapped);
        Assert.Equal(0, Hideout.inventorySaltpeter);
        Assert.False(LocationScreen.instance.FortifyWindow.TrapButton.interactable);
    }
}
