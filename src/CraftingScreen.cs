/*
 * Drives a Unity crafting screen with five mutually exclusive sections: recipe crafting, breaking
 * inventory items down into resources, attaching modifications to and upgrading helmets, armor and
 * weapons, and building land sail and artillery schematics. Each Open method activates one section
 * object, hides that section's own toggle button and shows the others. It then rebuilds the
 * section by destroying the grid's child boxes and instantiating fresh ones from the static game
 * lists in Lists and Raiders.PlayerOperation. Click listeners on those boxes capture the item or
 * recipe they were built for and call a Select method, which stores it in a Selected field and
 * redraws the detail panel. Action methods such as CraftItem, BreakdownItem, AddModification,
 * UpgradeItem and the two schematic builders change game state through the model objects, then
 * reopen or repopulate their section so every label reflects the new state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using TMPro;
using System.Linq;

public class CraftingScreen : MonoBehaviour
{
    /// <summary>
    /// InventoryList and InventoryBoxList are appended in step, one item and its box each time, so
    /// the same index in both refers to one entry. PopulateInventory relies on this when it selects
    /// index 0 of each, and clears both before refilling. The modification box builders append to
    /// the same two lists.
    /// </summary>
    [Header("Lists")]
    public List<Item> InventoryList = new List<Item>();
    public List<InventoryBoxSmall> InventoryBoxList = new List<InventoryBoxSmall>();

    /// <summary>
    /// Box components for the recipe grid, one list per recipe category. Each Toggle method clears
    /// its own list and refills it in the same order as the matching Lists recipe collection, so
    /// index 0 of the box list pairs with index 0 of the recipes when the first recipe is selected.
    /// </summary>
    public List<InventoryBoxSmall> HelmetRecipesList = new List<InventoryBoxSmall>();
    public List<InventoryBoxSmall> ArmorRecipesList = new List<InventoryBoxSmall>();
    public List<InventoryBoxSmall> WeaponRecipesList = new List<InventoryBoxSmall>();
    public List<InventoryBoxSmall> ShieldRecipesList = new List<InventoryBoxSmall>();
    public List<InventoryBoxSmall> SiegeRecipesList = new List<InventoryBoxSmall>();

    /// <summary>
    /// Buttons whose visibility is switched through ToggleButtons.ShowButton and HideButton. In
    /// each group the button for the section or category now on screen is hidden and the rest are
    /// shown, so the current choice is never offered as a button.
    /// </summary>
    [Header("Buttons")]
    public Button CraftButton;
    public Button ToggleCraftButton;
    public Button ToggleBreakdownButton;
    public Button ToggleModificationsButton;
    public Button ToggleLandSailButton;
    public Button ToggleArtilleryButton;

    public Button ToggleHelmetsButton;
    public Button ToggleArmorButton;
    public Button ToggleShieldsButton;
    public Button ToggleWeaponsButton;
    public Button ToggleSiegeMachineButton;

    /// <summary>
    /// UpgradeButton gets a fresh click listener each time a modification panel is drawn, bound to
    /// whichever of helmet, armor or weapon that panel shows.
    /// </summary>
    public Button UpgradeButton;

    /// <summary>
    /// After any Open method exactly one of these five section objects is active, because each Open
    /// method sets all five explicitly instead of only switching off the previous one.
    /// </summary>
    [Header("Sections")]
    public GameObject CraftingSection;
    public GameObject ReverseEngineerSection;
    public GameObject ModificationSection;
    public GameObject LandSailSection;
    public GameObject ArtillerySection;

    /// <summary>
    /// RecipePanel and ModificationPanel are the detail views for the crafting and modification
    /// sections. The Selected fields keep the current choice across grid rebuilds: SelectedRecipe
    /// for crafting, SelectedItem for breakdown, and SelectedHelmet, SelectedArmor and
    /// SelectedWeapon for the three modification tabs.
    /// </summary>
    [Header("Misc")]
    public CraftingPanel RecipePanel;
    public ModificationPanel ModificationPanel;
    public GameObject SelectedItemPanel;
    public Recipe SelectedRecipe;
    public Item SelectedItem;
    public Weapon SelectedWeapon;
    public Armor SelectedArmor;
    public Helmet SelectedHelmet;
    public Shield SelectedShield;

    /// <summary>
    /// ItemSection is the modification detail area, shown only while the active tab has a selected
    /// item. The four IconText fields show located schematic counts out of six and the built status
    /// for the land sail and the artillery.
    /// </summary>
    public GameObject ItemSection;
    public IconText SchematicsLocated;
    public IconText LandSailStatus;
    public IconText ArtillerySchematicsLocated;
    public IconText ArtilleryStatus;

    /// <summary>
    /// Each grid's children are the instantiated box objects. Every populate method destroys all
    /// children of its grid before adding new ones, and the Select methods walk these children to
    /// switch highlight panels off.
    /// </summary>
    [Header("Grids")]
    public GridLayoutGroup InventoryGrid;
    public GridLayoutGroup InventoryItemForModificationGrid;
    public GridLayoutGroup ActionsGrid;
    public GridLayoutGroup RecipeGrid;
    public GridLayoutGroup ModificationsInventoryGrid;
    public GridLayoutGroup ModificationsAttachedGrid;
    public GridLayoutGroup LandSailGrid;
    public GridLayoutGroup ArtilleryGrid;

    /// <summary>
    /// ResourceLabels has four rows used by the breakdown view, filled with cloth, leather, plastic
    /// and steel in an order that depends on item category. UpgradeResources has three rows for the
    /// upgrade cost of the item selected in the modification section.
    /// </summary>
    [Header("Arrays")]
    public IconTextTwoColumns[] ResourceLabels;
    public IconText[] UpgradeResources;

    /// <summary>
    /// The NoneLabel texts are set to GameText.none or emptied, so an empty grid shows a
    /// placeholder instead of a blank area.
    /// </summary>
    [Header("Labels")]
    public Text ScreenLabel;
    public Text RequiredLabel;
    public Text NoneLabel;
    public Text NoneLabelInventory;
    public Text NoneLabelBreakdown;
    public Text NoneLabelModifications;
    public Text NoneLabelModInventory;
    public Text NoneLabelWeaponInventory;
    public Text ModsAttachedLabel;

    public Text NoneLabelSchematics;
    public Text NoneArtilleryLabelSchematics;

    public Text BreakdownItemLabel;

    [Header("Breakdown Labels")]
    public Text ItemLabel;
    public Text ItemDescriptionLabel;

    /// <summary>
    /// modificationsSectionToggled records the active modification tab, 0 helmets, 1 armor, 2
    /// weapons; OpenModification and UpgradeItem read it to pick which panel to redraw.
    /// showRequiredLabel is true after opening the screen or switching recipe categories and false
    /// right after crafting, which turns off the forced display of RequiredLabel in CraftingPanel.
    /// </summary>
    public int modificationsSectionToggled;
    public bool showRequiredLabel;

    //OPEN CRAFTING SCREEN
    public void Open()
    {
        // Entry point for showing the screen: clears the last crafting result text, re-enables the
        // required label and lands on the helmet recipes. ToggleHelmets already ends in
        // OpenCrafting, so the final call redraws the same state again.
        RecipePanel.ChanceDescription.text = "";
        showRequiredLabel = true;
        // NoneLabel is set here and then set again by ToggleHelmets from the actual helmet recipe
        // count, which decides the final text.
        NoneLabel.text = GameText.none;
        ToggleHelmets();
        OpenCrafting();
    }

    /// <summary>
    /// Returning to the crafting section always restarts on the helmet category.
    /// </summary>
    public void ToggleCrafting()
    {
        if(Lists.HelmetRecipes.Count != 0)
        {
            // Presets the first helmet recipe when one exists; ToggleHelmets applies the same
            // rule, so with no helmet recipes SelectedRecipe keeps its previous value but the
            // recipe panel is hidden.
            SelectedRecipe = Lists.HelmetRecipes[0];
        }
        ToggleHelmets();
        OpenCrafting();
    }

    /// <summary>
    /// Public wrapper so a UI button can reach the private OpenBreakdown.
    /// </summary>
    public void ToggleBreakdown()
    {
        OpenBreakdown();
    }

    /// <summary>
    /// Called with the tab index, 0 helmets, 1 armor, 2 weapons. Clearing the three selections
    /// makes the populate methods choose a default again: the first equipped item found on a player
    /// unit, or failing that the first item held by the organization.
    /// </summary>
    public void ToggleModification(int _input)
    {
        SelectedHelmet = null;
        SelectedArmor = null;
        SelectedWeapon = null;
        modificationsSectionToggled = _input;
        OpenModification();
    }

    /// <summary>
    /// Public wrappers for the land sail and artillery sections; each reloads its schematic grid
    /// from current game data.
    /// </summary>
    public void ToggleLandSail()
    {
        OpenLandSail();
    }

    public void ToggleArtillery()
    {
        OpenArtillery();
    }

    /// <summary>
    /// Shows the recipe section and redraws the recipe panel for the current SelectedRecipe. It
    /// runs several times per user action, for example ToggleHelmets reaches it through
    /// SelectRecipe and again at its own end, so the tutorial check below also runs on each call.
    /// </summary>
    private void OpenCrafting()
    {
        ScreenLabel.text = GameText.crafting;
        // All five sections are set explicitly, so switching works from whichever section was
        // active before.
        CraftingSection.gameObject.SetActive(true);
        ReverseEngineerSection.gameObject.SetActive(false);
        ModificationSection.gameObject.SetActive(false);
        LandSailSection.gameObject.SetActive(false);
        ArtillerySection.gameObject.SetActive(false);

        // Hiding the crafting toggle while showing the other four marks this section as current;
        // every Open method repeats this pattern with its own button.
        ToggleButtons.HideButton(ToggleCraftButton);
        ToggleButtons.ShowButton(ToggleBreakdownButton);
        ToggleButtons.ShowButton(ToggleModificationsButton);
        ToggleButtons.ShowButton(ToggleLandSailButton);
        ToggleButtons.ShowButton(ToggleArtilleryButton);

        // Stat slots 0 to 3 are turned back on before CraftingPanel runs, because CraftingPanel
        // hides slot 3 for non-ranged weapons and all slots for machines and never re-enables them
        // itself. Without this, a slot hidden for one recipe would stay hidden for the next. Slot
        // 4 is kept hidden in this section.
        RecipePanel.StatTextArray[0].gameObject.SetActive(true);
        RecipePanel.StatTextArray[1].gameObject.SetActive(true);
        RecipePanel.StatTextArray[2].gameObject.SetActive(true);
        RecipePanel.StatTextArray[3].gameObject.SetActive(true);
        RecipePanel.StatTextArray[4].gameObject.SetActive(false);

        // RequiredLabel text is blanked here; CraftingPanel writes a building message only when
        // the recipe's building is missing, so when CraftingPanel forces the label visible
        // otherwise it shows empty text or the single siege machine message.
        RequiredLabel.text = "";
        CraftingPanel();

        // The tutorial call is gated by the global showTutorials setting and repeats on every call
        // of this method while that setting is on.
        if (Raiders.MiscGameData.showTutorials)
        {
            //TUTORIAL 18
            Tutorial.instance.OpenTutorial(18);
        }
    }

    /// <summary>
    /// Shows the breakdown section and rebuilds its inventory grid. PopulateInventory already
    /// selects the first item and draws its panel, and OpenSelectedItemSection then draws it again;
    /// with an empty inventory SelectedItem keeps its previous value and the all-empty check hides
    /// the panel.
    /// </summary>
    private void OpenBreakdown()
    {
        ScreenLabel.text = GameText.inventory;
        CraftingSection.gameObject.SetActive(false);
        ReverseEngineerSection.gameObject.SetActive(true);
        ModificationSection.gameObject.SetActive(false);
        LandSailSection.gameObject.SetActive(false);
        ArtillerySection.gameObject.SetActive(false);

        // The breakdown toggle is hidden and the other four are shown, following the same pattern
        // as OpenCrafting.
        ToggleButtons.ShowButton(ToggleCraftButton);
        ToggleButtons.HideButton(ToggleBreakdownButton);
        ToggleButtons.ShowButton(ToggleModificationsButton);
        ToggleButtons.ShowButton(ToggleLandSailButton);
        ToggleButtons.ShowButton(ToggleArtilleryButton);

        PopulateInventory();
        OpenSelectedItemSection();

        if (Raiders.MiscGameData.showTutorials)
        {
            //TUTORIAL 19
            Tutorial.instance.OpenTutorial(19);
        }
    }

    /// <summary>
    /// Shows the modification section and redraws the tab stored in modificationsSectionToggled.
    /// Unlike ToggleModification, it leaves the Selected fields as they are, so AddModification can
    /// call it to refresh and keep the same item selected. A stored value other than 0, 1 or 2
    /// leaves the grids and panel unchanged.
    /// </summary>
    private void OpenModification()
    {
        ScreenLabel.text = GameText.modifications;
        RaiderHideout _hideout = Lists.PlayerBaseList[0];
        CraftingSection.gameObject.SetActive(false);
        ReverseEngineerSection.gameObject.SetActive(false);
        ModificationSection.gameObject.SetActive(true);   
        LandSailSection.gameObject.SetActive(false);
        ArtillerySection.gameObject.SetActive(false);

        ToggleButtons.ShowButton(ToggleCraftButton);
        ToggleButtons.ShowButton(ToggleBreakdownButton);
        ToggleButtons.HideButton(ToggleModificationsButton);
        ToggleButtons.ShowButton(ToggleLandSailButton);
        ToggleButtons.ShowButton(ToggleArtilleryButton);

        // Three separate checks rather than else-if; at most one can match since the field holds a
        // single int.
        if (modificationsSectionToggled == 0)
        {
            ToggleHelmetsModification();
        }
        if (modificationsSectionToggled == 1)
        {
            ToggleArmorModification();
        }
        if (modificationsSectionToggled == 2)
        {
            ToggleWeaponsModification();
        }

        if (Raiders.MiscGameData.showTutorials)
        {
            //TUTORIAL 20
            Tutorial.instance.OpenTutorial(20);
        }
    }

    /// <summary>
    /// Shows the land sail section. The header reads the located schematic count over a fixed total
    /// of six, for example two located gives "&lt;label&gt;: 2/6", and the status line reads built
    /// or not built from PlayerOperation.landSailBuilt. The grid is rebuilt after these labels so
    /// build buttons reflect current stock.
    /// </summary>
    private void OpenLandSail()
    {
        ScreenLabel.text = GameText.crafting;
        RaiderHideout _hideout = Lists.PlayerBaseList[0];
        CraftingSection.gameObject.SetActive(false);
        ReverseEngineerSection.gameObject.SetActive(false);
        ModificationSection.gameObject.SetActive(false);
        LandSailSection.gameObject.SetActive(true);
        ArtillerySection.gameObject.SetActive(false);

        ToggleButtons.ShowButton(ToggleCraftButton);
        ToggleButtons.ShowButton(ToggleBreakdownButton);
        ToggleButtons.ShowButton(ToggleModificationsButton);
        ToggleButtons.HideButton(ToggleLandSailButton);
        ToggleButtons.ShowButton(ToggleArtilleryButton);

        SchematicsLocated.Label.text = GameText.schematicsLocated + ": " + Raiders.PlayerOperation.OrganizationLandSailSchematics.Count + "/6";

        if (Raiders.PlayerOperation.landSailBuilt)
        {
            LandSailStatus.Label.text = GameText.landSailStatus + ": " + GameText.built;
        }
        else
        {
            LandSailStatus.Label.text = GameText.landSailStatus + ": " + GameText.notBuilt;
        }

        // Rebuilding here is what refreshes the grid after BuildSchematic, which reopens this
        // section.
        PopulateSchematics();

        if (Raiders.MiscGameData.showTutorials)
        {
            //TUTORIAL 21
            Tutorial.instance.OpenTutorial(21);
        }
    }

    /// <summary>
    /// Mirrors OpenLandSail for artillery: counts OrganizationArtillerySchematics out of six, reads
    /// artilleryBuilt for the status line and rebuilds the artillery grid. BuildArtillerySchematic
    /// calls it after each build to refresh labels and buttons.
    /// </summary>
    private void OpenArtillery()
    {
        ScreenLabel.text = GameText.crafting;
        RaiderHideout _hideout = Lists.PlayerBaseList[0];
        CraftingSection.gameObject.SetActive(false);
        ReverseEngineerSection.gameObject.SetActive(false);
        ModificationSection.gameObject.SetActive(false);
        LandSailSection.gameObject.SetActive(false);
        ArtillerySection.gameObject.SetActive(true);

        ToggleButtons.ShowButton(ToggleCraftButton);
        ToggleButtons.ShowButton(ToggleBreakdownButton);
        ToggleButtons.ShowButton(ToggleModificationsButton);
        ToggleButtons.ShowButton(ToggleLandSailButton);
        ToggleButtons.HideButton(ToggleArtilleryButton);

        ArtillerySchematicsLocated.Label.text = GameText.schematicsLocated + ": " + Raiders.PlayerOperation.OrganizationArtillerySchematics.Count + "/6";

        if (Raiders.PlayerOperation.artilleryBuilt)
        {
            ArtilleryStatus.Label.text = GameText.artilleryStatus + ": " + GameText.built;
        }
        else
        {
            ArtilleryStatus.Label.text = GameText.artilleryStatus + ": " + GameText.notBuilt;
        }

        PopulateArtillerySchematics();

        if (Raiders.MiscGameData.showTutorials)
        {
            //TUTORIAL 45
            Tutorial.instance.OpenTutorial(45);
        }
    }

    //CHANGE SECTIONS
    public void ToggleHelmetsModification()
    {
        // Tab switch for helmets. The index is stored first so later refreshes from
        // AddModification and UpgradeItem return to this tab; the item grid is then rebuilt before
        // the panel, because building the grid may set SelectedHelmet, which the panel reads.
        modificationsSectionToggled = 0;
        PopulateInventoryHelmetsForModifications();
        PopulateModificationsHelmetPanel();
    }

    public void ToggleArmorModification()
    {
        // Armor counterpart of the helmet tab switch; the same order applies, grid first so
        // SelectedArmor is chosen before the panel reads it.
        modificationsSectionToggled = 1;
        PopulateInventoryArmorForModifications();
        PopulateModificationsArmorPanel();
    }

    public void ToggleWeaponsModification()
    {
        // Weapon counterpart; stores tab 2, rebuilds the weapon grid and then draws the panel for
        // SelectedWeapon.
        modificationsSectionToggled = 2;
        PopulateInventoryWeaponsForModifications();
        PopulateModificationsWeaponsPanel();
    }

    /// <summary>
    /// Lists every helmet that can be modified: for each player unit the helmet at index 0 of
    /// HelmetEquipped, followed by every helmet held by the organization. If SelectedHelmet is null
    /// the first helmet met becomes selected, so equipped helmets come first; for example, no unit
    /// helmets and organization helmets A and B selects A.
    /// </summary>
    private void PopulateInventoryHelmetsForModifications()
    {
        //CLEAR INVENTORY
        for (int i = 0; i < InventoryItemForModificationGrid.transform.childCount; i++)
        {
            // Unity defers Destroy until the end of the frame, so childCount does not shrink
            // during this loop and every old box is reached by its index. The old boxes also
            // remain children while the new ones are added in the same frame.
            Destroy(InventoryItemForModificationGrid.transform.GetChild(i).gameObject);
        }

        if (Lists.PlayerUnits.Count != 0)
        {
            //EQUIPPED ITEMS
            for (int i = 0; i < Lists.PlayerUnits.Count; i++)
            {
                // Units without an equipped helmet are skipped.
                if (Lists.PlayerUnits[i].HelmetEquipped.Count != 0)
                {
                    // Only fills an empty selection; a helmet chosen earlier stays selected across
                    // refreshes even when it appears later in the list.
                    if (SelectedHelmet == null)
                    {
                        SelectedHelmet = Lists.PlayerUnits[i].HelmetEquipped[0];
                    }
                    // Only the first entry of each unit's HelmetEquipped list gets a box.
                    CreateInventoryBox(Lists.PlayerUnits[i].HelmetEquipped[0]);
                }
            }
        }

        //LIST ITEMS
        for (int i = 0; i < Raiders.PlayerOperation.OrganizationHelmets.Count; i++)
        {
            // Reached only when no unit had a helmet and nothing was already selected; then the
            // first organization helmet is chosen.
            if (SelectedHelmet == null)
            {
                SelectedHelmet = Raiders.PlayerOperation.OrganizationHelmets[i];
            }
            CreateInventoryBox(Raiders.PlayerOperation.OrganizationHelmets[i]);
        }
    }

    /// <summary>
    /// Same two-pass listing for armor: the first entry of each unit's ArmorEquipped, then
    /// OrganizationArmor, with the first one seen becoming SelectedArmor when nothing is selected.
    /// </summary>
    private void PopulateInventoryArmorForModifications()
    {
        //CLEAR INVENTORY
        for (int i = 0; i < InventoryItemForModificationGrid.transform.childCount; i++)
        {
            Destroy(InventoryItemForModificationGrid.transform.GetChild(i).gameObject);
        }

        if (Lists.PlayerUnits.Count != 0)
        {
            //EQUIPPED ITEMS
            for (int i = 0; i < Lists.PlayerUnits.Count; i++)
            {
                // Units with an empty ArmorEquipped list are skipped.
                if (Lists.PlayerUnits[i].ArmorEquipped.Count != 0)
                {
                    if (SelectedArmor == null)
                    {
                        SelectedArmor = Lists.PlayerUnits[i].ArmorEquipped[0];
                    }
                    CreateInventoryBox(Lists.PlayerUnits[i].ArmorEquipped[0]);
                }
            }
        }

        //LIST ITEMS
        for (int i = 0; i < Raiders.PlayerOperation.OrganizationArmor.Count; i++)
        {
            if (SelectedArmor == null)
            {
                SelectedArmor = Raiders.PlayerOperation.OrganizationArmor[i];
            }
            CreateInventoryBox(Raiders.PlayerOperation.OrganizationArmor[i]);
        }
    }

    /// <summary>
    /// Same two-pass listing for weapons: the first entry of each unit's WeaponEquipped, then
    /// OrganizationWeapons, with the first one seen becoming SelectedWeapon when nothing is
    /// selected.
    /// </summary>
    private void PopulateInventoryWeaponsForModifications()
    {
        //CLEAR INVENTORY
        for (int i = 0; i < InventoryItemForModificationGrid.transform.childCount; i++)
        {
            Destroy(InventoryItemForModificationGrid.transform.GetChild(i).gameObject);
        }

        if(Lists.PlayerUnits.Count != 0)
        {
            //EQUIPPED ITEMS
            for(int i = 0; i < Lists.PlayerUnits.Count; i++)
            {
                // Units with an empty WeaponEquipped list are skipped.
                if (Lists.PlayerUnits[i].WeaponEquipped.Count != 0)
                {
                    if (SelectedWeapon == null)
                    {
                        SelectedWeapon = Lists.PlayerUnits[i].WeaponEquipped[0];
                    }
                    CreateInventoryBox(Lists.PlayerUnits[i].WeaponEquipped[0]);
                }
            }
        }
        
        //LIST ITEMS
        for(int i = 0; i < Raiders.PlayerOperation.OrganizationWeapons.Count; i++)
        {
            // Only when no equipped weapon was found and nothing was selected does the first
            // organization weapon become the default.
            if(SelectedWeapon == null)
            {
                SelectedWeapon = Raiders.PlayerOperation.OrganizationWeapons[i];
            }
            CreateInventoryBox(Raiders.PlayerOperation.OrganizationWeapons[i]);
        }
    }

    /// <summary>
    /// Builds one box in the modification item grid for a helmet and wires it for selection. An
    /// equipped helmet gets its owner's portrait, and its tooltip adds the owner in parentheses,
    /// reading "&lt;name&gt; (&lt;owner&gt;)"; an unequipped one shows the name alone.
    /// </summary>
    private void CreateInventoryBox(Helmet _helmet)
    {
        GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
        // SetParent with worldPositionStays false keeps the prefab's local layout values, so the
        // GridLayoutGroup positions the box.
        box.transform.SetParent(InventoryItemForModificationGrid.transform, false);
        box.transform.localPosition = Vector3.zero;
        InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
        // Appended here and the helmet is appended to InventoryList at the end, keeping the two
        // lists index-aligned.
        InventoryBoxList.Add(_itemInfo);

        _itemInfo.ItemLabel.text = _helmet.GetName();
        // The recipe-known marker is only used by the breakdown grid, so it is always hidden in
        // this grid.
        _itemInfo.RecipeKnownImage.gameObject.SetActive(false);

        // Portrait and tooltip both read the owner fields copied onto the helmet, so an unequipped
        // helmet never needs a unit lookup.
        if (_helmet.isEquipped)
        {
            _itemInfo.UnitPortrait.gameObject.SetActive(true);
            _itemInfo.UnitPortrait.BuildPortraitWeapon(_helmet.ownerIsMale, _helmet.ownerIsTribal, _helmet.ownerPortraitNumber);
            _itemInfo.UnitPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_helmet.ownerName);
        }
        else
        {
            _itemInfo.UnitPortrait.gameObject.SetActive(false);
        }

        // The tooltip sits on the item image, separate from the portrait's tooltip, which shows
        // only the owner's name.
        TooltipTrigger _tool = _itemInfo.ItemImage.GetComponent<TooltipTrigger>();
        if (_helmet.isEquipped)
        {
            _tool.CustomTooltipMessage(_helmet.GetName() + " (" + _helmet.ownerName + ")");
        }
        else
        {
            _tool.CustomTooltipMessage(_helmet.GetName());
        }

        // The four stat slots show armor points, a plus-prefixed hit point value, a minus-prefixed
        // stamina penalty and a minus-prefixed percentage from GetHitCritPenalty; each slot is
        // paired with its icon sprite and tooltip number.
        GameSprites.instance.GetHelmetIcon(_itemInfo.ItemImage, _helmet);
        _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
        _itemInfo.IconTextArray[0].Label.text = (_helmet.GetArmorPoints()).ToString();
        _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 92;
        _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
        _itemInfo.IconTextArray[1].Label.text = ("+" + _helmet.GetHitPoints());
        _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 89;
        _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
        _itemInfo.IconTextArray[2].Label.text = "-" + _helmet.staminaPenalty.ToString();
        _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 90;
        // Slot 3 is switched on explicitly since the weapon version of this box may hide it.
        _itemInfo.IconTextArray[3].gameObject.SetActive(true);
        _itemInfo.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
        _itemInfo.IconTextArray[3].Label.text = "-" + _helmet.GetHitCritPenalty() + "%";
        _itemInfo.IconTextArray[3].ToolTrigger.tooltipNumber = 91;
        _itemInfo.AccessoryLabel.gameObject.SetActive(false);

        // The box for the current selection goes through SelectItemModifications, which clears
        // every highlight in the grid, lights this box, plays the select sound and redraws the
        // helmet panel; any other box just has its highlight switched off. The populate loop sets
        // SelectedHelmet before creating boxes, so the null case is not reached from there.
        if(SelectedHelmet != null)
        {
            if(_helmet == SelectedHelmet)
            {
                SelectItemModifications(_helmet, _itemInfo);
            }
            else
            {
                _itemInfo.SelectPanel.gameObject.SetActive(false);
            }
        }
        
        // The delegate captures this helmet and this box, so each click selects exactly the item
        // its box was built for.
        _itemInfo.PanelButton.onClick.AddListener(delegate { SelectItemModifications(_helmet, _itemInfo); });
        InventoryList.Add(_helmet);
    }

    /// <summary>
    /// Armor version of the item box: same layout, owner portrait, tooltip and selection handling
    /// as the helmet version, with the icon taken from GetArmorIcon.
    /// </summary>
    private void CreateInventoryBox(Armor _armor)
    {
        GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
        box.transform.SetParent(InventoryItemForModificationGrid.transform, false);
        box.transform.localPosition = Vector3.zero;
        InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
        InventoryBoxList.Add(_itemInfo);

        _itemInfo.ItemLabel.text = _armor.GetName();
        _itemInfo.RecipeKnownImage.gameObject.SetActive(false);

        // Equipped armor shows its owner's portrait with the owner's name as tooltip; otherwise
        // the portrait is hidden.
        if (_armor.isEquipped)
        {
            _itemInfo.UnitPortrait.gameObject.SetActive(true);
            _itemInfo.UnitPortrait.BuildPortraitWeapon(_armor.ownerIsMale, _armor.ownerIsTribal, _armor.ownerPortraitNumber);
            _itemInfo.UnitPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_armor.ownerName);
        }
        else
        {
            _itemInfo.UnitPortrait.gameObject.SetActive(false);
        }

        TooltipTrigger _tool = _itemInfo.ItemImage.GetComponent<TooltipTrigger>();
        if (_armor.isEquipped)
        {
            _tool.CustomTooltipMessage(_armor.GetName() + " (" + _armor.ownerName + ")");
        }
        else
        {
            _tool.CustomTooltipMessage(_armor.GetName());
        }

        GameSprites.instance.GetArmorIcon(_itemInfo.ItemImage, _armor);
        _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
        _itemInfo.IconTextArray[0].Label.text = (_armor.GetArmorPoints()).ToString();
        _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 92;
        _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
        _itemInfo.IconTextArray[1].Label.text = ("+" + _armor.GetHitPoints());
        _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 89;
        _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
        _itemInfo.IconTextArray[2].Label.text = "-" + _armor.staminaPenalty.ToString();
        _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 90;
        _itemInfo.IconTextArray[3].gameObject.SetActive(true);
        _itemInfo.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
        _itemInfo.IconTextArray[3].Label.text = "-" + _armor.GetHitCritPenalty() + "%";
        _itemInfo.IconTextArray[3].ToolTrigger.tooltipNumber = 91;
        _itemInfo.AccessoryLabel.gameObject.SetActive(false);

        // As with helmets, the selected armor's box is highlighted and drawn through
        // SelectItemModifications while others lose their highlight.
        if (SelectedArmor != null)
        {
            if (_armor == SelectedArmor)
            {
                SelectItemModifications(_armor, _itemInfo);
            }
            else
            {
                _itemInfo.SelectPanel.gameObject.SetActive(false);
            }
        }

        // The closure captures this armor and box for the click.
        _itemInfo.PanelButton.onClick.AddListener(delegate { SelectItemModifications(_armor, _itemInfo); });
        InventoryList.Add(_armor);
    }

    /// <summary>
    /// Weapon version of the item box: slots show damage, a plus-prefixed critical damage value and
    /// stamina cost, and the fourth slot shows ammo capacity only for ranged weapons and is hidden
    /// for the others.
    /// </summary>
    private void CreateInventoryBox(Weapon _weapon)
    {
        GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
        box.transform.SetParent(InventoryItemForModificationGrid.transform, false);
        box.transform.localPosition = Vector3.zero;
        InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
        InventoryBoxList.Add(_itemInfo);

        _itemInfo.ItemLabel.text = _weapon.GetName();
        _itemInfo.RecipeKnownImage.gameObject.SetActive(false);

        if (_weapon.isEquipped)
        {
            _itemInfo.UnitPortrait.gameObject.SetActive(true);
            _itemInfo.UnitPortrait.BuildPortraitWeapon(_weapon.ownerIsMale, _weapon.ownerIsTribal, _weapon.ownerPortraitNumber);
            _itemInfo.UnitPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_weapon.ownerName);
        }
        else
        {
            _itemInfo.UnitPortrait.gameObject.SetActive(false);
        }

        TooltipTrigger _tool = _itemInfo.ItemImage.GetComponent<TooltipTrigger>();
        if (_weapon.isEquipped)
        {
            _tool.CustomTooltipMessage(_weapon.GetName() + " (" + _weapon.ownerName + ")");
        }
        else
        {
            _tool.CustomTooltipMessage(_weapon.GetName());
        }

        // GetWeaponIcon receives the image and the weapon and sets the sprite itself.
        GameSprites.instance.GetWeaponIcon(_itemInfo.ItemImage, _weapon);
        _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[3];
        _itemInfo.IconTextArray[0].Label.text = (_weapon.GetWeaponDamage()).ToString();
        _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 85;
        _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[8];
        _itemInfo.IconTextArray[1].Label.text = ("+" + _weapon.GetWeaponCriticalDamage());
        _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 87;
        _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
        _itemInfo.IconTextArray[2].Label.text = (_weapon.staminaCost).ToString();
        _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 88;

        if (!_weapon.isRanged)
        {
            _itemInfo.IconTextArray[3].gameObject.SetActive(false);
        }
        else
        {
            _itemInfo.IconTextArray[3].gameObject.SetActive(true);
            _itemInfo.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[12];
            _itemInfo.IconTextArray[3].Label.text = (_weapon.GetWeaponAmmoCapacity()).ToString();
            _itemInfo.IconTextArray[3].ToolTrigger.tooltipNumber = 96;
        }
        
        _itemInfo.AccessoryLabel.gameObject.SetActive(false);

        // The selected weapon's box is highlighted and drawn; every other box has its highlight
        // switched off.
        if (SelectedWeapon != null)
        {
            if (_weapon == SelectedWeapon)
            {
                SelectItemModifications(_weapon, _itemInfo);
            }
            else
            {
                _itemInfo.SelectPanel.gameObject.SetActive(false);
            }
        }
        
        // The closure captures this weapon and box, so clicking selects this weapon.
        _itemInfo.PanelButton.onClick.AddListener(delegate { SelectItemModifications(_weapon, _itemInfo); });
        InventoryList.Add(_weapon);
    }

    /// <summary>
    /// Draws the detail panel, upgrade costs, compatible modifications and attached modifications
    /// for SelectedHelmet. All six stat slots are first turned on so slots hidden by an earlier
    /// weapon render come back; the helmet branch uses slots 0 to 3 and hides 4 and 5. With no
    /// helmet selected, the item area and upgrade rows are hidden and the none label is shown.
    /// </summary>
    private void PopulateModificationsHelmetPanel()
    {
        ModificationPanel.StatTextArray[0].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[1].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[2].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[3].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[4].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[5].gameObject.SetActive(true);

        // SelectedHelmet is null only when the populate pass found no helmet on any unit or in the
        // organization.
        if (SelectedHelmet != null)
        {
            ItemSection.gameObject.SetActive(true);
            NoneLabelWeaponInventory.gameObject.SetActive(false);

            ModificationPanel.Label.text = SelectedHelmet.GetName();

            // An equipped helmet shows its owner's name and portrait; for an unequipped one the
            // label is cleared so a previous owner's name is not left behind.
            if (SelectedHelmet.isEquipped)
            {
                ModificationPanel.UnitPortrait.gameObject.SetActive(true);
                ModificationPanel.EquippedLabel.text = SelectedHelmet.ownerName;
                ModificationPanel.UnitPortrait.BuildPortraitWeapon(SelectedHelmet.ownerIsMale, SelectedHelmet.ownerIsTribal, SelectedHelmet.ownerPortraitNumber);
                ModificationPanel.UnitPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(SelectedHelmet.ownerName);
            }
            else
            {
                ModificationPanel.UnitPortrait.gameObject.SetActive(false);
                ModificationPanel.EquippedLabel.text = "";
            }

            // GetHelmetPortrait only sets a sprite for helmet categories 0 to 3.
            GetHelmetPortrait(SelectedHelmet, ModificationPanel.Portrait);

            ModificationPanel.Description.text = SelectedHelmet.GetDescription();

            ModificationPanel.StatTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
            ModificationPanel.StatTextArray[0].Label.text = (SelectedHelmet.GetArmorPoints()).ToString();
            ModificationPanel.StatTextArray[0].ToolTrigger.tooltipNumber = 92;
            ModificationPanel.StatTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
            ModificationPanel.StatTextArray[1].Label.text = (SelectedHelmet.GetHitPoints()).ToString();
            ModificationPanel.StatTextArray[1].ToolTrigger.tooltipNumber = 89;
            ModificationPanel.StatTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            ModificationPanel.StatTextArray[2].Label.text = "-" + SelectedHelmet.staminaPenalty.ToString();
            ModificationPanel.StatTextArray[2].ToolTrigger.tooltipNumber = 90;
            ModificationPanel.StatTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
            ModificationPanel.StatTextArray[3].Label.text = "-" + SelectedHelmet.GetHitCritPenalty().ToString() + "%";
            ModificationPanel.StatTextArray[3].ToolTrigger.tooltipNumber = 91;
            ModificationPanel.StatTextArray[4].gameObject.SetActive(false);
            ModificationPanel.StatTextArray[5].gameObject.SetActive(false);

            // Once isUpgraded is set, the cost rows and upgrade button are switched off. Otherwise
            // they are switched on and the affordability check below decides between ShowButton
            // and HideButton.
            if (SelectedHelmet.isUpgraded)
            {
                UpgradeResources[0].gameObject.SetActive(false);
                UpgradeResources[1].gameObject.SetActive(false);
                UpgradeResources[2].gameObject.SetActive(false);
                UpgradeButton.gameObject.SetActive(false);
            }
            else
            {
                UpgradeResources[0].gameObject.SetActive(true);
                UpgradeResources[1].gameObject.SetActive(true);
                UpgradeResources[2].gameObject.SetActive(true);
                UpgradeButton.gameObject.SetActive(true);
            }
            // Each cost row reads the required amount followed by the hideout's stock in
            // parentheses, always from Lists.PlayerBaseList[0]; for example a cost of 5 with 12
            // plastic in stock shows "5 (12)".
            UpgradeResources[0].Portrait.sprite = GameSprites.instance.Products[0];
            UpgradeResources[0].Label.text = (GameData.helmetUpgradePlastic + " (" + Lists.PlayerBaseList[0].inventoryPlastic + ")");
            UpgradeResources[1].Portrait.sprite = GameSprites.instance.Products[2];
            UpgradeResources[1].Label.text = (GameData.helmetUpgradeLeather + " (" + Lists.PlayerBaseList[0].inventoryLeather + ")");
            UpgradeResources[2].Portrait.sprite = GameSprites.instance.Products[3];
            UpgradeResources[2].Label.text = (GameData.helmetUpgradeCloth + " (" + Lists.PlayerBaseList[0].inventoryCloth + ")");

            // All three materials must meet their helmet upgrade cost; a single short material
            // hides the button. Nothing is spent here; the click goes to UpgradeItem, which calls
            // the item's own UpgradeItem.
            if (Lists.PlayerBaseList[0].inventoryPlastic >= GameData.helmetUpgradePlastic && Lists.PlayerBaseList[0].inventoryCloth >= GameData.helmetUpgradeCloth && Lists.PlayerBaseList[0].inventoryLeather >= GameData.helmetUpgradeLeather)
            {
                ToggleButtons.ShowButton(UpgradeButton);
            }
            else
            {
                ToggleButtons.HideButton(UpgradeButton);
            }

            // Listeners are removed first because this panel is redrawn on every selection and
            // refresh; without it each redraw would add another handler and one click would run
            // the upgrade once per handler. The delegate reads the SelectedHelmet field at click
            // time, not a value captured now.
            UpgradeButton.onClick.RemoveAllListeners();
            UpgradeButton.onClick.AddListener(delegate { UpgradeItem(SelectedHelmet); });
            // The tooltip lists GameData.upgradeHitPointBonus and upgradeArmorBonus beside their
            // GameText labels; the numbers come from GameData, not from the item.
            UpgradeButton.GetComponent<TooltipTrigger>().CustomTooltipMessage("(+" + GameData.upgradeHitPointBonus + ") " + GameText.hitPoints + " ■ (+" + GameData.upgradeArmorBonus + ") " + GameText.armor);
        }
        else
        {
            // No selection: the item area is hidden and the none label takes its place, and the
            // three cost rows are switched off.
            ItemSection.gameObject.SetActive(false);
            NoneLabelWeaponInventory.gameObject.SetActive(true);
            NoneLabelWeaponInventory.text = GameText.none;

            UpgradeResources[0].gameObject.SetActive(false);
            UpgradeResources[1].gameObject.SetActive(false);
            UpgradeResources[2].gameObject.SetActive(false);
        }

        // The modification inventory and attached list are only rebuilt when a helmet is selected;
        // OrganizationHelmetModifications is passed so only helmet modifications are offered.
        if (SelectedHelmet != null)
        {
            PopulateModificationsInventory(Raiders.PlayerOperation.OrganizationHelmetModifications, SelectedHelmet);
        }

        // This none label tracks only the organization helmet list, so it shows even when equipped
        // helmets are listed in the grid.
        NoneLabelModifications.gameObject.SetActive(false);
        if (Raiders.PlayerOperation.OrganizationHelmets.Count == 0)
        {
            NoneLabelModifications.gameObject.SetActive(true);
            NoneLabelModifications.text = GameText.none;
        }

        if (SelectedHelmet != null)
        {
            PopulateModificationsAttached(SelectedHelmet);
        }
    }

    /// <summary>
    /// Armor counterpart of the helmet panel: same stat slots, upgrade costs priced from the armor
    /// GameData values, OrganizationArmorModifications as the modification source, and
    /// SelectedArmor read by the upgrade listener at click time.
    /// </summary>
    private void PopulateModificationsArmorPanel()
    {
        ModificationPanel.StatTextArray[0].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[1].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[2].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[3].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[4].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[5].gameObject.SetActive(true);

        if (SelectedArmor != null)
        {
            // The item area is shown and the none label hidden only while armor is selected.
            ItemSection.gameObject.SetActive(true);
            NoneLabelWeaponInventory.gameObject.SetActive(false);
            ModificationPanel.Label.text = SelectedArmor.GetName();

            if (SelectedArmor.isEquipped)
            {
                ModificationPanel.UnitPortrait.gameObject.SetActive(true);
                ModificationPanel.EquippedLabel.text = SelectedArmor.ownerName;
                ModificationPanel.UnitPortrait.BuildPortraitWeapon(SelectedArmor.ownerIsMale, SelectedArmor.ownerIsTribal, SelectedArmor.ownerPortraitNumber);
                ModificationPanel.UnitPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(SelectedArmor.ownerName);
            }
            else
            {
                ModificationPanel.UnitPortrait.gameObject.SetActive(false);
                ModificationPanel.EquippedLabel.text = "";
            }

            GetArmorPortrait(SelectedArmor, ModificationPanel.Portrait);

            ModificationPanel.Description.text = SelectedArmor.GetDescription();
            ModificationPanel.StatTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
            ModificationPanel.StatTextArray[0].Label.text = (SelectedArmor.GetArmorPoints()).ToString();
            ModificationPanel.StatTextArray[0].ToolTrigger.tooltipNumber = 92;
            ModificationPanel.StatTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
            ModificationPanel.StatTextArray[1].Label.text = (SelectedArmor.GetHitPoints()).ToString();
            ModificationPanel.StatTextArray[1].ToolTrigger.tooltipNumber = 89;
            ModificationPanel.StatTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            ModificationPanel.StatTextArray[2].Label.text = "-" + SelectedArmor.staminaPenalty.ToString();
            ModificationPanel.StatTextArray[2].ToolTrigger.tooltipNumber = 90;
            ModificationPanel.StatTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
            ModificationPanel.StatTextArray[3].Label.text = "-" + SelectedArmor.GetHitCritPenalty().ToString() + "%";
            ModificationPanel.StatTextArray[3].ToolTrigger.tooltipNumber = 91;
            ModificationPanel.StatTextArray[4].gameObject.SetActive(false);
            ModificationPanel.StatTextArray[5].gameObject.SetActive(false);

            // Upgraded armor hides the cost rows and button; otherwise they are shown and the
            // affordability check below decides the button's state.
            if (SelectedArmor.isUpgraded)
            {
                UpgradeResources[0].gameObject.SetActive(false);
                UpgradeResources[1].gameObject.SetActive(false);
                UpgradeResources[2].gameObject.SetActive(false);
                UpgradeButton.gameObject.SetActive(false);
            }
            else
            {
                UpgradeResources[0].gameObject.SetActive(true);
                UpgradeResources[1].gameObject.SetActive(true);
                UpgradeResources[2].gameObject.SetActive(true);
                UpgradeButton.gameObject.SetActive(true);
            }
            // Cost rows use the same materials and sprites as the helmet panel with the
            // armorUpgrade amounts, each shown as cost then stock in parentheses.
            UpgradeResources[0].Portrait.sprite = GameSprites.instance.Products[0];
            UpgradeResources[0].Label.text = (GameData.armorUpgradePlastic + " (" + Lists.PlayerBaseList[0].inventoryPlastic + ")");
            UpgradeResources[1].Portrait.sprite = GameSprites.instance.Products[2];
            UpgradeResources[1].Label.text = (GameData.armorUpgradeLeather + " (" + Lists.PlayerBaseList[0].inventoryLeather + ")");
            UpgradeResources[2].Portrait.sprite = GameSprites.instance.Products[3];
            UpgradeResources[2].Label.text = (GameData.armorUpgradeCloth + " (" + Lists.PlayerBaseList[0].inventoryCloth + ")");

            // All three armor costs must be met for the button to be shown.
            if (Lists.PlayerBaseList[0].inventoryPlastic >= GameData.armorUpgradePlastic && Lists.PlayerBaseList[0].inventoryCloth >= GameData.armorUpgradeCloth && Lists.PlayerBaseList[0].inventoryLeather >= GameData.armorUpgradeLeather)
            {
                ToggleButtons.ShowButton(UpgradeButton);
            }
            else
            {
                ToggleButtons.HideButton(UpgradeButton);
            }

            // Cleared before binding so repeated redraws leave one upgrade handler; the delegate
            // reads SelectedArmor when clicked.
            UpgradeButton.onClick.RemoveAllListeners();
            UpgradeButton.onClick.AddListener(delegate { UpgradeItem(SelectedArmor); });
            UpgradeButton.GetComponent<TooltipTrigger>().CustomTooltipMessage("(+" + GameData.upgradeHitPointBonus + ") " + GameText.hitPoints + " ■ (+" + GameData.upgradeArmorBonus + ") " + GameText.armor);
        }
        else
        {
            ItemSection.gameObject.SetActive(false);
            NoneLabelWeaponInventory.gameObject.SetActive(true);
            NoneLabelWeaponInventory.text = GameText.none;

            UpgradeResources[0].gameObject.SetActive(false);
            UpgradeResources[1].gameObject.SetActive(false);
            UpgradeResources[2].gameObject.SetActive(false);
        }

        // Modification grids are rebuilt only with a selection, using the armor modification list.
        if (SelectedArmor != null)
        {
            PopulateModificationsInventory(Raiders.PlayerOperation.OrganizationArmorModifications, SelectedArmor);
        }

        NoneLabelModifications.gameObject.SetActive(false);
        if (Raiders.PlayerOperation.OrganizationArmor.Count == 0)
        {
            NoneLabelModifications.gameObject.SetActive(true);
            NoneLabelModifications.text = GameText.none;
        }

        if (SelectedArmor != null)
        {
            PopulateModificationsAttached(SelectedArmor);
        }
    }

    /// <summary>
    /// Weapon panel: slots 0 to 2 show damage, critical damage and stamina cost; slots 3 and 4
    /// appear only when hitChanceBonus or criticalChanceBonus is nonzero, and slot 5 shows ammo
    /// capacity only for ranged weapons. Upgrade costs use steel, plastic and leather, and the
    /// tooltip lists the damage and hit chance bonuses from GameData.
    /// </summary>
    private void PopulateModificationsWeaponsPanel()
    {
        // All six slots are switched on first because the branches below only ever hide slots;
        // this restores a slot hidden while drawing the previous weapon.
        ModificationPanel.StatTextArray[0].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[1].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[2].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[3].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[4].gameObject.SetActive(true);
        ModificationPanel.StatTextArray[5].gameObject.SetActive(true);

        // The weapon panel shows when a weapon is selected; otherwise the none label replaces it.
        if (SelectedWeapon != null)
        {
            ItemSection.gameObject.SetActive(true);
            NoneLabelWeaponInventory.gameObject.SetActive(false);
            ModificationPanel.Label.text = SelectedWeapon.GetName();

            if (SelectedWeapon.isEquipped)
            {
                ModificationPanel.UnitPortrait.gameObject.SetActive(true);
                ModificationPanel.EquippedLabel.text = SelectedWeapon.ownerName;
                ModificationPanel.UnitPortrait.BuildPortraitWeapon(SelectedWeapon.ownerIsMale, SelectedWeapon.ownerIsTribal, SelectedWeapon.ownerPortraitNumber);
                ModificationPanel.UnitPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(SelectedWeapon.ownerName);
            }
            else
            {
                ModificationPanel.UnitPortrait.gameObject.SetActive(false);
                ModificationPanel.EquippedLabel.text = "";
            }

            GetWeaponPortrait(SelectedWeapon, ModificationPanel.Portrait);

            ModificationPanel.Description.text = SelectedWeapon.GetDescription();
            ModificationPanel.StatTextArray[0].Portrait.sprite = GameSprites.instance.Icons[3];
            ModificationPanel.StatTextArray[0].Label.text = (SelectedWeapon.GetWeaponDamage()).ToString();
            ModificationPanel.StatTextArray[0].ToolTrigger.tooltipNumber = 85;
            ModificationPanel.StatTextArray[1].Portrait.sprite = GameSprites.instance.Icons[8];
            ModificationPanel.StatTextArray[1].Label.text = (SelectedWeapon.GetWeaponCriticalDamage()).ToString();
            ModificationPanel.StatTextArray[1].ToolTrigger.tooltipNumber = 87;
            ModificationPanel.StatTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            ModificationPanel.StatTextArray[2].Label.text = (SelectedWeapon.staminaCost).ToString();
            ModificationPanel.StatTextArray[2].ToolTrigger.tooltipNumber = 88;

            // A zero bonus hides the slot instead of printing 0%; for example hitChanceBonus 5
            // shows "5%" in slot 3.
            if (SelectedWeapon.hitChanceBonus != 0)
            {
                ModificationPanel.StatTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
                ModificationPanel.StatTextArray[3].Label.text = (SelectedWeapon.hitChanceBonus) + "%";
                ModificationPanel.StatTextArray[3].ToolTrigger.tooltipNumber = 132;
            }
            else
            {
                ModificationPanel.StatTextArray[3].gameObject.SetActive(false);
            }
            // Critical chance works the same way in slot 4: shown only when nonzero.
            if (SelectedWeapon.criticalChanceBonus != 0)
            {
                ModificationPanel.StatTextArray[4].Portrait.sprite = GameSprites.instance.Icons[11];
                ModificationPanel.StatTextArray[4].Label.text = (SelectedWeapon.criticalChanceBonus) + "%";
                ModificationPanel.StatTextArray[4].ToolTrigger.tooltipNumber = 133;
            }
            else
            {
                ModificationPanel.StatTextArray[4].gameObject.SetActive(false);
            }

            // Slot 5 holds ammo capacity and is hidden for melee weapons.
            if (!SelectedWeapon.isRanged)
            {
                ModificationPanel.StatTextArray[5].gameObject.SetActive(false);
            }
            else
            {
                ModificationPanel.StatTextArray[5].Portrait.sprite = GameSprites.instance.Icons[12];
                ModificationPanel.StatTextArray[5].Label.text = (SelectedWeapon.GetWeaponAmmoCapacity()).ToString();
                ModificationPanel.StatTextArray[5].ToolTrigger.tooltipNumber = 96;
            }

            // An upgraded weapon hides the cost rows and button; an unupgraded one shows them
            // before the affordability check.
            if (SelectedWeapon.isUpgraded)
            {
                UpgradeResources[0].gameObject.SetActive(false);
                UpgradeResources[1].gameObject.SetActive(false);
                UpgradeResources[2].gameObject.SetActive(false);
                UpgradeButton.gameObject.SetActive(false);
            }
            else
            {
                UpgradeResources[0].gameObject.SetActive(true);
                UpgradeResources[1].gameObject.SetActive(true);
                UpgradeResources[2].gameObject.SetActive(true);
                UpgradeButton.gameObject.SetActive(true);
            }
            // Weapon upgrade rows use a different material order from helmets and armor, steel,
            // plastic, leather, with the matching Products sprites.
            UpgradeResources[0].Portrait.sprite = GameSprites.instance.Products[1];
            UpgradeResources[0].Label.text = (GameData.weaponUpgradeSteel + " (" + Lists.PlayerBaseList[0].inventorySteel + ")");
            UpgradeResources[1].Portrait.sprite = GameSprites.instance.Products[0];
            UpgradeResources[1].Label.text = (GameData.weaponUpgradePlastic + " (" + Lists.PlayerBaseList[0].inventoryPlastic + ")");
            UpgradeResources[2].Portrait.sprite = GameSprites.instance.Products[2];
            UpgradeResources[2].Label.text = (GameData.weaponUpgradeLeather + " (" + Lists.PlayerBaseList[0].inventoryLeather + ")");

            // All three weapon costs must be met for the upgrade button to be shown.
            if (Lists.PlayerBaseList[0].inventorySteel >= GameData.weaponUpgradeSteel && Lists.PlayerBaseList[0].inventoryPlastic >= GameData.weaponUpgradePlastic && Lists.PlayerBaseList[0].inventoryLeather >= GameData.weaponUpgradeLeather)
            {
                ToggleButtons.ShowButton(UpgradeButton);
            }
            else
            {
                ToggleButtons.HideButton(UpgradeButton);
            }

            // Cleared before binding so repeated redraws leave one handler; SelectedWeapon is read
            // when the button is clicked.
            UpgradeButton.onClick.RemoveAllListeners();
            UpgradeButton.onClick.AddListener(delegate { UpgradeItem(SelectedWeapon); });
            // Weapon upgrades advertise the hit damage and hit chance bonuses from GameData, with
            // the hit chance shown as a percentage.
            UpgradeButton.GetComponent<TooltipTrigger>().CustomTooltipMessage("(+" + GameData.upgradeHitDamageBonus + ") " + GameText.hitDamage + " ■ (+" + GameData.upgradeHitChanceBonus + "%) " + GameText.hitChance);
        }
        else
        {
            ItemSection.gameObject.SetActive(false);
            NoneLabelWeaponInventory.gameObject.SetActive(true);
            NoneLabelWeaponInventory.text = GameText.none;

            UpgradeResources[0].gameObject.SetActive(false);
            UpgradeResources[1].gameObject.SetActive(false);
            UpgradeResources[2].gameObject.SetActive(false);
        }

        // The weapon modification list is offered only while a weapon is selected, and the
        // attached grid is rebuilt for it below.
        if(SelectedWeapon != null)
        {
            PopulateModificationsInventory(Raiders.PlayerOperation.OrganizationWeaponsModifications, SelectedWeapon);
        }

        NoneLabelModifications.gameObject.SetActive(false);
        if(Raiders.PlayerOperation.OrganizationWeapons.Count == 0)
        {
            NoneLabelModifications.gameObject.SetActive(true);
            NoneLabelModifications.text = GameText.none;
        }
        
        if(SelectedWeapon != null)
        {
            PopulateModificationsAttached(SelectedWeapon);
        }        
    }

    /// <summary>
    /// Makes a helmet the selected one: stores it, switches off the highlight on every box in the
    /// item grid, lights the given box and redraws the helmet panel. It also runs during grid
    /// population for the preselected helmet, so the select sound plays on each rebuild of that
    /// tab.
    /// </summary>
    private void SelectItemModifications(Helmet _helmet, InventoryBoxSmall _box)
    {
        SelectedHelmet = _helmet;

        // Boxes destroyed earlier in the same frame are still children here and are included in
        // the loop; every child is expected to carry an InventoryBoxSmall.
        for (int i = 0; i < InventoryItemForModificationGrid.transform.childCount; i++)
        {
            InventoryItemForModificationGrid.transform.GetChild(i).GetComponent<InventoryBoxSmall>().SelectPanel.gameObject.SetActive(false);
        }
        // The highlight is set after the loop so the loop cannot switch it off again.
        _box.SelectPanel.SetActive(true);
        GameSounds.instance.PlaySelect();
        PopulateModificationsHelmetPanel();
    }

    /// <summary>
    /// Armor version of the selection handler; stores SelectedArmor, moves the highlight and
    /// redraws the armor panel.
    /// </summary>
    private void SelectItemModifications(Armor _armor, InventoryBoxSmall _box)
    {
        SelectedArmor = _armor;

        for (int i = 0; i < InventoryItemForModificationGrid.transform.childCount; i++)
        {
            InventoryItemForModificationGrid.transform.GetChild(i).GetComponent<InventoryBoxSmall>().SelectPanel.gameObject.SetActive(false);
        }
        _box.SelectPanel.SetActive(true);
        GameSounds.instance.PlaySelect();
        PopulateModificationsArmorPanel();
    }

    /// <summary>
    /// Weapon version of the selection handler; stores SelectedWeapon, moves the highlight and
    /// redraws the weapon panel.
    /// </summary>
    private void SelectItemModifications(Weapon _weapon, InventoryBoxSmall _box)
    {
        SelectedWeapon = _weapon;

        for (int i = 0; i < InventoryItemForModificationGrid.transform.childCount; i++)
        {
            InventoryItemForModificationGrid.transform.GetChild(i).GetComponent<InventoryBoxSmall>().SelectPanel.gameObject.SetActive(false);
        }
        _box.SelectPanel.SetActive(true);
        GameSounds.instance.PlaySelect();
        PopulateModificationsWeaponsPanel();
    }

    /// <summary>
    /// Rebuilds the grid of modifications the player can attach: one box per entry of _list that
    /// the item's CheckModificationMatch accepts, each wired to AddModification with the same list
    /// and item.
    /// </summary>
    private void PopulateModificationsInventory(List<Modification> _list, Item _item)
    {
        for(int i = 0; i < ModificationsInventoryGrid.transform.childCount; i++)
        {
            Destroy(ModificationsInventoryGrid.transform.GetChild(i).gameObject);
        }

        foreach(Modification _modification in _list)
        {
            //CHECK
            if (_item.CheckModificationMatch(_modification))
            {
                // The prefab is loaded from Resources by name for every box; the cast assumes the
                // loaded asset is a GameObject prefab.
                GameObject box = (GameObject)Instantiate(Resources.Load("UI-ModificationBox"));
                box.transform.SetParent(ModificationsInventoryGrid.transform, false);
                box.transform.localPosition = Vector3.zero;
                // The ModificationBox component supplies the label, image, description and button
                // filled below.
                ModificationBox _element = box.GetComponent<ModificationBox>();

                _element.ItemLabel.text = _modification.GetModificationName();
                _modification.GetModificationPortrait(_element.ItemImage);
                _element.ItemDescription.text = _modification.GetModificationDescription();
                // The box is new, so RemoveAllListeners only clears listeners that came with the
                // prefab. The closure passes the list along so AddModification can remove the
                // attached entry from it.
                _element.PanelButton.onClick.RemoveAllListeners();
                _element.PanelButton.onClick.AddListener(delegate { AddModification(_list, _modification, _item); });
            }
        }

        // The none label follows the total size of _list, not the number of matching entries, so a
        // non-empty list with no compatible entries shows an empty grid without the label.
        NoneLabelModInventory.text = GameText.none;
        if(_list.Count != 0)
        {
            NoneLabelModInventory.gameObject.SetActive(false);
        }
        else
        {
            NoneLabelModInventory.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the item's attached modifications as small boxes with name and description in a
    /// tooltip.
    /// </summary>
    private void PopulateModificationsAttached(Item _item)
    {
        // The header counts attached modifications against GameData.modLimit; for example two
        // attached with a limit of three reads "<label> (2/3)".
        ModsAttachedLabel.text = GameText.modsAttached + " (" + (_item.ModificationsAttached.Count) + "/" + GameData.modLimit + ")";

        for (int i = 0; i < ModificationsAttachedGrid.transform.childCount; i++)
        {
            Destroy(ModificationsAttachedGrid.transform.GetChild(i).gameObject);
        }

        foreach(Modification _modification in _item.ModificationsAttached)
        {
            // Uses a separate small prefab loaded by name from Resources.
            GameObject box = (GameObject)Instantiate(Resources.Load("UI-ModificationBoxSmall"));
            box.transform.SetParent(ModificationsAttachedGrid.transform, false); 
            box.transform.localPosition = Vector3.zero;
            ModificationBox _element = box.GetComponent<ModificationBox>();

            _modification.GetModificationPortrait(_element.ItemImage);
            // The tooltip joins name and description with a separator, since the small box has no
            // description text of its own.
            box.GetComponent<TooltipTrigger>().CustomTooltipMessage(_modification.GetModificationName() + " ■ " + _modification.GetModificationDescription());
            // Attached boxes are made non-interactable, so nothing can be done to an attached
            // modification from this grid.
            _element.PanelButton.interactable = false;
        }
    }

    /// <summary>
    /// Attaches a modification if none with the same modificationNumber is attached and the item is
    /// below GameData.modLimit; either failure returns with no sound or refresh, for example a
    /// limit of 3 with 3 attached. On success the modification is flagged, every flagged entry is
    /// removed from the given list with RemoveAll, the item recalculates its bonuses and the
    /// section is reopened.
    /// </summary>
    private void AddModification(List<Modification> _list, Modification _modification, Item _item)
    {
        // The tooltip is hidden before the refresh destroys the box that opened it.
        Tooltip.instance.HideToolTip();

        //ALREADY ADDED?
        if (_item.ModificationsAttached.Any(p => p.modificationNumber == _modification.modificationNumber)) { return; }

        //IF AT CAP
        if (_item.ModificationsAttached.Count >= GameData.modLimit) { return; }

        //ADD IT
        _item.ModificationsAttached.Add(_modification);

        //ADDED
        _modification.addedToItem = true;

        //REMOVE ADDED MODIFICATIONS FROM THE LIST
        _list.RemoveAll(item => item.addedToItem == true);

        //APPLY BONUSES
        _item.CalculateModBonuses();

        //SOUND
        GameSounds.instance.PlaySubButton();
        // PlayCrafting takes a sound index; this method uses 3, while upgrades, breakdowns and
        // schematic builds use 0 and crafting uses 1.
        GameSounds.instance.PlayCrafting(3);

        // OpenModification redraws the tab stored in modificationsSectionToggled and keeps the
        // Selected fields, so the same item stays selected and now lists the new modification as
        // attached.
        OpenModification();
    }

    /// <summary>
    /// Plays the sound, calls the item's own UpgradeItem and redraws only the panel of the current
    /// tab: 1 armor, 2 weapons, any other value helmets. The item grid is not rebuilt here.
    /// </summary>
    private void UpgradeItem(Item _item)
    {
        GameSounds.instance.PlayCrafting(0);
        _item.UpgradeItem();
        if (modificationsSectionToggled == 1)
        {
            PopulateModificationsArmorPanel();
        }
        else if (modificationsSectionToggled == 2)
        {
            PopulateModificationsWeaponsPanel();
        }
        else
        {
            PopulateModificationsHelmetPanel();
        }
    }

    /// <summary>
    /// Rebuilds the breakdown grid from the five organization lists in a fixed order, helmets,
    /// armor, shields, weapons, accessories, with each box wired to SelectItem. After building, the
    /// first box is selected, so the panel shows an item whenever any exist.
    /// </summary>
    private void PopulateInventory()
    {
        // Both none labels use the same test that OpenSelectedItemSection uses to hide the item
        // panel: all five lists empty.
        if (Raiders.PlayerOperation.OrganizationHelmets.Count == 0 && Raiders.PlayerOperation.OrganizationArmor.Count == 0 && Raiders.PlayerOperation.OrganizationShields.Count == 0 && Raiders.PlayerOperation.OrganizationWeapons.Count == 0 && Raiders.PlayerOperation.OrganizationAccessories.Count == 0)
        {
            NoneLabelInventory.text = GameText.none;
            NoneLabelBreakdown.text = GameText.none;
        }
        else
        {
            NoneLabelInventory.text = "";
            NoneLabelBreakdown.text = "";
        }
        
        // Old boxes are destroyed here; Unity removes them at the end of the frame, so SelectItem
        // below still visits them when switching highlights off.
        for (int i = 0; i < InventoryGrid.transform.childCount; i++)
        {
            Destroy(InventoryGrid.transform.GetChild(i).gameObject);
        }

        // Clearing both lists keeps index 0 of InventoryList and InventoryBoxList on the first box
        // built below, which the final SelectItem call depends on.
        InventoryList.Clear();
        InventoryBoxList.Clear();

        foreach (Helmet _helmet in Raiders.PlayerOperation.OrganizationHelmets)
        {
            // Every item type uses the same box prefab as the recipe and modification grids; each
            // type below fills it differently.
            GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
            box.transform.SetParent(InventoryGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
            InventoryBoxList.Add(_itemInfo);

            _itemInfo.ItemLabel.text = _helmet.GetName();
            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);

            GameSprites.instance.GetHelmetIcon(_itemInfo.ItemImage, _helmet);

            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);
            // The marker shows when a recipe with the item's number is known; CheckIfRecipeKnown
            // chooses the recipe list from the item's itemMasterCategory.
            if (CheckIfRecipeKnown(_helmet))
            {
                _itemInfo.RecipeKnownImage.gameObject.SetActive(true);
            }

            _itemInfo.IconTextArray[0].gameObject.SetActive(true);
            _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
            // Breakdown boxes print armor with a plus sign, while the modification boxes print it
            // bare.
            _itemInfo.IconTextArray[0].Label.text = ("+" + _helmet.GetArmorPoints());
            _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 92;

            _itemInfo.IconTextArray[1].gameObject.SetActive(true);
            _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
            _itemInfo.IconTextArray[1].Label.text = ("+" + _helmet.GetHitPoints());
            _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 89;

            _itemInfo.IconTextArray[2].gameObject.SetActive(true);
            _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            _itemInfo.IconTextArray[2].Label.text = ("-" + _helmet.staminaPenalty);
            _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 90;

            _itemInfo.IconTextArray[3].gameObject.SetActive(true);
            _itemInfo.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
            _itemInfo.IconTextArray[3].Label.text = ("-" + _helmet.GetHitCritPenalty()) + "%";
            _itemInfo.IconTextArray[3].ToolTrigger.tooltipNumber = 91;

            _itemInfo.AccessoryLabel.gameObject.SetActive(false);
            _itemInfo.PopulateMods(_helmet);

            // Each closure captures its own helmet and box, so the click selects that item for
            // breakdown.
            _itemInfo.PanelButton.onClick.AddListener(delegate { SelectItem(_helmet, _itemInfo); });
            InventoryList.Add(_helmet);
        }

        foreach (Armor _armor in Raiders.PlayerOperation.OrganizationArmor)
        {
            GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
            box.transform.SetParent(InventoryGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
            InventoryBoxList.Add(_itemInfo);

            _itemInfo.ItemLabel.text = _armor.GetName();
            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);
            // Armor boxes show the same known-recipe marker, checked against the armor recipe
            // list.
            if (CheckIfRecipeKnown(_armor))
            {
                _itemInfo.RecipeKnownImage.gameObject.SetActive(true);
            }

            // Armor sprites come from one of four arrays chosen by itemCategory 4 to 7 and indexed
            // by iconNumber; any other category leaves the prefab's sprite.
            switch (_armor.itemCategory)
            {
                case 4:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.LightArmor[_armor.iconNumber];
                    break;
                case 5:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.MediumArmor[_armor.iconNumber];
                    break;
                case 6:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.HeavyArmor[_armor.iconNumber];
                    break;
                case 7:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.SoldierArmor[_armor.iconNumber];
                    break;
            }

            _itemInfo.IconTextArray[0].gameObject.SetActive(true);
            _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
            _itemInfo.IconTextArray[0].Label.text = ("+" + _armor.GetArmorPoints());
            _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 92;

            _itemInfo.IconTextArray[1].gameObject.SetActive(true);
            _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
            _itemInfo.IconTextArray[1].Label.text = ("+" + _armor.GetHitPoints());
            _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 89;

            _itemInfo.IconTextArray[2].gameObject.SetActive(true);
            _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            _itemInfo.IconTextArray[2].Label.text = ("-" + _armor.staminaPenalty);
            _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 90;

            _itemInfo.IconTextArray[3].gameObject.SetActive(true);
            _itemInfo.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
            _itemInfo.IconTextArray[3].Label.text = ("-" + _armor.GetHitCritPenalty()) + "%";
            _itemInfo.IconTextArray[3].ToolTrigger.tooltipNumber = 91;

            _itemInfo.AccessoryLabel.gameObject.SetActive(false);
            _itemInfo.PopulateMods(_armor);

            // Appended in the same step as its box, keeping the two lists aligned.
            _itemInfo.PanelButton.onClick.AddListener(delegate { SelectItem(_armor, _itemInfo); });
            InventoryList.Add(_armor);
        }

        foreach (Shield _shield in Raiders.PlayerOperation.OrganizationShields)
        {
            GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
            box.transform.SetParent(InventoryGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
            InventoryBoxList.Add(_itemInfo);

            _itemInfo.ItemLabel.text = _shield.GetName();
            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);
            // Shields are checked against the shield recipe list.
            if (CheckIfRecipeKnown(_shield))
            {
                _itemInfo.RecipeKnownImage.gameObject.SetActive(true);
            }

            // Category 8 uses the light shield sprites; every other category, including 9, uses
            // the heavy ones.
            if(_shield.itemCategory == 8)
            {
                _itemInfo.ItemImage.sprite = GameSprites.instance.ShieldsLight[_shield.iconNumber];
            }
            else
            {
                _itemInfo.ItemImage.sprite = GameSprites.instance.ShieldsHeavy[_shield.iconNumber];
            }

            _itemInfo.IconTextArray[0].gameObject.SetActive(true);
            _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
            _itemInfo.IconTextArray[0].Label.text = ("+" + _shield.GetArmorPoints());
            _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 92;

            _itemInfo.IconTextArray[1].gameObject.SetActive(true);
            _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
            _itemInfo.IconTextArray[1].Label.text = ("+" + _shield.GetHitPoints());
            _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 89;

            _itemInfo.IconTextArray[2].gameObject.SetActive(true);
            _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            _itemInfo.IconTextArray[2].Label.text = ("-" + _shield.staminaPenalty);
            _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 90;

            _itemInfo.IconTextArray[3].gameObject.SetActive(true);
            _itemInfo.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[13];
            // Shields use the fourth slot for blockBonus as a plus percentage instead of the hit
            // penalty; for example blockBonus 10 reads "+10%".
            _itemInfo.IconTextArray[3].Label.text = ("+" + _shield.blockBonus) + "%";
            _itemInfo.IconTextArray[3].ToolTrigger.tooltipNumber = 97;

            _itemInfo.AccessoryLabel.gameObject.SetActive(false);
            _itemInfo.PopulateMods(_shield);

            _itemInfo.PanelButton.onClick.AddListener(delegate { SelectItem(_shield, _itemInfo); });
            InventoryList.Add(_shield);
        }

        foreach (Weapon _weapon in Raiders.PlayerOperation.OrganizationWeapons)
        {
            GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
            box.transform.SetParent(InventoryGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
            InventoryBoxList.Add(_itemInfo);

            _itemInfo.ItemLabel.text = _weapon.GetName();
            // Weapon icons come from GetWeaponIcon rather than a category switch.
            GameSprites.instance.GetWeaponIcon(_itemInfo.ItemImage, _weapon);

            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);
            if (CheckIfRecipeKnown(_weapon))
            {
                _itemInfo.RecipeKnownImage.gameObject.SetActive(true);
            }

            _itemInfo.IconTextArray[0].gameObject.SetActive(true);
            _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[3];
            // Damage and stamina cost are printed without a sign; concatenating with an empty
            // string is only a conversion to text.
            _itemInfo.IconTextArray[0].Label.text = ("" + _weapon.GetWeaponDamage());
            _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 85;

            _itemInfo.IconTextArray[1].gameObject.SetActive(true);
            _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[8];
            _itemInfo.IconTextArray[1].Label.text = ("+" + _weapon.GetWeaponCriticalDamage());
            _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 87;
            
            _itemInfo.IconTextArray[2].gameObject.SetActive(true);
            _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            _itemInfo.IconTextArray[2].Label.text = ("" + _weapon.staminaCost);
            _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 88;

            _itemInfo.AccessoryLabel.gameObject.SetActive(false);

            // The fourth slot shows ammo capacity for ranged weapons and is hidden for melee ones.
            if (_weapon.isRanged)
            {
                _itemInfo.IconTextArray[3].gameObject.SetActive(true);
                _itemInfo.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[12];
                _itemInfo.IconTextArray[3].Label.text = ("" + _weapon.GetWeaponAmmoCapacity());
                _itemInfo.IconTextArray[3].ToolTrigger.tooltipNumber = 96;
            }
            else
            {
                _itemInfo.IconTextArray[3].gameObject.SetActive(false);
            }

            _itemInfo.PopulateMods(_weapon);
            _itemInfo.PanelButton.onClick.AddListener(delegate { SelectItem(_weapon, _itemInfo); });
            InventoryList.Add(_weapon);
        }

        // Accessories carry no numeric stats here: all four stat slots are hidden and
        // AccessoryLabel shows the accessory's bonus description instead. No recipe-known check is
        // made for them.
        foreach (Accessory _accessory in Raiders.PlayerOperation.OrganizationAccessories)
        {
            GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
            box.transform.SetParent(InventoryGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
            InventoryBoxList.Add(_itemInfo);

            _itemInfo.ItemLabel.text = _accessory.GetName();
            // Accessory sprites are indexed by iconNumber in a single array, with no category
            // switch.
            _itemInfo.ItemImage.sprite = GameSprites.instance.Accessories[_accessory.iconNumber];
            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);
            _itemInfo.IconTextArray[0].gameObject.SetActive(false);
            _itemInfo.IconTextArray[1].gameObject.SetActive(false);
            _itemInfo.IconTextArray[2].gameObject.SetActive(false);
            _itemInfo.IconTextArray[3].gameObject.SetActive(false);
            _itemInfo.AccessoryLabel.gameObject.SetActive(true);
            _itemInfo.AccessoryLabel.text = _accessory.GetBonusDescription();
            _itemInfo.PopulateMods(_accessory);

            // Accessories are selectable for breakdown like every other item type.
            _itemInfo.PanelButton.onClick.AddListener(delegate { SelectItem(_accessory, _itemInfo); });
            InventoryList.Add(_accessory);
        }

        // Runs only when at least one box was built; index 0 of both lists is the first helmet, or
        // the first item of the next non-empty list in the build order.
        if(InventoryBoxList.Count != 0)
        {
            SelectItem(InventoryList[0], InventoryBoxList[0]);
        }
    }

    /// <summary>
    /// Stores the clicked item as SelectedItem for BreakdownItem, moves the highlight to its box
    /// and redraws the item details and the resource return.
    /// </summary>
    private void SelectItem(Item _item, InventoryBoxSmall _box)
    {
        SelectedItem = _item;

        // Every box in the grid, including ones pending destruction this frame, has its highlight
        // switched off before the clicked box is lit.
        for(int i=0; i<InventoryGrid.transform.childCount; i++)
        {
            InventoryGrid.transform.GetChild(i).GetComponent<InventoryBoxSmall>().SelectPanel.gameObject.SetActive(false);
        }
        _box.SelectPanel.SetActive(true);
        GameSounds.instance.PlaySelect();
        OpenSelectedItemSection();
    }

    /// <summary>
    /// Fills the breakdown detail panel for SelectedItem. The closing check hides the panel when
    /// all five organization lists are empty, which covers SelectedItem still pointing at an item
    /// that was just broken down; the resource labels for it are still computed first.
    /// </summary>
    private void OpenSelectedItemSection()
    {
        BreakdownItemLabel.text = GameText.breakdownItem;

        // SelectedItem is null only before any item has been selected; it is not cleared when
        // items are removed.
        if (SelectedItem != null)
        {
            SelectedItemPanel.gameObject.SetActive(true);
            ItemLabel.text = SelectedItem.GetName();
            ItemDescriptionLabel.text = SelectedItem.GetDescription();
            ResourceReturnLabels();
        }
        else
        {
            SelectedItemPanel.gameObject.SetActive(false);
        }

        // Applied after the branch above so an empty inventory hides the panel even when
        // SelectedItem is still set.
        if (Raiders.PlayerOperation.OrganizationHelmets.Count == 0 && Raiders.PlayerOperation.OrganizationArmor.Count == 0 && Raiders.PlayerOperation.OrganizationShields.Count == 0 && Raiders.PlayerOperation.OrganizationWeapons.Count == 0 && Raiders.PlayerOperation.OrganizationAccessories.Count == 0)
        {
            SelectedItemPanel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows what breaking down SelectedItem would return. AssignResourceAmount fills the static
    /// per-resource amounts for the item's category and number; each amount shown is that value
    /// integer-divided by breakdownDivisor, plus PlayerOperation.law16Bonus. For example
    /// clothAmount 10, divisor 3 and bonus 1 gives 10 / 3 = 3, then 4.
    /// </summary>
    private void ResourceReturnLabels()
    {
        int _amount = 0;
        // The divisor is read once; a value of 0 would throw DivideByZeroException at the first
        // division in any case that divides.
        int _divisor = ResourcesForItem.breakdownDivisor;
        // Must run before the switch, since every case reads the amounts this call sets on
        // ResourcesForItem.
        ResourcesForItem.AssignResourceAmount(SelectedItem.itemCategory, SelectedItem.itemNumber);

        // All four rows start active; each case fills the rows it uses and hides the rest.
        // Categories 16 to 19, and any category without a case, leave all four rows active with
        // whatever they showed before.
        ResourceLabels[0].gameObject.SetActive(true);
        ResourceLabels[1].gameObject.SetActive(true);
        ResourceLabels[2].gameObject.SetActive(true);
        ResourceLabels[3].gameObject.SetActive(true);

        switch (SelectedItem.itemCategory)
        {
            //LIGHT HELMET            
            case 0:
                // Category 0 returns cloth and plastic in rows 0 and 1; rows 2 and 3 are hidden.
                _amount = ResourcesForItem.clothAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[3];
                ResourceLabels[0].Label.text = GameText.cloth;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                // Integer division drops the remainder, so an amount smaller than the divisor
                // contributes 0 before the bonus is added.
                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[1].Label.text = GameText.plastic;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                ResourceLabels[2].gameObject.SetActive(false);
                ResourceLabels[3].gameObject.SetActive(false);
                break;
            //MEDIUM HELMET
            case 1:
                // Category 1 returns cloth, leather and plastic; only row 3 is hidden.
                _amount = ResourcesForItem.clothAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[3];
                ResourceLabels[0].Label.text = GameText.cloth;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                // _amount is reassigned for each resource, so one resource's bonus never carries
                // into the next.
                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[1].Label.text = GameText.leather;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[2].Label.text = GameText.plastic;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();

                ResourceLabels[3].gameObject.SetActive(false);
                break;          
            //HEAVY HELMET            
            case 2:
                // Categories 2 through 7 all return the same four resources in the same rows:
                // cloth, leather, plastic, steel, so no row is hidden.
                _amount = ResourcesForItem.clothAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[3];
                ResourceLabels[0].Label.text = GameText.cloth;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[1].Label.text = GameText.leather;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[2].Label.text = GameText.plastic;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();

                // Steel fills the fourth row, which categories 0, 1 and 8 to 15 hide.
                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[3].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[3].Label.text = GameText.steel;
                ResourceLabels[3].LabelTwo.text = _amount.ToString();

                break;
            //VERY HEAVY HELMET
            case 3:
                _amount = ResourcesForItem.clothAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[3];
                ResourceLabels[0].Label.text = GameText.cloth;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[1].Label.text = GameText.leather;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[2].Label.text = GameText.plastic;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[3].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[3].Label.text = GameText.steel;
                ResourceLabels[3].LabelTwo.text = _amount.ToString();

                break;
            //LIGHT ARMOR
            case 4:
                // Same four-row layout as categories 2 and 3.
                _amount = ResourcesForItem.clothAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[3];
                ResourceLabels[0].Label.text = GameText.cloth;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[1].Label.text = GameText.leather;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[2].Label.text = GameText.plastic;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[3].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[3].Label.text = GameText.steel;
                ResourceLabels[3].LabelTwo.text = _amount.ToString();
                
                break;
            //MED ARMOR
            case 5:
                // Same four-row layout as the other armor and helmet categories from 2 upward.
                _amount = ResourcesForItem.clothAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[3];
                ResourceLabels[0].Label.text = GameText.cloth;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[1].Label.text = GameText.leather;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[2].Label.text = GameText.plastic;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[3].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[3].Label.text = GameText.steel;
                ResourceLabels[3].LabelTwo.text = _amount.ToString();

                break;
            //HEAVY ARMOR
            case 6:
                // Same four-row layout as categories 2 to 5.
                _amount = ResourcesForItem.clothAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[3];
                ResourceLabels[0].Label.text = GameText.cloth;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[1].Label.text = GameText.leather;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[2].Label.text = GameText.plastic;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[3].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[3].Label.text = GameText.steel;
                ResourceLabels[3].LabelTwo.text = _amount.ToString();

                break;
            //VERY HEAVY ARMOR
            case 7:
                // Same four-row layout; no row is hidden.
                _amount = ResourcesForItem.clothAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[3];
                ResourceLabels[0].Label.text = GameText.cloth;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[1].Label.text = GameText.leather;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[2].Label.text = GameText.plastic;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[3].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[3].Label.text = GameText.steel;
                ResourceLabels[3].LabelTwo.text = _amount.ToString();

                break;
            //LIGHT SHIELD
            case 8:
                // Category 8 returns leather and steel only, in rows 0 and 1.
                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[0].Label.text = GameText.leather;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[1].Label.text = GameText.steel;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                ResourceLabels[2].gameObject.SetActive(false);
                ResourceLabels[3].gameObject.SetActive(false);

                break;
            //HEAVY SHIELD
            case 9:
                // Category 9, and categories 10 to 15 below, return leather, plastic and steel in
                // rows 0 to 2, with row 3 hidden.
                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[0].Label.text = GameText.leather;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[1].Label.text = GameText.plastic;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[2].Label.text = GameText.steel;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();

                ResourceLabels[3].gameObject.SetActive(false);
                break;
            //ONE-HANDED WEAPON
            case 10:
                // Same three-row layout as category 9.
                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[0].Label.text = GameText.leather;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[1].Label.text = GameText.plastic;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[2].Label.text = GameText.steel;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();

                ResourceLabels[3].gameObject.SetActive(false);
                break;
            //TWO-HANDED WEAPON
            case 11:
                // Same three-row layout: leather, plastic, steel.
                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[0].Label.text = GameText.leather;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[1].Label.text = GameText.plastic;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[2].Label.text = GameText.steel;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();
                ResourceLabels[3].gameObject.SetActive(false);

                break;
            //POLEARM
            case 12:
                // Same three-row layout as categories 9 to 11.
                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[0].Label.text = GameText.leather;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[1].Label.text = GameText.plastic;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[2].Label.text = GameText.steel;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();
                ResourceLabels[3].gameObject.SetActive(false);
                break;
            //BOW BASED WEAPON
            case 13:
                // Same three-row layout: leather, plastic, steel, row 3 hidden.
                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[0].Label.text = GameText.leather;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[1].Label.text = GameText.plastic;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[2].Label.text = GameText.steel;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();
                ResourceLabels[3].gameObject.SetActive(false);
                break;
            //THROWING WEAPON
            case 14:
                // Same three-row layout as the other weapon categories.
                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[0].Label.text = GameText.leather;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[1].Label.text = GameText.plastic;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[2].Label.text = GameText.steel;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();
                ResourceLabels[3].gameObject.SetActive(false);
                break;
            //FIREARMS
            case 15:
                // Same three-row layout; the last weapon category handled.
                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[2];
                ResourceLabels[0].Label.text = GameText.leather;
                ResourceLabels[0].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[0];
                ResourceLabels[1].Label.text = GameText.plastic;
                ResourceLabels[1].LabelTwo.text = _amount.ToString();

                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[1];
                ResourceLabels[2].Label.text = GameText.steel;
                ResourceLabels[2].LabelTwo.text = _amount.ToString();
                ResourceLabels[3].gameObject.SetActive(false);
                break;
            //DEFAULT RESOURCES
            case 16:                
                // Categories 16 to 19 do nothing, so no row is hidden or refreshed for them.
                break;
            case 17:                
                break;
            case 18:
                break;
            case 19:
                break;
            case 20:
                // Category 20 checks every result: a row shows only when its computed amount is
                // nonzero. For example clothAmount 2 with divisor 3 gives 0 and, with a bonus of
                // 0, hides the cloth row; a positive law16Bonus would keep it visible.
                _amount = ResourcesForItem.clothAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;

                // Rows are re-enabled explicitly in this case because each one may be hidden by
                // the zero test.
                if (_amount != 0)
                {
                    ResourceLabels[0].gameObject.SetActive(true);
                    ResourceLabels[0].Portrait.sprite = GameSprites.instance.Products[3];
                    ResourceLabels[0].Label.text = GameText.cloth;
                    ResourceLabels[0].LabelTwo.text = _amount.ToString();
                }
                else
                {
                    ResourceLabels[0].gameObject.SetActive(false);
                }

                // Leather follows the same zero test in row 1.
                _amount = ResourcesForItem.leatherAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                if (_amount != 0)
                {
                    ResourceLabels[1].gameObject.SetActive(true);
                    ResourceLabels[1].Portrait.sprite = GameSprites.instance.Products[2];
                    ResourceLabels[1].Label.text = GameText.leather;
                    ResourceLabels[1].LabelTwo.text = _amount.ToString();
                }
                else
                {
                    ResourceLabels[1].gameObject.SetActive(false);
                }

                // Plastic follows the same zero test in row 2.
                _amount = ResourcesForItem.plasticAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                if (_amount != 0)
                {
                    ResourceLabels[2].gameObject.SetActive(true);
                    ResourceLabels[2].Portrait.sprite = GameSprites.instance.Products[0];
                    ResourceLabels[2].Label.text = GameText.plastic;
                    ResourceLabels[2].LabelTwo.text = _amount.ToString();
                }
                else
                {
                    ResourceLabels[2].gameObject.SetActive(false);
                }

                // Steel follows the same zero test in row 3.
                _amount = ResourcesForItem.steelAmount / _divisor;
                _amount += Raiders.PlayerOperation.law16Bonus;
                if (_amount != 0)
                {
                    ResourceLabels[3].gameObject.SetActive(true);
                    ResourceLabels[3].Portrait.sprite = GameSprites.instance.Products[1];
                    ResourceLabels[3].Label.text = GameText.steel;
                    ResourceLabels[3].LabelTwo.text = _amount.ToString();
                }
                else
                {
                    ResourceLabels[3].gameObject.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Breaks down SelectedItem through the item's own BreakDownItem, then flags it and removes
    /// every flagged item from all five organization lists, since this method does not know which
    /// list holds it. SelectedItem must be set. The section is then reopened, which rebuilds the
    /// grid and selects the new first item if any remain.
    /// </summary>
    public void BreakdownItem()
    {
        // BreakDownItem runs before the flag and removal, while the item is still in its list.
        SelectedItem.BreakDownItem();
        SelectedItem.isBrokenDown = true;
        // RemoveAll on isBrokenDown drops any item carrying the flag, so the flag must stay false
        // on items that are still owned.
        Raiders.PlayerOperation.OrganizationHelmets.RemoveAll(item => item.isBrokenDown == true);
        Raiders.PlayerOperation.OrganizationArmor.RemoveAll(item => item.isBrokenDown == true);
        Raiders.PlayerOperation.OrganizationShields.RemoveAll(item => item.isBrokenDown == true);
        Raiders.PlayerOperation.OrganizationWeapons.RemoveAll(item => item.isBrokenDown == true);
        Raiders.PlayerOperation.OrganizationAccessories.RemoveAll(item => item.isBrokenDown == true);

        //ACHIEVEMENT
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_1_21");

        // The achievement is unlocked by its ID string on every breakdown, before the sound and
        // refresh.
        GameSounds.instance.PlayCrafting(0);
        // Reopening rebuilds the grid without the removed item and refreshes the none labels and
        // the detail panel.
        OpenBreakdown();
    }

    //CHANGE SECTIONS
    public void ToggleHelmets()
    {
        // Switches the crafting grid to helmet recipes and selects the first one. The panel is
        // turned on first and hidden again only when there are no helmet recipes; CraftingPanel
        // never turns it back on, so it stays hidden then even if SelectedRecipe still holds a
        // recipe from another category.
        RecipePanel.gameObject.SetActive(true);
        showRequiredLabel = true;
        RecipePanel.ChanceDescription.text = "";

        if(Lists.HelmetRecipes.Count != 0)
        {
            SelectedRecipe = Lists.HelmetRecipes[0];
        }
        else
        {
            RecipePanel.gameObject.SetActive(false);
        }
        
        // Hiding the helmet button while showing the other four marks helmets as the current
        // category.
        ToggleButtons.HideButton(ToggleHelmetsButton);
        ToggleButtons.ShowButton(ToggleArmorButton);
        ToggleButtons.ShowButton(ToggleShieldsButton);
        ToggleButtons.ShowButton(ToggleWeaponsButton);
        ToggleButtons.ShowButton(ToggleSiegeMachineButton);

        // Only this category's box list is cleared; the other category lists keep references to
        // boxes destroyed by earlier switches.
        HelmetRecipesList.Clear();

        // The recipe grid's none label depends only on this category's recipe count.
        if (Lists.HelmetRecipes.Count == 0)
        {
            NoneLabel.text = GameText.none;
        }
        else
        {
            NoneLabel.text = "";
        }

        // Old recipe boxes are destroyed before new ones are parented; because destruction waits
        // until the end of the frame, SelectRecipe below still iterates them and switches their
        // highlights off.
        for (int i = 0; i < RecipeGrid.transform.childCount; i++)
        {
            Destroy(RecipeGrid.transform.GetChild(i).gameObject);
        }

        // Boxes are built in the order of Lists.HelmetRecipes, which keeps HelmetRecipesList
        // index-aligned with it.
        foreach(Recipe _recipe in Lists.HelmetRecipes)
        {
            GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
            box.transform.SetParent(RecipeGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
            HelmetRecipesList.Add(_itemInfo);

            _itemInfo.ItemLabel.text = _recipe.GetName();
            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);

            // Helmet sprites are chosen by recipeCategory 0 to 3 and indexed by iconNumber; a
            // helmet recipe in another category keeps the prefab's sprite.
            switch (_recipe.recipeCategory)
            {
                case 0:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.LightHelmets[_recipe.iconNumber];
                    break;
                case 1:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.MediumHelmets[_recipe.iconNumber];
                    break;
                case 2:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.HeavyHelmets[_recipe.iconNumber];
                    break;
                case 3:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.VeryHeavyHelmets[_recipe.iconNumber];
                    break;                
            }

            _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
            // Recipe stats are ranges, printed as low - high; for example armorPoints 3 and
            // armorPointsHigh 6 read "3 - 6".
            _itemInfo.IconTextArray[0].Label.text = (_recipe.armorPoints + " - " + _recipe.armorPointsHigh);
            _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 92;
            _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
            _itemInfo.IconTextArray[1].Label.text = (_recipe.hitPointBonus + " - " + _recipe.hitPointBonusHigh);
            _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 89;
            _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            // Stamina and hit penalties are single values, printed with a minus sign and the
            // latter as a percentage.
            _itemInfo.IconTextArray[2].Label.text = ("-" + _recipe.itemStaminaPenalty);
            _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 90;
            _itemInfo.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
            _itemInfo.IconTextArray[3].Label.text = ("-" + _recipe.itemPenalty) + "%";
            _itemInfo.IconTextArray[3].ToolTrigger.tooltipNumber = 91;
            _itemInfo.AccessoryLabel.gameObject.SetActive(false);

            // Each closure captures its own recipe and box, so the click selects that recipe.
            _itemInfo.PanelButton.onClick.AddListener(delegate { SelectRecipe(_recipe, _itemInfo); });
        }
        // Selecting the first recipe through SelectRecipe highlights its box and redraws the
        // panel; the OpenCrafting call after it redraws once more.
        if(HelmetRecipesList.Count != 0)
        {
            SelectRecipe(Lists.HelmetRecipes[0], HelmetRecipesList[0]);
        }
        

        OpenCrafting();
    }

    /// <summary>
    /// Armor counterpart of ToggleHelmets: same flow over Lists.ArmorRecipes, with sprites chosen
    /// by recipeCategory 4 to 7, ending with the first armor recipe selected.
    /// </summary>
    public void ToggleArmor()
    {
        RecipePanel.gameObject.SetActive(true);
        RecipePanel.ChanceDescription.text = "";
        showRequiredLabel = true;

        if (Lists.ArmorRecipes.Count != 0)
        {
            // With armor recipes present the first becomes SelectedRecipe; with none the panel is
            // hidden and stays so through the redraws.
            SelectedRecipe = Lists.ArmorRecipes[0];
        }
        else
        {
            RecipePanel.gameObject.SetActive(false);
        }

        ToggleButtons.ShowButton(ToggleHelmetsButton);
        ToggleButtons.HideButton(ToggleArmorButton);
        ToggleButtons.ShowButton(ToggleShieldsButton);
        ToggleButtons.ShowButton(ToggleWeaponsButton);
        ToggleButtons.ShowButton(ToggleSiegeMachineButton);

        // Only the armor box list is reset; it is refilled in the order of Lists.ArmorRecipes.
        ArmorRecipesList.Clear();

        if (Lists.ArmorRecipes.Count == 0)
        {
            NoneLabel.text = GameText.none;
        }
        else
        {
            NoneLabel.text = "";
        }

        for (int i = 0; i < RecipeGrid.transform.childCount; i++)
        {
            Destroy(RecipeGrid.transform.GetChild(i).gameObject);
        }

        foreach(Recipe _recipe in Lists.ArmorRecipes)
        {
            GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
            box.transform.SetParent(RecipeGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
            ArmorRecipesList.Add(_itemInfo);

            _itemInfo.ItemLabel.text = _recipe.GetName();
            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);

            // Armor sprites follow the same category mapping used by the breakdown grid and
            // GetRecipePortrait.
            switch (_recipe.recipeCategory)
            {
                case 4:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.LightArmor[_recipe.iconNumber];
                    break;
                case 5:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.MediumArmor[_recipe.iconNumber];
                    break;
                case 6:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.HeavyArmor[_recipe.iconNumber];
                    break;
                case 7:
                    _itemInfo.ItemImage.sprite = GameSprites.instance.SoldierArmor[_recipe.iconNumber];
                    break;
            }

            _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
            _itemInfo.IconTextArray[0].Label.text = (_recipe.armorPoints + " - " + _recipe.armorPointsHigh);
            _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 92;
            _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
            _itemInfo.IconTextArray[1].Label.text = (_recipe.hitPointBonus + " - " + _recipe.hitPointBonusHigh);
            _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 89;
            _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            _itemInfo.IconTextArray[2].Label.text = ("-" + _recipe.itemStaminaPenalty);
            _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 90;
            _itemInfo.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
            _itemInfo.IconTextArray[3].Label.text = ("-" + _recipe.itemPenalty) + "%";
            _itemInfo.IconTextArray[3].ToolTrigger.tooltipNumber = 91;
            _itemInfo.AccessoryLabel.gameObject.SetActive(false);
            _itemInfo.PanelButton.onClick.AddListener(delegate { SelectRecipe(_recipe, _itemInfo); });
        }
        // Selects the first armor recipe and its box when any exist.
        if (ArmorRecipesList.Count != 0)
        {
            SelectRecipe(Lists.ArmorRecipes[0], ArmorRecipesList[0]);
        }

        OpenCrafting();
    }

    /// <summary>
    /// Shield counterpart of ToggleHelmets. Armor points appear as a single value instead of a
    /// range, matching how CraftingPanel shows categories 8 and 9.
    /// </summary>
    public void ToggleShields()
    {
        RecipePanel.gameObject.SetActive(true);
        RecipePanel.ChanceDescription.text = "";
        showRequiredLabel = true;

        if (Lists.ShieldRecipes.Count != 0)
        {
            SelectedRecipe = Lists.ShieldRecipes[0];
        }
        else
        {
            RecipePanel.gameObject.SetActive(false);
        }

        ToggleButtons.ShowButton(ToggleHelmetsButton);
        ToggleButtons.ShowButton(ToggleArmorButton);
        ToggleButtons.HideButton(ToggleShieldsButton);
        ToggleButtons.ShowButton(ToggleWeaponsButton);
        ToggleButtons.ShowButton(ToggleSiegeMachineButton);

        ShieldRecipesList.Clear();

        if (Lists.ShieldRecipes.Count == 0)
        {
            NoneLabel.text = GameText.none;
        }
        else
        {
            NoneLabel.text = "";
        }

        for (int i = 0; i < RecipeGrid.transform.childCount; i++)
        {
            Destroy(RecipeGrid.transform.GetChild(i).gameObject);
        }

        // One box per shield recipe, in list order so ShieldRecipesList stays aligned with
        // Lists.ShieldRecipes.
        foreach(Recipe _recipe in Lists.ShieldRecipes)
        {
            GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
            box.transform.SetParent(RecipeGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
            ShieldRecipesList.Add(_itemInfo);

            _itemInfo.ItemLabel.text = _recipe.GetName();
            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);

            // The light sprite set here is replaced right after unless the category is 8, where
            // the same sprite is set again.
            _itemInfo.ItemImage.sprite = GameSprites.instance.ShieldsLight[_recipe.iconNumber];

            if (_recipe.recipeCategory == 8)
            {
                _itemInfo.ItemImage.sprite = GameSprites.instance.ShieldsLight[_recipe.iconNumber];
            }
            else
            {
                _itemInfo.ItemImage.sprite = GameSprites.instance.ShieldsHeavy[_recipe.iconNumber];
            }

            _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
            _itemInfo.IconTextArray[0].Label.text = (_recipe.armorPoints).ToString();
            _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 92;
            _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
            _itemInfo.IconTextArray[1].Label.text = (_recipe.hitPointBonus + " - " + _recipe.hitPointBonusHigh);
            _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 89;
            _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            _itemInfo.IconTextArray[2].Label.text = ("-" + _recipe.itemStaminaPenalty);
            _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 90;
            _itemInfo.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
            _itemInfo.IconTextArray[3].Label.text = ("-" + _recipe.itemPenalty) + "%";
            _itemInfo.IconTextArray[3].ToolTrigger.tooltipNumber = 91;
            _itemInfo.AccessoryLabel.gameObject.SetActive(false);
            _itemInfo.PanelButton.onClick.AddListener(delegate { SelectRecipe(_recipe, _itemInfo); });
        }
        // Selects the first shield recipe and its box when any exist.
        if (ShieldRecipesList.Count != 0)
        {
            SelectRecipe(Lists.ShieldRecipes[0], ShieldRecipesList[0]);
        }
        

        OpenCrafting();
    }

    /// <summary>
    /// Weapon counterpart of ToggleHelmets: icons come from GetWeaponIcon, slots show damage and
    /// critical damage ranges and stamina cost, and the fourth slot is hidden for every weapon
    /// recipe box even though CraftingPanel shows ammo capacity for ranged ones.
    /// </summary>
    public void ToggleWeapons()
    {
        RecipePanel.gameObject.SetActive(true);
        RecipePanel.ChanceDescription.text = "";
        showRequiredLabel = true;

        if (Lists.WeaponRecipes.Count != 0)
        {
            // The first weapon recipe becomes SelectedRecipe when any exist; otherwise the panel
            // is hidden.
            SelectedRecipe = Lists.WeaponRecipes[0];
        }
        else
        {
            RecipePanel.gameObject.SetActive(false);
        }

        ToggleButtons.ShowButton(ToggleHelmetsButton);
        ToggleButtons.ShowButton(ToggleArmorButton);
        ToggleButtons.ShowButton(ToggleShieldsButton);
        ToggleButtons.HideButton(ToggleWeaponsButton);
        ToggleButtons.ShowButton(ToggleSiegeMachineButton);

        WeaponRecipesList.Clear();

        if (Lists.WeaponRecipes.Count == 0)
        {
            NoneLabel.text = GameText.none;
        }
        else
        {
            NoneLabel.text = "";
        }

        for (int i = 0; i < RecipeGrid.transform.childCount; i++)
        {
            Destroy(RecipeGrid.transform.GetChild(i).gameObject);
        }

        foreach(Recipe _recipe in Lists.WeaponRecipes)
        {
            GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
            box.transform.SetParent(RecipeGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
            WeaponRecipesList.Add(_itemInfo);

            _itemInfo.ItemLabel.text = _recipe.GetName();
            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);

            // GetWeaponIcon is passed the recipe and sets the sprite itself, as it does for weapon
            // items.
            GameSprites.instance.GetWeaponIcon(_itemInfo.ItemImage, _recipe);

            _itemInfo.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[3];
            // Damage and critical damage are shown as ranges, for example weaponDamage 4 and
            // weaponDamageHigh 7 read "4 - 7".
            _itemInfo.IconTextArray[0].Label.text = (_recipe.weaponDamage + " - " + _recipe.weaponDamageHigh);
            _itemInfo.IconTextArray[0].ToolTrigger.tooltipNumber = 85;
            _itemInfo.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[8];
            _itemInfo.IconTextArray[1].Label.text = (_recipe.weaponCriticalDamage + " - " + _recipe.weaponCriticalDamageHigh);
            _itemInfo.IconTextArray[1].ToolTrigger.tooltipNumber = 87;
            _itemInfo.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            _itemInfo.IconTextArray[2].Label.text = (_recipe.weaponStaminaCost).ToString();
            _itemInfo.IconTextArray[2].ToolTrigger.tooltipNumber = 88;
            _itemInfo.IconTextArray[3].gameObject.SetActive(false);
            _itemInfo.AccessoryLabel.gameObject.SetActive(false);
            _itemInfo.PanelButton.onClick.AddListener(delegate { SelectRecipe(_recipe, _itemInfo); });
        }
        // Selects the first weapon recipe and its box when any exist.
        if (WeaponRecipesList.Count != 0)
        {
            SelectRecipe(Lists.WeaponRecipes[0], WeaponRecipesList[0]);
        }        

        OpenCrafting();
    }

    /// <summary>
    /// Siege machine recipes are not kept between visits: the shared list is cleared and two new
    /// Recipe objects are built and initialised on each call, so state held by the previous Recipe
    /// objects is dropped. The rest follows ToggleHelmets, except that every stat slot is hidden
    /// and each box starts with its highlight off.
    /// </summary>
    public void ToggleSiegeMachines()
    {
        //CLEAR CURRENT LIST
        Lists.SiegeMachineRecipes.Clear();

        //PORTABLE COVER
        Recipe _pcover = new Recipe();
        _pcover.InitializeRecipe(16, 160, 0);
        Lists.SiegeMachineRecipes.Add(_pcover);

        //SIEGE TOWER
        Recipe _sTower = new Recipe();
        _sTower.InitializeRecipe(17, 161, 1);
        Lists.SiegeMachineRecipes.Add(_sTower);

        RecipePanel.gameObject.SetActive(true);
        RecipePanel.ChanceDescription.text = "";
        showRequiredLabel = true;

        // The list was just filled with two recipes, so this branch always takes the first one.
        if (Lists.SiegeMachineRecipes.Count != 0)
        {
            SelectedRecipe = Lists.SiegeMachineRecipes[0];
        }
        else
        {
            RecipePanel.gameObject.SetActive(false);
        }

        ToggleButtons.ShowButton(ToggleHelmetsButton);
        ToggleButtons.ShowButton(ToggleArmorButton);
        ToggleButtons.ShowButton(ToggleShieldsButton);
        ToggleButtons.ShowButton(ToggleWeaponsButton);
        ToggleButtons.HideButton(ToggleSiegeMachineButton);

        // The siege box list is cleared and rebuilt alongside the freshly created recipes.
        SiegeRecipesList.Clear();

        if (Lists.SiegeMachineRecipes.Count == 0)
        {
            NoneLabel.text = GameText.none;
        }
        else
        {
            NoneLabel.text = "";
        }

        for (int i = 0; i < RecipeGrid.transform.childCount; i++)
        {
            Destroy(RecipeGrid.transform.GetChild(i).gameObject);
        }

        foreach(Recipe _recipe in Lists.SiegeMachineRecipes)
        {
            GameObject box = GameObject.Instantiate(PrefabAccess.instance.InventoryBoxCrafting);
            box.transform.SetParent(RecipeGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            InventoryBoxSmall _itemInfo = box.GetComponent<InventoryBoxSmall>();
            SiegeRecipesList.Add(_itemInfo);

            _itemInfo.ItemLabel.text = _recipe.GetName();
            _itemInfo.RecipeKnownImage.gameObject.SetActive(false);

            // Siege machine sprites are indexed by iconNumber in a single array.
            _itemInfo.ItemImage.sprite = GameSprites.instance.SiegeMachines[_recipe.iconNumber];

            // Siege boxes show no stats, so all four slots and the accessory label are hidden.
            _itemInfo.IconTextArray[0].gameObject.SetActive(false);
            _itemInfo.IconTextArray[1].gameObject.SetActive(false);
            _itemInfo.IconTextArray[2].gameObject.SetActive(false);
            _itemInfo.IconTextArray[3].gameObject.SetActive(false);
            _itemInfo.AccessoryLabel.gameObject.SetActive(false);
            // Every box starts unhighlighted; SelectRecipe below lights the first one.
            _itemInfo.SelectPanel.gameObject.SetActive(false);

            _itemInfo.PanelButton.onClick.AddListener(delegate { SelectRecipe(_recipe, _itemInfo); });
        }
        // Indexing 0 without a Count check holds because two recipes were added above.
        SelectRecipe(Lists.SiegeMachineRecipes[0], SiegeRecipesList[0]);

        OpenCrafting();
    }

    /// <summary>
    /// Stores the clicked recipe, switches off the highlight on every box in the recipe grid,
    /// lights the clicked one, plays the select sound and redraws the crafting section.
    /// </summary>
    private void SelectRecipe(Recipe _recipe, InventoryBoxSmall _box)
    {
        SelectedRecipe = _recipe;

        for (int i = 0; i < RecipeGrid.transform.childCount; i++)
        {
            RecipeGrid.transform.GetChild(i).GetComponent<InventoryBoxSmall>().SelectPanel.gameObject.SetActive(false);
        }
        // Lit after the loop so the loop cannot switch it off again.
        _box.SelectPanel.SetActive(true);

        GameSounds.instance.PlaySelect();
        OpenCrafting();
    }

    /// <summary>
    /// Fills RecipePanel for SelectedRecipe: name, portrait, description and penalty text, stats,
    /// the actions grid, resource rows, the craft button and the required-building label. With no
    /// recipe selected the panel is hidden and nothing else runs.
    /// </summary>
    private void CraftingPanel()
    {
        // Stock figures are read from the first entry of Lists.PlayerBaseList; an empty list would
        // throw ArgumentOutOfRangeException here.
        RaiderHideout _hideout = Lists.PlayerBaseList[0];

        if (SelectedRecipe != null)
        {
            RecipePanel.Label.text = SelectedRecipe.GetName();
            // GetRecipePortrait picks the sprite array from recipeCategory; an unmapped category
            // leaves the previous sprite.
            GetRecipePortrait(SelectedRecipe, RecipePanel.Portrait);
            RecipePanel.Description.text = SelectedRecipe.GetDescription();
            RecipePanel.PenaltyDescription.text = SelectedRecipe.GetPenalty();

            // Any recipe without isArmor takes the weapon branch; machines also pass through it
            // before the machine check hides every slot.
            if (SelectedRecipe.isArmor)
            {
                RecipePanel.StatTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
                // Shield categories 8 and 9 show armor points alone; other armor recipes show the
                // low-high range.
                if (SelectedRecipe.recipeCategory == 8 || SelectedRecipe.recipeCategory == 9)
                {
                    RecipePanel.StatTextArray[0].Label.text = (SelectedRecipe.armorPoints).ToString();
                }
                else
                {
                    RecipePanel.StatTextArray[0].Label.text = (SelectedRecipe.armorPoints) + "-" + (SelectedRecipe.armorPointsHigh);
                }
                RecipePanel.StatTextArray[0].ToolTrigger.tooltipNumber = 92;
                RecipePanel.StatTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
                RecipePanel.StatTextArray[1].Label.text = (SelectedRecipe.hitPointBonus) + "-" + (SelectedRecipe.hitPointBonusHigh);
                RecipePanel.StatTextArray[1].ToolTrigger.tooltipNumber = 89;
                RecipePanel.StatTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
                // The stamina penalty is printed with a leading minus; the hit penalty below adds
                // a percent sign.
                RecipePanel.StatTextArray[2].Label.text = "-" + SelectedRecipe.itemStaminaPenalty;
                RecipePanel.StatTextArray[2].ToolTrigger.tooltipNumber = 90;
                RecipePanel.StatTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
                RecipePanel.StatTextArray[3].Label.text = "-" + SelectedRecipe.itemPenalty + "%";
                RecipePanel.StatTextArray[3].ToolTrigger.tooltipNumber = 91;
            }
            else
            {
                // Weapon recipes show damage and critical damage as low-high ranges, for example
                // "4-7", and stamina cost as a single value.
                RecipePanel.StatTextArray[0].Portrait.sprite = GameSprites.instance.Icons[3];
                RecipePanel.StatTextArray[0].Label.text = (SelectedRecipe.weaponDamage) + "-" + (SelectedRecipe.weaponDamageHigh);
                RecipePanel.StatTextArray[0].ToolTrigger.tooltipNumber = 85;
                RecipePanel.StatTextArray[1].Portrait.sprite = GameSprites.instance.Icons[8];
                RecipePanel.StatTextArray[1].Label.text = (SelectedRecipe.weaponCriticalDamage) + "-" + (SelectedRecipe.weaponCriticalDamageHigh);
                RecipePanel.StatTextArray[1].ToolTrigger.tooltipNumber = 87;
                RecipePanel.StatTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
                RecipePanel.StatTextArray[2].Label.text = (SelectedRecipe.weaponStaminaCost).ToString();
                RecipePanel.StatTextArray[2].ToolTrigger.tooltipNumber = 88;

                // Slot 3 shows ammo capacity only for ranged weapon recipes; for others it is
                // hidden, and OpenCrafting turns it back on before the next draw.
                if (!SelectedRecipe.isRangedWeapon)
                {
                    RecipePanel.StatTextArray[3].gameObject.SetActive(false);
                }
                else
                {
                    RecipePanel.StatTextArray[3].gameObject.SetActive(true);
                    RecipePanel.StatTextArray[3].Portrait.sprite = GameSprites.instance.Icons[12];
                    RecipePanel.StatTextArray[3].Label.text = (SelectedRecipe.ammoCapacity).ToString();
                    RecipePanel.StatTextArray[3].ToolTrigger.tooltipNumber = 96;
                }
            }

            // Machines run one of the branches above first and then hide every stat slot, so their
            // stats are never shown.
            if (SelectedRecipe.isMachine)
            {
                RecipePanel.StatTextArray[0].gameObject.SetActive(false);
                RecipePanel.StatTextArray[1].gameObject.SetActive(false);
                RecipePanel.StatTextArray[2].gameObject.SetActive(false);
                RecipePanel.StatTextArray[3].gameObject.SetActive(false);
                RecipePanel.StatTextArray[4].gameObject.SetActive(false);
            }

            // The actions grid is rebuilt for the selected recipe before the resource rows.
            PopulateActions();

            // Each of the eight resource rows is shown only when the recipe needs some of that
            // resource, formatted as required amount then stock in parentheses; for example
            // steelRequired 4 with 9 in the hideout reads "4 (9)".
            if (SelectedRecipe.steelRequired != 0)
            {
                RecipePanel.ResourceTextArray[0].gameObject.SetActive(true);
                RecipePanel.ResourceTextArray[0].Portrait.sprite = GameSprites.instance.Products[1];
                RecipePanel.ResourceTextArray[0].Label.text = GameText.steel;
                RecipePanel.ResourceTextArray[0].LabelTwo.text = SelectedRecipe.steelRequired + " (" + _hideout.inventorySteel + ")";
            }
            else
            {
                RecipePanel.ResourceTextArray[0].gameObject.SetActive(false);
            }

            if (SelectedRecipe.plasticRequired != 0)
            {
                RecipePanel.ResourceTextArray[1].gameObject.SetActive(true);
                RecipePanel.ResourceTextArray[1].Portrait.sprite = GameSprites.instance.Products[0];
                RecipePanel.ResourceTextArray[1].Label.text = GameText.plastic;
                RecipePanel.ResourceTextArray[1].LabelTwo.text = SelectedRecipe.plasticRequired + " (" + _hideout.inventoryPlastic + ")";
            }
            else
            {
                RecipePanel.ResourceTextArray[1].gameObject.SetActive(false);
            }

            if (SelectedRecipe.leatherRequired != 0)
            {
                RecipePanel.ResourceTextArray[2].gameObject.SetActive(true);
                RecipePanel.ResourceTextArray[2].Portrait.sprite = GameSprites.instance.Products[2];
                RecipePanel.ResourceTextArray[2].Label.text = GameText.leather;
                RecipePanel.ResourceTextArray[2].LabelTwo.text = SelectedRecipe.leatherRequired + " (" + _hideout.inventoryLeather + ")";
            }
            else
            {
                RecipePanel.ResourceTextArray[2].gameObject.SetActive(false);
            }

            if (SelectedRecipe.clothRequired != 0)
            {
                RecipePanel.ResourceTextArray[3].gameObject.SetActive(true);
                RecipePanel.ResourceTextArray[3].Portrait.sprite = GameSprites.instance.Products[3];
                RecipePanel.ResourceTextArray[3].Label.text = GameText.cloth;
                RecipePanel.ResourceTextArray[3].LabelTwo.text = SelectedRecipe.clothRequired + " (" + _hideout.inventoryCloth + ")";
            }
            else
            {
                RecipePanel.ResourceTextArray[3].gameObject.SetActive(false);
            }

            if (SelectedRecipe.woodRequired != 0)
            {
                RecipePanel.ResourceTextArray[4].gameObject.SetActive(true);
                // Wood, rubber, saltpeter and camels take their sprites from the Resources sprite
                // array rather than Products.
                RecipePanel.ResourceTextArray[4].Portrait.sprite = GameSprites.instance.Resources[1];
                RecipePanel.ResourceTextArray[4].Label.text = GameText.wood;
                RecipePanel.ResourceTextArray[4].LabelTwo.text = SelectedRecipe.woodRequired + " (" + _hideout.inventoryWood + ")";
            }
            else
            {
                RecipePanel.ResourceTextArray[4].gameObject.SetActive(false);
            }
            if (SelectedRecipe.rubberRequired != 0)
            {
                RecipePanel.ResourceTextArray[5].gameObject.SetActive(true);
                RecipePanel.ResourceTextArray[5].Portrait.sprite = GameSprites.instance.Resources[9];
                RecipePanel.ResourceTextArray[5].Label.text = GameText.rubber;
                RecipePanel.ResourceTextArray[5].LabelTwo.text = SelectedRecipe.rubberRequired + " (" + _hideout.inventoryRubber + ")";
            }
            else
            {
                RecipePanel.ResourceTextArray[5].gameObject.SetActive(false);
            }
            if (SelectedRecipe.saltpeterRequired != 0)
            {
                RecipePanel.ResourceTextArray[6].gameObject.SetActive(true);
                RecipePanel.ResourceTextArray[6].Portrait.sprite = GameSprites.instance.Resources[3];
                RecipePanel.ResourceTextArray[6].Label.text = GameText.saltpeter;
                RecipePanel.ResourceTextArray[6].LabelTwo.text = SelectedRecipe.saltpeterRequired + " (" + _hideout.inventorySaltpeter + ")";
            }
            else
            {
                RecipePanel.ResourceTextArray[6].gameObject.SetActive(false);
            }
            if (SelectedRecipe.camelsRequired != 0)
            {
                RecipePanel.ResourceTextArray[7].gameObject.SetActive(true);
                RecipePanel.ResourceTextArray[7].Portrait.sprite = GameSprites.instance.Resources[8];
                RecipePanel.ResourceTextArray[7].Label.text = GameText.camels;
                RecipePanel.ResourceTextArray[7].LabelTwo.text = SelectedRecipe.camelsRequired + " (" + _hideout.inventoryCamels + ")";
            }
            else
            {
                RecipePanel.ResourceTextArray[7].gameObject.SetActive(false);
            }

            // Crafting needs both enough resources and the required building, as judged by the
            // recipe's own checks. The rules after this can only hide the button again, never show
            // it.
            if (SelectedRecipe.CheckEnoughResources() && SelectedRecipe.CheckIfBuildingPresent())
            {
                ToggleButtons.ShowButton(CraftButton);
            }
            else
            {
                ToggleButtons.HideButton(CraftButton);
            }

            // A machine recipe also needs at least one player party.
            if (SelectedRecipe.isMachine && Lists.PlayerPartyList.Count <= 0)
            {
                ToggleButtons.HideButton(CraftButton);
            }

            // The tooltip number is reset to 0 on each draw before the special case below may
            // attach the single siege machine message.
            CraftButton.GetComponent<TooltipTrigger>().tooltipNumber = 0;

            // Recipe 160 is blocked while the first player party already has any siege machine
            // attached; the Count checks come first so an empty party list is never indexed.
            if (SelectedRecipe.isMachine && SelectedRecipe.recipeNumber == 160 && Lists.PlayerPartyList.Count > 0 && Lists.PlayerPartyList[0].SiegeMachinesAttached.Count > 0)
            {
                ToggleButtons.HideButton(CraftButton);
                CraftButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.onlyOneSiegeMachine);
            }

            // The label is hidden, then shown with a building message when the recipe's building
            // is missing.
            RequiredLabel.gameObject.SetActive(false);

            // When several type flags are set, the later check overwrites the text, so the order
            // melee, ranged, armor, machine decides which building is named.
            if (!SelectedRecipe.CheckIfBuildingPresent())
            {
                RequiredLabel.gameObject.SetActive(true);

                if (SelectedRecipe.isMeleeWeapon)
                {
                    RequiredLabel.text = GameText.blackSmith + " " + GameText.properBuildingRequired;
                }
                if (SelectedRecipe.isRangedWeapon)
                {
                    RequiredLabel.text = GameText.metalPress + " " + GameText.properBuildingRequired;
                }
                if (SelectedRecipe.isArmor)
                {
                    RequiredLabel.text = GameText.armorShop + " " + GameText.properBuildingRequired;
                }
                if (SelectedRecipe.isMachine)
                {
                    RequiredLabel.text = GameText.siegeFactory + " " + GameText.properBuildingRequired;
                }
            }

            // While showRequiredLabel is true and a player party exists, the label is forced
            // visible with whatever text it has, which is empty unless a message was set above.
            // Recipe 160 with a siege machine already attached to the first party overrides it
            // with the one-machine message; CraftItem clears showRequiredLabel so this is skipped
            // right after crafting.
            if (Lists.PlayerPartyList.Count != 0 && showRequiredLabel == true)
            {
                RequiredLabel.gameObject.SetActive(true);

                if (SelectedRecipe.isMachine && Lists.PlayerPartyList[0].SiegeMachinesAttached.Count > 0 && SelectedRecipe.recipeNumber == 160)
                {
                    RequiredLabel.text = GameText.onlyOneSiegeMachine;
                }
            }

            int _bonus = 0;

            if (SelectedRecipe.isMeleeWeapon)
            {
                _bonus = _bonus + Raiders.PlayerOperation.CalculateMeleeWeaponSuccessBonus();
            }
            if (SelectedRecipe.isRangedWeapon)
            {
                _bonus = _bonus + Raiders.PlayerOperation.CalculateRangedWeaponSuccessBonus();
            }
            if (SelectedRecipe.isArmor)
            {
                _bonus = _bonus + Raiders.PlayerOperation.CalculateArmorSuccessBonus();
            }
            if (SelectedRecipe.isMachine)
            {
                if (SelectedRecipe.recipeNumber == 160)
                {
                    _bonus = _bonus + Raiders.PlayerOperation.CalculateMachineSuccessBonus();
                }
                else
                {
                    _bonus = 0;
                }
            }
        }
        else
        {
            RecipePanel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Lists the recipe's ActionsAvailable by name in the actions grid, one text box each with its
    /// icon hidden; the grid is cleared first.
    /// </summary>
    private void PopulateActions()
    {
        for (int i = 0; i < ActionsGrid.transform.childCount; i++)
        {
            Destroy(ActionsGrid.transform.GetChild(i).gameObject);
        }

        foreach(Action _action in SelectedRecipe.ActionsAvailable)
        {
            // The UI-IconTextTwo prefab is loaded from Resources by name for each action.
            GameObject box = (GameObject)Instantiate(Resources.Load("UI-IconTextTwo"));
            box.transform.SetParent(ActionsGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            IconText _element = box.GetComponent<IconText>();

            // Only the name is shown, so the box's portrait image is switched off.
            _element.Portrait.gameObject.SetActive(false);
            _element.Label.text = _action.GetName();
        }
    }

    /// <summary>
    /// Crafts SelectedRecipe through the recipe's own CraftItem, then shows a result line below the
    /// panel. SelectedRecipe must be set when this runs.
    /// </summary>
    public void CraftItem()
    {
        // The recipe performs the crafting itself; this method only reports and redraws
        // afterwards.
        SelectedRecipe.CraftItem();

        //ACHIEVEMENT
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_1_20");

        GameSounds.instance.PlaySubButton();
        GameSounds.instance.PlayCrafting(1);
        RecipePanel.ChanceDescription.gameObject.SetActive(true);
        // Every recipe except 161 shows MessageOutput.craftingSuccessMessage, which is read after
        // CraftItem has run; recipe 161 shows GameText.craftChance1 instead.
        if (SelectedRecipe.recipeNumber != 161)
        {
            RecipePanel.ChanceDescription.text = MessageOutput.craftingSuccessMessage;
        }
        else
        {
            RecipePanel.ChanceDescription.text = GameText.craftChance1;
        }
        // Clearing the flag makes the redraw skip the forced RequiredLabel display; opening the
        // screen or switching recipe categories sets it back to true.
        showRequiredLabel = false;
        // Redrawing refreshes the stock figures in the resource rows and the craft button after
        // resources were spent.
        OpenCrafting();
    }

    /// <summary>
    /// Rebuilds the land sail grid, one box per located schematic. Rows 0 to 5 of each box show
    /// cloth, wood, plastic, steel, rubber and leather as required amount then stock, each hidden
    /// when the requirement is 0. The build button appears only for an unbuilt schematic whose own
    /// CheckEnoughResources passes.
    /// </summary>
    private void PopulateSchematics()
    {
        // The none label stays active and is emptied, rather than hidden, when schematics exist.
        NoneLabelSchematics.gameObject.SetActive(true);
        if(Raiders.PlayerOperation.OrganizationLandSailSchematics.Count == 0)
        {
            NoneLabelSchematics.text = GameText.noSchematicsFound;
        }
        else
        {
            NoneLabelSchematics.text = "";
        }

        for (int i = 0; i < LandSailGrid.transform.childCount; i++)
        {
            Destroy(LandSailGrid.transform.GetChild(i).gameObject);
        }

        // Each box is built from the shared prefab loaded by name; the same prefab serves the
        // artillery grid.
        foreach (LandSailSchematic _schematic in Raiders.PlayerOperation.OrganizationLandSailSchematics)
        {
            GameObject box = (GameObject)Instantiate(Resources.Load("UI-LandSailBox"));
            box.transform.SetParent(LandSailGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            LandSailBox _element = box.GetComponent<LandSailBox>();

            _element.ItemLabel.text = _schematic.GetName();
            // Schematic sprites are indexed by iconNumber in GameSprites.Schematics.
            _element.ItemImage.sprite = GameSprites.instance.Schematics[_schematic.iconNumber];
            _element.ItemDescription.text = _schematic.GetDescription();

            // The hideout is looked up inside the loop; it is the same first entry of
            // Lists.PlayerBaseList on every pass.
            RaiderHideout _hideout = Lists.PlayerBaseList[0];

            if (_schematic.clothRequired != 0)
            {
                _element.IconTextArray[0].gameObject.SetActive(true);
                _element.IconTextArray[0].Label.text = (_schematic.clothRequired + " (" + _hideout.inventoryCloth + ")");
            }
            else
            {
                _element.IconTextArray[0].gameObject.SetActive(false);
            }

            if (_schematic.woodRequired != 0)
            {
                _element.IconTextArray[1].gameObject.SetActive(true);
                _element.IconTextArray[1].Label.text = (_schematic.woodRequired + " (" + _hideout.inventoryWood + ")");
            }
            else
            {
                _element.IconTextArray[1].gameObject.SetActive(false);
            }

            if (_schematic.plasticRequired != 0)
            {
                _element.IconTextArray[2].gameObject.SetActive(true);
                _element.IconTextArray[2].Label.text = (_schematic.plasticRequired + " (" + _hideout.inventoryPlastic + ")");
            }
            else
            {
                _element.IconTextArray[2].gameObject.SetActive(false);
            }

            if (_schematic.steelRequired != 0)
            {
                _element.IconTextArray[3].gameObject.SetActive(true);
                _element.IconTextArray[3].Label.text = (_schematic.steelRequired + " (" + _hideout.inventorySteel + ")");
            }
            else
            {
                _element.IconTextArray[3].gameObject.SetActive(false);
            }

            if (_schematic.rubberRequired != 0)
            {
                _element.IconTextArray[4].gameObject.SetActive(true);
                _element.IconTextArray[4].Label.text = (_schematic.rubberRequired + " (" + _hideout.inventoryRubber + ")");
            }
            else
            {
                _element.IconTextArray[4].gameObject.SetActive(false);
            }

            if (_schematic.leatherRequired != 0)
            {
                _element.IconTextArray[5].gameObject.SetActive(true);
                _element.IconTextArray[5].Label.text = (_schematic.leatherRequired + " (" + _hideout.inventoryLeather + ")");
            }
            else
            {
                _element.IconTextArray[5].gameObject.SetActive(false);
            }

            // Both conditions are needed: a built schematic never offers the button, even when
            // resources would suffice.
            if (_schematic.isBuilt == false && _schematic.CheckEnoughResources())
            {
                _element.BuildButton.gameObject.SetActive(true);
            }
            else
            {
                _element.BuildButton.gameObject.SetActive(false);
            }

            // The listener is bound even when the button is hidden; the closure captures this
            // schematic for BuildSchematic.
            _element.BuildButton.onClick.RemoveAllListeners();
            _element.BuildButton.onClick.AddListener(delegate { BuildSchematic(_schematic); });

            // The box's NoneLabel first says not enough resources and is then overwritten with
            // built when isBuilt is true, so a built schematic always reads built. When neither
            // holds, the label keeps whatever text the prefab gives it.
            if (_schematic.CheckEnoughResources() == false)
            {
                _element.NoneLabel.text = GameText.notEnoughResources;
            }

            if (_schematic.isBuilt == true)
            {
                _element.NoneLabel.text = GameText.built;
            }
        }
    }

    /// <summary>
    /// Builds the schematic through its own CraftSchematic, plays the sounds and reopens the land
    /// sail section, which refreshes the built status, the count and every button.
    /// </summary>
    public void BuildSchematic(LandSailSchematic _schematic)
    {
        _schematic.CraftSchematic();
        GameSounds.instance.PlaySubButton();
        GameSounds.instance.PlayCrafting(0);
        OpenLandSail();
    }

    /// <summary>
    /// Artillery version of PopulateSchematics, using the same UI-LandSailBox prefab with sprites
    /// from ArtillerySchematics and BuildArtillerySchematic as the click handler. Only plastic,
    /// steel and rubber are read, so rows 0, 1 and 5 are always hidden and rows 2 to 4 follow the
    /// nonzero rule.
    /// </summary>
    private void PopulateArtillerySchematics()
    {
        // The none label stays active and is emptied when schematics exist, as in the land sail
        // grid.
        NoneArtilleryLabelSchematics.gameObject.SetActive(true);
        if (Raiders.PlayerOperation.OrganizationArtillerySchematics.Count == 0)
        {
            NoneArtilleryLabelSchematics.text = GameText.noSchematicsFound;
        }
        else
        {
            NoneArtilleryLabelSchematics.text = "";
        }

        for (int i = 0; i < ArtilleryGrid.transform.childCount; i++)
        {
            Destroy(ArtilleryGrid.transform.GetChild(i).gameObject);
        }

        foreach (ArtillerySchematic _schematic in Raiders.PlayerOperation.OrganizationArtillerySchematics)
        {
            GameObject box = (GameObject)Instantiate(Resources.Load("UI-LandSailBox"));
            box.transform.SetParent(ArtilleryGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            LandSailBox _element = box.GetComponent<LandSailBox>();

            _element.ItemLabel.text = _schematic.GetName();
            _element.ItemImage.sprite = GameSprites.instance.ArtillerySchematics[_schematic.iconNumber];
            _element.ItemDescription.text = _schematic.GetDescription();

            RaiderHideout _hideout = Lists.PlayerBaseList[0];

            // Rows 0, 1 and 5 are hidden on every artillery box since no cloth, wood or leather
            // requirement is read.
            _element.IconTextArray[0].gameObject.SetActive(false);
            _element.IconTextArray[1].gameObject.SetActive(false);
            _element.IconTextArray[5].gameObject.SetActive(false);

            if (_schematic.plasticRequired != 0)
            {
                _element.IconTextArray[2].gameObject.SetActive(true);
                _element.IconTextArray[2].Label.text = (_schematic.plasticRequired + " (" + _hideout.inventoryPlastic + ")");
            }
            else
            {
                _element.IconTextArray[2].gameObject.SetActive(false);
            }

            if (_schematic.steelRequired != 0)
            {
                _element.IconTextArray[3].gameObject.SetActive(true);
                _element.IconTextArray[3].Label.text = (_schematic.steelRequired + " (" + _hideout.inventorySteel + ")");
            }
            else
            {
                _element.IconTextArray[3].gameObject.SetActive(false);
            }

            if (_schematic.rubberRequired != 0)
            {
                _element.IconTextArray[4].gameObject.SetActive(true);
                _element.IconTextArray[4].Label.text = (_schematic.rubberRequired + " (" + _hideout.inventoryRubber + ")");
            }
            else
            {
                _element.IconTextArray[4].gameObject.SetActive(false);
            }

            // The build button appears only for an unbuilt schematic with enough resources.
            if (_schematic.isBuilt == false && _schematic.CheckEnoughResources())
            {
                _element.BuildButton.gameObject.SetActive(true);
            }
            else
            {
                _element.BuildButton.gameObject.SetActive(false);
            }

            // The click builds this artillery schematic; the closure captures it.
            _element.BuildButton.onClick.RemoveAllListeners();
            _element.BuildButton.onClick.AddListener(delegate { BuildArtillerySchematic(_schematic); });

            // Not enough resources is written first and overwritten by built, so a built schematic
            // always reads built.
            if (_schematic.CheckEnoughResources() == false)
            {
                _element.NoneLabel.text = GameText.notEnoughResources;
            }

            if (_schematic.isBuilt == true)
            {
                _element.NoneLabel.text = GameText.built;
            }
        }
    }

    /// <summary>
    /// Artillery counterpart of BuildSchematic; reopens the artillery section afterwards to refresh
    /// status, count and buttons.
    /// </summary>
    public void BuildArtillerySchematic(ArtillerySchematic _schematic)
    {
        _schematic.CraftSchematic();
        GameSounds.instance.PlaySubButton();
        GameSounds.instance.PlayCrafting(0);
        OpenArtillery();
    }

    /// <summary>
    /// Sets an Image to a recipe's sprite by recipeCategory: 0 to 3 helmet arrays, 4 to 7 armor
    /// arrays, 8 and 9 shield arrays, 10 to 15 through GetWeaponIcon, 16 and 17 the siege machine
    /// array. Any other category leaves the image's current sprite in place.
    /// </summary>
    private void GetRecipePortrait(Recipe _recipe, Image _image)
    {
        switch (_recipe.recipeCategory)
        {
            case 0:
                _image.sprite = GameSprites.instance.LightHelmets[_recipe.iconNumber];
                break;
            case 1:
                _image.sprite = GameSprites.instance.MediumHelmets[_recipe.iconNumber];
                break;
            case 2:
                _image.sprite = GameSprites.instance.HeavyHelmets[_recipe.iconNumber];
                break;
            case 3:
                _image.sprite = GameSprites.instance.VeryHeavyHelmets[_recipe.iconNumber];
                break;
            case 4:
                _image.sprite = GameSprites.instance.LightArmor[_recipe.iconNumber];
                break;
            case 5:
                _image.sprite = GameSprites.instance.MediumArmor[_recipe.iconNumber];
                break;
            case 6:
                _image.sprite = GameSprites.instance.HeavyArmor[_recipe.iconNumber];
                break;
            case 7:
                _image.sprite = GameSprites.instance.SoldierArmor[_recipe.iconNumber];
                break;
            case 8:
                _image.sprite = GameSprites.instance.ShieldsLight[_recipe.iconNumber];
                break;
            case 9:
                _image.sprite = GameSprites.instance.ShieldsHeavy[_recipe.iconNumber];
                break;
            case 10:
                // Each weapon category from 10 to 15 hands the recipe to GetWeaponIcon, which
                // picks the sprite itself.
                GameSprites.instance.GetWeaponIcon(_image, _recipe);
                break;
            case 11:
                GameSprites.instance.GetWeaponIcon(_image, _recipe);
                break;
            case 12:
                GameSprites.instance.GetWeaponIcon(_image, _recipe);
                break;
            case 13:
                GameSprites.instance.GetWeaponIcon(_image, _recipe);
                break;
            case 14:
                GameSprites.instance.GetWeaponIcon(_image, _recipe);
                break;
            case 15:
                GameSprites.instance.GetWeaponIcon(_image, _recipe);
                break;
            case 16:
                _image.sprite = GameSprites.instance.SiegeMachines[_recipe.iconNumber];
                break;
            case 17:
                _image.sprite = GameSprites.instance.SiegeMachines[_recipe.iconNumber];
                break;
        }
    }

    /// <summary>
    /// Every weapon category from 10 to 15 goes to GetWeaponIcon; a weapon with another
    /// itemCategory leaves the panel portrait unchanged.
    /// </summary>
    private void GetWeaponPortrait(Weapon _weapon, Image _image)
    {
        switch (_weapon.itemCategory)
        {
            case 10:
                GameSprites.instance.GetWeaponIcon(_image, _weapon);
                break;
            case 11:
                GameSprites.instance.GetWeaponIcon(_image, _weapon);
                break;
            case 12:
                GameSprites.instance.GetWeaponIcon(_image, _weapon);
                break;
            case 13:
                GameSprites.instance.GetWeaponIcon(_image, _weapon);
                break;
            case 14:
                GameSprites.instance.GetWeaponIcon(_image, _weapon);
                break;
            case 15:
                GameSprites.instance.GetWeaponIcon(_image, _weapon);
                break;
        }
    }

    /// <summary>
    /// Armor portraits need no category switch; GetArmorIcon receives the armor itself.
    /// </summary>
    private void GetArmorPortrait(Armor _armor, Image _image)
    {
        GameSprites.instance.GetArmorIcon(_image, _armor);
    }

    /// <summary>
    /// Helmet categories 0 to 3 all go to GetHelmetIcon; any other category leaves the portrait
    /// unchanged.
    /// </summary>
    private void GetHelmetPortrait(Helmet _helmet, Image _image)
    {
        switch (_helmet.itemCategory)
        {
            case 0:
                GameSprites.instance.GetHelmetIcon(_image, _helmet);
                break;
            case 1:
                GameSprites.instance.GetHelmetIcon(_image, _helmet);
                break;
            case 2:
                GameSprites.instance.GetHelmetIcon(_image, _helmet);
                break;
            case 3:
                GameSprites.instance.GetHelmetIcon(_image, _helmet);
                break;
        }
    }

    /// <summary>
    /// Returns true when the recipe list for the item's itemMasterCategory holds a recipe whose
    /// recipeNumber equals the item's itemNumber: 0 helmets, 1 shields, 2 armor, 3 weapons. Any
    /// other master category returns false.
    /// </summary>
    private bool CheckIfRecipeKnown(Item _item)
    {
        bool _return = false;

        switch (_item.itemMasterCategory)
        {
            case 0:
                foreach (Recipe _recipe in Lists.HelmetRecipes)
                {
                    // Each list is scanned linearly and the inner break stops at the first match;
                    // the outer break then leaves the switch.
                    if (_recipe.recipeNumber == _item.itemNumber)
                    {
                        _return = true;
                        break;
                    }
                }
                break;
            case 1:
                //SHIELDS
                foreach (Recipe _recipe in Lists.ShieldRecipes)
                {
                    if (_recipe.recipeNumber == _item.itemNumber)
                    {
                        _return = true;
                        break;
                    }
                }
                break;
            case 2:
                //ARMOR
                foreach (Recipe _recipe in Lists.ArmorRecipes)
                {
                    if (_recipe.recipeNumber == _item.itemNumber)
                    {
                        _return = true;
                        break;
                    }
                }
                break;
            case 3:
                foreach (Recipe _recipe in Lists.WeaponRecipes)
                {
                    if (_recipe.recipeNumber == _item.itemNumber)
                    {
                        _return = true;
                        break;
                    }
                }
                break;
        }

        // The result is false unless a matching recipe was found.
        return _return;
    }
}
