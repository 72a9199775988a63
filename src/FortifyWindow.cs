/*
 * Shows the fortification screen for one location. Open stores the location, refreshes the summary
 * stats and the trap panel, then rebuilds the grid with one box per fortification the location
 * offers. Each box shows a name, a description tooltip, a sprite, costs, a unit count and a damage
 * value. Its lock, build button and timer or built label are set from the fortification's state
 * and from the wood and scrap in the first player base. Clicking a build button reopens the whole
 * window, while buying the trap refreshes only the trap panel. Every method reads
 * SelectedLocation, so Open must run first.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class FortifyWindow : MonoBehaviour
{
    /// <summary>
    /// Location whose fortifications are shown. It is set only by Open and read by every other
    /// method here, so ShowStats, ShowTrap, BuildTrap and BuildFortification rely on Open having
    /// run.
    /// </summary>
    [HideInInspector] private Location SelectedLocation;

    [Header("Resources")]
    public IconTextTwoColumns[] ResourceItems;

    [Header("Grid")]
    public GridLayoutGroup FortificationGrid;

    /// <summary>
    /// Trap panel refreshed by ShowTrap: the cost label, the buy button and the icon whose tooltip
    /// follows the trapped state.
    /// </summary>
    [Header("Trap")]
    public IconText TrapResources;
    public Button TrapButton;
    public Image TrapIcon;


    public void Open(Location _location)
    {
        SelectedLocation = _location;

        // Stock is read once from the first player base and used to judge affordability for every
        // box, so the whole grid reflects the amounts at the moment Open runs.
        int currentWoodAmount = Lists.PlayerBaseList[0].inventoryWood;
        int currentScrapAmount = Lists.PlayerBaseList[0].inventoryScrap;

        // Summary and trap panel are refreshed before the grid, and both depend on the
        // SelectedLocation just assigned.
        ShowStats();
        ShowTrap();

        // CLEAR GRID
        for (int t = 0; t < FortificationGrid.transform.childCount; t++)
        {
            // Destroy is deferred to the end of the frame, so childCount stays constant during the
            // loop and every box from a previous Open is removed.
            Destroy(FortificationGrid.transform.GetChild(t).gameObject);
        }

        // SHOW FORTS
        foreach (Fortification _fortification in SelectedLocation.FortificationsAvailable)
        {
            GameObject obj = Instantiate(Resources.Load("UI-Fortification-Box")) as GameObject;
            // Passing false keeps the prefab's local layout instead of its world position, so the
            // grid can place it.
            obj.transform.SetParent(FortificationGrid.transform, false);
            obj.transform.localPosition = Vector3.zero;

            BuildingBox temp = obj.GetComponent<BuildingBox>();

            temp.NameLabel.text = _fortification.GetName();
            temp.NameLabel.GetComponent<TooltipTrigger>().CustomTooltipMessage(_fortification.GetDescription());
            temp.Portrait.sprite = GameSprites.instance.Fortifications[_fortification.fortificationType];
            temp.Portrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_fortification.GetDescription());

            ShowResourcesRequired(_fortification, temp);

            temp.HowManyUnitsSection.gameObject.SetActive(true);
            temp.HowManyUnitsSection.Label.text = _fortification.GetFortificationUnitNumber().ToString();
            temp.InjurySection.gameObject.SetActive(true);
			// Damage is shown with a percent sign appended, e.g. a value of 20 reads 20%.
			temp.InjurySection.Label.text = _fortification.GetFortificationUnitDamage() + "%";

            // The lock shows only when the fortification is neither affordable with the stock read
            // above nor already built. The third argument 0 matches the regular button index that
            // BuildFortification passes on.
            if (_fortification.CheckFortificationCanBuild(currentWoodAmount, currentScrapAmount, 0) || _fortification.fortificationIsBuilt)
            {
                temp.LockIcon.gameObject.SetActive(false);
            }
            else
            {
                temp.LockIcon.gameObject.SetActive(true);
            }

            // BUTTONS

            temp.ButtonRegular.gameObject.SetActive(true);
            // The listener captures this loop's fortification. Each box is freshly instantiated,
            // so listeners do not pile up across reopens.
            temp.ButtonRegular.onClick.AddListener(delegate { BuildFortification(_fortification, 0); });

            // The regular button is deactivated while this fortification is built or counting
            // down, or while anything at the location is under construction. BuildFortification
            // sets that location flag before reopening.
            if (_fortification.fortificationIsBuilt || _fortification.fortificationBuildTimeHoursCountdown > 0 || SelectedLocation.fortificationIsBeingBuilt)
            {
                temp.ButtonRegular.gameObject.SetActive(false);
            }

            // Affordability alone then chooses ShowButton or HideButton, separately from the
            // active state set just above.
            if (_fortification.CheckFortificationCanBuild(currentWoodAmount, currentScrapAmount, 0))
            {
                ToggleButtons.ShowButton(temp.ButtonRegular);
            }
            else
            {
                ToggleButtons.HideButton(temp.ButtonRegular);
            }


            // TIMER & BUILT

            temp.RequirementSection.gameObject.SetActive(false);
            temp.BuiltLabel.gameObject.SetActive(false);
            temp.HighlightBackground.gameObject.SetActive(false);

            // A running countdown highlights the box and shows the building text with the
            // remaining hours in brackets. For example, a countdown of 3 puts 3 and the hours text
            // inside the brackets.
            if (_fortification.fortificationBuildTimeHoursCountdown > 0)
            {
                temp.HighlightBackground.gameObject.SetActive(true);
                temp.RequirementSection.gameObject.SetActive(true);
                temp.RequirementSection.Label.text = GameText.building + " (" + _fortification.fortificationBuildTimeHoursCountdown + " " + GameText.hours + ")";
            }

            // Built state takes over from the timer by hiding the requirement row and showing the
            // built label. The highlight set above is left as it is.
            if (_fortification.fortificationIsBuilt)
            {
                temp.RequirementSection.gameObject.SetActive(false);
                temp.BuiltLabel.gameObject.SetActive(true);
                temp.BuiltLabel.text = GameText.built;
            }
        }
    }

    // RESOURCES NEEDED

    private void ShowResourcesRequired(Fortification _fort, BuildingBox _box)
    {
        // Costs read as required followed by stock in brackets, e.g. a cost of 10 wood with 25 in
        // stock shows 10 (25). Types 0 and 1 show -- for both resources, pikes cost only wood, and
        // any other type leaves the prefab's labels untouched. Cases match by value, so their
        // order does not matter.
        switch (_fort.fortificationType)
        {
            case 0: // TRENCH
                _box.ResourcesNeeded[0].Label.text = GameText.wood;
                _box.ResourcesNeeded[0].LabelTwo.text = "--";
                _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                _box.ResourcesNeeded[1].LabelTwo.text = "--";
                break;
            case 1: // TRIP WIRE
                _box.ResourcesNeeded[0].Label.text = GameText.wood;
                _box.ResourcesNeeded[0].LabelTwo.text = "--";
                _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                _box.ResourcesNeeded[1].LabelTwo.text = "--";
                break;
            case 2: // PIKES
                _box.ResourcesNeeded[0].Label.text = GameText.wood;
                _box.ResourcesNeeded[0].LabelTwo.text = GameData.pikesResources + " (" + Lists.PlayerBaseList[0].inventoryWood + ")";
                _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                _box.ResourcesNeeded[1].LabelTwo.text = "--";
                break;
            case 4: // WALLS
                _box.ResourcesNeeded[0].Label.text = GameText.wood;
                _box.ResourcesNeeded[0].LabelTwo.text = GameData.wallsWoodResources + " (" + Lists.PlayerBaseList[0].inventoryWood + ")";
                _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                _box.ResourcesNeeded[1].LabelTwo.text = GameData.wallsMetalResources + " (" + Lists.PlayerBaseList[0].inventoryScrap + ")";
                break;
            case 3: // GATES
                _box.ResourcesNeeded[0].Label.text = GameText.wood;
                _box.ResourcesNeeded[0].LabelTwo.text = GameData.gateWoodResources + " (" + Lists.PlayerBaseList[0].inventoryWood + ")";
                _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                _box.ResourcesNeeded[1].LabelTwo.text = GameData.gateMetalResources + " (" + Lists.PlayerBaseList[0].inventoryScrap + ")";
                break;
            case 5: // CITADEL
                _box.ResourcesNeeded[0].Label.text = GameText.wood;
                _box.ResourcesNeeded[0].LabelTwo.text = GameData.citadelWoodResources + " (" + Lists.PlayerBaseList[0].inventoryWood + ")";
                _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                _box.ResourcesNeeded[1].LabelTwo.text = GameData.citadelMetalResources + " (" + Lists.PlayerBaseList[0].inventoryScrap + ")";
                break;
            default:
                break;
        }
    }

    // STATS & STATUS

    public void ShowStats()
    {
        // BUILD LABEL
        if (SelectedLocation.fortificationIsBeingBuilt)
        {
            // While building, row 0 shows the text the location reports for the fortification
            // under construction, and its value column is left unchanged.
            ResourceItems[0].Label.text = SelectedLocation.CheckWhichFortificationConstructing();
        }
        else
        {
            ResourceItems[0].Label.text = GameText.building + ": " + GameText.none;
        }

        ResourceItems[1].Label.text = GameText.units;
        ResourceItems[1].LabelTwo.text = SelectedLocation.GetFortificationUnitsAmount().ToString();

        ResourceItems[2].Label.text = GameText.damage;
        ResourceItems[2].LabelTwo.text = SelectedLocation.GetFortificationsUnitDamage() + "%";
    }

    // TRAP

    public void ShowTrap()
    {
        // The trap can be bought only when the location is not yet trapped and the first base
        // holds at least the saltpeter cost.
        if(!SelectedLocation.isTrapped && Lists.PlayerBaseList[0].inventorySaltpeter >= GameData.trapSaltpeterAmount)
        {
            ToggleButtons.ShowButton(TrapButton);
        }
        else
        {
            ToggleButtons.HideButton(TrapButton);
        }

        // Uses the same required (in stock) format as the fortification costs.
        TrapResources.Label.text = GameData.trapSaltpeterAmount + " (" + Lists.PlayerBaseList[0].inventorySaltpeter + ")";

        // The tooltip number differs between the trapped and untrapped states.
        if(SelectedLocation.isTrapped)
        {
            TrapIcon.GetComponent<TooltipTrigger>().tooltipNumber = 62;
        }
        else
        {
            TrapIcon.GetComponent<TooltipTrigger>().tooltipNumber = 61;
        }
    }

    public void BuildTrap()
    {
        GameSounds.instance.PlayOther(1);
        // The location is marked trapped before the stock check, and saltpeter is deducted only
        // when the stock covers the cost. ShowTrap then hides the button because the location is
        // trapped.
        SelectedLocation.isTrapped = true;

        if (Lists.PlayerBaseList[0].inventorySaltpeter >= GameData.trapSaltpeterAmount)
        {
            Lists.PlayerBaseList[0].inventorySaltpeter -= GameData.trapSaltpeterAmount;
        }

        ShowTrap();
    }

    // BUILD FORTIFICATIONS

    public void BuildFortification(Fortification _fortification, int _button)
    {
        // Marking the location as building before reopening makes Open deactivate every box's
        // regular button, so no other box offers a build while this one is under way.
        SelectedLocation.fortificationIsBeingBuilt = true;
        // _button is the button index, 0 from the regular button, and it is passed together with
        // true to the fortification's own BuildFortification.
        _fortification.BuildFortification(_button, true);

        GameSounds.instance.PlaySubButton();
        GameSounds.instance.PlayOther(1);

        // Reopening rebuilds the stats, trap panel and grid, so the new countdown, costs and
        // button states show at once.
        Open(SelectedLocation);
    }

    // CLOSE

    public void CloseWindow()
    {
        // Only deactivates the window; the grid is rebuilt on the next Open.
        gameObject.SetActive(false);
    }
}
