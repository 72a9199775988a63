using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The hideout window, with a tab for each of its screens: main (news and discovery), garrison and
/// fortify. When a hideout is attacked, by an NPC party or by the player's party at a rival
/// hideout, the window shows the combat briefing instead, with ScreenImage covering the tabs.
/// Without any player party only the garrison tab works and the window cannot be closed, so a new
/// party is made there first.
/// </summary>
public class BanditBaseWindow : MonoBehaviour
{
    public static BanditBaseWindow instance;

    [HideInInspector]
    public RaiderHideout SelectedRaiderBase;
    [HideInInspector]
    public Party SelectedPlayerParty;
    [HideInInspector]
    public NPCParty SelectedEnemyParty;
    /// <summary>
    /// True when the player's party is not parked at the hideout: units cannot be moved and the
    /// visit does not raise the hideout's chance of discovery.
    /// </summary>
    [HideInInspector]
    public bool rightClicked;

    [Header("Screens")]
    public BaseMainScreen MainScreen;
    public BaseGarrisonScreen GarrisonScreen;
    public BaseFortifyScreen FortifyScreen;
    public BaseCombatScreen CombatScreen;

    [Header("Images")]
    public Image ScreenImage;

    [Header("Buttons")]
    public Button MainButton;
    public Button GarrisonButton;
    public Button FortifyButton;
    public Button CloseButton;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    /// <summary>
    /// _party is the player's party parked at the hideout, or null. _enemyParty is the NPC party
    /// attacking the hideout, or null.
    /// </summary>
    public void Open(RaiderHideout _base, Party _party, NPCParty _enemyParty)
    {
        gameObject.SetActive(true);
        SelectedRaiderBase = _base;
        SelectedPlayerParty = _party;
        SelectedEnemyParty = _enemyParty;

        HideScreens();

        if (_enemyParty != null || !_base.isPlayerBase)
        {
            CloseButton.gameObject.SetActive(false);
            CombatScreen.gameObject.SetActive(true);
            CombatScreen.Open(SelectedRaiderBase, SelectedPlayerParty, SelectedEnemyParty, _enemyParty == null);
            return;
        }

        TopButtons();
        if (Lists.PlayerPartyList.Count <= 0)
        {
            CloseButton.gameObject.SetActive(false);
            OpenGarrisonScreen();
            return;
        }

        CloseButton.gameObject.SetActive(true);
        // This is the visit: only here may the main screen raise the chance of discovery.
        ToggleButtons.HideButton(MainButton);
        MainScreen.gameObject.SetActive(true);
        MainScreen.Open(SelectedRaiderBase, rightClicked);
    }

    /// <summary>
    /// Shows the tabs again; the screen opened next greys its own. Without a player party the main
    /// and fortify tabs stay greyed.
    /// </summary>
    public void TopButtons()
    {
        ToggleButtons.ShowButton(MainButton);
        ToggleButtons.ShowButton(GarrisonButton);
        ToggleButtons.ShowButton(FortifyButton);

        if (Lists.PlayerPartyList.Count <= 0)
        {
            ToggleButtons.HideButton(MainButton);
            ToggleButtons.HideButton(FortifyButton);
        }
    }

    /// <summary>
    /// Main tab. Going back to it is not a new visit, so the chance of discovery stays.
    /// </summary>
    public void OpenMainScreen()
    {
        HideScreens();
        TopButtons();
        ToggleButtons.HideButton(MainButton);
        MainScreen.gameObject.SetActive(true);
        MainScreen.Open(SelectedRaiderBase, true);
    }

    public void OpenGarrisonScreen()
    {
        HideScreens();
        TopButtons();
        ToggleButtons.HideButton(GarrisonButton);
        GarrisonScreen.gameObject.SetActive(true);
        GarrisonScreen.Open(SelectedRaiderBase, SelectedPlayerParty, rightClicked);
    }

    public void OpenFortifyScreen()
    {
        HideScreens();
        TopButtons();
        ToggleButtons.HideButton(FortifyButton);
        FortifyScreen.gameObject.SetActive(true);
        FortifyScreen.Open(SelectedRaiderBase);
    }

    void HideScreens()
    {
        Tooltip.instance.HideToolTip();
        MainScreen.gameObject.SetActive(false);
        GarrisonScreen.gameObject.SetActive(false);
        FortifyScreen.gameObject.SetActive(false);
        CombatScreen.gameObject.SetActive(false);
        ScreenImage.gameObject.SetActive(false);
    }

    /// <summary>
    /// A rival hideout taken with no garrison left is razed: it leaves the map and the sidebar, and
    /// its tile no longer shows or opens it.
    /// </summary>
    public void DestroyBase()
    {
        SelectedRaiderBase.GetComponent<Tile>().tileName = "";

        Lists.MainLocationList.Remove(SelectedRaiderBase);
        Lists.PlayerBaseList.Remove(SelectedRaiderBase);
        Destroy(SelectedRaiderBase);
    }

    public void Close()
    {
        HideScreens();
        gameObject.SetActive(false);
    }
}
