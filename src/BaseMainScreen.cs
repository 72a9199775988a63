/*
 * Builds the hideout's main screen: the chance that the player's hideout is discovered, a
 * greeting, and a news list. Open first raises the discovery chance unless the screen was
 * right-clicked. GenerateNews then appends status lines to the hideout's news lists, and the grid
 * is refilled from those lists plus lines derived from collected tradesmen and player units'
 * accessories. Finally every news list is cleared, so queued news shows once and the generated
 * lines are rebuilt on each open. LeakBaseLocation asks for confirmation through the shared
 * ProceedBox before revealing the first base's location.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using TMPro;
using UnityEngine.EventSystems;
using System.Linq;

public class BaseMainScreen : MonoBehaviour {

    [HideInInspector]
    public RaiderHideout SelectedRaiderBase;

    [Header("Labels")]
    public Text MessageLabel;
    public IconTextTwoColumns BaseDiscoveryLabel;
    public Text NoneLabel;

    [Header("Button")]
    public Button RevealButton;

    [Header("Grid")]
    public GridLayoutGroup NewsGrid;

    /// <summary>
    /// The order matters: news must be generated before the grid is filled, and the lists are
    /// cleared only after every line has been built from them.
    /// </summary>
    public void Open (RaiderHideout _base, bool _rightClicked) {
        SelectedRaiderBase = _base;
        if (!_rightClicked)
        {
            // Only a normal open raises the discovery chance, so viewing through a right click
            // leaves it unchanged.
            SelectedRaiderBase.IncreaseChanceOfDiscovery();
        }
        
        PopulateBaseDiscovery();
        MessageLabel.text = MessageOutput.GetLocationGreetingDialogue(200);

        GenerateNews();

        // Destroy is deferred until the end of the frame, so this loop removes every old line item
        // by index without the count shifting.
        for (int i = 0; i < NewsGrid.transform.childCount; i++) {
            Destroy(NewsGrid.transform.GetChild(i).gameObject);
        }

        // Each news list has its own icon: built buildings and fortifications share Icons[13],
        // ammo uses Icons[12], production Icons[17], recruitment IconsLocation[8] and resources
        // IconsLocation[6].
        foreach (Building _building in SelectedRaiderBase.BuildingsNews) {
            GameObject _newLineItem = Instantiate(Resources.Load("UI-IconText")) as GameObject;
            _newLineItem.transform.SetParent(NewsGrid.transform, false);
            _newLineItem.transform.localPosition = Vector3.zero;
            IconText _line = _newLineItem.GetComponent<IconText>();

            _line.Portrait.sprite = GameSprites.instance.Icons[13];
            _line.Label.text = _building.GetName() + " " + GameText.built;
        }

        foreach (Fortification _fortification in SelectedRaiderBase.FortificationNews) {
            GameObject _newLineItem = Instantiate(Resources.Load("UI-IconText")) as GameObject;
            _newLineItem.transform.SetParent(NewsGrid.transform, false);
            _newLineItem.transform.localPosition = Vector3.zero;
            IconText _line = _newLineItem.GetComponent<IconText>();

            _line.Portrait.sprite = GameSprites.instance.Icons[13];
            _line.Label.text = _fortification.GetName() + " " + GameText.built;
        }

        foreach (string _item in SelectedRaiderBase.AmmoNews) {
            GameObject _newLineItem = Instantiate(Resources.Load("UI-IconText")) as GameObject;
            _newLineItem.transform.SetParent(NewsGrid.transform, false);
            _newLineItem.transform.localPosition = Vector3.zero;
            IconText _line = _newLineItem.GetComponent<IconText>();

            _line.Portrait.sprite = GameSprites.instance.Icons[12];
            _line.Label.text = _item;
        }

        foreach (string _item in SelectedRaiderBase.BuildingNews) {
            GameObject _newLineItem = Instantiate(Resources.Load("UI-IconText")) as GameObject;
            _newLineItem.transform.SetParent(NewsGrid.transform, false);
            _newLineItem.transform.localPosition = Vector3.zero;
            IconText _line = _newLineItem.GetComponent<IconText>();

            _line.Portrait.sprite = GameSprites.instance.Icons[17];
            _line.Label.text = _item;
        }

        foreach (string _item in SelectedRaiderBase.RecruitNews) {
            GameObject _newLineItem = Instantiate(Resources.Load("UI-IconText")) as GameObject;
            _newLineItem.transform.SetParent(NewsGrid.transform, false);
            _newLineItem.transform.localPosition = Vector3.zero;
            IconText _line = _newLineItem.GetComponent<IconText>();

            _line.Portrait.sprite = GameSprites.instance.IconsLocation[8];
            _line.Label.text = _item;
        }


        foreach (string _item in SelectedRaiderBase.ResourceNews) {
            GameObject _newLineItem = Instantiate(Resources.Load("UI-IconText")) as GameObject;
            _newLineItem.transform.SetParent(NewsGrid.transform, false);
            _newLineItem.transform.localPosition = Vector3.zero;
            IconText _line = _newLineItem.GetComponent<IconText>();

            _line.Portrait.sprite = GameSprites.instance.IconsLocation[6];
            _line.Label.text = _item;
        }

        // Only some tradesmen add a line here. Each matching number adds its own text after the
        // name, for example 24 adds sd26.
        foreach (Tradesman t in Raiders.PlayerOperation.TradesmenCollected)
        {
          // Tradesmen with any other number add no line.
          if (t.tradesmanNumber == 14 || 
                t.tradesmanNumber == 15 || 
                t.tradesmanNumber == 16 || 
                  t.tradesmanNumber == 17 || 
                    t.tradesmanNumber == 24 || 
                      t.tradesmanNumber == 25 || 
                        t.tradesmanNumber == 26 || 
                          t.tradesmanNumber == 27)
          {
            GameObject _newLineItem = Instantiate(Resources.Load("UI-IconText")) as GameObject;
            _newLineItem.transform.SetParent(NewsGrid.transform, false);
            _newLineItem.transform.localPosition = Vector3.zero;
            IconText _line = _newLineItem.GetComponent<IconText>();

            _line.Portrait.sprite = GameSprites.instance.IconsLocation[6];

            string _m = t.GetName() + ": ";
            // The eight checks are independent, but a tradesman has one number, so exactly one
            // text is appended: 14 to 17 map to sd15 to sd18, and 25 to 27 map to sd27 to sd29.
            if (t.tradesmanNumber == 14)
            {
              _m += GameText.sd15;
            }
            if (t.tradesmanNumber == 15)
            {
              _m += GameText.sd16;
            }
            if (t.tradesmanNumber == 16)
            {
              _m += GameText.sd17;
            }
            if (t.tradesmanNumber == 17)
            {
              _m += GameText.sd18;
            }
            
            if (t.tradesmanNumber == 24)
            {
              _m += GameText.sd26;
            }
            if (t.tradesmanNumber == 25)
            {
              _m += GameText.sd27;
            }
            if (t.tradesmanNumber == 26)
            {
              _m += GameText.sd28;
            }
            if (t.tradesmanNumber == 27)
            {
              _m += GameText.sd29;
            }

            _line.Label.text = _m;
          }
        }

        
        // Scans every player unit, not only those in this hideout, and looks only at the first
        // accessory slot; 5502 and 5503 each add a line with the item's name and its own text.
        foreach (Unit _unit in Lists.PlayerUnits) {

          if (_unit.AccessoryEquipped.Count != 0)
          {
            if (_unit.AccessoryEquipped[0].itemNumber == 5502 || _unit.AccessoryEquipped[0].itemNumber == 5503)
            {
              GameObject _newLineItem = Instantiate(Resources.Load("UI-IconText")) as GameObject;
              _newLineItem.transform.SetParent(NewsGrid.transform, false);
              _newLineItem.transform.localPosition = Vector3.zero;
              IconText _line = _newLineItem.GetComponent<IconText>();

              _line.Portrait.sprite = GameSprites.instance.IconsLocation[6];

              string _m = _unit.AccessoryEquipped[0].GetName();

              if (_unit.AccessoryEquipped[0].itemNumber == 5502)
              {
                _m = _m + ": " + GameText.accessoryScrap;
              }
            
              if (_unit.AccessoryEquipped[0].itemNumber == 5503)
              {
                _m = _m + ": " + GameText.accessoryWood;
              }

              _line.Label.text = _m;
            }
          }

        }

        if (NewsGrid.transform.childCount == 0) {
            NoneLabel.text = GameText.nothingToReport;
        }
        else {
            NoneLabel.text = "";
        }

        // Clearing here makes each queued item appear once; GenerateNews refills the generated
        // lines on the next open.
        SelectedRaiderBase.BuildingsNews.Clear();
        SelectedRaiderBase.FortificationNews.Clear();
        SelectedRaiderBase.AmmoNews.Clear();
        SelectedRaiderBase.BuildingNews.Clear();
        SelectedRaiderBase.RecruitNews.Clear();
        SelectedRaiderBase.ResourceNews.Clear();
    }

    /// <summary>
    /// Appends status lines to the hideout's news lists without clearing them, because Open clears
    /// them after display. It always adds one ammo line, so the ammo list is never empty when the
    /// grid is built.
    /// </summary>
    private void GenerateNews() {

        // ammo
        if (SelectedRaiderBase.inventoryAmmo <= 30) {
            SelectedRaiderBase.AmmoNews.Add(GameText.ammoStoresLow + " (" + SelectedRaiderBase.inventoryAmmo + ").");
        }
        else {
            SelectedRaiderBase.AmmoNews.Add(GameText.ammoStoresGood + " (" + SelectedRaiderBase.inventoryAmmo + ").");
        }

        // building production
        foreach (Building _building in SelectedRaiderBase.BuildingsConstructed) {
            // Only buildings with nonzero output whose type is in this fixed set report daily
            // production; the line shows the name, output, short crafting description and per-day
            // text.
            if (_building.buildingOutput != 0) {
                if (_building.buildingType == 4 || _building.buildingType == 11 || _building.buildingType == 12 || _building.buildingType == 13 || _building.buildingType == 15 || _building.buildingType == 16 || _building.buildingType == 17 || _building.buildingType == 18 || _building.buildingType == 19 || _building.buildingType == 21 || _building.buildingType == 24) {
                    SelectedRaiderBase.BuildingNews.Add(_building.GetName() + " (" + _building.buildingOutput + ") " + _building.GetCraftingOutputDescriptionShort() + " " + GameText.generatedPerDay);
                }
            }
        }

        // units for hire
        if (SelectedRaiderBase.hasTavernBuilding && SelectedRaiderBase.UnitsAvailableForRecruitment.Count != 0) {
            SelectedRaiderBase.RecruitNews.Add(GameText.raidersAvailableForHire + " (" + SelectedRaiderBase.UnitsAvailableForRecruitment.Count + ")");
        }

        // room in garrison
        if (SelectedRaiderBase.UnitsAttached.Count < Raiders.PlayerOperation.CalculateGarrisonCapacity(true)) {
            SelectedRaiderBase.RecruitNews.Add(GameText.roomInGarrison + " (" + (Raiders.PlayerOperation.CalculateGarrisonCapacity(true) - SelectedRaiderBase.UnitsAttached.Count) + ")");
        }

        // check storage levels
        int _adjustement = 250;
        foreach (Building _building in SelectedRaiderBase.BuildingsConstructed) {
            if (_building.buildingType == 8 && _building.buildingOutput != 0) {
                _adjustement = _adjustement + _building.buildingOutput - 50; // decrement by base capacity
            }
        }

        // resources
        if (SelectedRaiderBase.inventoryWater >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.water + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryMeat >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.meat + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryBeer >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.beer + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryAmmo >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.ammo + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryCotton >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.cotton + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryWood >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.wood + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryBarley >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.barley + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventorySaltpeter >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.saltpeter + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryGarbage >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.garbage + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryHide >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.hide + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryScrap >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.scrap + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryPlastic >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.plastic + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryLeather >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.leather + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryCloth >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.cloth + " " + GameText.nearStorageCapacity);
        }
        if (SelectedRaiderBase.inventoryRubber >= _adjustement) {
            SelectedRaiderBase.ResourceNews.Add(GameText.rubber + " " + GameText.nearStorageCapacity);
        }

    }

    /// <summary>
    /// The percentage comes from the first base in PlayerBaseList, while the reveal button follows
    /// the selected hideout; once that first base is discovered, the chance shows as --.
    /// </summary>
    public void PopulateBaseDiscovery () {
        BaseDiscoveryLabel.Label.text = GameText.chanceOfHideoutDiscovery;
        if (Lists.PlayerBaseList[0].hideoutLocationDiscovered == false)
        {
            BaseDiscoveryLabel.LabelTwo.text = Lists.PlayerBaseList[0].chanceOfCompromise.ToString() + "%";
        }
        else
        {
            BaseDiscoveryLabel.LabelTwo.text = "--";
        }
        

        if (SelectedRaiderBase.hideoutLocationDiscovered) {
            RevealButton.gameObject.SetActive(false);
        }
        else {
            RevealButton.gameObject.SetActive(true);
            RevealButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.revealLocation);
        }


    }

    /// <summary>
    /// Clears YesButton listeners first so only this reveal runs on confirm, sets proceedBoxOpen
    /// while the box is visible, and hides the tooltip left by the hovered button.
    /// </summary>
    public void LeakBaseLocation() {
        GameSounds.instance.PlayDrums();
        ProceedBox.instance.YesButton.onClick.RemoveAllListeners();
        UIStatus.proceedBoxOpen = true;
        ProceedBox.instance.gameObject.SetActive(true);
        ProceedBox.instance.PopulateRevealBaseBox();
        // On confirm the box is closed and the flag cleared before the first base is revealed; the
        // discovery label and reveal button are then refreshed.
        ProceedBox.instance.YesButton.onClick.AddListener(() => {
            UIStatus.proceedBoxOpen = false;
            ProceedBox.instance.gameObject.SetActive(false);
            Lists.PlayerBaseList[0].RevealBaseLocation();
            PopulateBaseDiscovery();
        });
        Tooltip.instance.HideToolTip();
    }

}
