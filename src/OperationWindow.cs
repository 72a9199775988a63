using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The organization window. It shows one screen at a time (the raiders, crafting, the black-market
/// resources or the ledger), with the tab of the screen shown greyed. While it is open the map's
/// side panel stands still and its buttons are greyed.
/// </summary>
public class OperationWindow : MonoBehaviour
{
    public static OperationWindow instance;

    [Header("Screens")]
    public RaidersSubScreen RaidersSubScreen;
    public CraftingScreen CraftingScreen;
    public ResourcesScreen ResourcesScreen;
    public LedgerScreen LedgerScreen;

    [Header("Tabs")]
    public Button RaidersButton;
    public Button CraftingButton;
    public Button ResourcesButton;
    public Button LedgerButton;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    /// <summary>
    /// Callers choose the screen to show next (ShowRaiders...).
    /// </summary>
    public void Open()
    {
        gameObject.SetActive(true);
        UIStatus.operationWindowOpen = true;
        UnitTracker.instance.ToggleView();
    }

    public void ShowRaiders()
    {
        ShowScreen(RaidersSubScreen.gameObject, RaidersButton);
        RaidersSubScreen.Open();
    }

    public void ShowCrafting()
    {
        ShowScreen(CraftingScreen.gameObject, CraftingButton);
        CraftingScreen.Open();
    }

    public void ShowResources()
    {
        ShowScreen(ResourcesScreen.gameObject, ResourcesButton);
        ResourcesScreen.Open();
    }

    public void ShowLedger()
    {
        ShowScreen(LedgerScreen.gameObject, LedgerButton);
        LedgerScreen.Open();
    }

    void ShowScreen(GameObject _screen, Button _tab)
    {
        Tooltip.instance.HideToolTip();

        RaidersSubScreen.gameObject.SetActive(false);
        CraftingScreen.gameObject.SetActive(false);
        ResourcesScreen.gameObject.SetActive(false);
        LedgerScreen.gameObject.SetActive(false);
        _screen.SetActive(true);

        ToggleButtons.ShowButton(RaidersButton);
        ToggleButtons.ShowButton(CraftingButton);
        ToggleButtons.ShowButton(ResourcesButton);
        ToggleButtons.ShowButton(LedgerButton);
        ToggleButtons.HideButton(_tab);
    }

    public void Close()
    {
        Tooltip.instance.HideToolTip();
        gameObject.SetActive(false);
        UIStatus.operationWindowOpen = false;
        UnitTracker.instance.ToggleView();
    }

    /// <summary>
    /// The leader has retired and the game over screen follows: the window goes, while the map's
    /// side panel stays still under that screen.
    /// </summary>
    public void CloseForRetireScreen()
    {
        Tooltip.instance.HideToolTip();
        gameObject.SetActive(false);
    }
}
