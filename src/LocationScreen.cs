using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The window of a captured location (settlement, industry, citadel or rival hideout). Its
/// garrison, fortify and helmet market windows open over it; beside them is the list of all the
/// player's captured locations, from which another one is opened. Units move between the party and
/// the garrison only while the party is parked close to the location.
/// </summary>
public class LocationScreen : MonoBehaviour
{
    public static LocationScreen instance;

    [HideInInspector]
    public Location SelectedLocation;
    [HideInInspector]
    public Party SelectedPlayerParty;
    bool mouseClicked;

    [Header("Labels")]
    public Text ScreenLabel;

    [Header("Grid")]
    public GridLayoutGroup OwnedGrid;

    [Header("Buttons")]
    public Button CloseButton;

    [Header("Windows")]
    public GarrisonWindow GarrisonWindow;
    public FortifyWindow FortifyWindow;
    public HelmetWindow HelmetWindow;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    /// <summary>
    /// A row for each captured location; the player's own hideout has its own window.
    /// </summary>
    public void BuildOwnedList()
    {
        for (int i = 0; i < OwnedGrid.transform.childCount; i++)
        {
            Destroy(OwnedGrid.transform.GetChild(i).gameObject);
        }

        foreach (Location _location in Lists.MainLocationList)
        {
            if (!_location.isCaptured || (_location is RaiderHideout _hideout && _hideout.isPlayerBase))
            {
                continue;
            }

            GameObject _row = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
            _row.transform.SetParent(OwnedGrid.transform, false);
            _row.transform.localPosition = Vector3.zero;
            RightBarBox script = _row.GetComponent<RightBarBox>();

            script.TextLabel.text = _location.locationName;
            script.BottomLabel.text = GameText.garrison + " (" + _location.UnitsAttached.Count + ")";
            // Industries show their product, as on the side panel.
            if (_location is Industry _industry)
            {
                script.Portrait.sprite = GameSprites.instance.Resources[_industry.produceType];
            }
            else
            {
                script.Portrait.sprite = GameSprites.instance.Icons[2];
            }
            script.CapturedIcon.gameObject.SetActive(true);
            script.BuildingIcon.gameObject.SetActive(_location.fortificationIsBeingBuilt);
            script.CaptivePortrait.gameObject.SetActive(false);
            script.ClickButton.onClick.AddListener(() => { GameSounds.instance.PlaySelect(); Open(_location); });
        }
    }

    /// <summary>
    /// Opens with the garrison window over it, which also decides whether the window may close.
    /// </summary>
    public void Open(Location _location)
    {
        gameObject.SetActive(true);
        SelectedLocation = _location;

        SelectedPlayerParty = null;
        mouseClicked = true;
        if (SelectedLocation.GetComponent<Tile>().PartyCloseToHideout())
        {
            SelectedPlayerParty = Lists.PlayerPartyList[0];
            mouseClicked = false;
        }

        ScreenLabel.text = SelectedLocation.locationName;
        OpenGarrisonWindow();
    }

    public void OpenGarrisonWindow()
    {
        Back();
        GarrisonWindow.gameObject.SetActive(true);
        GarrisonWindow.Open(SelectedLocation, SelectedPlayerParty, mouseClicked);
    }

    public void OpenFortifyWindow()
    {
        Back();
        FortifyWindow.gameObject.SetActive(true);
        FortifyWindow.Open(SelectedLocation);
    }

    public void OpenHelmetWindow()
    {
        Back();
        HelmetWindow.gameObject.SetActive(true);
        HelmetWindow.InitializeUpdateScroll();
        HelmetWindow.Open(SelectedLocation, SelectedPlayerParty);
    }

    /// <summary>
    /// Back to the location's own window from the one open over it.
    /// </summary>
    public void Back()
    {
        Tooltip.instance.HideToolTip();
        GarrisonWindow.gameObject.SetActive(false);
        FortifyWindow.gameObject.SetActive(false);
        HelmetWindow.gameObject.SetActive(false);
    }

    public void Close()
    {
        Back();
        gameObject.SetActive(false);
    }
}
