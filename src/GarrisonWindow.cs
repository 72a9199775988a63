/*
 * Lets the player move units between a party and a location's garrison. Open records the location,
 * the party and a mouse-click flag. It sets header labels showing counts against capacity, locks
 * both close buttons when either side is over capacity, then rebuilds two grids of unit line
 * items. TransferToBase and TransferToParty update the unit's flags and lists, rebuild the
 * location screen's owned list and call Open again with the same arguments. When the flag is true,
 * the party grid stays empty, the party label has no counts and garrison units cannot be moved.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class GarrisonWindow : MonoBehaviour
{
	[HideInInspector] private Party SelectedPlayerParty;
	[HideInInspector] private Location SelectedLocation;
	/// <summary>
	/// Mode flag from Open: when true, the party side is not built and no transfers are offered.
	/// Both transfer methods pass it back so that reopening keeps the same mode.
	/// </summary>
	[HideInInspector] private bool mouseClick;

	[Header("Labels")]
	public Text PartyLabel;
	public Text BaseLabel;
	public Text NoneLabel;
	public Text NoneLabelTwo;

	[Header("Grids")]
	public GridLayoutGroup PartyUnitsGrid;
	public GridLayoutGroup BaseUnitsGrid;

	[Header("Buttons")]
	public Button CloseButton;

	public void Open(Location _location, Party _party, bool _mouseClicked)
	{
		SelectedLocation = _location;
		SelectedPlayerParty = _party;
		mouseClick = _mouseClicked;

		bool isBase = false;

		// BASE CHECK

		if(SelectedLocation.locationType == 6)
		{
			// Location type 6 counts as a base and is passed as the base flag to
			// CalculateGarrisonCapacity.
			isBase = true;
		}

		// LABELS

		if (mouseClick)
		{
			PartyLabel.text = GameText.party;
		}
		else
		{
			// Counts read as current over capacity, e.g. 3 units with a capacity of 5 gives the
			// party text followed by (3/5).
			PartyLabel.text = GameText.party + "(" + SelectedPlayerParty.UnitsAttached.Count + "/" + SelectedPlayerParty.GetUnitCapacity() + ")";
		}
		BaseLabel.text = SelectedLocation.locationName + "(" + SelectedLocation.UnitsAttached.Count + "/" + Raiders.PlayerOperation.CalculateGarrisonCapacity(isBase) + ")";
		NoneLabel.text = GameText.none;

		if(SelectedLocation.UnitsAttached.Count <= 0)
		{
			// The none label appears only when the garrison list is empty.
			NoneLabel.gameObject.SetActive(true);
		}
		else
		{
			NoneLabel.gameObject.SetActive(false);
		}

		if (mouseClick)
		{
			NoneLabelTwo.gameObject.SetActive(true);
			NoneLabelTwo.text = GameText.partyMustBeParkedLocation;
		}
		else
		{
			NoneLabelTwo.gameObject.SetActive(false);
		}


		// BUTTONS

		ToggleButtons.ShowButton(CloseButton);
		// Both close buttons, this window's and the location screen's, start shown with empty
		// tooltips on every Open. This clears a lock from an earlier Open once the counts are back
		// within capacity.
		ToggleButtons.ShowButton(LocationScreen.instance.CloseButton);

		CloseButton.GetComponent<TooltipTrigger>().CustomTooltipMessage("");
		LocationScreen.instance.CloseButton.GetComponent<TooltipTrigger>().CustomTooltipMessage("");

		// An over-capacity garrison hides both close buttons and gives them an explanatory
		// tooltip, e.g. 6 units against a capacity of 5. A count equal to capacity is allowed.
		if (SelectedLocation.UnitsAttached.Count > Raiders.PlayerOperation.CalculateGarrisonCapacity(isBase))
		{
			ToggleButtons.HideButton(CloseButton);
			CloseButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tooManyInGarrison);
			ToggleButtons.HideButton(LocationScreen.instance.CloseButton);
			LocationScreen.instance.CloseButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tooManyInGarrison);
		}

		if (!mouseClick)
		{
			// The party check runs second, so when both sides are over capacity the party message
			// is the tooltip left on the buttons.
			if (SelectedPlayerParty.UnitsAttached.Count > SelectedPlayerParty.GetUnitCapacity())
			{
				ToggleButtons.HideButton(CloseButton);
				CloseButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tooManyInParty);
				ToggleButtons.HideButton(LocationScreen.instance.CloseButton);
				LocationScreen.instance.CloseButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tooManyInParty);
			}
		}

		// CLEAR GRID

		for (int t = 0; t < PartyUnitsGrid.transform.childCount; t++)
		{
			// Destroy is deferred to the end of the frame, so childCount holds steady while both
			// grids are emptied.
			Destroy(PartyUnitsGrid.transform.GetChild(t).gameObject);
		}

		for (int t = 0; t < BaseUnitsGrid.transform.childCount; t++)
		{
			Destroy(BaseUnitsGrid.transform.GetChild(t).gameObject);
		}

		// BUILD ALL PARTY UNIT

		if (!mouseClick)
		{
			foreach (Unit _unit in SelectedPlayerParty.UnitsAttached)
			{
				// Party units use the reversed line item prefab, and their button sends the unit
				// to the garrison.
				GameObject obj = Instantiate(Resources.Load("UI-UnitLineItemReverse")) as GameObject;
				obj.transform.SetParent(PartyUnitsGrid.transform, false);
				obj.transform.localPosition = Vector3.zero;
				UnitLineItem temp = obj.GetComponent<UnitLineItem>();

				temp.UnitPortrait.BuildPortrait(_unit);
				temp.UnitLabel.text = _unit.unitName;
				temp.LevelLabel.text = _unit.level.ToString();
				temp.UnitButton.onClick.AddListener(delegate { TransferToBase(_unit); });

				// The button is hidden while the party holds one unit or fewer, so this grid
				// cannot move out the party's last unit.
				if (SelectedPlayerParty.UnitsAttached.Count <= 1 || mouseClick)
				{
					temp.UnitButton.gameObject.SetActive(false);
				}
				else
				{
					temp.UnitButton.gameObject.SetActive(true);
				}

				// STATUS
				temp.UpdateUnitStatus(_unit, true);

				// CHECK FOR WEAPON
				temp.WeaponPortrait.gameObject.SetActive(false);
				if (_unit.WeaponEquipped.Count != 0)
				{
					temp.WeaponPortrait.gameObject.SetActive(true);
					GameSprites.instance.GetWeaponIcon(temp.WeaponPortrait, _unit.WeaponEquipped[0]);
					// The tooltip combines the first equipped weapon's name and damage; only index
					// 0 is shown.
					temp.WeaponPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_unit.WeaponEquipped[0].GetName() + " ■ " + _unit.WeaponEquipped[0].GetWeaponDamage() + " " + GameText.damage);
				}

				// CHECK FOR A.C.A. ACCESSORY 005
				if (_unit.AccessoryEquipped.Any(Accessory => Accessory.itemNumber == 5025))
				{
					// The radio portrait appears when any equipped accessory has item number 5025.
					temp.RadioPortrait.gameObject.SetActive(true);
					temp.RadioPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.accessory5caDesc);
				}
				else
				{
					temp.RadioPortrait.gameObject.SetActive(false);
				}

				// SHOW CLASS
				if(_unit.classSelected)
				{
					temp.ClassPortrait.sprite = GameSprites.instance.Classes[_unit.classNumber];
					temp.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_unit.classLabel);
				}
				else
				{
					// Sprite index 3 is used for units with no class selected.
					temp.ClassPortrait.sprite = GameSprites.instance.Classes[3];
					temp.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.none);
				}

				if (mouseClick)
				{
					temp.UnitButton.gameObject.SetActive(false);
				}
			}
		}


		// BUILD ALL LOCATION UNITS

		foreach (Unit _unit in SelectedLocation.UnitsAttached)
		{
			GameObject obj = Instantiate(Resources.Load("UI-UnitLineItem")) as GameObject;
			obj.transform.SetParent(BaseUnitsGrid.transform, false);
			obj.transform.localPosition = Vector3.zero;
			UnitLineItem temp = obj.GetComponent<UnitLineItem>();

			temp.UnitPortrait.BuildPortrait(_unit);
			temp.UnitLabel.text = _unit.unitName;
			temp.LevelLabel.text = _unit.level.ToString();
			// Garrison units' buttons move the unit into the party and are active only when the
			// mouse-click flag is false.
			temp.UnitButton.onClick.AddListener(delegate { TransferToParty(_unit); });

			if (!mouseClick)
			{
				temp.UnitButton.gameObject.SetActive(true);
			}
			else
			{
				temp.UnitButton.gameObject.SetActive(false);
			}

			// STATUS
			temp.UpdateUnitStatus(_unit, true);

			// CHECK FOR WEAPON
			temp.WeaponPortrait.gameObject.SetActive(false);
			if (_unit.WeaponEquipped.Count != 0)
			{
				temp.WeaponPortrait.gameObject.SetActive(true);
				GameSprites.instance.GetWeaponIcon(temp.WeaponPortrait, _unit.WeaponEquipped[0]);
				temp.WeaponPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_unit.WeaponEquipped[0].GetName() + " ■ " + _unit.WeaponEquipped[0].GetWeaponDamage() + " " + GameText.damage);
			}

			// CHECK FOR A.C.A. ACCESSORY 005
			if (_unit.AccessoryEquipped.Any(Accessory => Accessory.itemNumber == 5025))
			{
				temp.RadioPortrait.gameObject.SetActive(true);
				temp.RadioPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.accessory5caDesc);
			}
			else
			{
				temp.RadioPortrait.gameObject.SetActive(false);
			}

			// SHOW CLASS
			if (_unit.classSelected)
			{
				temp.ClassPortrait.sprite = GameSprites.instance.Classes[_unit.classNumber];
				temp.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_unit.classLabel);
			}
			else
			{
				temp.ClassPortrait.sprite = GameSprites.instance.Classes[3];
				temp.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.none);
			}
		}



	}

	// TRANSFER FUNCTIONS

	public void TransferToBase(Unit _unit)
	{
		// Flags and the location name are set first, so the unit already reads as garrisoned when
		// the list refresh below runs.
		_unit.isPlayerOwned = true;
		_unit.isInParty = false;
		_unit.isInGarrison = true;
		_unit.location = SelectedLocation.locationName;
		// Lists.RefreshUnitsList drops it from the party.
		SelectedLocation.UnitsAttached.Add(_unit);
		Lists.RefreshUnitsList();

		GameSounds.instance.PlaySmallButton();

		// The location screen's owned list is rebuilt before this window reopens with the same
		// location, party and mode, so counts and close-button locks follow the move.
		LocationScreen.instance.BuildOwnedList();
		Open(SelectedLocation, SelectedPlayerParty, mouseClick);
	}

	public void TransferToParty(Unit _unit)
	{
		_unit.isPlayerOwned = true;
		_unit.isInParty = true;
		_unit.isInGarrison = false;
		_unit.location = GameText.party;
		SelectedPlayerParty.UnitsAttached.Add(_unit);
		Lists.RefreshUnitsList();

		// RemoveAll drops every garrison entry flagged as in a party. This includes the unit just
		// moved, because its flag was set above.
		SelectedLocation.UnitsAttached.RemoveAll(item => item.isInParty);

		GameSounds.instance.PlaySmallButton();

		LocationScreen.instance.BuildOwnedList();
		Open(SelectedLocation, SelectedPlayerParty, mouseClick);
	}

	// CLOSE

	public void CloseWindow()
	{
		// The tooltip is hidden first so one shown over a unit or button does not stay visible
		// after the window closes.
		Tooltip.instance.HideToolTip();
		gameObject.SetActive(false);
	}
}
