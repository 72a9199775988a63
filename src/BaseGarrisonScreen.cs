/*
 * Builds the hideout garrison screen, which lists a party's units and a hideout's units side by
 * side and lets the player move units between them. Open fills both grids from the selected
 * hideout and party, then sets which buttons and tooltips appear from the player's parties, units
 * and first base. Each line item's button calls TransferToBase or TransferToParty. These change
 * the unit's flags, add it to the other list, refresh the global unit list and call Open again, so
 * the whole screen is rebuilt. With the right-clicked flag set, the party column stays empty and
 * no transfer buttons are shown.
 */
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using TMPro;
using UnityEngine.EventSystems;
using System.Drawing;
using Random = UnityEngine.Random;
using Color = UnityEngine.Color;

public class BaseGarrisonScreen : MonoBehaviour {

    /// <summary>
    /// Open sets both selection fields and the transfer methods reuse them, so Open must run before
    /// either transfer.
    /// </summary>
    [HideInInspector]
    public RaiderHideout SelectedRaiderBase;
    [HideInInspector]
    public Party SelectedPlayerParty;

    [Header("Labels")]
    public Text PartyLabel;
    public Text BaseLabel;
    public Text RecruitLabel;
    public Text NoneLabel;
    public Text NoneLabelTwo;

    [Header("Grids")]
    public GridLayoutGroup PartyUnitsGrid;
    public GridLayoutGroup BaseUnitsGrid;

    [Header("Buttons")]
    public Button RecruitButton;
    public Button PartyButton;
    public Button ArenaButton;
    public Button CloseButton;

    /// <summary>
    /// Rebuilds the screen for a hideout and party. When _rightClicked is true the party's units,
    /// count and capacity are never read, and the second none label shows the parked-hideout
    /// message.
    /// </summary>
    public void Open (RaiderHideout _base, Party _party, bool _rightClicked) {
        SelectedRaiderBase = _base;
        SelectedPlayerParty = _party;

        // The selection is stored before this check, so a null hideout still overwrites both
        // fields but leaves the screen as it was.
        if (SelectedRaiderBase == null) {
            return;
        }

        // Shows units over capacity; for example, 4 hideout units with a garrison capacity of 6
        // give the hideout text followed by (4/6).
        BaseLabel.text = GameText.hideout + "(" + SelectedRaiderBase.UnitsAttached.Count + "/" + Raiders.PlayerOperation.CalculateGarrisonCapacity(true) + ")";
        if (_rightClicked == false) {
            PartyLabel.text = GameText.party + "(" + SelectedPlayerParty.UnitsAttached.Count + "/" + SelectedPlayerParty.GetUnitCapacity() + ")";
        }
        else {
            PartyLabel.text = GameText.party;
        }

        NoneLabel.text = GameText.none;
        if (SelectedRaiderBase.UnitsAttached.Count <= 0) {
            NoneLabel.gameObject.SetActive(true);
        }
        else {
            NoneLabel.gameObject.SetActive(false);
        }

        if (_rightClicked) {
            NoneLabelTwo.gameObject.SetActive(true);
            NoneLabelTwo.text = GameText.partyMustBeParkedHideout;
        }
        else {
            NoneLabelTwo.gameObject.SetActive(false);
        }

        // Destroy only takes effect at the end of the frame, so childCount stays fixed while this
        // loop runs and each old line item is removed by index.
        for (int i = 0; i < PartyUnitsGrid.transform.childCount; i++) {
            Destroy(PartyUnitsGrid.transform.GetChild(i).gameObject);
        }

        for (int i = 0; i < BaseUnitsGrid.transform.childCount; i++) {
            Destroy(BaseUnitsGrid.transform.GetChild(i).gameObject);
        }

        if (_rightClicked == false) {
            foreach (Unit _unit in SelectedPlayerParty.UnitsAttached) {
                GameObject _newLineItem = Instantiate(Resources.Load("UI-UnitLineItemReverse")) as GameObject;
                _newLineItem.transform.SetParent(PartyUnitsGrid.transform, false);
                _newLineItem.transform.localPosition = Vector3.zero;
                UnitLineItem _lineItem = _newLineItem.GetComponent<UnitLineItem>();

                _lineItem.UnitPortrait.BuildPortrait(_unit);
                _lineItem.UnitLabel.text = _unit.unitName;
                _lineItem.LevelLabel.text = _unit.level.ToString();
                // Each foreach iteration has its own _unit, so each button's listener moves the
                // unit shown on that line.
                _lineItem.UnitButton.onClick.AddListener(() => { TransferToBase(_unit); });
                // Hiding the button while the party has one unit or fewer means this screen cannot
                // move a party's last unit into the hideout.
                if (SelectedPlayerParty.UnitsAttached.Count <= 1)
                {
                    _lineItem.UnitButton.gameObject.SetActive(false);
                }
                else
                {
                    _lineItem.UnitButton.gameObject.SetActive(true);
                }

                _lineItem.UpdateUnitStatus(_unit, true);
                _lineItem.WeaponPortrait.gameObject.SetActive(false);
                // Only the first equipped weapon is shown; its tooltip joins the name, a ■
                // separator, the damage and the damage label.
                if (_unit.WeaponEquipped.Count != 0) {
                    _lineItem.WeaponPortrait.gameObject.SetActive(true);
                    GameSprites.instance.GetWeaponIcon(_lineItem.WeaponPortrait, _unit.WeaponEquipped[0]);
                    _lineItem.WeaponPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_unit.WeaponEquipped[0].GetName() + " ■ " + _unit.WeaponEquipped[0].GetWeaponDamage() + " " + GameText.damage);
                }


                if (_unit.AccessoryEquipped.Any(Accessory => Accessory.itemNumber == 5025))
                {
                    _lineItem.RadioPortrait.gameObject.SetActive(true);
                    _lineItem.RadioPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.accessory5caDesc);
                }
                else
                {
                    _lineItem.RadioPortrait.gameObject.SetActive(false);
                }


                // classNumber indexes the class sprites directly; without a selected class the
                // sprite at index 3 and the none text are used.
                if (_unit.classSelected) {
                    _lineItem.ClassPortrait.sprite = GameSprites.instance.Classes[_unit.classNumber];
                    _lineItem.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_unit.classLabel);
                }
                else {
                    _lineItem.ClassPortrait.sprite = GameSprites.instance.Classes[3];
                    _lineItem.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.none);
                }
            }
        }

        foreach (Unit _unit in SelectedRaiderBase.UnitsAttached) {
            GameObject _newLineItem = Instantiate(Resources.Load("UI-UnitLineItem")) as GameObject;
            _newLineItem.transform.SetParent(BaseUnitsGrid.transform, false);
            _newLineItem.transform.localPosition = Vector3.zero;
            UnitLineItem _lineItem = _newLineItem.GetComponent<UnitLineItem>();

            _lineItem.UnitPortrait.BuildPortrait(_unit);
            _lineItem.UnitLabel.text = _unit.unitName;
            _lineItem.LevelLabel.text = _unit.level.ToString();
            _lineItem.UnitButton.onClick.AddListener(() => { TransferToParty(_unit); });
            // Base buttons start hidden and are turned on only when not right-clicked; inside this
            // loop the list holds at least one unit, so in that mode each button ends up shown.
            _lineItem.UnitButton.gameObject.SetActive(false);
            if (_rightClicked == false) {
                if (SelectedRaiderBase.UnitsAttached.Count == 0)
                {
                    _lineItem.UnitButton.gameObject.SetActive(false);
                }
                else
                {
                    _lineItem.UnitButton.gameObject.SetActive(true);
                }
            }

            _lineItem.UpdateUnitStatus(_unit, true);
            _lineItem.WeaponPortrait.gameObject.SetActive(false);
            if (_unit.WeaponEquipped.Count != 0) {
                _lineItem.WeaponPortrait.gameObject.SetActive(true);
                GameSprites.instance.GetWeaponIcon(_lineItem.WeaponPortrait, _unit.WeaponEquipped[0]);
                _lineItem.WeaponPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_unit.WeaponEquipped[0].GetName() + " ■ " + _unit.WeaponEquipped[0].GetWeaponDamage() + " " + GameText.damage);
            }

            if (_unit.AccessoryEquipped.Any(Accessory => Accessory.itemNumber == 5025))
            {
                _lineItem.RadioPortrait.gameObject.SetActive(true);
                _lineItem.RadioPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.accessory5caDesc);
            }
            else
            {
                _lineItem.RadioPortrait.gameObject.SetActive(false);
            }

            if (_unit.classSelected) {
                _lineItem.ClassPortrait.sprite = GameSprites.instance.Classes[_unit.classNumber];
                _lineItem.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_unit.classLabel);
            }
            else {
                _lineItem.ClassPortrait.sprite = GameSprites.instance.Classes[3];
                _lineItem.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.none);
            }
        }

        // The party button appears only while the player has no party at all; its tooltip below is
        // set to 554 in the opposite case.
        if (Lists.PlayerPartyList.Count <= 0) {
            ToggleButtons.ShowButton(PartyButton);
        }
        else {
            ToggleButtons.HideButton(PartyButton);
        }

        // Recruiting depends on the tavern of the first base in PlayerBaseList, not on the
        // selected hideout.
        if (Lists.PlayerBaseList[0].hasTavernBuilding) {
            ToggleButtons.ShowButton(RecruitButton);
        }
        else {
            ToggleButtons.HideButton(RecruitButton);
        }

        // The arena needs more than one player unit, a fight pit in this hideout and
        // arenaFightAvailable; the check after this also hides it whenever the player has no
        // party.
        if (Lists.PlayerUnits.Count > 1 && SelectedRaiderBase.hasFightPitBuilding && Raiders.PlayerOperation.arenaFightAvailable) {
            ToggleButtons.ShowButton(ArenaButton);
        }
        else {
            ToggleButtons.HideButton(ArenaButton);
        }

        if (Lists.PlayerPartyList.Count <= 0) {
            ToggleButtons.HideButton(ArenaButton);
        }

        if (Lists.PlayerBaseList[0].hasTavernBuilding == false) {
            RecruitLabel.text = GameText.cannotRecruit;
        }
        else {
            RecruitLabel.text = "";
        }



        TooltipTrigger _tooltipPA = PartyButton.GetComponent<TooltipTrigger>();
        if (Lists.PlayerPartyList.Count <= 0) {
            _tooltipPA.tooltipNumber = 0;
        }
        else {
            _tooltipPA.tooltipNumber = 554;
        }

        TooltipTrigger _tooltipPArena = ArenaButton.GetComponent<TooltipTrigger>();
        // Later assignments override earlier ones. A missing fight pit (566) wins over arena not
        // yet available (565), which wins over too few units (556). A value of 0 leaves the
        // tooltip blank.
        if (Lists.PlayerUnits.Count > 1) {
            _tooltipPArena.tooltipNumber = 0;
        }
        else {
            _tooltipPArena.tooltipNumber = 556;
        }
        if (SelectedRaiderBase.hasFightPitBuilding && Raiders.PlayerOperation.arenaFightAvailable == false) {
            _tooltipPArena.tooltipNumber = 565; // raiders must win other battles first
        }
        if (SelectedRaiderBase.hasFightPitBuilding == false) {
            _tooltipPArena.tooltipNumber = 566;
        }

        TooltipTrigger _tooltipRecruit = RecruitButton.GetComponent<TooltipTrigger>();
        if (Lists.PlayerBaseList[0].hasTavernBuilding) {
            _tooltipRecruit.tooltipNumber = 0;
        }
        else {
            _tooltipRecruit.tooltipNumber = 555;
        }

        ToggleButtons.ShowButton(CloseButton);
        CloseButton.GetComponent<TooltipTrigger>().CustomTooltipMessage("");
        // An over-full garrison or party hides the close and arena buttons and puts the reason on
        // the close button's tooltip, so the player must move units until both fit. For example, 7
        // garrison units against a capacity of 6 keep the close button hidden, while 6 against 6
        // do not.
        if (SelectedRaiderBase.UnitsAttached.Count > Raiders.PlayerOperation.CalculateGarrisonCapacity(true)) {
            ToggleButtons.HideButton(CloseButton);
            ToggleButtons.HideButton(ArenaButton);
            CloseButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tooManyInGarrison);
        }
        // The party limit is skipped in right-click mode because that party's units are not
        // listed.
        if (_rightClicked == false) {
            if (SelectedPlayerParty.UnitsAttached.Count > SelectedPlayerParty.GetUnitCapacity()) {
                ToggleButtons.HideButton(CloseButton);
                ToggleButtons.HideButton(ArenaButton);
                CloseButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tooManyInParty);
            }
        }

    }

    /// <summary>
    /// Marks the unit as a player-owned garrison member, adds it to the hideout list and refreshes
    /// the global unit list, then rebuilds the screen with _rightClicked false.
    /// </summary>
    public void TransferToBase (Unit _unit) {
        _unit.isPlayerOwned = true;
        _unit.isInParty = false;
        _unit.isInGarrison = true;
        _unit.location = GameText.hideout;

        SelectedRaiderBase.UnitsAttached.Add(_unit);
        Lists.RefreshUnitsList();

        GameSounds.instance.PlaySmallButton();
        Open(SelectedRaiderBase, SelectedPlayerParty, false);

    }

    /// <summary>
    /// Mirror of TransferToBase for the party side; the rebuild afterwards re-runs the capacity
    /// checks that hide the close button.
    /// </summary>
    public void TransferToParty(Unit _unit) {
        _unit.isPlayerOwned = true;
        _unit.isInParty = true;
        _unit.isInGarrison = false;
        _unit.location = GameText.party;

        SelectedPlayerParty.UnitsAttached.Add(_unit);
        Lists.RefreshUnitsList();

        GameSounds.instance.PlaySmallButton();
        Open(SelectedRaiderBase, SelectedPlayerParty, false);
    }

    /// <summary>
    /// Creates a raider party at the first base's location and reads it back from index 0 of
    /// PlayerPartyList. It hands that party to BanditBaseWindow, refreshes its fog-of-war radius
    /// and reopens this screen with it. Only then are the window's top buttons updated, and the
    /// garrison button is hidden after TopButtons runs.
    /// </summary>
    public void GenerateNewParty() {

        GenerateAsset.instance.GenerateRaiderParty(Lists.PlayerBaseList[0].LocationVector);
        BanditBaseWindow.instance.SelectedPlayerParty = Lists.PlayerPartyList[0];
        Lists.PlayerPartyList[0].GetComponent<FoW.FogOfWarUnit>().UpdateCircleRadius();
        BanditBaseWindow.instance.rightClicked = false;
        BanditBaseWindow.instance.CloseButton.gameObject.SetActive(true);
        
        Open(SelectedRaiderBase, Lists.PlayerPartyList[0], false);
        BanditBaseWindow.instance.TopButtons();

        ToggleButtons.HideButton(BanditBaseWindow.instance.GarrisonButton);

    }

}
