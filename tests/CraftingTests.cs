/*
 * Drives the crafting screen and the helmet market of captured locations end to end through the
 * text host. Each test starts a fresh game with NewGame.Start, sets hideout stock, organization
 * items or location state directly, then issues host commands (call, click, show, rightclick) and
 * checks both model fields and the rendered screen text. The static helpers read the current game
 * through Raiders.PlayerOperation and the first hideout, so they only hold after NewGame.Start has
 * run. Screen asserts match host lines made of an object path, a colon and that object's label
 * text.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Crafting, breakdown, modifications, upgrades, schematics (CraftingScreen) and the
/// helmet market of a captured location (HelmetWindow), through the host.
/// </summary>
public class CraftingTests
{
    /// <summary>
    /// Expression-bodied, so each access reads the game created by the latest NewGame.Start rather
    /// than a value cached from an earlier test.
    /// </summary>
    static PlayerOrganization Organization => Raiders.PlayerOperation;
    static RaiderHideout Hideout => Lists.PlayerBaseList[0];

    static string Show()
    {
        // The returned dump lists every visible object of the screen as "path: text", which is
        // what the Assert.Contains checks below search.
        return Program.Run("show CraftingScreen");
    }

    /// <summary>The organization window's crafting tab, the player's way to the screen.</summary>
    static void OpenCrafting()
    {
        // The organization window is opened before its crafting tab is selected, the same order
        // the player takes.
        Program.Run("call OperationWindow.Open");
        Program.Run("call OperationWindow.ShowCrafting");
    }

    static bool Greyed(string _field)
    {
        // The state is read by really clicking: a greyed button makes the host answer with the
        // refusal text, but a live button takes the click as a normal one, so a false result means
        // the action also ran.
        return Program.Run("click " + _field).Contains("cannot be clicked now");
    }

    static void Stock(int _steel, int _plastic, int _leather, int _cloth)
    {
        // Only these four counts are set; wood, rubber, camels and the rest keep whatever the new
        // game gave the hideout.
        Hideout.inventorySteel = _steel;
        Hideout.inventoryPlastic = _plastic;
        Hideout.inventoryLeather = _leather;
        Hideout.inventoryCloth = _cloth;
    }

    static Modification Mod(int _number)
    {
        // Modification picks its own number when constructed, so new ones are built until one
        // carries the wanted number; the loop only ends once the constructor produces it.
        Modification _mod;
        do
        {
            _mod = new Modification();
        } while (_mod.modificationNumber != _number);
        return _mod;
    }

    static Helmet NewHelmet(int _category, int _number)
    {
        // As the screens below show, category 1 number 100 yields the Pith Helmet and category 2
        // number 203 the Brodie Helmet.
        Helmet _helmet = new Helmet();
        _helmet.InitializeItem(_category, _number, false);
        return _helmet;
    }

    [Fact]
    public void CraftsTheSelectedRecipeIntoTheStockpile()
    {
        NewGame.Start();
        // With plastic 20 and cloth 30, the recipe labels read required then stock in brackets: "4
        // (20)" and "10 (30)".
        Stock(0, 20, 0, 30);
        Hideout.BuildingsConstructed.Add(new Building { buildingType = 20 });

        OpenCrafting();
        string screen = Show();
        Assert.Contains("RecipeGrid/InventoryBoxCrafting(Clone)/ItemLabel: Potato Sack", screen);
        Assert.Single(Lists.HelmetRecipes);
        Assert.Contains("RecipePanel/ResourceTextArray1/LabelTwo: 4 (20)", screen);
        Assert.Contains("RecipePanel/ResourceTextArray3/LabelTwo: 10 (30)", screen);

        // The craft takes exactly the recipe cost: plastic 20 - 4 = 16 and cloth 30 - 10 = 20, and
        // the panel then shows "4 (16)".
        Program.Run("call CraftingScreen.CraftItem");

        Helmet crafted = Assert.Single(Organization.OrganizationHelmets);
        Assert.Equal(0, crafted.itemNumber);
        Assert.True(crafted.isCraftedItem);
        // Crafted armor is only bounded, not fixed, so the test accepts any value from 1 to 3.
        Assert.InRange(crafted.GetArmorPoints(), 1, 3);
        Assert.Equal(16, Hideout.inventoryPlastic);
        Assert.Equal(20, Hideout.inventoryCloth);
        screen = Show();
        Assert.Contains("RecipePanel/ChanceDescription: " + MessageOutput.craftingSuccessMessage, screen);
        Assert.Contains("RecipePanel/ResourceTextArray1/LabelTwo: 4 (16)", screen);
    }

    [Fact]
    public void CraftRefusedWhenMaterialsOrTheBuildingAreMissing()
    {
        NewGame.Start();
        // Cloth 9 is one short of the 10 the recipe needs, while the other materials are
        // plentiful, so only cloth can be blamed for the greyed button.
        Stock(100, 100, 100, 9);
        Hideout.BuildingsConstructed.Add(new Building { buildingType = 20 });
        OpenCrafting();
        Assert.True(Greyed("CraftingScreen.CraftButton"));

        Hideout.inventoryCloth = 10;
        // Toggling the section again re-renders the panel so it reads the new cloth count; without
        // it the button would keep its earlier state.
        Program.Run("call CraftingScreen.ToggleCrafting");
        // Because Greyed clicks a live button, this check also sends a real click to the craft
        // button.
        Assert.False(Greyed("CraftingScreen.CraftButton"));

        // Weapons need a blacksmith, which the hideout lacks.
        Program.Run("call CraftingScreen.ToggleWeapons");
        string screen = Show();
        // The weapons section selects its first recipe, which the recipe label and the requirement
        // line identify.
        Assert.Contains("RecipePanel/Label: Machete", screen);
        Assert.Contains("RequiredLabel: Blacksmith Building Required", screen);
        Assert.True(Greyed("CraftingScreen.CraftButton"));
    }

    [Fact]
    public void SiegersAreOneAPartyWhileRoadMinesAreNot()
    {
        NewGame.Start();
        // Plenty of each material, so the only limits the test meets are the one-sieger rule and
        // the saltpeter left for mines.
        Hideout.inventorySteel = 200;
        Hideout.inventoryPlastic = 100;
        Hideout.inventoryWood = 100;
        Hideout.inventoryRubber = 100;
        Hideout.inventorySaltpeter = 100;
        Hideout.inventoryCamels = 5;
        Hideout.BuildingsConstructed.Add(new Building { buildingType = 10 });
        Party party = Lists.PlayerPartyList[0];
        OpenCrafting();

        Program.Run("call CraftingScreen.ToggleSiegeMachines");
        Assert.Contains("RecipePanel/Label: Sieger", Show());
        Program.Run("call CraftingScreen.CraftItem");
        // The sieger goes onto the first party rather than the stockpile; its cost is traced by
        // steel 200 - 120 = 80 and camels 5 - 3 = 2.
        Assert.Equal(6000, Assert.Single(party.SiegeMachinesAttached).itemNumber);
        Assert.Equal(120, Hideout.inventorySteel);
        Assert.Equal(3, Hideout.inventoryCamels);
        // A party holding a sieger cannot get another, so the button greys even though materials
        // remain.
        Assert.True(Greyed("CraftingScreen.CraftButton"));
        Program.Run("call CraftingScreen.ToggleSiegeMachines");
        Assert.Contains("RequiredLabel: " + GameText.onlyOneSiegeMachine, Show());

        // The second box of the recipe grid is clicked by index to select the road mine.
        Program.Run("click CraftingScreen.RecipeGrid/1.PanelButton");
        Assert.Contains("RecipePanel/Label: Road Mine", Show());
        Program.Run("call CraftingScreen.CraftItem");
        Program.Run("call CraftingScreen.CraftItem");
        // Two mines join the sieger for three machines; saltpeter 100 - 20 = 80 gives 40 per mine,
        // and the one-per-party rule does not touch them.
        Assert.Equal(3, party.SiegeMachinesAttached.Count);
        Assert.Equal(20, Hideout.inventorySaltpeter);
        Assert.Contains("RecipePanel/ChanceDescription: Regular Success", Show());
    }

    [Fact]
    public void BreakdownReturnsHalfTheMaterialsAndTeachesTheRecipe()
    {
        NewGame.Start();
        Helmet brodie = NewHelmet(2, 203);
        Organization.OrganizationHelmets.Add(brodie);
        OpenCrafting();

        Program.Run("call CraftingScreen.ToggleBreakdown");
        string screen = Show();
        Assert.Contains("ItemLabel: Brodie Helmet", screen);
        // ResourceLabels0 to 3 follow the order cloth, leather, plastic, steel used in the check
        // below, so the 3 and 5 shown are what the breakdown pays out.
        Assert.Contains("ResourceLabels0/LabelTwo: 3", screen);
        Assert.Contains("ResourceLabels3/LabelTwo: 5", screen);

        Program.Run("call CraftingScreen.BreakdownItem");

        // The broken-down helmet leaves the organization and its materials land in the hideout.
        Assert.Empty(Organization.OrganizationHelmets);
        Assert.Equal(new[] { 3, 4, 4, 5 }, new[] { Hideout.inventoryCloth, Hideout.inventoryLeather, Hideout.inventoryPlastic, Hideout.inventorySteel });
        // Breaking down an item of an unknown recipe adds that recipe to HelmetRecipes.
        Assert.Contains(Lists.HelmetRecipes, r => r.recipeNumber == 203);
        // With the brodie gone the breakdown list moves on to another item the new game gave the
        // organization.
        Assert.Contains("ItemLabel: Water Purifier", Show());

        // A second item of a known recipe teaches nothing new.
        Organization.OrganizationHelmets.Add(NewHelmet(2, 203));
        // Re-rendering the breakdown section lists the newly added brodie before it is broken
        // down.
        Program.Run("call CraftingScreen.ToggleBreakdown");
        Program.Run("call CraftingScreen.BreakdownItem");
        Assert.Single(Lists.HelmetRecipes, r => r.recipeNumber == 203);
        // Cloth 3 + 3 = 6: the materials are still paid even though the recipe is already known
        // and no duplicate is added.
        Assert.Equal(6, Hideout.inventoryCloth);
    }

    [Fact]
    public void ModificationIsAttachedOnceOfEachKind()
    {
        NewGame.Start();
        Helmet helmet = NewHelmet(1, 100);
        Organization.OrganizationHelmets.Add(helmet);
        // Two modifications of kind 101 and one of kind 1, so both the duplicate rule and the
        // filtering by item type can be checked.
        Organization.OrganizationHelmetModifications.Add(Mod(101));
        Organization.OrganizationHelmetModifications.Add(Mod(101));
        Organization.OrganizationHelmetModifications.Add(Mod(1));
        OpenCrafting();

        // Argument 0 opens the helmet part of the modification section, as the Pith Helmet panel
        // that follows shows.
        Program.Run("call CraftingScreen.ToggleModification 0");
        ClickStockpilesLastItem();
        string screen = Show();
        Assert.Contains("ModificationPanel/Label: Pith Helmet", screen);
        Assert.Contains("ModificationPanel/StatTextArray0/Label: 3", screen);
        // The pith helmet starts at 3 armor with none of its three slots used.
        Assert.Contains("ModsAttachedLabel: Modifications Attached (0/3)", screen);
        // The weapon mod is not offered for a helmet.
        Assert.Equal(2, CraftingScreenGrid("ModificationsInventoryGrid"));

        // The first offered box is a kind-101 modification; attaching it raises armor 3 to 4 and
        // fills one slot of three.
        Program.Run("click CraftingScreen.ModificationsInventoryGrid/0.PanelButton");
        Assert.Equal(4, helmet.GetArmorPoints());
        screen = Show();
        Assert.Contains("ModificationPanel/StatTextArray0/Label: 4", screen);
        Assert.Contains("ModsAttachedLabel: Modifications Attached (1/3)", screen);

        // The same kind twice is refused and the mod stays in the stock.
        Program.Run("click CraftingScreen.ModificationsInventoryGrid/0.PanelButton");
        Assert.Single(helmet.ModificationsAttached);
        // Three modifications minus the attached one leaves two, and the refused second attempt
        // removes nothing more.
        Assert.Equal(2, Organization.OrganizationHelmetModifications.Count);
        Assert.Equal(4, helmet.GetArmorPoints());
    }

    static int CraftingScreenGrid(string _grid)
    {
        // Reads the named public field of the live CraftingScreen by reflection and counts the
        // grid's child boxes; a name that is not a public instance field makes GetField return
        // null and the call throw.
        return ((GridLayoutGroup)typeof(CraftingScreen).GetField(_grid).GetValue(OperationWindow.instance.CraftingScreen)).transform.childCount;
    }

    /// <summary>Selects the last box of the modification section's grid: the raiders' equipped
    /// items come first, then the stockpile's.</summary>
    static void ClickStockpilesLastItem()
    {
        // childCount - 1 is the last box, so with the stockpile after equipped items this selects
        // the most recently added organization item.
        Program.Run("click CraftingScreen.InventoryItemForModificationGrid/" + (CraftingScreenGrid("InventoryItemForModificationGrid") - 1) + ".PanelButton");
    }

    [Fact]
    public void ItemIsUpgradedOnceWhenTheMaterialsAllow()
    {
        NewGame.Start();
        Weapon machete = new Weapon();
        // Category 10 number 1000 yields the Machete, as the panel label confirms.
        machete.InitializeItem(10, 1000, false);
        Organization.OrganizationWeapons.Add(machete);
        int damage = machete.GetWeaponDamage();
        // Steel and plastic match the upgrade cost exactly, leather is one short, so leather alone
        // keeps the upgrade button greyed.
        Stock(GameData.weaponUpgradeSteel, GameData.weaponUpgradePlastic, GameData.weaponUpgradeLeather - 1, 0);
        OpenCrafting();

        Program.Run("call CraftingScreen.ToggleModification 2");
        ClickStockpilesLastItem();
        string screen = Show();
        Assert.Contains("ModificationPanel/Label: Machete", screen);
        // The upgrade lines read required then stock, equal here because the stock is exactly the
        // cost.
        Assert.Contains("UpgradeResources1/Label: " + GameData.weaponUpgradePlastic + " (" + GameData.weaponUpgradePlastic + ")", screen);
        Assert.True(Greyed("CraftingScreen.UpgradeButton"));

        Hideout.inventoryLeather++;
        // Re-selecting the item refreshes the panel so the upgrade button reads the new leather
        // count.
        ClickStockpilesLastItem();
        Program.Run("click CraftingScreen.UpgradeButton");

        Assert.True(machete.isUpgraded);
        Assert.Equal(damage + GameData.upgradeHitDamageBonus, machete.GetWeaponDamage());
        // Stock equal to the cost leaves every used material at zero.
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Hideout.inventorySteel, Hideout.inventoryPlastic, Hideout.inventoryLeather });
        // An upgraded item no longer shows the upgrade button, so it cannot be upgraded twice.
        Assert.False(OperationWindow.instance.CraftingScreen.UpgradeButton.gameObject.activeSelf);
    }

    [Fact]
    public void FoundLandSailPartIsBuiltWhenTheMaterialsAllow()
    {
        NewGame.Start();
        Party party = Lists.PlayerPartyList[0];
        // The schematic found on the first special tile that holds one is kept so the test can
        // check that the same object is picked up.
        Tile site = Lists.SpecialTileSideBar.First(t => t.SchematicsAttached.Count > 0);
        LandSailSchematic found = site.SchematicsAttached[0];
        // The party is moved onto the tile before scavenging, since scavenging acts on the tile
        // where the party stands.
        party.transform.position = site.transform.position;
        Program.Run("call Party.ScavengeTile");
        Assert.Same(found, Assert.Single(Organization.OrganizationLandSailSchematics));

        OpenCrafting();
        Program.Run("call CraftingScreen.ToggleLandSail");
        string screen = Show();
        // One of six parts is known.
        Assert.Contains("SchematicsLocated/Label: Schematics Located: 1/6", screen);
        Assert.Contains("LandSailGrid/UI-LandSailBox(Clone)/ItemLabel: " + found.GetName(), screen);
        Assert.Contains("NoneLabel: Not enough resources", screen);
        // With no materials the part's box shows the shortage and its build button is greyed.
        Assert.True(Greyed("CraftingScreen.LandSailGrid/0.BuildButton"));

        // Stocking exactly each required amount makes the build possible and lets the zero-sum
        // check below prove the full cost was taken.
        Hideout.inventoryCloth = found.clothRequired;
        Hideout.inventoryWood = found.woodRequired;
        Hideout.inventoryPlastic = found.plasticRequired;
        Hideout.inventorySteel = found.steelRequired;
        Hideout.inventoryRubber = found.rubberRequired;
        Hideout.inventoryLeather = found.leatherRequired;
        // Re-rendering is needed for the build button to see the new stock.
        Program.Run("call CraftingScreen.ToggleLandSail");
        Program.Run("click CraftingScreen.LandSailGrid/0.BuildButton");

        Assert.True(found.isBuilt);
        Assert.Equal(0, Hideout.inventoryCloth + Hideout.inventoryWood + Hideout.inventoryPlastic + Hideout.inventorySteel + Hideout.inventoryRubber + Hideout.inventoryLeather);
        screen = Show();
        Assert.Contains("UI-LandSailBox(Clone)/NoneLabel: Built", screen);
        // The part is built, but the land sail itself needs all six parts.
        Assert.Contains("LandSailStatus/Label: Land Sail Status: Not Built", screen);

        // The land sail is built with the last of its six parts.
        for (int i = 0; i < 6; i++)
        {
            // Skipping the found part's number gives each schematic number 0 to 5 exactly once.
            if (i != found.schematicNumber)
            {
                Organization.OrganizationLandSailSchematics.Add(new LandSailSchematic(i) { isBuilt = true });
            }
        }
        // List index 1 is the first part added by the loop; unbuilding it leaves exactly one part
        // to build, matched to grid box 1 below.
        Organization.OrganizationLandSailSchematics[1].isBuilt = false;
        Stock(500, 500, 500, 500);
        Hideout.inventoryWood = 500;
        Hideout.inventoryRubber = 500;
        Program.Run("call CraftingScreen.ToggleLandSail");
        Program.Run("click CraftingScreen.LandSailGrid/1.BuildButton");
        // Building the last outstanding part of six sets landSailBuilt.
        Assert.True(Organization.landSailBuilt);
        Assert.Contains("LandSailStatus/Label: Land Sail Status: Built", Show());
    }

    [Fact]
    public void FoundArtilleryPartIsBuiltWhenTheMaterialsAllow()
    {
        NewGame.Start();
        Tile site = Lists.SpecialTileSideBar.First(t => t.ArtillerySchematicsAttached.Count > 0);
        ArtillerySchematic found = site.ArtillerySchematicsAttached[0];
        Lists.PlayerPartyList[0].transform.position = site.transform.position;
        Program.Run("call Party.ScavengeTile");
        Stock(found.steelRequired, found.plasticRequired, 0, 0);
        // Steel and plastic match the cost while rubber is one short, so rubber alone keeps the
        // build greyed.
        Hideout.inventoryRubber = found.rubberRequired - 1;

        OpenCrafting();
        Program.Run("call CraftingScreen.ToggleArtillery");
        string screen = Show();
        Assert.Contains("ArtillerySchematicsLocated/Label: Schematics Located: 1/6", screen);
        Assert.Contains("ArtilleryGrid/UI-LandSailBox(Clone)/ItemLabel: " + found.GetName(), screen);
        Assert.True(Greyed("CraftingScreen.ArtilleryGrid/0.BuildButton"));

        Hideout.inventoryRubber++;
        // Re-rendering lets the build button see the added rubber.
        Program.Run("call CraftingScreen.ToggleArtillery");
        Program.Run("click CraftingScreen.ArtilleryGrid/0.BuildButton");

        Assert.True(found.isBuilt);
        Assert.Equal(0, Hideout.inventorySteel + Hideout.inventoryPlastic + Hideout.inventoryRubber);
        Assert.Contains("ArtilleryGrid/UI-LandSailBox(Clone)/NoneLabel: Built", Show());
        // One built part of six is not enough for artilleryBuilt.
        Assert.False(Organization.artilleryBuilt);
    }

    /// <summary>A new game whose first settlement is captured (as a won battle leaves it) and sells
    /// only the given helmet, with no chips of its own, with its helmet market open.</summary>
    static Settlement OpenMarket(Helmet _forSale)
    {
        NewGame.Start();
        Settlement town = Lists.SettlementList[0];
        town.isCaptured = true;
        town.HelmetsForSale.Clear();
        town.HelmetsForSale.Add(_forSale);
        town.inventoryChips = 0;
        // The tile's grid coordinates are cast to int for the rightclick command, which opens the
        // location screen for that tile.
        Vector2 tile = WorldMapHex.instance.GetTileCoords(town.GetComponent<Tile>());
        Program.Run("rightclick " + (int)tile.x + " " + (int)tile.y);
        // The helmet window only opens from the location screen opened by the right-click.
        Program.Run("call LocationScreen.OpenHelmetWindow");
        return town;
    }

    /// <summary>The map stocks the markets that LocationScreen opens; a captured one sells.</summary>
    [Fact]
    public void ANewMapStocksTheHelmetMarketsOfTheLocations()
    {
        NewGame.Start();
        // Cast lets citadels, industries and settlements be checked in one sequence, since the
        // three lists hold different types.
        foreach (Location market in Lists.CitadelList.Cast<Location>().Concat(Lists.IndustryList).Concat(Lists.SettlementList))
            Assert.True(market.HelmetsForSale.Count >= 3 && market.inventoryChips > 0);
        Industry works = Lists.IndustryList[0];
        works.isCaptured = true;
        Helmet first = works.HelmetsForSale[0];
        // 5000 chips keep the purchase from being refused for lack of chips.
        Organization.chips = 5000;
        Vector2 tile = WorldMapHex.instance.GetTileCoords(works.GetComponent<Tile>());
        Program.Run("rightclick " + (int)tile.x + " " + (int)tile.y);
        Program.Run("call LocationScreen.OpenHelmetWindow");
        Assert.Contains("Label: " + first.GetName(), Program.Run("show HelmetWindow"));

        Program.Run("click HelmetWindow.InventoryGrid/0.BuyButton");
        Assert.Contains(first, Organization.OrganizationHelmets);
    }

    [Fact]
    public void HelmetIsBoughtAndSoldAtACapturedLocation()
    {
        Helmet pith = NewHelmet(1, 100);
        Settlement town = OpenMarket(pith);
        string window = Program.Run("show HelmetWindow");
        Assert.Contains("InventoryGrid/UI-MarketEquipmentPanel(Clone)/Label: Pith Helmet", window);
        // The pith helmet costs 400 and the organization starts the game with 2,000 chips.
        Assert.Contains("InventoryGrid/UI-MarketEquipmentPanel(Clone)/CostLabel: 400", window);
        Assert.Contains("Status/LabelTwo: 2,000", window);

        Program.Run("click HelmetWindow.InventoryGrid/0.BuyButton");

        // Organization 2000 - 400 = 1600; the town, set to 0 chips, receives the 400.
        Assert.Equal(1600, Organization.chips);
        Assert.Equal(400, town.inventoryChips);
        Assert.Same(pith, Assert.Single(Organization.OrganizationHelmets));
        Assert.Empty(town.HelmetsForSale);
        Assert.Equal(400, Organization.goodsPurchased);
        Assert.Contains("Status/LabelTwo: 1,600", Program.Run("show HelmetWindow"));

        // In sell mode the price halves to 200 and the status line shows the town's chips, 400,
        // instead of the organization's.
        Program.Run("call HelmetWindow.SellToggle");
        window = Program.Run("show HelmetWindow");
        Assert.Contains("CostLabel: 200", window);
        Assert.Contains("Status/LabelTwo: 400", window);
        Program.Run("click HelmetWindow.InventoryGrid/0.SellButton");

        // Organization 1600 + 200 = 1800 and town 400 - 200 = 200; the helmet goes back to the
        // town's stock.
        Assert.Equal(1800, Organization.chips);
        Assert.Equal(200, town.inventoryChips);
        Assert.Empty(Organization.OrganizationHelmets);
        Assert.Same(pith, Assert.Single(town.HelmetsForSale));
        Assert.Equal(200, Organization.goodsSold);
        // Each trade appends one line with the signed amount, in the order the trades happened.
        Assert.Equal(new[] { "Goods Purchased: Pith Helmet (-400)", "Goods Sold: Pith Helmet (+200)" }, Lists.Transactions);
    }

    [Fact]
    public void MarketRefusesWhenEitherSideIsShortOfChips()
    {
        Settlement town = OpenMarket(NewHelmet(1, 100));
        // 399 is one chip below the 400 price.
        Organization.chips = 399;
        Program.Run("call HelmetWindow.BuyToggle");
        Assert.True(Greyed("HelmetWindow.InventoryGrid/0.BuyButton"));
        Assert.Empty(Organization.OrganizationHelmets);

        Organization.OrganizationHelmets.Add(NewHelmet(1, 100));
        // 199 is one chip below the 200 the town would pay, so the sale is refused on the town's
        // side.
        town.inventoryChips = 199;
        Program.Run("call HelmetWindow.SellToggle");
        Assert.True(Greyed("HelmetWindow.InventoryGrid/0.SellButton"));
        Assert.Single(Organization.OrganizationHelmets);
        // Neither refused trade moved chips or helmets.
        Assert.Equal(399, Organization.chips);
    }

    [Fact]
    public void HoveredHelmetShowsItsGainsAgainstTheEquippedOne()
    {
        NewGame.Start();
        // This raider has no helmet equipped at first, which the empty-slot comparison below
        // relies on.
        Unit raider = Lists.PlayerUnits[1];
        Helmet pith = NewHelmet(1, 100);
        Organization.OrganizationHelmets.Add(pith);
        RaiderViewScreen sheet = OperationWindow.instance.RaidersSubScreen.RaiderViewScreen;
        sheet.Open(raider);
        // Toggle 2 fills the sheet's inventory grid with helmets.
        Program.Run("call RaiderViewScreen.SelectToggle 2");
        Transform grid = sheet.InventoryGrid.transform;
        // The pith's box is found by its assigned item, since its position in the grid is not
        // fixed.
        ClickableInventoryBox box = Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).GetComponent<ClickableInventoryBox>()).First(b => b.ItemAssigned == pith);

        // An empty slot: the whole helmet is the change, with the head banger's bonus.
        raider.headBangerPerkTaken = true;
        // Hovering is triggered directly with null event data; each call recomputes the comparison
        // from the raider's current state.
        box.OnPointerEnter(null);
        Assert.Equal("+" + (4 + GameData.headBangerBonus), sheet.StatsComparisonLines[1].text);
        Assert.Equal("+3", sheet.StatsComparisonLines[2].text);
        Assert.Equal("-1", sheet.StatsComparisonLines[4].text);

        // Against a heavier helmet: lower stats show "-", a lower penalty "+", no change "--".
        raider.HelmetEquipped.Add(NewHelmet(2, 200));
        box.OnPointerEnter(null);
        Assert.Equal("-3", sheet.StatsComparisonLines[1].text);
        Assert.Equal("-2", sheet.StatsComparisonLines[2].text);
        Assert.Equal("+1", sheet.StatsComparisonLines[3].text);
        Assert.Equal("+2", sheet.StatsComparisonLines[4].text);
        Assert.Equal("--", sheet.StatsComparisonLines[0].text);
    }
}
