using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The raiders screen of the operation window: a roster row for each of the player's raiders and,
/// beside it, the raider view of the one chosen. The Update methods refresh one kind of row badge
/// after the raider view has changed a raider.
/// </summary>
public class RaidersSubScreen : MonoBehaviour
{
    Unit SelectedUnit;
    List<RosterBox> RosterBoxes = new List<RosterBox>();

    [Header("Labels")]
    public Text ScreenLabel;

    [Header("Grid")]
    public GridLayoutGroup RosterGrid;

    [Header("Raider View")]
    public RaiderViewScreen RaiderViewScreen;

    /// <summary>
    /// Rebuilds the roster and shows the raider chosen before, or the first raider once that one
    /// is no longer on the roster (butchered, released).
    /// </summary>
    public void Open()
    {
        ScreenLabel.text = GameText.raiders;

        for (int i = 0; i < RosterGrid.transform.childCount; i++)
        {
            Destroy(RosterGrid.transform.GetChild(i).gameObject);
        }
        RosterBoxes.Clear();

        foreach (Unit _unit in Lists.PlayerUnits)
        {
            GameObject _row = Instantiate(Resources.Load("UI-RosterBox")) as GameObject;
            _row.transform.SetParent(RosterGrid.transform, false);
            _row.transform.localPosition = Vector3.zero;
            RosterBox _box = _row.GetComponent<RosterBox>();

            _box.UnitAssigned = _unit;
            _box.NameLabel.text = _unit.unitName;
            _box.LevelLabel.text = _unit.level.ToString();
            _box.LocationLabel.text = _unit.location;
            _box.UnitPortrait.BuildPortrait(_unit);

            _box.SickIcon.gameObject.SetActive(_unit.isSick);
            _box.InjuredIcon.gameObject.SetActive(_unit.isInjured);
            _box.DrunkIcon.gameObject.SetActive(_unit.isDrunk);
            _box.FedIcon.gameObject.SetActive(_unit.isHungry);
            _box.WateredIcon.gameObject.SetActive(_unit.isThirsty);
            _box.DiseasedIcon.gameObject.SetActive(_unit.DiseaseList.Count != 0);
            _box.PermanentlyInjuredIcon.gameObject.SetActive(_unit.PermanentInjuryList.Count != 0);
            _box.UnhappyIcon.gameObject.SetActive(_unit.moraleType == 0);

            // Rank 0 has no icon.
            _box.RankIcon.gameObject.SetActive(_unit.unitRank != 0);
            _box.RankIcon.sprite = GameSprites.instance.Rank[_unit.unitRank];

            _box.PanelButton.onClick.AddListener(() => { GameSounds.instance.PlaySelect(); SelectUnit(_unit); });
            RosterBoxes.Add(_box);
        }

        UpdateMarried();
        UpdateMounted();

        if (Lists.PlayerUnits.Count == 0)
        {
            RaiderViewScreen.gameObject.SetActive(false);
            return;
        }

        if (!Lists.PlayerUnits.Contains(SelectedUnit))
        {
            SelectedUnit = Lists.PlayerUnits[0];
        }
        SelectUnit(SelectedUnit);
    }

    /// <summary>
    /// Highlights the unit's row and shows the unit in the raider view.
    /// </summary>
    void SelectUnit(Unit _unit)
    {
        SelectedUnit = _unit;

        foreach (RosterBox _box in RosterBoxes)
        {
            _box.SelectedPanel.SetActive(_box.UnitAssigned == _unit);
        }

        RaiderViewScreen.gameObject.SetActive(true);
        RaiderViewScreen.Open(_unit);
    }

    public void UpdateMarried()
    {
        foreach (RosterBox _box in RosterBoxes)
        {
            _box.MarriedIcon.gameObject.SetActive(_box.UnitAssigned.isSpouse);
        }
    }

    public void UpdateMounted()
    {
        foreach (RosterBox _box in RosterBoxes)
        {
            _box.MountedIcon.gameObject.SetActive(_box.UnitAssigned.isMounted);
        }
    }

    /// <summary>
    /// The row portraits are drawn from what the raiders wear, so they are rebuilt.
    /// </summary>
    public void UpdateHelmets()
    {
        foreach (RosterBox _box in RosterBoxes)
        {
            _box.UnitPortrait.BuildPortrait(_box.UnitAssigned);
        }
    }

    /// <summary>
    /// The row portraits show the wearable accessory (goggles, monocle...) a raider has on, so
    /// they are rebuilt as for a helmet.
    /// </summary>
    public void UpdateAccessories()
    {
        UpdateHelmets();
    }
}
