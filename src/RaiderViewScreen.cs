/*
 * Builds and drives the detail window for one unit. Open stores the unit in ManagedRaider and
 * rebuilds every section from it: portrait, labels, stats, level buttons, status icons, equipped
 * slots and inventory. It then decides from the unit's flags which buttons and areas are visible.
 * Nearly every action handler, such as raising a stat, equipping an item, mounting or promoting,
 * first changes the unit or shared game state and then calls Open again, so the screen is always
 * redrawn from scratch. Confirmation actions go through the shared ProceedBox, whose Yes button is
 * rewired on each use.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using static Raiders;
using System.Linq;
using SavegameProCore;

/// <summary>
/// A MonoBehaviour whose public fields are wired in the Unity inspector. Most arrays are read by
/// fixed index, so each inspector array must have at least as many entries as the highest index
/// used for it below.
/// </summary>
public class RaiderViewScreen : MonoBehaviour
{
    /// <summary>
    /// The unit currently on screen. Only Open assigns it, and every Populate method and action
    /// handler reads it, so none of them can run before Open has been called at least once.
    /// </summary>
    Unit ManagedRaider;
    [Header("Variables")]
    public int toggle;
    /// <summary>
    /// Holds the rank chosen in the promote window, which is always the selected box index plus one
    /// (1 or 2). OpenPromotePanel resets it to 1, TogglePromoteBox changes it, and PromoteRaider
    /// reads it.
    /// </summary>
    [HideInInspector] int promoteSelection;
    /// <summary>
    /// A local variable with the same name in PopulateEquippedSlots shadows this field inside that
    /// method.
    /// </summary>
    public int index;

    [Header("Images")]
    //Images
    public Portrait UnitPortrait;
    public Image MoraleIcon;
    public Image DrunkIcon;
    public Image MountedIcon;
    public Image LevelBar;
    public Image ClassImage;
    public Image HistoryImage;
    public Image MarriedImage;
    [Header("Labels")]
    //Labels
    public Text InjuriesText;
    public Text PermanentText;
    public Text SicknessText;
    public Text DiseasesText;
    public Text LevelLabel;
    public Text LevelNumber;
    public Text ExperienceLabel;
    public Text MountedLabel;
    public Text StatsLabel;
    public Text StatsPointsLabel;
    public Text EquipmentLabel;
    public Text StatusLabel;
    public Text KillNotchLabel;
    public Text MoraleLabel;
    public Text PerksLabel;
    public Text PromoteLabel;
    public Text LeadershipPointsLabel;
    public Text LeadershipLabel;
    public Text NoneLabel;
    

    [Header("Label Arrays")]
    //Info Values
    public IconTextTwoColumns[] IconTextLines;
    

    [Header("Status Arrays")]
    //Status
    public Image[] InjuryIcons;
    public Image[] PermanentInjuryIcons;
    public Image[] SicknessIcons;
    public Image[] DiseaseIcons;

    [Header("Grids")]
    //Grids
    public GridLayoutGroup InjuryGrid;
    public GridLayoutGroup PermanentInjuryGrid;
    public GridLayoutGroup SicknessGrid;
    public GridLayoutGroup DiseasesGrid;
    public GridLayoutGroup InventoryGrid;

    [Header("Level Arrays")]
    //Level
    public IconTextTwoColumns[] StatsLines;
    /// <summary>
    /// Runs parallel to StatsLines. StatComparison writes an item's stat difference into the row
    /// with the same index as the stat it affects.
    /// </summary>
    public Text[] StatsComparisonLines;
    /// <summary>
    /// Twelve rows for the twelve leadership skills, read by index 0 to 11. Of the three buttons on
    /// each row, only ButtonTwo can ever be made visible.
    /// </summary>
    public IconTextTwoColumnsButtons[] LeadershipLines;
    /// <summary>
    /// Level-up buttons in StatsLines order. PopulateLevelStatsContainer sets whether each one can
    /// be clicked and what its tooltip shows.
    /// </summary>
    public Button[] LevelButtons;
    public GameObject LevelButtonsContainer;

    [Header("Equipment Arrays")]
    //Equipment
    public ClickableEquippedBox[] EquipmentSlots;
    public ClickableInventoryBox[] InventorySlots;

    [Header("Buttons")]
    //Buttons
    public Button RetireButton;
    public Button PromoteButton;
    public Button ButcherButton;
    public Button ReleaseButton;
    public Button LeadershipButton;
    public Button ViewItemButton;
    public Button MountButton;
    public Button PerkButton;
    public Button MarryButton;

    [Header("Toggle Buttons")]
    //Inventory
    public Button WeaponsButton;
    public Button ArmorButton;
    public Button HelmetsButton;
    public Button ShieldsButton;
    public Button OtherButton;

    [Header("LeadershipWindow")]
    //Leadership
    public GameObject LeadershipPanel;
    public GameObject LeadershipSection;


    [Header("PromoteWindow")]
    //PromoteWindow
    public GameObject PromotePanel;
    /// <summary>
    /// Two boxes: box 0 maps to rank 1 and box 1 maps to rank 2 when the choice is turned into
    /// promoteSelection.
    /// </summary>
    public RankBox[] RankBoxes;
    public Button PromoteUnitButton;
    public Button DemoteUnitButton;

    [Header("PerksWindow")]
    //Perks
    public PerksWindow PerksPanel;

    [Header("KillNotchWindow")]
    //KillNotch
    public KillNotchPanel KillNotchPanel;
    public Text KillWeaponLabel;
    public Image KillWeaponPortrait;
    /// <summary>
    /// Three entries (damage, critical damage, stamina cost) filled by OpenKillNotchPanel for the
    /// first equipped weapon.
    /// </summary>
    public IconText[] KillIconTextArray;

    [Header("Visible")]
    //Visible
    public GameObject InventoryArea;
    public GameObject EquipmentArea;
    public GameObject StatusArea;
    public GameObject ButtonsArea;

    [Header("Level Bar")]
    //Level Bar
    public Slider UnitLevelBar;

    [Header("Toggle")]
    //Checkbox
    public Toggle AutoLevelToggle;

    [Header("Name")]
    //Name Input Field
    public InputField RaiderName;

    /// <summary>
    /// Rebuilds the whole screen for the given unit in a fixed order. It fills every section,
    /// closes all sub-panels, applies button rules for the leader or for other units, sets the
    /// highlight outlines, hides areas for units no longer active, and applies animal overrides.
    /// Later steps overwrite earlier ones, so the animal block has the final word on button
    /// visibility. It ends by clearing any stat comparison text.
    /// </summary>
    public void Open(Unit _unit) //master function that gets called from other scripts and is called by almost every function in this script
        {
        ManagedRaider = _unit;
        // Clears the unit's newLevel flag every time the screen is built, including each rebuild
        // triggered by an action on this screen.
        _unit.newLevel = false;

        //portrait
        if (ManagedRaider.isAnimal == true)
            {
            // Animals and other units use different portrait builders, chosen by isAnimal.
            UnitPortrait.BuildPortraitAnimal(ManagedRaider);
            }
        else
            {
            UnitPortrait.BuildPortrait(ManagedRaider);
            }
        // Writes the current name into the input field. ChangeCharacterName later reads the edited
        // text back from this same field.
        RaiderName.text = ManagedRaider.unitName; //get the name

        //populate labels
        PerksLabel.text = GameText.perks;
        MoraleLabel.text = GameText.morale;
        InjuriesText.text = GameText.injuries;
        PermanentText.text = GameText.permanentInjuries;
        SicknessText.text = GameText.sickness;
        DiseasesText.text = GameText.diseases;
        NoneLabel.text = GameText.none;
        StatsLabel.text = GameText.stats;
        EquipmentLabel.text = GameText.equipment;
        StatusLabel.text = GameText.status;
        KillNotchLabel.text = GameText.killNotches;

        // Each Populate call reads ManagedRaider, which is already assigned above. They can run in
        // any order relative to one another, but all must finish before the visibility rules below
        // change which areas are shown.
        PopulateStatsContainer(); //fill in stat block
        PopulateLevelStatsContainer(); //fill in level section
        PopulateInfoSection(); //fill in basic info
        PopulateLevelSection();
        PopulateMountedSection(); //fill in mount button
        PopulateMisc(); //fill in morale and other statuses
        PopulateInjuryStats(); //fill in injury status
        PopulatePermanentInjuryStats(); //fill in permanent injury stats
        PopulateSicknessStats(); //sickness stuff
        PopulateDiseaseStats(); //disease stuff
        PopulateEquippedSlots(); //equipped gear
        // Rebuilds the inventory for the category held in toggle. This call does not reset the
        // category buttons' state, which only SelectToggle changes.
        PopulateInventorySlots(); //inventory gear

        //turn off certain screens etc.
        LeadershipPanel.gameObject.SetActive(false);
        // Together with the line above, this closes all four sub-panels on every build. A handler
        // that needs a panel to stay open after calling Open, such as LevelUpLeadership, must
        // reactivate that panel afterwards.
        PerksPanel.gameObject.SetActive(false);
        PromotePanel.gameObject.SetActive(false);
        KillNotchPanel.gameObject.SetActive(false);


        //buttons etc. if player leader open leadership stuff
        if (ManagedRaider.isPlayerLeader == true)
            {
            // Leadership rows are filled only when the unit is the player leader. For any other
            // unit the rows keep whatever was last written, but the leadership button is hidden.
            PopulateLeadershipLevelContainer();
            RetireButton.gameObject.SetActive(true);
            LeadershipButton.gameObject.SetActive(true);
            PromoteButton.gameObject.SetActive(false);
            ButcherButton.gameObject.SetActive(false);
            ReleaseButton.gameObject.SetActive(false);
            MarryButton.gameObject.SetActive(false);
            DemoteUnitButton.gameObject.SetActive(false);
            MountButton.gameObject.SetActive(true);
            PerkButton.gameObject.SetActive(true);

	    }
        else
            {
            // Non-leader branch: every button is switched on or off first, and the checks that
            // follow then refine promote, demote, butcher, release and marry.
            RetireButton.gameObject.SetActive(false);
            LeadershipButton.gameObject.SetActive(false);
            ButcherButton.gameObject.SetActive(true);
            ReleaseButton.gameObject.SetActive(true);
            MarryButton.gameObject.SetActive(true);
            PromoteButton.gameObject.SetActive(true);
            DemoteUnitButton.gameObject.SetActive(false);
            MountButton.gameObject.SetActive(true);
            PerkButton.gameObject.SetActive(true);

            //if unit is already in a rank, then don't allow for promotion, show demote button
            if (ManagedRaider.unitRank == 1 || ManagedRaider.unitRank == 2)
                {
                // Ranks 1 and 2 are the promoted ranks. A unit already holding either rank can
                // only be demoted, so the promote button is swapped for the demote button.
                PromoteButton.gameObject.SetActive(false);
                DemoteUnitButton.gameObject.SetActive(true);
                }

            //if unit is a recruit then don't show demote button
            if (ManagedRaider.unitRank == 0)
                {
                // Rank 0 never shows demote. For any rank value other than 0, 1 or 2, the defaults
                // stay in place: promote shown and demote hidden.
                DemoteUnitButton.gameObject.SetActive(false);
                }

            // Each promoted rank has a single slot. When both the sergeant and lieutenant flags
            // are set, no unit can be promoted. If only one slot is taken, the promote panel
            // itself hides its confirm button for that rank.
            if (PlayerOperation.hasSergeant == true && PlayerOperation.hasLieutenant == true)
                {
                PromoteButton.gameObject.SetActive(false);
                }


            //can't butcher a raider if you don't have the meat space for him
            if (Lists.PlayerBaseList[0].inventoryMeat >= PlayerOperation.CalculateResourceCapacity() || Lists.PlayerUnits.Count <= 1)
                {
                // Butchering adds meat, so it is blocked once base meat is already at or above
                // resource capacity. For example, with capacity 100 and meat 100 the button is
                // hidden. It is also blocked when the roster has one unit or none. Visibility goes
                // through ToggleButtons rather than SetActive.
                ToggleButtons.HideButton(ButcherButton);
                }
            else
                {
                ToggleButtons.ShowButton(ButcherButton);
                }

            //if a raider is in a party and the player doesn't have 2 people in the party, hide the butcher/release buttons
            if (ManagedRaider.isInParty == true && Lists.PlayerPartyList[0].UnitsAttached.Count <= 1)
                {
                // Because && short-circuits, PlayerPartyList[0] is read only for a unit in a
                // party. A party of one hides both butcher and release. The else branch only
                // reshows release, so butcher keeps the state set by the meat check above.
                ToggleButtons.HideButton(ButcherButton);
                ToggleButtons.HideButton(ReleaseButton);
                }
            else
                {
                ToggleButtons.ShowButton(ReleaseButton);
                }

            //if unit is spouse or there are too many spouses then don't show married button
            int SpouseCount = Lists.PlayerUnits.Count(element => element.isSpouse);
            MarryButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.makeSpouse + " (" + SpouseCount + "/" + GameData.spouseMaximum + ")\n" + GameText.randomStatBonus);
            if (SpouseCount >= GameData.spouseMaximum || ManagedRaider.isSpouse == true)
                {
                ToggleButtons.HideButton(MarryButton);
                }
            else
                {
                ToggleButtons.ShowButton(MarryButton);
                }
            }


        // The perk button's child Outline highlights unspent perk points. The test is != 0 rather
        // than > 0, and auto-level units never get the highlight even when they have points.
        Outline perkOutline = PerkButton.GetComponentInChildren<Outline>();
        if (ManagedRaider.perkPointsAvailable != 0 && ManagedRaider.autoLevel == false)
            {
            perkOutline.enabled = true;
            }
        else
            {
            perkOutline.enabled = false;
            }

        // The leadership highlight depends on the player character's leadership points, not on
        // ManagedRaider. It is therefore computed even when the leadership button itself is
        // hidden.
        Outline leadershipOutline = LeadershipButton.GetComponentInChildren<Outline>();
        if (PlayerOperation.OrganizationPlayerCharacter.leadershipPoints != 0)
            {
            leadershipOutline.enabled = true;
            }
        else
            {
            leadershipOutline.enabled = false;
            }


        //if raider is permanently dead, isRunningAway or a prisoner then hide certain areas
        if (ManagedRaider.wasKilled == true ||
            ManagedRaider.isRunningAway == true ||
            ManagedRaider.isPrisoner == true ||
            ManagedRaider.wasKickedOut == true)
            {
            // Units that were killed, ran away, were taken prisoner or were kicked out lose the
            // whole buttons area. Hiding the parent object hides every child button, whatever
            // state the earlier rules gave it.
            ButtonsArea.gameObject.SetActive(false);
            StatusArea.gameObject.SetActive(false);
            EquipmentArea.gameObject.SetActive(false);
            InventoryArea.gameObject.SetActive(false);
            AutoLevelToggle.gameObject.SetActive(false);
            }
        else
            {
            ButtonsArea.gameObject.SetActive(true);
            StatusArea.gameObject.SetActive(true);
            EquipmentArea.gameObject.SetActive(true);
            InventoryArea.gameObject.SetActive(true);
            AutoLevelToggle.gameObject.SetActive(true);
            }


        //change apperance of the window if things are animals (i.e. they shouldn't have equipment and can't be "ranged" with Leadership skills )
        if (ManagedRaider.isAnimal == true)
            {
            //put the buttons on respective sides if animal
            RetireButton.gameObject.SetActive(false);
            // The animal block runs last, so it overrides everything above, including the leader
            // branch. Butcher and release are switched on here, but any ToggleButtons hiding from
            // earlier checks is left as it was. The buttons area itself is left untouched, so an
            // inactive animal still has it hidden.
            LeadershipButton.gameObject.SetActive(false);
            ButcherButton.gameObject.SetActive(true);
            ReleaseButton.gameObject.SetActive(true);
            MarryButton.gameObject.SetActive(false);
            MountButton.gameObject.SetActive(false);
            PromoteButton.gameObject.SetActive(false);
            DemoteUnitButton.gameObject.SetActive(false);
            PerkButton.gameObject.SetActive(false); //animals can't have perks

            //hide equipment
            EquipmentArea.gameObject.SetActive(false);
            InventoryArea.gameObject.SetActive(false);
            }



        //call for Comparison Exit
        StatComparisonExit();
        }


    /// <summary>
    /// Fills the basic information rows and the history, married and class badges. The class sprite
    /// is always looked up by classNumber, even when no class is selected, so classNumber must be a
    /// valid index into Classes in every case.
    /// </summary>
    public void PopulateInfoSection() //populate basic unit info
        {
        IconTextLines[0].Portrait.sprite = GameSprites.instance.Classes[ManagedRaider.classNumber];
        IconTextLines[0].Label.text = GameText.unitClass + ": ";
        if (ManagedRaider.classSelected == true)
            {
            IconTextLines[0].LabelTwo.text = ManagedRaider.classLabel;
            }
        else
            {
            // An unselected class shows "--", and the animal check below then forces "--" for
            // animals whatever their class state.
            IconTextLines[0].LabelTwo.text = "--";
            }
        if (ManagedRaider.isAnimal == true)
            {
            IconTextLines[0].LabelTwo.text = ("--");
            }

        // The history badge is hidden first and shown again only for a non-leader with a non-empty
        // bio. Its tooltip joins the bio with the text from GetOriginBonus.
        HistoryImage.gameObject.SetActive(false);
        if (ManagedRaider.isPlayerLeader == false)
            {
            if (string.IsNullOrEmpty((ManagedRaider.unitBio)) == false)
                {
                HistoryImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.history + ": " + ManagedRaider.unitBio + "\n" + ManagedRaider.GetOriginBonus());
                HistoryImage.gameObject.SetActive(true);
                }
            }
        //new label for married and married bonus
        MarriedImage.gameObject.SetActive(false);
       
        // The married badge is reset to hidden on every build and shown only for spouses, with the
        // marriage bonus description in its tooltip.
        if (ManagedRaider.isSpouse == true)
            {
            MarriedImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.marriedToLeader + "\n" + GameText.leader + ": " + ManagedRaider.marriageBonusDescription);
            MarriedImage.gameObject.SetActive(true);
            }


        // The rank sprite is indexed directly by unitRank, so the Rank sprite array must cover
        // every rank a unit can hold.
        IconTextLines[1].Portrait.sprite = GameSprites.instance.Rank[ManagedRaider.unitRank];
        IconTextLines[1].Label.text = GameText.rank + ": ";
        IconTextLines[1].LabelTwo.text = ManagedRaider.GetRank();

        IconTextLines[2].Label.text = GameText.chips + ": ";
        IconTextLines[2].LabelTwo.text = ManagedRaider.chips.ToString();
        IconTextLines[3].Label.text = GameText.fights + ": ";
        IconTextLines[3].LabelTwo.text = ManagedRaider.fights.ToString();
        IconTextLines[4].Label.text = GameText.kills + ": ";
        IconTextLines[4].LabelTwo.text = ManagedRaider.kills.ToString();

        IconTextLines[5].Label.text = GameText.morale + ": ";
        IconTextLines[5].LabelTwo.text = ManagedRaider.GetMoraleLabel();

        //populate class image
        if (ManagedRaider.classSelected == true)
            {
            // The class badge appears only when a class is selected, and animals hide it again
            // right after it is turned on.
            ClassImage.gameObject.SetActive(true);
            ClassImage.sprite = GameSprites.instance.Classes[ManagedRaider.classNumber];
            ClassImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(ManagedRaider.classLabel);
            if (ManagedRaider.isAnimal == true)
                {
                ClassImage.gameObject.SetActive(false);
                }
            }
        else
            {
            ClassImage.gameObject.SetActive(false);
            }

        }

    /// <summary>
    /// Fills the level number and the experience bar. At or above maximumLevel the bar is hidden.
    /// Otherwise the tooltip reads experience over required experience followed by the
    /// maximum-level text; for example, 40 and 100 give "40/100 (…)".
    /// </summary>
    public void PopulateLevelSection() //populate level section - level, experience and level bar
        {
        LevelLabel.text = GameText.level;
        ExperienceLabel.text = GameText.experience;
        LevelNumber.text = ManagedRaider.level.ToString();

        //check if the player has reached max level. show "Max Level" instead of Experience Bar
        if (ManagedRaider.level >= GameData.maximumLevel)
            {
            UnitLevelBar.gameObject.SetActive(false);
            }
        else
            {
            UnitLevelBar.gameObject.SetActive(true);
            LevelBar.GetComponent<TooltipTrigger>().CustomTooltipMessage(ManagedRaider.experiencePoints + "/" + ManagedRaider.experiencePointsRequired + " (" + GameText.maximumLevel + ")");
            UnitLevelBar.GetComponent<LevelBar>().OpenLevelBar(ManagedRaider);
            }
        }

    /// <summary>
    /// Rewires the mount button on every build. Its listeners are removed first because Open runs
    /// repeatedly; without that, each rebuild would add another handler and one click would mount
    /// or unmount several times.
    /// </summary>
    public void PopulateMountedSection() //if the unit is mounted, show unmount button, and vice versa. or if animal unmounted, do not show mount button
        {
        MountButton.onClick.RemoveAllListeners();

        // The button starts visible, and each branch below may hide it again.
        ToggleButtons.ShowButton(MountButton);
        if (ManagedRaider.isMounted == true)
            {
            MountedLabel.text = GameText.mounted;
            MountButton.GetComponent<TooltipTrigger>().tooltipNumber = 1007;
            MountButton.onClick.AddListener(() => UnassignMount());
            // A mounted unit can be unmounted only if the returned camel fits somewhere. The
            // button hides when both the base and the party are at or over livestock capacity; for
            // example, base 10 of 10 and party 5 of 5 hides it. With no party at all it is always
            // hidden.
            if (Lists.PlayerPartyList.Count != 0)
                {
                //hide the mount button (i.e. do not let units be mounted) if the base and party have 0 camels
                if (Lists.PlayerBaseList[0].inventoryCamels >= PlayerOperation.CalculateLivestockCapacity() && Lists.PlayerPartyList[0].inventoryCamels >= Lists.PlayerPartyList[0].GetLivestockCapacity())
                    {
                    ToggleButtons.HideButton(MountButton);
                    }
                }
            else //if no party exists then the player should not be able to mount a unit
                {
                ToggleButtons.HideButton(MountButton);
                }

            }
        else
            {
            // Unmounted branch: the button is wired to AssignMount. It hides when no party exists,
            // or when neither the party nor the base holds a camel, since AssignMount takes one
            // from one of them.
            MountedLabel.text = GameText.onFoot;
            MountButton.GetComponent<TooltipTrigger>().tooltipNumber = 1006;
            MountButton.onClick.AddListener(() => AssignMount());
            //hide the mount button
            if (Lists.PlayerPartyList.Count != 0)
                {
                if (Lists.PlayerPartyList[0].inventoryCamels == 0 && Lists.PlayerBaseList[0].inventoryCamels == 0)
                    {
                    ToggleButtons.HideButton(MountButton);
                    }
                }
            else //if no basereserve has no camels nor does there exist a party, the player should not be able to mount a unit
                {
                ToggleButtons.HideButton(MountButton);
                }
            }
        }


    /// <summary>
    /// Fills the auto-level checkbox and the effective stat rows, which come from the unit's Get
    /// methods rather than its base fields.
    /// </summary>
    public void PopulateStatsContainer() //populate stats block
        {
        AutoLevelToggle.GetComponentInChildren<Text>().text = GameText.autoLevel; //just label
        // isOn is set while the previous listener is still attached. That listener reads the
        // ManagedRaider field at call time, so any event fired here writes the new unit's own
        // value back onto it. Removing listeners before adding one keeps exactly one listener
        // across rebuilds.
        AutoLevelToggle.isOn = ManagedRaider.autoLevel; //toggle
        AutoLevelToggle.onValueChanged.RemoveAllListeners();
        AutoLevelToggle.onValueChanged.AddListener(delegate { ManagedRaider.autoLevel = AutoLevelToggle.isOn; }); //setup for checkbox functionality
        
        // Unspent skill points appear in parentheses; for example, 3 shows "(3)".
        StatsPointsLabel.text = "(" + ManagedRaider.skillPoints + ")"; //populate skill points number label
        //lines
        
        StatsLines[0].Label.text = GameText.initiative + ": ";
        StatsLines[0].LabelTwo.text = ManagedRaider.GetInitiative().ToString();
        
        StatsLines[1].Label.text = GameText.hitPoints + ": ";
        StatsLines[1].LabelTwo.text = ManagedRaider.GetHitPoints().ToString();
        
        StatsLines[2].Label.text = GameText.armor + ": ";
        StatsLines[2].LabelTwo.text = ManagedRaider.GetArmorPoints().ToString();
        
        StatsLines[3].Label.text = GameText.stamina + ": ";
        StatsLines[3].LabelTwo.text = ManagedRaider.GetStamina().ToString();
        
        StatsLines[4].Label.text = GameText.hitChance + ": ";
        // Percentage stats get a "%" suffix, while critical damage and block are shown as bonuses
        // with a leading "+".
        StatsLines[4].LabelTwo.text = ManagedRaider.GetHitChance() + "%";
        
        StatsLines[5].Label.text = GameText.hitDamage + ": ";
        StatsLines[5].LabelTwo.text = ManagedRaider.GetHitDamage().ToString();
        
        StatsLines[6].Label.text = GameText.criticalChance + ": ";
        StatsLines[6].LabelTwo.text = ManagedRaider.GetCriticalChance() + "%";
        
        StatsLines[7].Label.text = GameText.criticalDamage + ": ";
        StatsLines[7].LabelTwo.text = "+" + ManagedRaider.GetCriticalDamage(); //show bonuses
        
        StatsLines[8].Label.text = GameText.blockChance + ": ";
        StatsLines[8].LabelTwo.text = "+" + ManagedRaider.GetBlockChance() + "%"; //show bonuses
        
        }

    /// <summary>
    /// Sets which level-up buttons can be clicked and their cost tooltips. A button is clickable
    /// only when skillPoints covers its cost and, for capped stats, the base field is below its
    /// maximum. Caps are checked against base fields such as hitChance, not against the effective
    /// Get values shown in the rows.
    /// </summary>
    public void PopulateLevelStatsContainer() //populate level section
        {
        //if there are no skill points left, hide the container
        if (ManagedRaider.skillPoints <= 0)
            {
            LevelButtonsContainer.gameObject.SetActive(false);
            }
        else
            {
            LevelButtonsContainer.gameObject.SetActive(true);
            }

        //labels and tooltips for level buttons
        
        //initiative

        //check if you can afford initiative
        if (ManagedRaider.skillPoints < GameData.initiativeCost)
            {
            // Initiative, hit points and critical damage are checked only against cost. For
            // example, with 2 points and a cost of 3 the button is disabled.
            LevelButtons[0].interactable = false;
            }
        else
            {
            LevelButtons[0].interactable = true;
            }

        //hit point
        if (ManagedRaider.skillPoints < GameData.hitPointCost)
            {
            LevelButtons[1].interactable = false;
            }
        else
            {
            LevelButtons[1].interactable = true;
            }
        //armor
        if (ManagedRaider.armorPoints >= GameData.armorMaximum || ManagedRaider.skillPoints < GameData.armorCost)
            {
            LevelButtons[2].interactable = false;
            }
        else
            {
            LevelButtons[2].interactable = true;
            }
        //stamina
        if (ManagedRaider.stamina >= GameData.staminaMaximum || ManagedRaider.skillPoints < GameData.staminaCost)
            {
            LevelButtons[3].interactable = false;
            }
        else
            {
            LevelButtons[3].interactable = true;
            }
        //hit chance
        if (ManagedRaider.hitChance >= GameData.hitChanceMaximum || ManagedRaider.skillPoints < GameData.hitChanceCost)
            {
            LevelButtons[4].interactable = false;
            }
        else
            {
            LevelButtons[4].interactable = true;
            }
        //hit damage
        if (ManagedRaider.hitDamage >= GameData.hitDamageMaximum || ManagedRaider.skillPoints < GameData.hitDamageCost)
            {
            LevelButtons[5].interactable = false;
            }
        else
            {
            LevelButtons[5].interactable = true;
            }
        //critical chance
        if (ManagedRaider.criticalChance >= GameData.criticalChanceMaximum || ManagedRaider.skillPoints < GameData.criticalChanceCost)
            {
            LevelButtons[6].interactable = false;
            }
        else
            {
            LevelButtons[6].interactable = true;
            }
        //critical damage
        if (ManagedRaider.skillPoints < GameData.criticalDamageCost)
            {
            LevelButtons[7].interactable = false;
            }
        else
            {
            LevelButtons[7].interactable = true;
            }
        //block
        if (ManagedRaider.blockChance >= GameData.blockMaximum || ManagedRaider.skillPoints < GameData.blockCost)
            {
            LevelButtons[8].interactable = false;
            }
        else
            {
            LevelButtons[8].interactable = true;
            }

        //costs
        LevelButtons[0].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.cost + ": " + GameData.initiativeCost);
        LevelButtons[1].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.cost + ": " + GameData.hitPointCost);
        LevelButtons[2].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.cost + ": " + GameData.armorCost);
        LevelButtons[3].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.cost + ": " + GameData.staminaCost);
        LevelButtons[4].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.cost + ": " + GameData.hitChanceCost);
        LevelButtons[5].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.cost + ": " + GameData.hitDamageCost);
        LevelButtons[6].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.cost + ": " + GameData.criticalChanceCost);
        LevelButtons[7].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.cost + ": " + GameData.criticalDamageCost);
        LevelButtons[8].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.cost + ": " + GameData.blockCost);

        //check statuses for max stuff

        if (ManagedRaider.stamina >= GameData.staminaMaximum)
            {
            // Capped tooltips show the limit in parentheses, with "%" for the percentage stats.
            LevelButtons[3].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.baseStatCannotBeRaised + " (" + GameData.staminaMaximum + ")");
            }

        if (ManagedRaider.hitChance >= GameData.hitChanceMaximum)
            {
            LevelButtons[4].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.baseStatCannotBeRaised + " (" + GameData.hitChanceMaximum + "%)");
            }

        if (ManagedRaider.hitDamage >= GameData.hitDamageMaximum)
            {
            LevelButtons[5].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.baseStatCannotBeRaised + " (" + GameData.hitDamageMaximum + ")");
            }

        if (ManagedRaider.criticalChance >= GameData.criticalChanceMaximum)
            {
            LevelButtons[6].GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.baseStatCannotBeRaised + " (" + GameData.criticalChanceMaximum + "%)");
            }

        }

    /// <summary>
    /// Applies the stat chosen by the button index and rebuilds the screen. No cost or cap check
    /// happens here; the button's interactable state from PopulateLevelStatsContainer is what stops
    /// invalid clicks.
    /// </summary>
    public void LevelUpStats(int _index) //increase level stats when a button is pressed in the level bloc
        {
        ManagedRaider.AddToStat(_index);
        Open(ManagedRaider);
        }


    /// <summary>
    /// The morale icon is picked by moraleType. Its tooltip adds the initiative penalty only when
    /// it is non-zero; for example, morale 40 with penalty 2 gives "&lt;label&gt; (40) ■ (-2)
    /// &lt;initiative&gt;".
    /// </summary>
    public void PopulateMisc() //show px for morale and drunk and also icons for that
        {
        MoraleIcon.sprite = GameSprites.instance.Morale[ManagedRaider.moraleType];
        TooltipTrigger tooltip = MoraleIcon.GetComponent<TooltipTrigger>();
        if (ManagedRaider.GetMoraleInitiativePenalty() == 0)
            {
            tooltip.CustomTooltipMessage(ManagedRaider.GetMoraleLabel() + " (" + ManagedRaider.morale + ")");
            }
        else
            {
            tooltip.CustomTooltipMessage(ManagedRaider.GetMoraleLabel() + " (" + ManagedRaider.morale + ") ■ (-" + ManagedRaider.GetMoraleInitiativePenalty() + ") " + GameText.initiative);
            }

        //drunk

        if (ManagedRaider.isDrunk == true)
            {
            DrunkIcon.gameObject.SetActive(true);
            // The drunk tooltip shows the fixed drunkBonus from GameData as an initiative bonus,
            // not a value stored on the unit.
            DrunkIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tt151 + " (+" + GameData.drunkBonus + ") " + GameText.initiative);
            }
        else
            {
            DrunkIcon.gameObject.SetActive(false);
            }

        //mounted

        if (ManagedRaider.isMounted == true)
            {
            MountedIcon.gameObject.SetActive(true);
            // Mounted animals and mounted non-animals get different fixed tooltip texts.
            if (ManagedRaider.isAnimal == true)
                {
                MountedIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tt27);
                }
            else
                {
                MountedIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tt26);
                }

            }
        else
            {
            MountedIcon.gameObject.SetActive(false);
            }
        }

    /// <summary>
    /// Hides all four injury icons, then walks InjuryList in order, lighting one icon per injury
    /// with its name, penalty and remaining duration in hours. Icons past the list's length stay
    /// hidden.
    /// </summary>
    public void PopulateInjuryStats() //show injury icon and tooltip if applicable
        {
        //turn off all icons
        InjuryIcons[0].gameObject.SetActive(false);
        InjuryIcons[1].gameObject.SetActive(false);
        InjuryIcons[2].gameObject.SetActive(false);
        InjuryIcons[3].gameObject.SetActive(false);

        int i = 0;
        foreach (Injury Injury in ManagedRaider.InjuryList)
            {
            InjuryIcons[i].gameObject.SetActive(true);
            InjuryIcons[i].GetComponent<TooltipTrigger>().CustomTooltipMessage(Injury.injuryName + " ■ " + Injury.injuryPenaltyDescription + " (" + Injury.injuryDuration + " " + GameText.hours + ")");
            i++;
            }
        }

    /// <summary>
    /// Same pattern as injuries, but permanent injuries carry no duration, so the tooltip shows
    /// only name and penalty.
    /// </summary>
    public void PopulatePermanentInjuryStats() //show permanent injury icon and tooltip if applicable
        {
        //turn off all icons first
        PermanentInjuryIcons[0].gameObject.SetActive(false);
        PermanentInjuryIcons[1].gameObject.SetActive(false);
        PermanentInjuryIcons[2].gameObject.SetActive(false);
        PermanentInjuryIcons[3].gameObject.SetActive(false);

        int i = 0;
        foreach (PermanentInjury Injury in ManagedRaider.PermanentInjuryList)
            {
            PermanentInjuryIcons[i].gameObject.SetActive(true);
            PermanentInjuryIcons[i].GetComponent<TooltipTrigger>().CustomTooltipMessage(Injury.permanentInjuryName + " ■ " + Injury.permanentInjuryPenaltyDescription);
            i++;
            }
        }

    /// <summary>
    /// Same pattern as injuries, with the sickness duration in hours.
    /// </summary>
    public void PopulateSicknessStats() //show sickness icon and tooltip if applicable
        {
        //turn off all icons
        SicknessIcons[0].gameObject.SetActive(false);
        SicknessIcons[1].gameObject.SetActive(false);
        SicknessIcons[2].gameObject.SetActive(false);
        SicknessIcons[3].gameObject.SetActive(false);
        int i = 0;
        foreach (Sickness Sickness in ManagedRaider.SicknessList)
            {
            SicknessIcons[i].gameObject.SetActive(true);
            SicknessIcons[i].GetComponent<TooltipTrigger>().CustomTooltipMessage(Sickness.sicknessName + " ■ " + Sickness.sicknessPenaltyDescription + " (" + Sickness.sicknessDuration + " " + GameText.hours + ")");
            i++;
            }
        }

    /// <summary>
    /// Same pattern again. Diseases show no duration; their tooltip instead adds the hospital text.
    /// </summary>
    public void PopulateDiseaseStats() //show disease icon and tooltip if applicable
        {
        //hide all icons
        DiseaseIcons[0].gameObject.SetActive(false);
        DiseaseIcons[1].gameObject.SetActive(false);
        DiseaseIcons[2].gameObject.SetActive(false);
        DiseaseIcons[3].gameObject.SetActive(false);
        int i = 0;
        foreach (Disease Disease in ManagedRaider.DiseaseList)
            {
            DiseaseIcons[i].gameObject.SetActive(true);
            DiseaseIcons[i].GetComponent<TooltipTrigger>().CustomTooltipMessage(Disease.diseaseName + " ■ " + Disease.diseasePenaltyDescription + " (" + GameText.hospitalToRemove + ")");
            i++;
            }
        }

    /// <summary>
    /// Only activates the panel. Its rows were already filled by Open through
    /// PopulateLeadershipLevelContainer, which runs only for the player leader.
    /// </summary>
    public void OpenLeadershipPanel() //open the leadership panel and launch leadership tutorial
        {
        LeadershipPanel.gameObject.SetActive(true);

        if (Raiders.MiscGameData.showTutorials == true)
            {
            Tutorial.instance.OpenTutorial((int)TutorialLookupEnum.Leadership);
            }
        }

    /// <summary>
    /// Fills the twelve skill rows from the player character, each shown as level over ten; for
    /// example, level 3 reads "3/10".
    /// </summary>
    public void PopulateLeadershipLevelContainer() //populate lesson points, labels and tooltips for leadership section
        {
        LeadershipLabel.text = GameText.leadership;
        LeadershipPointsLabel.text = GameText.leadershipPoints + ": " + PlayerOperation.OrganizationPlayerCharacter.leadershipPoints;

        LeadershipLines[0].Label.text = GameText.l0Name + ": ";
        LeadershipLines[0].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.negotiationLevel + "/10";
        LeadershipLines[1].Label.text = GameText.l1Name + ": ";
        LeadershipLines[1].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.intimidationLevel + "/10";
        LeadershipLines[2].Label.text = GameText.l2Name + ": ";
        LeadershipLines[2].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.determinationLevel + "/10";
        LeadershipLines[3].Label.text = GameText.l3Name + ": ";
        LeadershipLines[3].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.organizationLevel + "/10";
        LeadershipLines[4].Label.text = GameText.l4Name + ": ";
        LeadershipLines[4].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.logisticsLevel + "/10";
        LeadershipLines[5].Label.text = GameText.l5Name + ": ";
        LeadershipLines[5].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.subterfugeLevel + "/10";
        LeadershipLines[6].Label.text = GameText.l6Name + ": ";
        LeadershipLines[6].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.mobilizationLevel + "/10";
        LeadershipLines[7].Label.text = GameText.l7Name + ": ";
        LeadershipLines[7].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.charismaLevel + "/10";
        LeadershipLines[8].Label.text = GameText.l8Name + ": ";
        LeadershipLines[8].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.crueltyLevel + "/10";
        LeadershipLines[9].Label.text = GameText.l9Name + ": ";
        LeadershipLines[9].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.motivationLevel + "/10";
        LeadershipLines[10].Label.text = GameText.l10Name + ": ";
        LeadershipLines[10].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.greedLevel + "/10";
        LeadershipLines[11].Label.text = GameText.l11Name + ": ";
        LeadershipLines[11].LabelTwo.text = PlayerOperation.OrganizationPlayerCharacter.shrewdnessLevel + "/10";

        //hide all "up" arrows
        for (int i = 0; i < 12; i++)
            {
            // In each row, ButtonOne and ButtonThree are always deactivated. ButtonTwo is shown
            // only when CheckCanAddLeadershipLevel allows that skill and leadership points are
            // non-zero.
            LeadershipLines[i].ButtonOne.gameObject.SetActive(false);
            if (PlayerOperation.OrganizationPlayerCharacter.CheckCanAddLeadershipLevel(i) == true && PlayerOperation.OrganizationPlayerCharacter.leadershipPoints != 0)
                {
                ToggleButtons.ShowButton(LeadershipLines[i].ButtonTwo);
                }
            else
                {
                ToggleButtons.HideButton(LeadershipLines[i].ButtonTwo);
                }
            LeadershipLines[i].ButtonThree.gameObject.SetActive(false);
            }

        //tooltips
        int tooltipNumber = 700;
        for (int i = 0; i < 12; i++)
            {
            LeadershipLines[i].Portrait.GetComponent<TooltipTrigger>().tooltipNumber = tooltipNumber;
            tooltipNumber++;
            }
        }

    /// <summary>
    /// Adds one level to the chosen skill and spends one point. Point checks happen only through
    /// ButtonTwo's visibility. Open closes every sub-panel, so the leadership panel is reopened
    /// afterwards to keep it on screen.
    /// </summary>
    public void LevelUpLeadership(int _index) //level up a leadership skill
        {
        GameSounds.instance.PlaySmallButton();
        PlayerOperation.OrganizationPlayerCharacter.AddLeadershipLevel(_index);
        PlayerOperation.OrganizationPlayerCharacter.leadershipPoints--;
        Open(ManagedRaider);
        LeadershipPanel.gameObject.SetActive(true);
        }

    /// <summary>
    /// Closing rebuilds the screen so the leadership outline and rows reflect the points spent.
    /// </summary>
    public void CloseLeadershipPanel() //close the leadership panel
        {
        LeadershipPanel.gameObject.SetActive(false);
        Open(ManagedRaider);
        }


    /// <summary>
    /// Resets the window to box 0 (rank 1) each time it opens, so promoteSelection and the
    /// highlighted box agree. PopulatePromotePanel runs after promoteSelection is set, because the
    /// confirm button's visibility depends on it.
    /// </summary>
    public void OpenPromotePanel() //open the promote panel
        {
        PromotePanel.gameObject.SetActive(true);
        PromoteLabel.text = GameText.promote;
        RankBoxes[0].SelectPanel.SetActive(true); //toggle the promotions screen
        RankBoxes[1].SelectPanel.SetActive(false);
        promoteSelection = 1; //set default promote selection

        Tooltip.instance.HideToolTip(); //hide the tooltip if player is hovering a unit
        PopulatePromotePanel();

        //launch promotion tutorial
        if (Raiders.MiscGameData.showTutorials == true)
            {
            Tutorial.instance.OpenTutorial((int)TutorialLookupEnum.Promotion);
            }
        }

    /// <summary>
    /// Fills both rank boxes. Each box shows an initiative bonus of ten times the promotion bonus
    /// and an all-stats bonus equal to it; for example, a bonus of 2 shows "+20" and "+2".
    /// Listeners are cleared before being added, since this runs on every toggle.
    /// </summary>
    void PopulatePromotePanel() //populate the stats and tooltips for the promote panel
        {
        //promote box 1
        RankBoxes[0].RankLabel.text = GameText.rank1;
        RankBoxes[0].SpecialLabel.text = GameText.special;
        RankBoxes[0].SpecialDescription.text = GameText.rankSpecialDesc;
        RankBoxes[0].IconTextLines[0].Label.text = GameText.initiative;
        RankBoxes[0].IconTextLines[0].LabelTwo.text = "+" + (GameData.promotionBonusSergeant * 10);
        RankBoxes[0].IconTextLines[1].Label.text = GameText.rankAllStats;
        RankBoxes[0].IconTextLines[1].LabelTwo.text = "+" + (GameData.promotionBonusSergeant);
        RankBoxes[0].SelectButton.onClick.RemoveAllListeners();
        RankBoxes[0].SelectButton.onClick.AddListener(() => TogglePromoteBox(0));

        //promote box 2
        RankBoxes[1].RankLabel.text = GameText.rank2;
        RankBoxes[1].IconTextLines[0].Label.text = GameText.initiative;
        RankBoxes[1].IconTextLines[0].LabelTwo.text = "+" + (GameData.promotionBonusLieutenant * 10);
        RankBoxes[1].IconTextLines[1].Label.text = GameText.rankAllStats;
        RankBoxes[1].IconTextLines[1].LabelTwo.text = "+" + (GameData.promotionBonusLieutenant);
        RankBoxes[1].SpecialLabel.text = GameText.special;
        RankBoxes[1].SpecialDescription.text = GameText.rankSpecialDesc;
        RankBoxes[1].SelectButton.onClick.RemoveAllListeners();
        RankBoxes[1].SelectButton.onClick.AddListener(() => TogglePromoteBox(1));

        // && binds tighter than ||, so the confirm button hides only when the selected rank's slot
        // is already filled. For example, with hasSergeant true and selection 1 it is hidden;
        // switching to selection 2 with no lieutenant shows it.
        if (PlayerOperation.hasSergeant == true && promoteSelection == 1 || PlayerOperation.hasLieutenant == true && promoteSelection == 2)
            {
            ToggleButtons.HideButton(PromoteUnitButton);
            }
        else
            {
            ToggleButtons.ShowButton(PromoteUnitButton);
            }


        }

    /// <summary>
    /// Maps box 0 to rank 1 and box 1 to rank 2, clears both highlights, lights the chosen one, and
    /// repopulates so the confirm button matches the new choice.
    /// </summary>
    void TogglePromoteBox(int _index) //from the promote window, toggle the rank 0/1
        {
        promoteSelection = _index + 1;
        RankBoxes[0].SelectPanel.SetActive(false);
        RankBoxes[1].SelectPanel.SetActive(false);
        RankBoxes[_index].SelectPanel.SetActive(true); //activate the selected box from the RankBoxes array
        PopulatePromotePanel();
        }

    /// <summary>
    /// Promotes the unit to promoteSelection and marks that rank's slot as filled. There is no slot
    /// check here; only the hidden confirm button prevents a second promotion to a filled rank.
    /// ClosePromotePanel already calls Open, so the screen is rebuilt twice before the raiders list
    /// refreshes.
    /// </summary>
    public void PromoteRaider() //when Promote is pressed in the promote window, promote the unit
        {
        ManagedRaider.PromoteRaider(promoteSelection);
        if (promoteSelection == 1)
            {
            PlayerOperation.hasSergeant = true;
            }
        if (promoteSelection == 2)
            {
            PlayerOperation.hasLieutenant = true;
            }

        //move promoted raider up to top of the unit tracker
        Lists.SortPlayerUnitsList();

        Tooltip.instance.HideToolTip();
        ClosePromotePanel();
        Open(ManagedRaider);
        OperationWindow.instance.RaidersSubScreen.Open();
        }

    /// <summary>
    /// Frees the promoted slot based on the rank the unit holds before DemoteRaider runs. Clearing
    /// the flag afterwards could read a changed unitRank and free the wrong slot or none at all.
    /// </summary>
    public void DemoteRaider() //when demote is pressed, call this to "promote" to the previous rank
        {
        if (ManagedRaider.unitRank == 1)
            {
            PlayerOperation.hasSergeant = false;
            }

        if (ManagedRaider.unitRank == 2)
            {
            PlayerOperation.hasLieutenant = false;
            }

        ManagedRaider.DemoteRaider(ManagedRaider.unitRank);

        //re-sort the unit tracker
        Lists.SortPlayerUnitsList();

        Tooltip.instance.HideToolTip();
        Open(ManagedRaider);
        OperationWindow.instance.RaidersSubScreen.Open();
        }

    /// <summary>
    /// Closing rebuilds the screen, which also reapplies the promote and demote button rules after
    /// a promotion.
    /// </summary>
    public void ClosePromotePanel() //when close is pressed in the promote window
        {
        PromotePanel.gameObject.SetActive(false);
        Open(ManagedRaider);
        }

    /// <summary>
    /// Shows the first equipped weapon, so WeaponEquipped must not be empty when this runs.
    /// PopulateEquippedSlots shows ViewItemButton only when the unit has a weapon equipped. The
    /// icon indices and tooltip numbers match the weapon rows in the inventory list.
    /// </summary>
    public void OpenKillNotchPanel() //open the kill notch panel
        {
        KillNotchPanel.gameObject.SetActive(true);

        //get ref to weapon
        Weapon _weapon = ManagedRaider.WeaponEquipped[0];
        GameSprites.instance.GetWeaponIcon(KillWeaponPortrait, _weapon);

        KillWeaponLabel.text = _weapon.GetName();

        KillIconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[3];
        KillIconTextArray[0].Label.text = _weapon.GetWeaponDamage().ToString();
        KillIconTextArray[0].ToolTrigger.tooltipNumber = 85;

        KillIconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[8];
        KillIconTextArray[1].Label.text = "+" + _weapon.GetWeaponCriticalDamage();
        KillIconTextArray[1].ToolTrigger.tooltipNumber = 87;

        KillIconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
        KillIconTextArray[2].Label.text = _weapon.staminaCost.ToString();
        KillIconTextArray[2].ToolTrigger.tooltipNumber = 88;

        KillNotchPanel.BlurbLabel.text = _weapon.GetKillNotchBlurb();

        KillNotchPanel.LevelArray[0].Label.text = GameText.kills;
        KillNotchPanel.LevelArray[0].LabelTwo.text = _weapon.killNotches.ToString();
        KillNotchPanel.LevelArray[1].Label.text = _weapon.nextLevelBlurb;
        // The second level row carries only the next-level text; its value label is hidden.
        KillNotchPanel.LevelArray[1].LabelTwo.gameObject.SetActive(false);

        KillNotchPanel.StatArray[0].Label.text = GameText.hitChance;
        KillNotchPanel.StatArray[0].LabelTwo.text = "+" + _weapon.hitChanceBonus + "%";
        KillNotchPanel.StatArray[1].Label.text = GameText.criticalChance;
        KillNotchPanel.StatArray[1].LabelTwo.text = "+" + _weapon.criticalChanceBonus + "%";
        KillNotchPanel.StatArray[2].Label.text = GameText.hitDamage;
        KillNotchPanel.StatArray[2].LabelTwo.text = "+" + _weapon.hitDamageBonus;
        KillNotchPanel.StatArray[3].Label.text = GameText.criticalDamage;
        KillNotchPanel.StatArray[3].LabelTwo.text = "+" + _weapon.criticalDamageBonus;


        //launch killnotch tutorial
        if (Raiders.MiscGameData.showTutorials == true)
            {
            Tutorial.instance.OpenTutorial((int)TutorialLookupEnum.KillNotch);
            }

        }

    public void CloseKillNotchPanel() //close the kill notch panel
        {
        KillNotchPanel.gameObject.SetActive(false);
        Open(ManagedRaider);
        }


    /// <summary>
    /// Gives each equipped slot its array position as boxIndex and hands it the unit before calling
    /// the slot's Open. The view-item button is shown only when a weapon is equipped.
    /// </summary>
    public void PopulateEquippedSlots() //populate the equipment slots section - attack this fn to the weapon, helm, etc. click on picture buttons
        {
        //loop to set index
        int index = 0;
        foreach (ClickableEquippedBox Box in EquipmentSlots)
            {
            Box.boxIndex = index;
            index++;

            //pass the raider to the slot before calling Open
            Box.RaiderToEquip = ManagedRaider;
            Box.Open(this);
            }

        //if viewItemButton has a weapon number then show it
        if (ManagedRaider.WeaponEquipped.Count != 0)
            {
            ViewItemButton.gameObject.SetActive(true);
            }
        else
            {
            ViewItemButton.gameObject.SetActive(false);
            }


        }

    //aka populate the toggle section
    public void SelectToggle(int _select) //toggle, show/hide weapons, armors etc.
        {
        ToggleButtons.ShowButton(WeaponsButton);
        ToggleButtons.ShowButton(ArmorButton);
        ToggleButtons.ShowButton(HelmetsButton);
        ToggleButtons.ShowButton(ShieldsButton);
        ToggleButtons.ShowButton(OtherButton);

        toggle = _select;

        PopulateInventorySlots();
        if (toggle == 0)
            {
            ToggleButtons.HideButton(WeaponsButton);
            }
        if (toggle == 1)
            {
            ToggleButtons.HideButton(ArmorButton);
            }
        if (toggle == 2)
            {
            ToggleButtons.HideButton(HelmetsButton);
            }
        if (toggle == 3)
            {
            ToggleButtons.HideButton(ShieldsButton);
            }
        if (toggle == 4)
            {
            ToggleButtons.HideButton(OtherButton);
            }

        }

    /// <summary>
    /// Rebuilds the inventory grid for the current toggle. One box is created from the
    /// "UI-InventoryPanel" resource for each item in the matching organization list. NoneLabel is
    /// updated only inside a matching branch, so an out-of-range toggle leaves it as it was.
    /// </summary>
    public void PopulateInventorySlots() //populate the boxes in the inventory section with the iconText script
        {
        //clear out the grid
        int childs = InventoryGrid.transform.childCount;
        // Children are destroyed from the last index down. Unity defers Destroy to the end of the
        // frame, so the old boxes still count as children until then.
        for (int i = childs - 1; i >= 0; i--)
            {
            GameObject.Destroy(InventoryGrid.transform.GetChild(i).gameObject);
            }

        //open weapons
        if (toggle == 0)
            {
            foreach (Weapon _weapon in PlayerOperation.OrganizationWeapons)
                {
                GameObject TempInventorySlot = Instantiate(Resources.Load("UI-InventoryPanel")) as GameObject;
                // SetParent with worldPositionStays false keeps the prefab's local layout under
                // the grid instead of preserving its world position.
                TempInventorySlot.transform.SetParent(InventoryGrid.transform, false); //spawns weapon in hierarchy
                TempInventorySlot.transform.localPosition = Vector3.zero;
                ClickableInventoryBox Box = TempInventorySlot.GetComponent<ClickableInventoryBox>();
                Box.ItemAssigned = _weapon;
                Box.ItemLabel.text = _weapon.GetName();
                Box.RarityLabel.gameObject.SetActive(false);
                GameSprites.instance.GetWeaponIcon(Box.ItemImage, _weapon);
                Box.SpecialDescription.gameObject.SetActive(false);
                Box.ItemLabel.GetComponent<TooltipTrigger>().CustomTooltipMessage(_weapon.GetName() + " ("+_weapon.GetWeaponType()+")");

                Box.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[3];
                Box.IconTextArray[0].Label.text = _weapon.GetWeaponDamage().ToString();
                Box.IconTextArray[0].ToolTrigger.tooltipNumber = 85;

                Box.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[8];
                Box.IconTextArray[1].Label.text = "+" + _weapon.GetWeaponCriticalDamage();
                Box.IconTextArray[1].ToolTrigger.tooltipNumber = 87;

                Box.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
                Box.IconTextArray[2].Label.text = _weapon.staminaCost.ToString();
                Box.IconTextArray[2].ToolTrigger.tooltipNumber = 88;


                // The fourth stat row shows ammo capacity and appears only for ranged weapons.
                if (_weapon.isRanged == false)
                    {
                    Box.IconTextArray[3].gameObject.SetActive(false);
                    }
                else
                    {
                    Box.IconTextArray[3].gameObject.SetActive(true);
                    Box.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[12];
                    Box.IconTextArray[3].Label.text = _weapon.GetWeaponAmmoCapacity().ToString();
                    Box.IconTextArray[3].ToolTrigger.tooltipNumber = 96;
                    }

                Box.BonusTextArray[0].gameObject.SetActive(false);
                Box.BonusTextArray[1].gameObject.SetActive(false);
                // Both bonus rows are hidden first, and each is shown only when its bonus is
                // non-zero. A weapon with no hit or critical bonus therefore shows neither row.
                if (_weapon.hitChanceBonus != 0)
                    {
                    Box.BonusTextArray[0].gameObject.SetActive(true);
                    Box.BonusTextArray[0].Portrait.sprite = GameSprites.instance.Icons[7];
                    Box.BonusTextArray[0].Label.text = _weapon.hitChanceBonus + "%";
                    Box.BonusTextArray[0].ToolTrigger.tooltipNumber = 132;
                    }
                if (_weapon.criticalChanceBonus != 0)
                    {
                    Box.BonusTextArray[1].gameObject.SetActive(true);
                    Box.BonusTextArray[1].Portrait.sprite = GameSprites.instance.Icons[11];
                    Box.BonusTextArray[1].Label.text = _weapon.criticalChanceBonus + "%";
                    Box.BonusTextArray[1].ToolTrigger.tooltipNumber = 133;
                    }

                Box.ItemImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(PopulateInventoryBoxTooltip(_weapon));



                Box.EquipButton.onClick.RemoveAllListeners();
                // In C# 5 and later, a foreach variable is fresh on every iteration, so each box's
                // lambda captures its own weapon. Listeners are cleared first so each box keeps
                // exactly one equip handler.
                Box.EquipButton.onClick.AddListener(() => AddWeapon(_weapon));
                Box.PopulateMods(_weapon);
                }
             //toggle NONE label
             if (PlayerOperation.OrganizationWeapons.Count == 0)
                {
                NoneLabel.gameObject.SetActive(true);
                }
            else
                {
                NoneLabel.gameObject.SetActive(false);
                }
            }

        //armor
        if (toggle == 1)
            {
            foreach (Armor _armor in PlayerOperation.OrganizationArmor)
                {
                GameObject TempInventorySlot = Instantiate(Resources.Load("UI-InventoryPanel")) as GameObject;
                TempInventorySlot.transform.SetParent(InventoryGrid.transform, false); //spawns armor in hierarchy
                TempInventorySlot.transform.localPosition = Vector3.zero;
                ClickableInventoryBox Box = TempInventorySlot.GetComponent<ClickableInventoryBox>();
                Box.ItemAssigned = _armor;
                Box.ItemLabel.text = _armor.GetName();
                Box.RarityLabel.gameObject.SetActive(false);
                Box.ItemLabel.GetComponent<TooltipTrigger>().CustomTooltipMessage(_armor.GetName() + " (" +_armor.GetArmorType() + ")");
                GameSprites.instance.GetArmorIcon(Box.ItemImage, _armor);
                Box.SpecialDescription.gameObject.SetActive(false);

                Box.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
                Box.IconTextArray[0].Label.text = _armor.GetArmorPoints().ToString();
                Box.IconTextArray[0].ToolTrigger.tooltipNumber = 92;

                Box.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
                Box.IconTextArray[1].Label.text = "+" + _armor.GetHitPoints().ToString();
                Box.IconTextArray[1].ToolTrigger.tooltipNumber = 89;

                // A stamina penalty of zero or less shows "--" instead of a sign; for example, 3
                // shows "-3" and 0 shows "--". Helmets and shields below use the same rule.
                string _stam = "-" + _armor.staminaPenalty.ToString();
                if (_armor.staminaPenalty <= 0)
                    {
                    _stam = "--";
                    }
                Box.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
                Box.IconTextArray[2].Label.text = _stam;
                Box.IconTextArray[2].ToolTrigger.tooltipNumber = 90;

                Box.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
                // The hit and critical penalty is always shown as a negative percentage, even when
                // it is zero.
                Box.IconTextArray[3].Label.text = "-" + _armor.GetHitCritPenalty() + "%";
                Box.IconTextArray[3].ToolTrigger.tooltipNumber = 91;

                Box.BonusTextArray[0].gameObject.SetActive(false);
                Box.BonusTextArray[1].gameObject.SetActive(false);
                Box.ItemImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(PopulateInventoryBoxTooltip(_armor));

                Box.EquipButton.onClick.RemoveAllListeners();
                Box.EquipButton.onClick.AddListener(() => AddArmor(_armor));
                Box.PopulateMods(_armor);
                }
            //toggle NONE label
            if (PlayerOperation.OrganizationArmor.Count == 0)
                {
                NoneLabel.gameObject.SetActive(true);
                }
            else
                {
                NoneLabel.gameObject.SetActive(false);
                }
            }

        //helmet
        if (toggle == 2)
            {
            foreach (Helmet _helmet in PlayerOperation.OrganizationHelmets)
                {
                GameObject TempInventorySlot = Instantiate(Resources.Load("UI-InventoryPanel")) as GameObject;
                TempInventorySlot.transform.SetParent(InventoryGrid.transform, false); //spawns helmet in hierarchy
                TempInventorySlot.transform.localPosition = Vector3.zero;
                ClickableInventoryBox Box = TempInventorySlot.GetComponent<ClickableInventoryBox>();
                Box.ItemAssigned = _helmet;
                Box.ItemLabel.text = _helmet.GetName();
                Box.RarityLabel.gameObject.SetActive(false);
                GameSprites.instance.GetHelmetIcon(Box.ItemImage, _helmet);
                Box.SpecialDescription.gameObject.SetActive(false);
                Box.ItemLabel.GetComponent<TooltipTrigger>().CustomTooltipMessage(_helmet.GetName() + " (" + _helmet.GetHelmetType() + ")");


                Box.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
                Box.IconTextArray[0].Label.text = _helmet.GetArmorPoints().ToString();
                Box.IconTextArray[0].ToolTrigger.tooltipNumber = 92;

                Box.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
                Box.IconTextArray[1].Label.text = "+" + _helmet.GetHitPoints().ToString();
                Box.IconTextArray[1].ToolTrigger.tooltipNumber = 89;

                string _stam = "-" + _helmet.staminaPenalty.ToString();
                if (_helmet.staminaPenalty <= 0)
                    {
                    _stam = "--";
                    }
                Box.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
                Box.IconTextArray[2].Label.text = _stam;
                Box.IconTextArray[2].ToolTrigger.tooltipNumber = 90;

                Box.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
                Box.IconTextArray[3].Label.text = "-" + _helmet.GetHitCritPenalty() + "%";
                Box.IconTextArray[3].ToolTrigger.tooltipNumber = 91;

                Box.BonusTextArray[0].gameObject.SetActive(false);
                Box.BonusTextArray[1].gameObject.SetActive(false);
                Box.ItemImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(PopulateInventoryBoxTooltip(_helmet));

                Box.EquipButton.onClick.RemoveAllListeners();
                Box.EquipButton.onClick.AddListener(() => AddHelmet(_helmet));
                Box.PopulateMods(_helmet);
                }
            //toggle NONE label
            if (PlayerOperation.OrganizationHelmets.Count == 0)
                {
                NoneLabel.gameObject.SetActive(true);
                }
            else
                {
                NoneLabel.gameObject.SetActive(false);
                }
            }

        //shield
        if (toggle == 3)
            {
            foreach (Shield _shield in PlayerOperation.OrganizationShields)
                {
                GameObject TempInventorySlot = Instantiate(Resources.Load("UI-InventoryPanel")) as GameObject;
                TempInventorySlot.transform.SetParent(InventoryGrid.transform, false); //spawns shield in hierarchy
                TempInventorySlot.transform.localPosition = Vector3.zero;
                ClickableInventoryBox Box = TempInventorySlot.GetComponent<ClickableInventoryBox>();
                Box.ItemAssigned = _shield;
                Box.ItemLabel.text = _shield.GetName();
                Box.RarityLabel.gameObject.SetActive(false);
                Box.ItemLabel.GetComponent<TooltipTrigger>().CustomTooltipMessage(_shield.GetName());
                // Category 8 takes its sprite from the light shield set, and every other category
                // from the heavy set, both indexed by iconNumber.
                if (_shield.itemCategory == 8)
                    {
                    Box.ItemImage.sprite = GameSprites.instance.ShieldsLight[_shield.iconNumber];
                    }
                else
                    {
                    Box.ItemImage.sprite = GameSprites.instance.ShieldsHeavy[_shield.iconNumber];
                    }
                Box.SpecialDescription.gameObject.SetActive(false);

                Box.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
                Box.IconTextArray[0].Label.text = _shield.GetArmorPoints().ToString();
                Box.IconTextArray[0].ToolTrigger.tooltipNumber = 92;

                Box.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
                Box.IconTextArray[1].Label.text = _shield.GetHitPoints().ToString();
                Box.IconTextArray[1].ToolTrigger.tooltipNumber = 89;

                string _stam = "-" + _shield.staminaPenalty.ToString();
                if (_shield.staminaPenalty <= 0)
                    {
                    _stam = "--";
                    }
                Box.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
                Box.IconTextArray[2].Label.text = _stam;
                Box.IconTextArray[2].ToolTrigger.tooltipNumber = 90;

                Box.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
                Box.IconTextArray[3].Label.text = "-" + _shield.GetHitCritPenalty() + "%";
                Box.IconTextArray[3].ToolTrigger.tooltipNumber = 91;

                // Shields always show the block bonus in the first bonus row, and their tooltip
                // adds the text saying they cannot go with ranged weapons.
                Box.BonusTextArray[0].gameObject.SetActive(true);
                Box.BonusTextArray[0].Portrait.sprite = GameSprites.instance.Icons[13];
                Box.BonusTextArray[0].Label.text = "+" + _shield.blockBonus + "%";
                Box.BonusTextArray[0].ToolTrigger.tooltipNumber = 97;

                Box.BonusTextArray[1].gameObject.SetActive(false);

                Box.ItemImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(PopulateInventoryBoxTooltip(_shield) + "\n" + GameText.cannotAddToRanged);

                Box.EquipButton.onClick.RemoveAllListeners();
                Box.EquipButton.onClick.AddListener(() => AddShield(_shield));
                Box.PopulateMods(_shield);
                }
            //toggle NONE label
            if (PlayerOperation.OrganizationShields.Count == 0)
                {
                NoneLabel.gameObject.SetActive(true);
                }
            else
                {
                NoneLabel.gameObject.SetActive(false);
                }
            }

        //other
        if (toggle == 4)
            {
            foreach (Accessory _accessory in PlayerOperation.OrganizationAccessories)
                {
                GameObject TempInventorySlot = Instantiate(Resources.Load("UI-InventoryPanel")) as GameObject;
                TempInventorySlot.transform.SetParent(InventoryGrid.transform, false); //spawns accessory in hierarchy
                TempInventorySlot.transform.localPosition = Vector3.zero;
                ClickableInventoryBox Box = TempInventorySlot.GetComponent<ClickableInventoryBox>();
                Box.ItemAssigned = _accessory;
                Box.ItemLabel.text = _accessory.GetName();
                // Accessories show a rarity label and an effect description instead of stat rows,
                // so all four stat rows and both bonus rows are hidden. No tooltip is set on their
                // image.
                Box.RarityLabel.gameObject.SetActive(true);
                Box.RarityLabel.text = _accessory.rarityLabel;
                Box.ItemImage.sprite = GameSprites.instance.Accessories[_accessory.iconNumber];
                Box.IconTextArray[0].gameObject.SetActive(false);
                Box.IconTextArray[1].gameObject.SetActive(false);
                Box.IconTextArray[2].gameObject.SetActive(false);
                Box.IconTextArray[3].gameObject.SetActive(false);
                Box.BonusTextArray[0].gameObject.SetActive(false);
                Box.BonusTextArray[1].gameObject.SetActive(false);
                Box.SpecialDescription.gameObject.SetActive(true);
                Box.SpecialDescription.text = GameText.effect + ": " + _accessory.GetBonusDescription();


                Box.EquipButton.onClick.RemoveAllListeners();
                Box.EquipButton.onClick.AddListener(() => AddAccessory(_accessory));
                Box.PopulateMods(_accessory);
                }
            //toggle NONE lable
            if (PlayerOperation.OrganizationAccessories.Count == 0)
                {
                NoneLabel.gameObject.SetActive(true);
                }
            else
                {
                NoneLabel.gameObject.SetActive(false);
                }
            }
        }

    /// <summary>
    /// Builds the weapon tooltip: the item's name, type, damage with critical bonus and stamina
    /// cost, then any non-zero hit or critical bonus and the ammo capacity for ranged weapons. If a
    /// weapon is equipped, the same details follow on a new line for comparison.
    /// </summary>
    public string PopulateInventoryBoxTooltip(Weapon _weapon) //populate text strings
        {
        string tt = GameText.item + ": " + _weapon.GetName() + " ■ " + _weapon.GetWeaponType() + " ■ " + GameText.hitDamage + ": " + _weapon.GetWeaponDamage()+ " (+" + _weapon.GetWeaponCriticalDamage() + ")" + GameText.staminaCost + ": " + _weapon.staminaCost;
        if (_weapon.hitChanceBonus != 0)
            {
            tt = tt + " ■ " + GameText.hitChance + ": +" + _weapon.hitChanceBonus + "%";
            }
        if (_weapon.criticalChanceBonus != 0)
            {
            tt = tt + " ■ " + GameText.criticalChance + ": +" + _weapon.criticalChanceBonus + "%";
            }
        if (_weapon.isRanged == true)
            {
            tt = tt + " ■ " + GameText.ammoCapacity + ": " + _weapon.GetWeaponAmmoCapacity();
            }
        if (ManagedRaider.WeaponEquipped.Count != 0)
            {
            tt = tt + "\n" + GameText.equipped + ": " + ManagedRaider.WeaponEquipped[0].GetName() + " ■ " + ManagedRaider.WeaponEquipped[0].GetWeaponType()+ " ■ " + GameText.hitDamage + ": " + ManagedRaider.WeaponEquipped[0].GetWeaponDamage() + " (+" + ManagedRaider.WeaponEquipped[0].GetWeaponCriticalDamage() + ")" + GameText.staminaCost + ": " + ManagedRaider.WeaponEquipped[0].staminaCost;
            if (ManagedRaider.WeaponEquipped[0].hitChanceBonus != 0)
                {
                tt = tt + " ■ " + GameText.hitChance + ": +" + ManagedRaider.WeaponEquipped[0].hitChanceBonus + "%";
                }
            if (ManagedRaider.WeaponEquipped[0].criticalChanceBonus != 0)
                {
                tt = tt + " ■ " + GameText.criticalChance + ": +" + ManagedRaider.WeaponEquipped[0].criticalChanceBonus + "%";
                }
            if (ManagedRaider.WeaponEquipped[0].isRanged == true)
                {
                tt = tt + " ■ " + GameText.ammoCapacity + ": " + ManagedRaider.WeaponEquipped[0].GetWeaponAmmoCapacity();
                }
            }
        // For a tribal unit and a ranged weapon, the whole tooltip is replaced by a single refusal
        // text. This matches the check in AddWeapon, which rejects that pairing.
        if (ManagedRaider.isTribal == true && _weapon.isRanged == true)
            {
            tt = GameText.cannotEquipRangedToTribal;
            }

        return tt;
        }
    /// <summary>
    /// Armor, helmet and shield tooltips follow one pattern: the item's details, then the first
    /// equipped piece of the same kind on a new line when one exists.
    /// </summary>
    public string PopulateInventoryBoxTooltip(Armor _armor) //populate text strings
        {
        string tt = GameText.item + ": " + _armor.GetName() + " ■ " + _armor.GetArmorType() + " ■ " + _armor.GetArmorPoints() + " " + GameText.armor;
        if (ManagedRaider.ArmorEquipped.Count != 0)
            {
            tt = tt + "\n" + GameText.equipped + ": " + ManagedRaider.ArmorEquipped[0].GetName() + " ■ " + ManagedRaider.ArmorEquipped[0].GetArmorType() + " ■ " + ManagedRaider.ArmorEquipped[0].GetArmorPoints() + " " + GameText.armor;
            }
        return tt;
        }
    public string PopulateInventoryBoxTooltip(Helmet _helmet) //populate text strings
        {
        string tt = GameText.item + ": " + _helmet.GetName() + " ■ " + _helmet.GetHelmetType() + " ■ " + _helmet.GetArmorPoints() + " " + GameText.armor;
        if (ManagedRaider.HelmetEquipped.Count != 0)
            {
            tt = tt + "\n" + GameText.equipped + ": " + ManagedRaider.HelmetEquipped[0].GetName() + " ■ " + ManagedRaider.HelmetEquipped[0].GetHelmetType() + " ■ " + ManagedRaider.HelmetEquipped[0].GetArmorPoints() + " " + GameText.armor;
            }
        return tt;
        }
    public string PopulateInventoryBoxTooltip(Shield _shield) //populate text strings
        {
        string tt = GameText.item + ": " + _shield.GetName() + " ■ " + _shield.GetArmorPoints() + " " + GameText.armor + " ■ " + GameText.blockChance + ": " + _shield.blockBonus + "%";
        if (ManagedRaider.ShieldEquipped.Count != 0)
            {
            tt = tt + "\n" + GameText.equipped + ": " + ManagedRaider.ShieldEquipped[0].GetName() + " ■ " + ManagedRaider.ShieldEquipped[0].GetArmorPoints() + " " + GameText.armor + " ■ " + GameText.blockChance + ": " + ManagedRaider.ShieldEquipped[0].blockBonus + "%";
            }
        return tt;
        }

    /// <summary>
    /// Shows how equipping the given item would change each stat, in the row of that stat. All row
    /// texts are cleared first. Rows are switched on but never off here, so the cleared text is
    /// what blanks rows the item does not affect.
    /// </summary>
    public void StatComparison(Item _item) //populate the stats comparison - decreases/increases from compared item
        { 
        for (int i = 0; i < StatsComparisonLines.Length; i++) //clear it first
            {
            StatsComparisonLines[i].text = "";
            }

        //if item is armor
        if (_item.itemMasterCategory == (int)ItemMasterCategoryEnum.Armor || _item.itemMasterCategory == (int)ItemMasterCategoryEnum.Shield || _item.itemMasterCategory == (int)ItemMasterCategoryEnum.Helmet)
            {
            StatsComparisonLines[0].gameObject.SetActive(true);
            StatsComparisonLines[0].text = ItemStatComparison.CompareInitiative(ManagedRaider, _item).ToString();

            StatsComparisonLines[1].gameObject.SetActive(true);
            StatsComparisonLines[1].text = ItemStatComparison.CompareHitPoints(ManagedRaider, _item).ToString();

            StatsComparisonLines[2].gameObject.SetActive(true);
            StatsComparisonLines[2].text = ItemStatComparison.CompareArmorPoints(ManagedRaider, _item).ToString();

            StatsComparisonLines[3].gameObject.SetActive(true);
            StatsComparisonLines[3].text = ItemStatComparison.CompareStaminaPenalty(ManagedRaider, _item).ToString();

            StatsComparisonLines[4].gameObject.SetActive(true);
            StatsComparisonLines[4].text = ItemStatComparison.CompareHitCritPenalty(ManagedRaider, _item).ToString();


            StatsComparisonLines[6].gameObject.SetActive(true);
            StatsComparisonLines[6].text = ItemStatComparison.CompareHitCritPenalty(ManagedRaider, _item).ToString();

            if (ManagedRaider.agileMoverPerkTaken == true && _item.itemMasterCategory == (int)ItemMasterCategoryEnum.Armor)
                {
                StatsComparisonLines[7].gameObject.SetActive(true);
                StatsComparisonLines[7].text = ItemStatComparison.CompareCriticalDamageArmor(ManagedRaider, _item).ToString();
                }
            //if it's a shield compare block chance
            if (_item.itemMasterCategory == (int)ItemMasterCategoryEnum.Shield)
                {
                StatsComparisonLines[8].gameObject.SetActive(true);
                StatsComparisonLines[8].text = ItemStatComparison.CompareBlockChance(ManagedRaider, _item).ToString();
                }


            }
        //if weapon
        if (_item.itemMasterCategory == (int)ItemMasterCategoryEnum.Weapon)
            {
            StatsComparisonLines[4].gameObject.SetActive(true);
            StatsComparisonLines[4].text = ItemStatComparison.CompareHitChanceWeapon(ManagedRaider, _item).ToString();

            StatsComparisonLines[5].gameObject.SetActive(true);
            StatsComparisonLines[5].text = ItemStatComparison.CompareHitDamageWeapon(ManagedRaider, _item).ToString();

            StatsComparisonLines[6].gameObject.SetActive(true);
            StatsComparisonLines[6].text = ItemStatComparison.CompareCriticalChanceWeapon(ManagedRaider, _item).ToString();

            StatsComparisonLines[7].gameObject.SetActive(true);
            StatsComparisonLines[7].text = ItemStatComparison.CompareCriticalDamageWeapon(ManagedRaider, _item).ToString();
            }

        //accessory
        //if item is accessory compare these things
        if (_item.itemMasterCategory == (int)ItemMasterCategoryEnum.Accessory)
            {
            // Accessories are matched by itemNumber, and each case fills the single row for the
            // stat that item changes. The numbers grouped at the top, and any number not listed,
            // produce no comparison line.
            switch (_item.itemNumber)
                {
                //no comparison for these
                case 5008:
                case 5009:
                case 5012:
                case 5013:
                    break;

                //compare Rabbitfoot
                case 5000:
                    StatsComparisonLines[5].gameObject.SetActive(true);
                    StatsComparisonLines[5].text = ItemStatComparison.CompareHitDamageBonusAccessory(ManagedRaider, _item).ToString();
                    break;

                //compare Fortitude Token
                case 5001:
                    StatsComparisonLines[7].gameObject.SetActive(true);
                    StatsComparisonLines[7].text = ItemStatComparison.CompareCriticalDamageBonusAccessory(ManagedRaider, _item).ToString();
                    break;

                //compare Dreamsnatcher
                case 5002:
                    StatsComparisonLines[4].gameObject.SetActive(true);
                    StatsComparisonLines[4].text = ItemStatComparison.CompareHitBonusAccessory(ManagedRaider, _item).ToString();
                    break;

                //compare Sporran of Flitheringtons
                case 5003:
                    StatsComparisonLines[0].gameObject.SetActive(true);
                    StatsComparisonLines[0].text = ItemStatComparison.CompareInitiativeBonusAccessory(ManagedRaider, _item).ToString();
                    break;

                //compare Scroll of Awakening
                case 5004:
                    StatsComparisonLines[3].gameObject.SetActive(true);
                    StatsComparisonLines[3].text = ItemStatComparison.CompareStaminaBonusAccessory(ManagedRaider, _item).ToString();
                    break;

                //compare Switching Blade
                case 5005:
                    StatsComparisonLines[5].gameObject.SetActive(true);
                    StatsComparisonLines[5].text = ItemStatComparison.CompareHitDamageBonusAccessory(ManagedRaider, _item).ToString();
                    break;

                //compare Meditation Stone
                case 5006:
                    StatsComparisonLines[3].gameObject.SetActive(true);
                    StatsComparisonLines[3].text = ItemStatComparison.CompareStaminaBonusAccessory(ManagedRaider, _item).ToString(); 
                    break;

                //compare Horseshoe
                case 5007:
                    StatsComparisonLines[0].gameObject.SetActive(true);
                    StatsComparisonLines[0].text = ItemStatComparison.CompareInitiativeBonusAccessory(ManagedRaider, _item).ToString();
                    break;

                //compare Charm of Vitality
                case 5010:
                    StatsComparisonLines[1].gameObject.SetActive(true);
                    StatsComparisonLines[1].text = ItemStatComparison.CompareHitPointBonusAccessory(ManagedRaider, _item).ToString();
                    break;

                //compare Gopher Tail
                case 5011:
                    StatsComparisonLines[5].gameObject.SetActive(true);
                    StatsComparisonLines[5].text = ItemStatComparison.CompareHitDamageBonusAccessory(ManagedRaider, _item).ToString();
                    break;

                //compare Charm of Will
                case 5014:
                    StatsComparisonLines[1].gameObject.SetActive(true);
                    StatsComparisonLines[1].text = ItemStatComparison.CompareHitPointBonusAccessory(ManagedRaider, _item).ToString();
                    break;

                //compare Phone Charger
                case 5015:
                    StatsComparisonLines[1].gameObject.SetActive(true);
                    StatsComparisonLines[1].text = ItemStatComparison.CompareHitPointBonusAccessory(ManagedRaider, _item).ToString();
                    break;
                }
            }
        }

    /// <summary>
    /// Clears the comparison text without deactivating the rows. It runs at the end of every Open,
    /// so a rebuild never shows stale comparison values.
    /// </summary>
    public void StatComparisonExit() //clear out the comparisons
        {
        for (int i = 0; i < StatsComparisonLines.Length; i++)
            {
            StatsComparisonLines[i].text = "";
            }
        }


    /// <summary>
    /// ProceedBox is shared by butcher, release, retire and marry, so its Yes listeners are removed
    /// before this action's handler is attached. Otherwise a Yes click could also run an earlier
    /// action. proceedBoxOpen stays true until the chosen proceed handler clears it.
    /// </summary>
    public void ButcherRaider() //open proceed box
        {
        ProceedBox.instance.YesButton.onClick.RemoveAllListeners();
        UIStatus.proceedBoxOpen = true;
        ProceedBox.instance.gameObject.SetActive(true);
        ProceedBox.instance.PopulateButcherBox(ManagedRaider);

        //add listener to the yes button
        ProceedBox.instance.YesButton.onClick.AddListener(() => ProceedWithButcher());
        }
    /// <summary>
    /// Closes the box, butchers the unit and refreshes the raiders list. It does not call Open on
    /// this screen.
    /// </summary>
    void ProceedWithButcher() //butcher the raider
        {
        UIStatus.proceedBoxOpen = false;
        ProceedBox.instance.gameObject.SetActive(false);


        ManagedRaider.UnitButcher();
        Tooltip.instance.HideToolTip();
        GameSounds.instance.PlayOther(4);
        OperationWindow.instance.RaidersSubScreen.Open();
        }

    public void ReleaseRaider() //open proceed box
        {
        ProceedBox.instance.YesButton.onClick.RemoveAllListeners();
        UIStatus.proceedBoxOpen = true;
        ProceedBox.instance.gameObject.SetActive(true);
        ProceedBox.instance.PopulateReleaseBox(ManagedRaider);

        //add listener to the yes button
        ProceedBox.instance.YesButton.onClick.AddListener(() => ProceedWithRelease());
        }
    /// <summary>
    /// Closes the box, releases the unit and refreshes the raiders list, in the same order as the
    /// butcher path but without a sound.
    /// </summary>
    void ProceedWithRelease() //release the raider
        {
        UIStatus.proceedBoxOpen = false;
        ProceedBox.instance.gameObject.SetActive(false);
        Tooltip.instance.HideToolTip();
        ManagedRaider.UnitRelease();
        OperationWindow.instance.RaidersSubScreen.Open();
        }
    public void RetireLeader() //open proceed box
        {
        ProceedBox.instance.YesButton.onClick.RemoveAllListeners();
        UIStatus.proceedBoxOpen = true;
        ProceedBox.instance.gameObject.SetActive(true);
        ProceedBox.instance.PopulateRetireBox();

        //add listener to the yes button
        ProceedBox.instance.YesButton.onClick.AddListener(() => ProceedWithRetire());
        }
    /// <summary>
    /// Sets the retired flag, closes the operation window for the retire screen, and opens the
    /// game-over screen with argument 0.
    /// </summary>
    void ProceedWithRetire() //retire the unit
        {
        UIStatus.proceedBoxOpen = false;
        ProceedBox.instance.gameObject.SetActive(false);
        MiscGameData.leaderIsRetired = true;
        OperationWindow.instance.CloseForRetireScreen();
        GameOverScreen.instance.Open(0); //call x retired game over
        }

    public void MakeRaiderSpouse() //open proceed box
        {
        ProceedBox.instance.YesButton.onClick.RemoveAllListeners();
        UIStatus.proceedBoxOpen = true;
        ProceedBox.instance.gameObject.SetActive(true);
        ProceedBox.instance.PopulateMarryBox(ManagedRaider);

        //add listener to the yes button
        ProceedBox.instance.YesButton.onClick.AddListener(() => ProceedWithMarry());
        }

    /// <summary>
    /// Marries the unit and logs a journal entry using the name of the first unit in PlayerUnits
    /// together with this unit's name. The married display and the raiders list are then refreshed.
    /// </summary>
    void ProceedWithMarry() //marry the unit (wedding)
        {
        UIStatus.proceedBoxOpen = false;
        ProceedBox.instance.gameObject.SetActive(false);
        Tooltip.instance.HideToolTip();
        ManagedRaider.GetMarried();
        News.AddOtherJournal(5, Lists.PlayerUnits[0].unitName, ManagedRaider.unitName);
        OperationWindow.instance.RaidersSubScreen.UpdateMarried();
        OperationWindow.instance.RaidersSubScreen.Open();
        }


    /// <summary>
    /// Equips the helmet and refreshes the sub-screen's helmet and accessory views. It then stamps
    /// the item with the owner's name, portrait, sex flag and tribal flag, and rebuilds the screen.
    /// Helmets have no restrictions.
    /// </summary>
    void AddHelmet(Helmet _helmet) //equip helmet
        {
        ManagedRaider.AddHelmet(_helmet);
        OperationWindow.instance.RaidersSubScreen.UpdateHelmets();
        OperationWindow.instance.RaidersSubScreen.UpdateAccessories();
        _helmet.isEquipped = true;
        _helmet.ownerName = ManagedRaider.unitName;
        _helmet.ownerPortraitNumber = ManagedRaider.portraitNumber;
        _helmet.ownerIsMale = ManagedRaider.isMale;
        _helmet.ownerIsTribal = ManagedRaider.isTribal;
        Tooltip.instance.HideToolTip();
        GameSounds.instance.PlayOther(2);
        Open(ManagedRaider);
        }

    /// <summary>
    /// Rejects the weapon with a cancel sound and no change when a shield is equipped and the
    /// weapon is two-handed or ranged, or when a tribal unit picks a ranged weapon. Otherwise it
    /// equips the weapon, stamps the owner data and rebuilds.
    /// </summary>
    void AddWeapon(Weapon _weapon) //equip weapon
        {
        //weapon checks
        if (ManagedRaider.ShieldEquipped.Count != 0)
            {
            if (_weapon.isTwoHanded == true || _weapon.isRanged == true)
                {
                GameSounds.instance.PlayCancel();
                return;
                }
            }
        if (ManagedRaider.isTribal == true && _weapon.isRanged == true)
            {
            GameSounds.instance.PlayCancel();
            return;
            }
        GameSounds.instance.PlayOther(3);
        ManagedRaider.AddWeapon(_weapon);
        _weapon.isEquipped = true;
        _weapon.ownerName = ManagedRaider.unitName;
        _weapon.ownerPortraitNumber = ManagedRaider.portraitNumber;
        _weapon.ownerIsMale = ManagedRaider.isMale;
        _weapon.ownerIsTribal = ManagedRaider.isTribal;
        Tooltip.instance.HideToolTip();
        Open(ManagedRaider);
        }

    /// <summary>
    /// Armor has no restrictions. It is equipped, stamped with the owner data and the screen is
    /// rebuilt.
    /// </summary>
    void AddArmor(Armor _armor) //equip armor
        {
        ManagedRaider.AddArmor(_armor);
        _armor.isEquipped = true;
        _armor.ownerName = ManagedRaider.unitName;
        _armor.ownerPortraitNumber = ManagedRaider.portraitNumber;
        _armor.ownerIsMale = ManagedRaider.isMale;
        _armor.ownerIsTribal = ManagedRaider.isTribal;
        Tooltip.instance.HideToolTip();
        GameSounds.instance.PlayOther(2);
        Open(ManagedRaider);
        }

    /// <summary>
    /// The mirror of the weapon rule: a shield is rejected while the equipped weapon is two-handed
    /// or ranged. With no weapon equipped, any shield is accepted.
    /// </summary>
    void AddShield(Shield _shield) //equip shield
        {
        if (ManagedRaider.WeaponEquipped.Count != 0)
            {
            if (ManagedRaider.WeaponEquipped[0].isTwoHanded == true || ManagedRaider.WeaponEquipped[0].isRanged == true)
                {
                GameSounds.instance.PlayCancel();
                return;
                }
            }
        GameSounds.instance.PlayOther(2);
        ManagedRaider.AddShield(_shield);
        _shield.isEquipped = true;
        _shield.ownerName = ManagedRaider.unitName;
        _shield.ownerPortraitNumber = ManagedRaider.portraitNumber;
        _shield.ownerIsMale = ManagedRaider.isMale;
        _shield.ownerIsTribal = ManagedRaider.isTribal;
        Tooltip.instance.HideToolTip();
        Open(ManagedRaider);
        }


    /// <summary>
    /// Accessories get only isEquipped set, with no owner fields, unlike the other item kinds.
    /// </summary>
    void AddAccessory(Accessory _accessory) //equip accessory
        {
        ManagedRaider.AddAccessory(_accessory);

        OperationWindow.instance.RaidersSubScreen.UpdateHelmets();
        OperationWindow.instance.RaidersSubScreen.UpdateAccessories();
        _accessory.isEquipped = true;
        Tooltip.instance.HideToolTip();
        GameSounds.instance.PlayOther(2);
        Open(ManagedRaider);
        }

    /// <summary>
    /// Marks the unit mounted and takes one camel, from the party when it has any and from the base
    /// otherwise. For example, party 2 gives party 1 with the base unchanged; party 0 lowers the
    /// base by one. It reads PlayerPartyList[0], which PopulateMountedSection guards by hiding this
    /// button when no party exists.
    /// </summary>
    void AssignMount() //mount
        {
        ManagedRaider.isMounted = true;
        MountButton.GetComponent<TooltipTrigger>().tooltipNumber = 1007;

        //subtract one camel from inventory for stats page. we don't actually modify any GameData to reward the player for mounted unit
        //reason is that there's no easy way to 'reserve' a camel for a mounted unit
        //if there are camels in the party then take from the party inventory
        if (Lists.PlayerPartyList[0].inventoryCamels != 0)
            {
            Lists.PlayerPartyList[0].inventoryCamels--;
            }
        else //otherwise take it out of the basereserve
            {
            Lists.PlayerBaseList[0].inventoryCamels--;
            }
        Lists.PlayerPartyList[0].CheckAllPartyMounted(); //update icons for party in op window


        GameSounds.instance.PlayOther(8);
        OperationWindow.instance.RaidersSubScreen.UpdateMounted();
        Open(ManagedRaider);
        }

    /// <summary>
    /// Marks the unit on foot and returns one camel, to the party unless it is at or over livestock
    /// capacity, and to the base in that case. For example, party 5 of 5 sends the camel to the
    /// base.
    /// </summary>
    void UnassignMount() //unmount
        {
        ManagedRaider.isMounted = false;
        MountButton.GetComponent<TooltipTrigger>().tooltipNumber = 1006;

        //add back a camel to inventory for stats page. we don't actually modify any GameData to reward the player for mounted unit
        //reason is that there's no easy way to 'reserve' a camel for a mounted unit
        //only add a camel to the party if it's not full. add it to the party first if it's not full yet

        if (Lists.PlayerPartyList[0].inventoryCamels >= Lists.PlayerPartyList[0].GetLivestockCapacity())
            {
            Lists.PlayerBaseList[0].inventoryCamels++;
            }
        else
            {
            Lists.PlayerPartyList[0].inventoryCamels++;
            }
        Lists.PlayerPartyList[0].CheckAllPartyMounted(); //update icons for party in op window

        GameSounds.instance.PlayOther(9);
        OperationWindow.instance.RaidersSubScreen.UpdateMounted();
        Open(ManagedRaider);
        }


    /// <summary>
    /// The new name is copied onto equipped helmet, armor, weapon and shield so their owner labels
    /// stay in step. Accessories carry no name here.
    /// </summary>
    public void ChangeCharacterName() //change name via character name box
        {
        // Takes the name straight from the input field as typed and copies it onto the first
        // equipped item of each of the four slot types.
        GameSounds.instance.PlaySmallButton();

        ManagedRaider.unitName = RaiderName.text;

        if (ManagedRaider.HelmetEquipped.Count != 0)
            {
            ManagedRaider.HelmetEquipped[0].ownerName = RaiderName.text;
            }
        if (ManagedRaider.ArmorEquipped.Count != 0)
            {
            ManagedRaider.ArmorEquipped[0].ownerName = RaiderName.text;
            }
        if (ManagedRaider.WeaponEquipped.Count != 0)
            {
            ManagedRaider.WeaponEquipped[0].ownerName = RaiderName.text;
            }
        if (ManagedRaider.ShieldEquipped.Count != 0)
            {
            ManagedRaider.ShieldEquipped[0].ownerName = RaiderName.text;
            }

        // Refreshes the unit tracker and the raiders list. This screen is not rebuilt, because the
        // input field already shows the new name.
        UnitTracker.instance.PopulateUnitsExternally();
        OperationWindow.instance.RaidersSubScreen.Open();
        }

    /// <summary>
    /// The perks panel is filled from the unit after it is activated. ClosePerksPanel rebuilds this
    /// screen so spent perk points update the outline.
    /// </summary>
    public void OpenPerksPanel() //open the perks panel
        {
        PerksPanel.gameObject.SetActive(true);
        PerksPanel.Open(ManagedRaider);
        }

    public void ClosePerksPanel() //close the perks panel
        {
        PerksPanel.gameObject.SetActive(false);
        Open(ManagedRaider);
        }

    /// <summary>
    /// Hands off to the operation window's ledger; this screen keeps no state for it.
    /// </summary>
    public void OpenLedger() //by clicking on the little journal
        {
        OperationWindow.instance.ShowLedger();
        }
    }
