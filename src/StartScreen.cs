using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the start menu shown before a game begins: the map seed (empty for a random
/// map, else ten digits), the settings that the game reads, and the New Game button.
/// </summary>
public class StartScreen : MonoBehaviour
{
    public static StartScreen instance;

    public SaveLoad saveLoad;

    [Header("Labels")]
    public Text MapSeedLabel;
    public Text SeedResultLabel;

    [Header("Input")]
    public InputField MapSeedInput;

    [Header("Toggles")]
    public Toggle ShowTutorialsToggle;
    public Toggle SuccessionToggle;
    public Toggle EquipOnStartToggle;
    public Toggle ImprovedRaidersToggle;

    [Header("Buttons")]
    public Button NewGameButton;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        MapSeedLabel.text = GameText.mapSeed;
        MapSeedLabel.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.gs5);

        MiscData _defaults = new MiscData();
        SetToggle(ShowTutorialsToggle, GameText.showTutorials, _defaults.showTutorials);
        SetToggle(SuccessionToggle, GameText.gs7, _defaults.successionAllowed);
        SetToggle(EquipOnStartToggle, GameText.gs8, _defaults.equipOnStart);
        SetToggle(ImprovedRaidersToggle, GameText.gs10, _defaults.improvedRaiders);

        NewGameButton.onClick.AddListener(NewGame);
    }

    void SetToggle(Toggle _toggle, string _text, bool _isOn)
    {
        _toggle.GetComponentInChildren<Text>().text = _text;
        _toggle.isOn = _isOn;
    }

    /// <summary>
    /// A seed other than ten digits starts nothing. The settings are copied before GameStart, which
    /// reads them as it makes the starting raiders.
    /// </summary>
    public void NewGame()
    {
        string _seed = MapSeedInput.text;
        if (_seed != "")
        {
            if (_seed.Length != 10 || !_seed.All(c => c >= '0' && c <= '9'))
            {
                SeedResultLabel.text = GameText.seedFailure;
                return;
            }
            WorldMapHex.instance.sharableSeed = _seed;
            SeedResultLabel.text = GameText.seedSuccess;
        }

        Raiders.MiscGameData.showTutorials = ShowTutorialsToggle.isOn;
        Raiders.MiscGameData.successionAllowed = SuccessionToggle.isOn;
        Raiders.MiscGameData.equipOnStart = EquipOnStartToggle.isOn;
        Raiders.MiscGameData.improvedRaiders = ImprovedRaidersToggle.isOn;

        gameObject.SetActive(false);
        Raiders.instance.GameStart();
    }
}
