/*
 * Drives the raider sheet and the operation window's roster through the game's text host. Each
 * test starts a new game, reaches a raider's sheet by clicking the sidebar and then a roster row,
 * and then calls sheet actions or clicks widgets through Program.Run. Results are checked on the
 * game objects (Lists.PlayerUnits, the player operation) and in a screen's "show" dump, whose
 * lines read as widget path, a colon, then text. Tests that change unit fields directly open the
 * sheet again before clicking, so its widgets are rebuilt from those fields.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The unit sheet (RaiderViewScreen) and the operation window's roster, through the host.
/// </summary>
public class UnitSheetTests
{
    /// <summary>
    /// Returns the one sheet object inside the roster sub-screen, showing whichever raider it was
    /// last opened on. Tests read widget state such as activeSelf and interactable from it
    /// directly, not through the host.
    /// </summary>
    static RaiderViewScreen Sheet { get { return OperationWindow.instance.RaidersSubScreen.RaiderViewScreen; } }

    /// <summary>A new game, with the sidebar on its units view (which sorts Lists.PlayerUnits, the
    /// roster's order).</summary>
    static void Start()
    {
        NewGame.Start();
        // OpenSheet's returned unit, and every test's index into Lists.PlayerUnits, rest on this
        // order matching the roster rows.
        Program.Run("call UnitTracker.SwitchView 1");
    }

    /// <summary>The player's way to a raider's sheet: a unit row of the sidebar (which opens the
    /// roster), then that raider's roster row.</summary>
    static Unit OpenSheet(int _index)
    {
        // Sidebar row 0 is clicked whatever _index is: any unit row opens the roster, and the
        // first test shows that even row 2 opens on Lists.PlayerUnits[0].
        Program.Run("click UnitTracker.TextGrid/0.ClickButton");
        Program.Run("click RaidersSubScreen.RosterGrid/" + _index + ".PanelButton");
        // The roster row index is the list index, so OpenSheet(2) returns Lists.PlayerUnits[2],
        // the raider the sheet now shows.
        return Lists.PlayerUnits[_index];
    }

    static string Refused(string _widget)
    {
        // The host replies with this text when a click is refused. Tests look for it with
        // Assert.Contains in the reply to a click.
        return "RaiderViewScreen." + _widget + " cannot be clicked now";
    }

    [Fact]
    public void SheetOpensFromTheSidebarAndTheRoster()
    {
        Start();
        // A click on sidebar row 2 still opens the sheet on the first unit; the roster row click
        // below is what selects a raider.
        Program.Run("click UnitTracker.TextGrid/2.ClickButton");
        Assert.Contains("RaiderName: " + Lists.PlayerUnits[0].unitName, Program.Run("show RaiderViewScreen"));

        Program.Run("click RaidersSubScreen.RosterGrid/2.PanelButton");
        Unit unit = Lists.PlayerUnits[2];
        string sheet = Program.Run("show RaiderViewScreen");
        Assert.Contains("RaiderName: " + unit.unitName, sheet);
        // Rank, hit points and the first weapon's name come from the unit's own getters, so the
        // sheet must show what the unit computes, not its raw fields.
        Assert.Contains("IconTextLines1/LabelTwo: " + unit.GetRank(), sheet);
        Assert.Contains("StatsLines1/LabelTwo: " + unit.GetHitPoints(), sheet);
        Assert.Contains("EquipmentSlots0/ItemLabel: " + unit.WeaponEquipped[0].GetName(), sheet);
        // The dump has no equipment slot at index 5.
        Assert.DoesNotContain("EquipmentSlots5", sheet);
    }

    [Fact]
    public void SkillPointRaisesTheStat()
    {
        Start();
        // One level's worth of experience gives 5 skill points, as UnitTests shows; the points
        // label below counts down from those 5.
        Lists.PlayerUnits[1].AddExperiencePoints(GameData.startingExperienceRequired);
        Unit unit = OpenSheet(1);
        int hitChance = unit.hitChance;

        // LevelUpStats 4 raises hit chance by one and costs GameData.hitChanceCost skill points.
        Program.Run("call RaiderViewScreen.LevelUpStats 4");

        Assert.Equal(hitChance + 1, unit.hitChance);
        string sheet = Program.Run("show RaiderViewScreen");
        Assert.Contains("StatsLines4/LabelTwo: " + unit.GetHitChance() + "%", sheet);
        // The label shows the points left in parentheses. For example, with 5 points and a cost of
        // 2 it would read "(3)".
        Assert.Contains("StatsPointsLabel: (" + (5 - GameData.hitChanceCost) + ")", sheet);
    }

    [Fact]
    public void SkillPointsRefusedWithoutPointsBelowCostAndAtCap()
    {
        Start();
        Unit unit = OpenSheet(1);
        // A fresh raider has no skill points, so the level buttons' container is hidden and each
        // of the nine buttons the loop tries is refused.
        Assert.False(Sheet.LevelButtonsContainer.activeSelf);
        for (int i = 0; i < 9; i++)
        {
            Assert.Contains(Refused("LevelButtons[" + i + "]"), Program.Run("click RaiderViewScreen.LevelButtons[" + i + "]"));
        }

        // These fields are set directly, so the sheet is reopened below to rebuild its buttons
        // from them.
        unit.skillPoints = 1;
        unit.hitChance = GameData.hitChanceMaximum;
        OpenSheet(1);
        Assert.True(Sheet.LevelButtonsContainer.activeSelf);
        // One point is enough for button 0, so the container shows and that button is live.
        Assert.True(Sheet.LevelButtons[0].interactable);
        // Button 2 is refused with the same single point; the test name puts this down to its
        // cost.
        Assert.Contains(Refused("LevelButtons[2]"), Program.Run("click RaiderViewScreen.LevelButtons[2]"));
        // Button 4 is refused with hit chance at GameData.hitChanceMaximum, which is the cap case.
        Assert.Contains(Refused("LevelButtons[4]"), Program.Run("click RaiderViewScreen.LevelButtons[4]"));
    }

    [Fact]
    public void LeaderSpendsLeadershipPoint()
    {
        Start();
        // Index 0 is the leader. The level it gains gives the leadership point spent below.
        Lists.PlayerUnits[0].AddExperiencePoints(GameData.startingExperienceRequired);
        OpenSheet(0);
        // The panel is opened first, as the player would; it stays open after the point is spent.
        Program.Run("call RaiderViewScreen.OpenLeadershipPanel");

        Program.Run("call RaiderViewScreen.LevelUpLeadership 0");

        Assert.Equal(1, Raiders.PlayerOperation.OrganizationPlayerCharacter.negotiationLevel);
        Assert.True(Sheet.LeadershipPanel.activeSelf);
        Assert.Contains("LeadershipLines0/LabelTwo: 1/10", Program.Run("show RaiderViewScreen"));
        Assert.Contains(Refused("LeadershipLines[1].ButtonTwo"), Program.Run("click RaiderViewScreen.LeadershipLines[1].ButtonTwo"));
    }

    [Fact]
    public void RaiderIsPromotedAndDemoted()
    {
        Start();
        Unit unit = OpenSheet(1);
        // Initiative and hit points are read through the getters, so promotion bonuses show in
        // them.
        int initiative = unit.GetInitiative();
        int hitPoints = unit.GetHitPoints();

        Program.Run("call RaiderViewScreen.OpenPromotePanel");
        // Rank 1 sets the organization's hasSergeant flag and adds ten initiative for each point
        // of GameData.promotionBonusSergeant. UnitTests shows the lieutenant rank with the same
        // tenfold ratio: 40 initiative and 4 on each other stat.
        Program.Run("call RaiderViewScreen.PromoteRaider");
        Assert.Equal(1, unit.unitRank);
        Assert.True(Raiders.PlayerOperation.hasSergeant);
        Assert.Equal(initiative + GameData.promotionBonusSergeant * 10, unit.GetInitiative());
        Assert.Contains("IconTextLines1/LabelTwo: " + GameText.rank1, Program.Run("show RaiderViewScreen"));

        // Demotion clears the flag and restores initiative and hit points exactly, so the bonus is
        // taken off the unit rather than left on it.
        Program.Run("call RaiderViewScreen.DemoteRaider");
        Assert.Equal(0, unit.unitRank);
        Assert.False(Raiders.PlayerOperation.hasSergeant);
        Assert.Equal(initiative, unit.GetInitiative());
        Assert.Equal(hitPoints, unit.GetHitPoints());
    }

    [Fact]
    public void PromotionRefusedOnceThePostIsTaken()
    {
        Start();
        OpenSheet(1);
        Program.Run("call RaiderViewScreen.OpenPromotePanel");
        // Raider 1 takes the sergeant post, so rank 1 is no longer on offer.
        Program.Run("call RaiderViewScreen.PromoteRaider");

        Unit second = OpenSheet(2);
        Program.Run("call RaiderViewScreen.OpenPromotePanel");
        // With the sergeant post taken and no rank box chosen, the panel's promote button is
        // refused.
        Assert.Contains(Refused("PromoteUnitButton"), Program.Run("click RaiderViewScreen.PromoteUnitButton"));
        // Choosing rank box 1 enables the button, and the promotion that follows gives unitRank 2.
        Program.Run("click RaiderViewScreen.RankBoxes[1].SelectButton");
        Assert.True(Sheet.PromoteUnitButton.interactable);
        Program.Run("call RaiderViewScreen.PromoteRaider");
        Assert.Equal(2, second.unitRank);

        OpenSheet(3);
        // With ranks 1 and 2 both held, a third raider's PromoteButton on the sheet is refused.
        Assert.Contains(Refused("PromoteButton"), Program.Run("click RaiderViewScreen.PromoteButton"));
    }

    [Fact]
    public void PerkIsTakenWithPerkPoints()
    {
        Start();
        // One level gives two perk points, as UnitTests shows.
        Lists.PlayerUnits[1].AddExperiencePoints(GameData.startingExperienceRequired);
        Unit unit = OpenSheet(1);
        Program.Run("call RaiderViewScreen.OpenPerksPanel");
        // ClassLines[1].ButtonOne picks class 1 for the raider.
        Program.Run("click RaiderViewScreen.PerksPanel.ClassLines[1].ButtonOne");
        Assert.True(unit.classSelected);
        // The second tier opens once two points are spent on the first.
        Assert.Contains(Refused("PerksPanel.PerkLines[4].ButtonOne"), Program.Run("click RaiderViewScreen.PerksPanel.PerkLines[4].ButtonOne"));

        // PerkLines[0] is the perk in slot 0, which is looked up below by perkSlot.
        Program.Run("click RaiderViewScreen.PerksPanel.PerkLines[0].ButtonOne");

        Perk perk = unit.PerksAvailable.Find(p => p.perkSlot == 0);
        Assert.True(perk.perkAcquired);
        // One of the two points is left.
        Assert.Equal(1, unit.perkPointsAvailable);
        // The bought perk's button is hidden, not only disabled.
        Assert.False(Sheet.PerksPanel.PerkLines[0].ButtonOne.gameObject.activeSelf);
        // The points label belongs to the PerksWindow screen, so that screen is dumped rather than
        // the sheet.
        Assert.Contains("PointsAvailableLabel: " + GameText.perkPointsAvailable + ": 1", Program.Run("show PerksWindow"));
    }

    static int InventoryBoxOf(Item _item)
    {
        // Scans the stockpile grid's boxes in child order. The index found is the path segment
        // used in "InventoryGrid/i" clicks, and -1 means the item has no box, as after it is
        // equipped.
        Transform grid = Sheet.InventoryGrid.transform;
        for (int i = 0; i < grid.childCount; i++)
        {
            // Boxes are matched by item instance, not item number, so two copies of one item are
            // told apart.
            if (grid.GetChild(i).GetComponent<ClickableInventoryBox>().ItemAssigned == _item)
                return i;
        }
        return -1;
    }

    [Fact]
    public void WeaponIsUnequippedToTheStockpileAndEquippedFromIt()
    {
        Start();
        Unit unit = OpenSheet(1);
        Weapon weapon = unit.WeaponEquipped[0];

        // Unequipping slot 0 moves that same weapon instance into the organization's stockpile and
        // empties WeaponEquipped.
        Program.Run("click RaiderViewScreen.EquipmentSlots[0].UnequipButton");
        Assert.Empty(unit.WeaponEquipped);
        Assert.Contains(weapon, Raiders.PlayerOperation.OrganizationWeapons);
        Assert.Contains("EquipmentSlots0/ItemLabel: " + GameText.none, Program.Run("show RaiderViewScreen"));

        // The box index is looked up at click time, because the weapon has a box only while it
        // sits in the stockpile.
        Program.Run("click RaiderViewScreen.InventoryGrid/" + InventoryBoxOf(weapon) + ".EquipButton");
        Assert.Same(weapon, unit.WeaponEquipped[0]);
        Assert.DoesNotContain(weapon, Raiders.PlayerOperation.OrganizationWeapons);
        // Once the weapon is equipped, the grid has no box left for it.
        Assert.Equal(-1, InventoryBoxOf(weapon));
        Assert.Contains("EquipmentSlots0/ItemLabel: " + weapon.GetName(), Program.Run("show RaiderViewScreen"));
    }

    [Fact]
    public void HoveringAStockpileItemComparesItsStats()
    {
        Start();
        Weapon axe = new Weapon();
        axe.InitializeItem(11, 1100, false);
        // The weapon goes into the stockpile before the sheet opens, so the grid has a box for it.
        Raiders.PlayerOperation.OrganizationWeapons.Add(axe);
        OpenSheet(1);
        ClickableInventoryBox box = Sheet.InventoryGrid.transform.GetChild(InventoryBoxOf(axe)).GetComponent<ClickableInventoryBox>();

        box.OnPointerEnter(null);
        Assert.NotEqual("", Sheet.StatsComparisonLines[5].text);
        box.OnPointerExit(null);
        Assert.Equal("", Sheet.StatsComparisonLines[5].text);
    }

    [Fact]
    public void EquipRefusedForTwoHandsWithShieldAndRangedForTribal()
    {
        Start();
        Unit unit = Lists.PlayerUnits[1];
        Weapon held = unit.WeaponEquipped[0];
        Shield shield = new Shield();
        shield.InitializeItem(8, 800, false);
        // The shield is given to raider 1 directly before the sheet opens, so the sheet is built
        // with it equipped.
        unit.AddShield(shield);
        Weapon axe = new Weapon();
        axe.InitializeItem(11, 1100, false);
        Weapon pistol = new Weapon();
        pistol.InitializeItem(14, 1400, false);
        Raiders.PlayerOperation.OrganizationWeapons.Add(axe);
        Raiders.PlayerOperation.OrganizationWeapons.Add(pistol);
        OpenSheet(1);

        // Equipping the axe while a shield is held is refused: the click leaves the held weapon in
        // place.
        Program.Run("click RaiderViewScreen.InventoryGrid/" + InventoryBoxOf(axe) + ".EquipButton");
        Assert.Same(held, unit.WeaponEquipped[0]);

        // Slot 3 is emptied before isTribal is set, so the pistol's refusal below follows the
        // tribal flag rather than a held shield.
        Program.Run("click RaiderViewScreen.EquipmentSlots[3].UnequipButton");
        unit.isTribal = true;
        Program.Run("click RaiderViewScreen.InventoryGrid/" + InventoryBoxOf(pistol) + ".EquipButton");
        Assert.Same(held, unit.WeaponEquipped[0]);
        // A refused equip leaves the pistol in the stockpile.
        Assert.Contains(pistol, Raiders.PlayerOperation.OrganizationWeapons);
    }

    [Fact]
    public void RaiderMountsAndDismounts()
    {
        Start();
        // The first hideout holds one camel and the party none, so mounting has only the hideout's
        // camel to take.
        Lists.PlayerBaseList[0].inventoryCamels = 1;
        Party party = Lists.PlayerPartyList[0];
        party.inventoryCamels = 0;
        Unit unit = OpenSheet(1);

        Program.Run("click RaiderViewScreen.MountButton");
        Assert.True(unit.isMounted);
        Assert.Equal(0, Lists.PlayerBaseList[0].inventoryCamels);
        Assert.Contains("MountedLabel: " + GameText.mounted, Program.Run("show RaiderViewScreen"));

        // Dismounting returns the camel to the party, not to the hideout.
        Program.Run("click RaiderViewScreen.MountButton");
        Assert.False(unit.isMounted);
        Assert.Equal(1, party.inventoryCamels);

        // With no camel in the party or the first hideout, the reopened sheet refuses MountButton.
        party.inventoryCamels = 0;
        OpenSheet(1);
        Assert.Contains(Refused("MountButton"), Program.Run("click RaiderViewScreen.MountButton"));
    }

    [Fact]
    public void RaiderIsRenamed()
    {
        Start();
        Unit unit = OpenSheet(1);

        // Typing fills the name field; ChangeCharacterName then reads it and copies the name to
        // the unit and to its equipped weapon's ownerName.
        Program.Run("type RaiderViewScreen.RaiderName \"Mad Dog Sully\"");
        Program.Run("call RaiderViewScreen.ChangeCharacterName");

        Assert.Equal("Mad Dog Sully", unit.unitName);
        Assert.Equal("Mad Dog Sully", unit.WeaponEquipped[0].ownerName);
        // The roster and the sidebar both show the new name, so the change reaches views beyond
        // the sheet.
        Assert.Contains("NameLabel: Mad Dog Sully", Program.Run("show RaidersSubScreen"));
        Assert.Contains("TextLabel: Mad Dog Sully", Program.Run("show UnitTracker"));
    }

    [Fact]
    public void RaiderIsReleasedBehindTheConfirmBox()
    {
        Start();
        Unit unit = OpenSheet(1);
        Weapon weapon = unit.WeaponEquipped[0];

        // ReleaseRaider only opens the confirm box; the No answer below leaves the raider listed.
        Program.Run("call RaiderViewScreen.ReleaseRaider");
        Assert.Equal(GameText.proceedWithRelease, ProceedBox.instance.MessageLabel.text);
        Program.Run("click ProceedBox.NoButton");
        Assert.Contains(unit, Lists.PlayerUnits);

        Program.Run("call RaiderViewScreen.ReleaseRaider");
        // Yes closes the box, removes the raider from the unit list and from its party, and moves
        // its weapon to the stockpile.
        Program.Run("click ProceedBox.YesButton");

        Assert.False(UIStatus.proceedBoxOpen);
        Assert.DoesNotContain(unit, Lists.PlayerUnits);
        Assert.DoesNotContain(unit, Lists.PlayerPartyList[0].UnitsAttached);
        Assert.Contains(weapon, Raiders.PlayerOperation.OrganizationWeapons);
        // The name is gone from both the roster dump and the sidebar dump.
        Assert.DoesNotContain(unit.unitName, Program.Run("show RaidersSubScreen"));
        Assert.DoesNotContain(unit.unitName, Program.Run("show UnitTracker"));
    }

    [Fact]
    public void RaiderIsButcheredForMeat()
    {
        Start();
        Party party = Lists.PlayerPartyList[0];
        // Meat is read from the party, because that is where this butchery's meat goes.
        int meat = party.inventoryMeat;
        Unit unit = OpenSheet(1);

        // ButcherRaider also waits on the confirm box.
        Program.Run("call RaiderViewScreen.ButcherRaider");
        Program.Run("click ProceedBox.YesButton");

        Assert.True(party.inventoryMeat > meat);
        Assert.DoesNotContain(unit, Lists.PlayerUnits);
    }

    [Fact]
    public void ButcherRefusedWhenTheMeatStoreIsFull()
    {
        Start();
        // Filling the first hideout's meat up to the organization's resource capacity is enough to
        // make the sheet refuse butchery.
        Lists.PlayerBaseList[0].inventoryMeat = Raiders.PlayerOperation.CalculateResourceCapacity();
        OpenSheet(1);

        Assert.Contains(Refused("ButcherButton"), Program.Run("click RaiderViewScreen.ButcherButton"));
        // Release stays available, so only the butcher action is refused.
        Assert.True(Sheet.ReleaseButton.interactable);
    }

    [Fact]
    public void RaidersAreMarriedUpToTheSpouseMaximum()
    {
        Start();
        // Index 0 is the leader, so spouses start at 1. The game must have at least spouseMaximum
        // + 2 units for the last OpenSheet.
        for (int i = 1; i <= GameData.spouseMaximum; i++)
        {
            OpenSheet(i);
            Program.Run("call RaiderViewScreen.MakeRaiderSpouse");
            Program.Run("click ProceedBox.YesButton");
            Assert.True(Lists.PlayerUnits[i].isSpouse);
        }

        OpenSheet(GameData.spouseMaximum + 1);
        // Once spouseMaximum raiders are married, the next raider's MarryButton is refused.
        Assert.Contains(Refused("MarryButton"), Program.Run("click RaiderViewScreen.MarryButton"));
    }

    [Fact]
    public void LeaderRetiresAndTheGameEnds()
    {
        Start();
        OpenSheet(0);

        Program.Run("call RaiderViewScreen.RetireLeader");
        // Retirement takes effect on Yes: the operation window is hidden and the game-over screen
        // shows the retired result.
        Program.Run("click ProceedBox.YesButton");

        Assert.True(Raiders.MiscGameData.leaderIsRetired);
        Assert.False(OperationWindow.instance.gameObject.activeSelf);
        Assert.Contains("ResultLabel: " + GameText.youHaveRetired, Program.Run("show GameOverScreen"));
    }
}
