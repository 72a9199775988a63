using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The save and load menu: one SaveBox for each saved slot, the latest first, showing what the
/// slot's details hold. In save mode a box overwrites its slot and the new save button saves to a
/// slot of its own; in load mode a box loads its slot. While it is open the map's side panel
/// stands still.
/// </summary>
public class MenuWindow : MonoBehaviour
{
    public static MenuWindow instance;

    [Header("Labels")]
    public Text TitleLabel;

    [Header("Buttons")]
    public Button NewSaveButton;

    [Header("Grid")]
    public GridLayoutGroup SaveGrid;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        NewSaveButton.onClick.AddListener(NewSave);
    }

    public void Open(bool _isSave)
    {
        gameObject.SetActive(true);
        UIStatus.utilityWindowOpen = true;
        UnitTracker.instance.ToggleView();

        TitleLabel.text = _isSave ? GameText.save : GameText.load;
        NewSaveButton.gameObject.SetActive(_isSave);

        for (int i = 0; i < SaveGrid.transform.childCount; i++)
        {
            Destroy(SaveGrid.transform.GetChild(i).gameObject);
        }

        SaveLoad _saveLoad = StartScreen.instance.saveLoad;

        foreach (string _slot in _saveLoad.GetSavedSlots())
        {
            GameObject _boxObject = Instantiate(Resources.Load("UI-SaveBox")) as GameObject;
            _boxObject.transform.SetParent(SaveGrid.transform, false);
            _boxObject.transform.localPosition = Vector3.zero;
            SaveBox _box = _boxObject.GetComponent<SaveBox>();

            _box.saveSlot = _slot;
            _box.isSave = _isSave;
            _box.menu = this;
            ShowDetails(_box, _saveLoad.LoadDetails(_slot));
        }
    }

    public void Close()
    {
        Tooltip.instance.HideToolTip();
        gameObject.SetActive(false);
        UIStatus.utilityWindowOpen = false;
        UnitTracker.instance.ToggleView();
    }

    /// <summary>
    /// Saves to the first numbered slot not yet taken.
    /// </summary>
    public void NewSave()
    {
        GameSounds.instance.PlaySmallButton();

        List<string> _slots = StartScreen.instance.saveLoad.GetSavedSlots();
        int _number = 1;

        while (_slots.Contains(_number.ToString()))
        {
            _number++;
        }

        StartScreen.instance.saveLoad.QuickSave(_number.ToString());
        Close();
    }

    /// <summary>
    /// The details are in SaveLoad.LoadDetails's order.
    /// </summary>
    void ShowDetails(SaveBox _box, string[] _details)
    {
        int _portraitNumber = int.Parse(_details[7]);

        _box.SaveNameLabel.text = _details[0];
        _box.SaveTypeLabel.text = _details[1];
        _box.SaveGameDateLabel.text = _details[2];
        _box.GameDateLabel.text = _details[3];
        _box.ChipsLabel.text = GameText.chips + ": " + int.Parse(_details[4]).ToString("n0");
        _box.InfamyLabel.text = GameText.vigilance + ": " + Alertness.GetLevelName(int.Parse(_details[5]));
        _box.FearLabel.text = GameText.fear + ": " + _details[6];

        if (_details[8] == "True")
            _box.Portrait.sprite = GameSprites.instance.MalePortraits[_portraitNumber];
        else
            _box.Portrait.sprite = GameSprites.instance.FemalePortraits[_portraitNumber];
    }
}
