/*
 * Shows the fortification options for a raider hideout and lets the player start a build or arm a
 * trap. Open records the hideout, refreshes the stats panel and trap row, then rebuilds the grid
 * with one box per entry in FortificationsAvailable. Each box is locked or enabled from the wood
 * and scrap held by the first entry of Lists.PlayerBaseList. BuildFortification redraws by calling
 * Open again, and BuildTrap redraws through ShowTrap. Resource counts come from two places: the
 * held amounts in ShowResourcesRequired come from the selected hideout, while build checks, unit
 * count, damage and saltpeter come from PlayerBaseList[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseFortifyScreen : MonoBehaviour
{
    #region Shared Variables
    // Base
    [HideInInspector]
    public RaiderHideout SelectedRaiderBase;

    [Header("Resources")]
    public IconTextTwoColumns[] ResourceItems;

    [Header("Grid")]
    public GridLayoutGroup FortificationGrid;

    [Header("Trap")]
    public IconText TrapResources;
    public Button TrapButton;
    public Image TrapIcon;
    #endregion

    #region Open
    public void Open(RaiderHideout _base)
    {
        SelectedRaiderBase = _base;
        // The amounts are read once, so every box in this pass is judged against the same wood and
        // scrap totals.
        RaiderHideout _playerBase = Lists.PlayerBaseList[0];
        int _timberAmount = _playerBase.inventoryWood;
        int _metalAmount = _playerBase.inventoryScrap;

        ShowStats();
        ShowTrap();

        // Unity's Destroy is deferred to the end of the frame, so indexing by i still reaches each
        // old box while this loop runs.
        for (int i = 0; i < FortificationGrid.transform.childCount; i++)
        {
            Destroy(FortificationGrid.transform.GetChild(i).gameObject);
        }
        foreach (Fortification _fortification in SelectedRaiderBase.FortificationsAvailable) 
        {
            GameObject itemObject;
            itemObject = Instantiate(Resources.Load("UI-Fortification-Box")) as GameObject;
            itemObject.transform.SetParent(FortificationGrid.transform, false);
            itemObject.transform.localPosition = Vector3.zero;
            BuildingBox itemScript = itemObject.GetComponent<BuildingBox>();
            /* NAME */
            itemScript.NameLabel.text = _fortification.GetName();
            itemScript.NameLabel.GetComponent<TooltipTrigger>().CustomTooltipMessage(_fortification.GetDescription());
            /* PORTRAIT */
            itemScript.Portrait.sprite = GameSprites.instance.Fortifications[_fortification.fortificationType];
            itemScript.Portrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_fortification.GetDescription());
            /* REQUIRED RESOURCES */
            ShowResourcesRequired(_fortification, itemScript);
            // The lock is hidden when the fortification can be built now or is already built. A
            // built fortification therefore shows unlocked even when resources are short.
            if (_fortification.CheckFortificationCanBuild(_timberAmount, _metalAmount, 0)
                || _fortification.fortificationIsBuilt)
            {
                itemScript.LockIcon.gameObject.SetActive(false);
            }
            else
            {
                itemScript.LockIcon.gameObject.SetActive(true);
            }
            /* BUTTON */
            itemScript.ButtonRegular.onClick.AddListener(
                delegate ()
                {
                    BuildFortification(_fortification, 0);
                }
            );
            itemScript.ButtonRegular.gameObject.SetActive(true);
            //REMOVE BUTTON IF FORT IS BUILT OR BEING BUILT
            if (_fortification.fortificationIsBuilt
                || _fortification.fortificationBuildTimeHoursCountdown > 0
                || SelectedRaiderBase.fortificationIsBeingBuilt)
            {
                itemScript.ButtonRegular.gameObject.SetActive(false);
            }
            // The affordability state is set whether or not the button object is still active.
            if (_fortification.CheckFortificationCanBuild(_timberAmount, _metalAmount, 0))
            {
                ToggleButtons.ShowButton(itemScript.ButtonRegular);
            }
            else
            {
                ToggleButtons.HideButton(itemScript.ButtonRegular);
            }
            /* OTHER STUFF */
            itemScript.RequirementSection.gameObject.SetActive(false);
            itemScript.BuiltLabel.gameObject.SetActive(false);
            itemScript.HowManyUnitsSection.gameObject.SetActive(true);
            itemScript.HowManyUnitsSection.Label.text = _fortification.GetFortificationUnitNumber().ToString();
            itemScript.InjurySection.gameObject.SetActive(true);
            itemScript.InjurySection.Label.text = _fortification.GetFortificationUnitDamage().ToString() + "%";
            itemScript.HighlightBackground.gameObject.SetActive(false);
            // For example, a countdown of 5 shows the localized "building (5 hours)" and
            // highlights the box.
            if (_fortification.fortificationBuildTimeHoursCountdown > 0)
            {
                itemScript.HighlightBackground.gameObject.SetActive(true);
                itemScript.RequirementSection.gameObject.SetActive(true);
                itemScript.RequirementSection.Label.text = GameText.building + " (" + _fortification.fortificationBuildTimeHoursCountdown + " " + GameText.hours + ")";
            }
            if (_fortification.fortificationIsBuilt)
            {
                itemScript.RequirementSection.gameObject.SetActive(false);
                itemScript.BuiltLabel.gameObject.SetActive(true);
                itemScript.BuiltLabel.text = GameText.built;
            }
        }
    }
    #endregion

    #region ShowResourcesRequired
    /// <summary>
    /// Fills the two resource lines by fortificationType, with slot 0 for wood and slot 1 for
    /// scrap. Each line shows "cost (held)", or "--" when that resource is not needed. For example,
    /// with gateWoodResources at 20 and 35 wood held, type 3 shows "20 (35)". A type outside 0–5
    /// leaves both lines unchanged.
    /// </summary>
    void ShowResourcesRequired(Fortification _fort, BuildingBox _box)
    {
        switch (_fort.fortificationType)
        {
                /////////////////////////////////////////////////////////////// 0 resources
            case 0:     //////////////////////////  Nothing
                {
                    _box.ResourcesNeeded[0].Label.text = GameText.wood;
                    _box.ResourcesNeeded[0].LabelTwo.text = "--";
                    _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                    _box.ResourcesNeeded[1].LabelTwo.text = "--";
                    break;
                }
                /////////////////////////////////////////////////////////////// 0 resources
            case 1:     //////////////////////////  Nothing
                {
                    _box.ResourcesNeeded[0].Label.text = GameText.wood;
                    _box.ResourcesNeeded[0].LabelTwo.text = "--";
                    _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                    _box.ResourcesNeeded[1].LabelTwo.text = "--";
                    break;
                }
                /////////////////////////////////////////////////////////////// 1 resource
            case 2:     //////////////////////////  Wood
                {
                    _box.ResourcesNeeded[0].Label.text = GameText.wood;
                    _box.ResourcesNeeded[0].LabelTwo.text = GameData.pikesResources + " (" + SelectedRaiderBase.inventoryWood + ")";
                    _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                    _box.ResourcesNeeded[1].LabelTwo.text = "--";
                    break;
                }
                /////////////////////////////////////////////////////////////// 2 resources
            case 3:     //////////////////////////  Wood, Scrap
                {
                    _box.ResourcesNeeded[0].Label.text = GameText.wood;
                    _box.ResourcesNeeded[0].LabelTwo.text = GameData.gateWoodResources + " (" + SelectedRaiderBase.inventoryWood + ")";
                    _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                    _box.ResourcesNeeded[1].LabelTwo.text = GameData.gateMetalResources + " (" + SelectedRaiderBase.inventoryScrap + ")";
                    break;
                }
                /////////////////////////////////////////////////////////////// 2 resources
            case 4:     //////////////////////////  Wood, Scrap
                {
                    _box.ResourcesNeeded[0].Label.text = GameText.wood;
                    _box.ResourcesNeeded[0].LabelTwo.text = GameData.wallsWoodResources + " (" + SelectedRaiderBase.inventoryWood + ")";
                    _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                    _box.ResourcesNeeded[1].LabelTwo.text = GameData.wallsMetalResources + " (" + SelectedRaiderBase.inventoryScrap + ")";
                    break;
                }
                /////////////////////////////////////////////////////////////// 2 resources
            case 5:     //////////////////////////  Wood, Scrap
                {
                    _box.ResourcesNeeded[0].Label.text = GameText.wood;
                    _box.ResourcesNeeded[0].LabelTwo.text = GameData.citadelWoodResources + " (" + SelectedRaiderBase.inventoryWood + ")";
                    _box.ResourcesNeeded[1].Label.text = GameText.scrap;
                    _box.ResourcesNeeded[1].LabelTwo.text = GameData.citadelMetalResources + " (" + SelectedRaiderBase.inventoryScrap + ")";
                    break;
                }
        }
    }
    #endregion

    #region ShowStats
    /// <summary>
    /// The first line names the fortification under construction, using the hideout's own method,
    /// or reads "building: none". The unit count and damage come from PlayerBaseList[0], not the
    /// selected hideout.
    /// </summary>
    public void ShowStats()
    {
        if (SelectedRaiderBase.fortificationIsBeingBuilt)
        {
            ResourceItems[0].Label.text = SelectedRaiderBase.CheckWhichFortificationConstructing();
        }
        else
        {
            ResourceItems[0].Label.text = GameText.building + ": " + GameText.none;
        }
        ResourceItems[1].Label.text = GameText.units;
        ResourceItems[1].LabelTwo.text = Lists.PlayerBaseList[0].GetFortificationUnitsAmount().ToString();
        ResourceItems[2].Label.text = GameText.damage;
        ResourceItems[2].LabelTwo.text = Lists.PlayerBaseList[0].GetFortificationsUnitDamage().ToString() + "%";
    }
    #endregion

    #region ShowTrap
    /// <summary>
    /// The trap button is enabled only while the hideout is not trapped and PlayerBaseList[0] holds
    /// at least trapSaltpeterAmount saltpeter. The label reads "cost (held)", and the icon's
    /// tooltip number switches with the trapped state.
    /// </summary>
    public void ShowTrap()
    {
        if (!SelectedRaiderBase.isTrapped && Lists.PlayerBaseList[0].inventorySaltpeter >= GameData.trapSaltpeterAmount)
        {
            ToggleButtons.ShowButton(TrapButton);
        }
        else
        {
            ToggleButtons.HideButton(TrapButton);
        }
        TrapResources.Label.text = GameData.trapSaltpeterAmount + " (" + Lists.PlayerBaseList[0].inventorySaltpeter + ")";
        if (SelectedRaiderBase.isTrapped)
        {
            TrapIcon.GetComponent<TooltipTrigger>().tooltipNumber = 62;
        }
        else
        {
            TrapIcon.GetComponent<TooltipTrigger>().tooltipNumber = 61;
        }
    }
    #endregion

    #region BuildTrap
    /// <summary>
    /// Sets both the shared trapArmed flag and the hideout's own flag. Saltpeter is subtracted only
    /// when enough is held, so the stock never goes below zero. ShowTrap then disables the button,
    /// because isTrapped is now true.
    /// </summary>
    public void BuildTrap()
    {
        GameSounds.instance.PlayOther(1);
        Raiders.MiscGameData.trapArmed = true;
        SelectedRaiderBase.isTrapped = true;
        if (Lists.PlayerBaseList[0].inventorySaltpeter >= GameData.trapSaltpeterAmount)
        {
            Lists.PlayerBaseList[0].inventorySaltpeter -= GameData.trapSaltpeterAmount;
        }
        ShowTrap();
    }
    #endregion

    #region BuildFortification
    /// <summary>
    /// The being-built flag is set before the Open redraw, so that redraw deactivates every build
    /// button in the grid. _button is passed on to Fortification.BuildFortification together with
    /// true.
    /// </summary>
    public void BuildFortification(Fortification _fortification, int _button)
    {
        SelectedRaiderBase.fortificationIsBeingBuilt = true;
        _fortification.BuildFortification(_button, true);
        GameSounds.instance.PlaySubButton();
        GameSounds.instance.PlayOther(1);
        Open(this.SelectedRaiderBase);
    }
    #endregion
}
