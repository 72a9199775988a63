/*
 * Drives a side bar that lists parties, the player's units, or villages and special tiles as
 * clickable rows in a grid. Start schedules UpdateSideInformation every 1.5 seconds. Each tick
 * measures every tracked object's distance and compass text from the first player party, then
 * rebuilds the list chosen by the flags showParties and showVillages. The three top buttons call
 * SwitchView, which stores panelSelection and lets ToggleView set exactly one flag, recolor the
 * buttons and rebuild. A row's click handler either retargets the camera, orders the first player
 * party to move, or opens the raider screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UnitTracker : MonoBehaviour
{
    /// <summary>
    /// Appended right after the rounded distance on every party and location row, giving text such
    /// as "5km (NE)".
    /// </summary>
    string distanceUnit = "km";

    /// <summary>
    /// Shared instance, set by the first UnitTracker to wake; a later one that finds a different
    /// instance already stored destroys its own GameObject.
    /// </summary>
    public static UnitTracker instance = null;    

    [Header("Labels")]
    public Text UnitTrackerLabel;       //Main Label Tag
    public Text UnitTrackerLabelTwo;    //Second Main Label Tag    
    public Text NoneLabel;              //"None" Label
    public Image ClickToViewImage;      //Second Label Icon [Click to View]
    [Header("Grids")]
    public GridLayoutGroup TextGrid;    //Contains Text Objects


    [Header("Buttons")]
    public Button ShowParty;            //Party Panel Button
    public Button ShowUnits;            //Units Panel Button
    public Button ShowVillages;         //Villages Panel Button
    [Header("Buttons - Change Color")]
    public UnitPanelButton ShowPartyButton;   //Party Panel Button [BETTER COLORS]
    public UnitPanelButton ShowUnitsButton;   //Units Panel Button [BETTER COLORS]
    public UnitPanelButton ShowVillagesButton;   //Villages Panel Button [BETTER COLORS]

    [Header("Panel")]
    public GameObject Panel;            //Panel that holds the right side information   

    //Flags
    public bool showParties;            //Show Parties on the right side bar
    /// <summary>
    /// Populate reads showParties and showVillages on every timer tick. showUnits is read only by
    /// PopulateUnitsExternally, so the unit list is rebuilt only when ToggleView selects it or that
    /// method is called.
    /// </summary>
    public bool showUnits;              //Show Units on the right side bar
    public bool showVillages;           //Show Villages on the right side bar

    //Click Variable for the 3 buttons going across the top
    public int panelSelection;          //Control button clicks

    //Direction Text
    string _e = "E";
    /// <summary>
    /// CalculateDirection combines these four single letters into one- or two-letter compass text.
    /// </summary>
    string _w = "W";
    string _n = "N";
    string _s = "S";
    /// <summary>
    /// _directionPrefix and _directionSuffix are scratch output of CalculateDirection. Each call
    /// overwrites both, and UpdateDirections reads them right after, so the pair only holds the
    /// result of the most recent call.
    /// </summary>
    string _directionPrefix = "";
    string _directionSuffix = "";

    /// <summary>
    /// Begins the refresh loop with no delay and repeats it every 1.5 seconds. The method is looked
    /// up by its name string, so renaming UpdateSideInformation would stop the loop.
    /// </summary>
    private void Start()
    {
        InvokeRepeating("UpdateSideInformation", 0.0f, 1.5f);
    }

    /// <summary>
    /// Runs before Start, so the party view exists before the first timer tick. The party flag is
    /// set, the party button hidden and the other two shown, and the tooltip on the second label
    /// points at party movement.
    /// </summary>
    private void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
        else if(instance != this)
        {
            Destroy(gameObject);
        }

        showParties = true;
        ToggleButtons.HideButton(ShowParty);
        ToggleButtons.ShowButton(ShowUnits);
        ToggleButtons.ShowButton(ShowVillages);
        ClickToViewImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.clickToMoveParty);

        // Called directly rather than through Populate, so it runs even while GameData.isLoading
        // is set.
        PopulateParties();
    }

    /// <summary>
    /// Timer callback. Distances and directions are computed before Populate because the rows copy
    /// distanceFromParty and directionFromParty into their text at build time.
    /// </summary>
    void UpdateSideInformation()
    {
        if(GameData.isLoading)
        {
            return;
        }

        // While a map, operation, utility or proceed window is open, no values are updated and no
        // rows are rebuilt. The first tick after they all close catches up.
        if (UIStatus.mapWindowOpen || UIStatus.operationWindowOpen || UIStatus.utilityWindowOpen || UIStatus.proceedBoxOpen)
        {
            return;
        }

        //Update Values
        UpdateDistances();
        UpdateDirections();

        //Refresh UI
        Populate();
    }

    /// <summary>
    /// Converts world distance to the displayed unit by dividing by 30 and subtracting 5, clamped
    /// at 0. For example, 300 world units gives 300/30 - 5 = 5, and 120 units gives 4 - 5 = -1,
    /// stored as 0. Only the first player party is the reference point. With no player party, every
    /// stored distance keeps its previous value.
    /// </summary>
    void UpdateDistances()
    {
        if(Lists.PlayerPartyList.Count == 0)
        {
            return;
        }

        //Locations
        foreach (Location _location in Lists.MainLocationList)
        {
            // Locations are measured from LocationVector rather than from a transform position.
            _location.distanceFromParty = (Vector3.Distance(_location.LocationVector, Lists.PlayerPartyList[0].transform.position) / 30) - 5;
            if (_location.distanceFromParty < 0)
            {
                _location.distanceFromParty = 0;
            }
        }

        //Tiles
        foreach (Tile _tile in Lists.SpecialTileSideBar)
        {
            // Only special tiles listed for the side bar are measured; these are the same tiles
            // PopulateLocations can show.
            _tile.distanceFromParty = (Vector3.Distance(_tile.transform.position, Lists.PlayerPartyList[0].transform.position) / 30) - 5;
            if (_tile.distanceFromParty < 0)
            {
                _tile.distanceFromParty = 0;
            }
        }

        //Parties
        foreach (Party _party in Lists.MainPartyList)
        {
            // These values feed the bottom label of the non-player party rows.
            _party.distanceFromParty = (Vector3.Distance(_party.transform.position, Lists.PlayerPartyList[0].transform.position) / 30) - 5;
            if (_party.distanceFromParty < 0)
            {
                _party.distanceFromParty = 0;
            }
        }
    }

    /// <summary>
    /// Fills directionFromParty for the same three collections as UpdateDistances, again relative
    /// to the first player party and skipped entirely when there is none. Each target goes through
    /// the CalculateDirection overload for its kind. The result is read back from the shared prefix
    /// and suffix fields before the next call overwrites them.
    /// </summary>
    void UpdateDirections()
    {
        if (Lists.PlayerPartyList.Count == 0)
        {
            return;
        }

        //Change Base Party to the Player
        Party _party = Lists.PlayerPartyList[0];

        //Locations
        foreach (Location _location in Lists.MainLocationList)
        {
            _location.directionFromParty = "";
            // This call must come before the read-back below, because until it runs the two fields
            // still hold the previous target's letters.
            CalculateDirection(_party, _location.LocationVector);
            _location.directionFromParty = _directionPrefix + _directionSuffix;
        }

        //Tiles
        foreach (Tile _tile in Lists.SpecialTileSideBar)
        {
            _tile.directionFromParty = "";
            // Tiles use the Tile overload, which measures from the tile's transform position.
            CalculateDirection(_party, _tile);
            _tile.directionFromParty = _directionPrefix + _directionSuffix;
        }

        //Parties
        foreach (Party _target in Lists.MainPartyList)
        {
            _target.directionFromParty = "";
            // The loop variable is _target so that _party stays the reference player party for
            // every call.
            CalculateDirection(_party, _target);
            _target.directionFromParty = _directionPrefix + _directionSuffix;
        }
    }


    //Overloads for Direction
    #region DirectionOverloads
    public void CalculateDirection(Party _player, Party _enemy)
    {
        // Starts with a two-letter guess from raw world coordinates. The first letter is N when
        // the target is strictly higher in y, otherwise S. The second is E when the target is
        // strictly greater in x, otherwise W. Ties therefore fall to S and W.
        if (_enemy.transform.position.y > _player.transform.position.y)
        {
            _directionPrefix = _n;
        }
        else
        {
            _directionPrefix = _s;
        }

        if (_enemy.transform.position.x > _player.transform.position.x)
        {
            _directionSuffix = _e;
        }
        else
        {
            _directionSuffix = _w;
        }

        // The vector points from the target back to the player and is turned into the player's
        // local axes. If the player is rotated, the angle bands below follow that rotation while
        // the letters above stay on world axes.
        Vector3 _vec = _player.transform.position - _enemy.transform.position;
        _vec = _player.transform.InverseTransformDirection(_vec);
        // With an unrotated player, the angle runs from -180 to 180 degrees: 0 means the target
        // lies west, 180 east, -90 north and 90 south.
        float _angle = Mathf.Atan2(_vec.y, _vec.x) * Mathf.Rad2Deg;

        // Near-vertical bands 30 degrees wide drop the east/west letter: around 90 the target is
        // due south, around -90 due north, leaving just S or N.
        if (_angle >= 75 && _angle <= 105)
        {
            _directionSuffix = "";
        }

        if (_angle >= -105 && _angle <= -75)
        {
            _directionSuffix = "";
        }

        // Near-horizontal bands 40 degrees wide drop the north/south letter. Example: a target at
        // (100, 10) from a player at the origin gives vector (-100, -10) and an angle of about
        // -174, so NE becomes E. A target at (100, 100) gives -135, no band matches, and NE stays.
        if (_angle >= 160 && _angle <= 180 || _angle >= -180 && _angle <= -160)
        {
            _directionPrefix = "";
        }

        // A target at exactly the player's position gives a zero vector; Atan2 returns 0, and this
        // band leaves just W.
        if (_angle >= -20 && _angle <= 20)
        {
            _directionPrefix = "";
        }
    }

    /// <summary>
    /// Same logic as the Party overload with the tile's transform position as the target; the angle
    /// bands and tie rules are identical.
    /// </summary>
    public void CalculateDirection(Party _player, Tile _tile)
    {
        if (_tile.transform.position.y > _player.transform.position.y)
        {
            _directionPrefix = _n;
        }
        else
        {
            _directionPrefix = _s;
        }

        if (_tile.transform.position.x > _player.transform.position.x)
        {
            _directionSuffix = _e;
        }
        else
        {
            _directionSuffix = _w;
        }

        Vector3 _vec = _player.transform.position - _tile.transform.position;
        _vec = _player.transform.InverseTransformDirection(_vec);
        float _angle = Mathf.Atan2(_vec.y, _vec.x) * Mathf.Rad2Deg;

        if (_angle >= 75 && _angle <= 105)
        {
            _directionSuffix = "";
        }

        if (_angle >= -105 && _angle <= -75)
        {
            _directionSuffix = "";
        }

        if (_angle >= 160 && _angle <= 180 || _angle >= -180 && _angle <= -160)
        {
            _directionPrefix = "";
        }

        if (_angle >= -20 && _angle <= 20)
        {
            _directionPrefix = "";
        }
    }

    /// <summary>
    /// Same logic for a raw point, used for locations through their LocationVector. The letter
    /// tests read only the point's x and y.
    /// </summary>
    public void CalculateDirection(Party _player, Vector3 _locationVector)
    {
        if (_locationVector.y > _player.transform.position.y)
        {
            _directionPrefix = _n;
        }
        else
        {
            _directionPrefix = _s;
        }

        if (_locationVector.x > _player.transform.position.x)
        {
            _directionSuffix = _e;
        }
        else
        {
            _directionSuffix = _w;
        }

        Vector3 _vec = _player.transform.position - _locationVector;
        _vec = _player.transform.InverseTransformDirection(_vec);
        float _angle = Mathf.Atan2(_vec.y, _vec.x) * Mathf.Rad2Deg;

        if (_angle >= 75 && _angle <= 105)
        {
            _directionSuffix = "";
        }

        if (_angle >= -105 && _angle <= -75)
        {
            _directionSuffix = "";
        }

        if (_angle >= 160 && _angle <= 180 || _angle >= -180 && _angle <= -160)
        {
            _directionPrefix = "";
        }

        if (_angle >= -20 && _angle <= 20)
        {
            _directionPrefix = "";
        }
    }
    #endregion

    #region PopulateList

    /// <summary>
    /// Rebuilds whichever list the flags select, and does nothing while loading. Units are not
    /// handled here, so the unit list stays as last built between calls to ToggleView and
    /// PopulateUnitsExternally. With panelSelection outside 0 to 2, both flags are false and
    /// nothing is rebuilt.
    /// </summary>
    public void Populate()
    {
        if(GameData.isLoading)
        {
            return;
        }

        if (showParties)
        {
            PopulateParties();
        }           
        if(showVillages)
        {
            PopulateLocations();
        }
    }

    /// <summary>
    /// Entry point for refreshing the unit rows from elsewhere. It does nothing unless the units
    /// view is current, so it cannot overwrite the party or village list.
    /// </summary>
    public void PopulateUnitsExternally()
    {
        if(showUnits)
        {
            PopulateUnits();
        }
    }

    /// <summary>
    /// Rebuilds the party view: the labels, the None marker, then one row per player party,
    /// followed by caravans, mercenaries, regulators, enemy raiders and expeditionary parties in
    /// that order. Player rows show a unit count and a scavenge button. All other rows show
    /// distance and direction, and are listed only when discovered or when the player operation has
    /// a spy.
    /// </summary>
    void PopulateParties()
    {      
        //Set up the labels
        UnitTrackerLabel.text = GameText.parties;
        UnitTrackerLabelTwo.text = GameText.clickToMoveParty;
        NoneLabel.text = GameText.none;
        
        // The None label reflects only player parties; the other parties listed below do not hide
        // it.
        if(Lists.PlayerPartyList.Count != 0)
        {
            NoneLabel.gameObject.SetActive(false);
        }
        else
        {
            NoneLabel.gameObject.SetActive(true);
        }

        //Destroy Previous Grid
        for (int i = 0; i < TextGrid.transform.childCount; i++)
        {
            // Unity defers Destroy to the end of the frame, so childCount stays fixed during this
            // loop and every old row is removed. The new rows added below are not affected,
            // because the loop has already finished.
            Destroy(TextGrid.transform.GetChild(i).gameObject);
        }

        //Player Parties
        foreach (Party _party in Lists.PlayerPartyList)
        {
            // Each row is a fresh instance. SetParent with worldPositionStays false lets it take
            // the grid's layout instead of keeping a world position.
            GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
            PlayerListBox.transform.SetParent(TextGrid.transform, false);
            PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
            RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

            //Text
            script.TextLabel.text = _party.partyName;
            // Mounted parties get a different portrait from unmounted ones. If the operation has a
            // land sail, that portrait replaces both for every player party.
            if(_party.CheckAllPartyMounted())
            {
                script.Portrait.sprite = GameSprites.instance.Party[1];
            }
            else
            {
                script.Portrait.sprite = GameSprites.instance.Party[0];
            }

            if(Raiders.PlayerOperation.landSailBuilt)
            {
                script.Portrait.sprite = GameSprites.instance.Party[6];
            }

            // Player rows never show the captured or building icons.
            script.CapturedIcon.gameObject.SetActive(false);
            script.BuildingIcon.gameObject.SetActive(false);
            script.BottomLabel.gameObject.SetActive(true);
            // Shows attached units against capacity. For example, 4 attached with a capacity of 6
            // reads as the units text followed by ": 4/6".
            script.BottomLabel.text = GameText.units + ": " + _party.UnitsAttached.Count + "/" + _party.GetUnitCapacity();

            // Player rows move the camera, not the party. Each lambda captures its own foreach
            // variable, so each button focuses its own party.
            script.ClickButton.onClick.AddListener(() => { FocusCameraOnParty(_party); });
            script.CaptivePortrait.gameObject.SetActive(false);

            // Scavenges the tile under the party. The rows are rebuilt at once, so the button greys.
            bool _empty = WorldMapHex.instance.GetTileAtPosition(_party.transform.position).CheckIfEmpty();
            script.ScavengeLabel.text = GameText.scavenge;
            script.ScavengeButton.gameObject.SetActive(true);
            // Over an empty tile the button stays active but is not interactable, and its tooltip
            // switches between the two scavenge messages to match.
            script.ScavengeButton.interactable = !_empty;
            script.ScavengeButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(_empty ? GameText.nothingMoreToScavenge : GameText.itemsToScavenge);
            script.ScavengeButton.onClick.AddListener(() => { _party.ScavengeTile(); Populate(); });
        }

        //Caravan
        foreach (Party _party in Lists.CaravanList)
        {
            // Non-player parties appear only once discovered, or all of them while the operation
            // has a spy.
            if (_party.partyDiscovered || Raiders.PlayerOperation.hasSpy)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                //Text
                script.TextLabel.text = _party.partyName;
                script.Portrait.sprite = GameSprites.instance.Party[9];

                script.CapturedIcon.gameObject.SetActive(false);
                script.BuildingIcon.gameObject.SetActive(false);

                script.BottomLabel.gameObject.SetActive(true);
                // F0 rounds the distance to a whole number, so 4.6 with direction NE shows as "5km
                // (NE)".
                script.BottomLabel.text = _party.distanceFromParty.ToString("F0") + distanceUnit + " (" + _party.directionFromParty + ")";

                // Clicking a non-player row orders the first player party toward this party
                // instead of moving the camera.
                script.ClickButton.onClick.AddListener(() => { MoveToParty(_party); });
                script.CaptivePortrait.gameObject.SetActive(true);
                // The captive portrait is shown and handed this party; the expeditionary rows
                // below keep it hidden and never call CaptivePortraitActivator.
                script.CaptivePortraitActivator(_party);
            }            
        }

        //Merc Parties
        foreach (Party _party in Lists.MercenaryPartyList)
        {
            if(_party.partyDiscovered || Raiders.PlayerOperation.hasSpy)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                //Text
                script.TextLabel.text = _party.partyName;
                // Mercenary rows use the same mounted and unmounted portrait pair as the
                // expeditionary rows.
                if (_party.CheckAllPartyMounted())
                {
                    script.Portrait.sprite = GameSprites.instance.Party[5];
                }
                else
                {
                    script.Portrait.sprite = GameSprites.instance.Party[4];
                }
                script.CapturedIcon.gameObject.SetActive(false);
                script.BuildingIcon.gameObject.SetActive(false);

                script.BottomLabel.gameObject.SetActive(true);
                script.BottomLabel.text = _party.distanceFromParty.ToString("F0") + distanceUnit + " (" + _party.directionFromParty + ")";

                script.ClickButton.onClick.AddListener(() => { MoveToParty(_party); });
                script.CaptivePortrait.gameObject.SetActive(true);
                script.CaptivePortraitActivator(_party);
            }
        }

        //Regulator Parties
        foreach (Party _party in Lists.RegulatorPartyList)
        {
            if (_party.partyDiscovered || Raiders.PlayerOperation.hasSpy)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                //Text
                script.TextLabel.text = _party.partyName;
                if (_party.CheckAllPartyMounted())
                {
                    script.Portrait.sprite = GameSprites.instance.Party[8];
                }
                else
                {
                    script.Portrait.sprite = GameSprites.instance.Party[7];
                }
                script.CapturedIcon.gameObject.SetActive(false);
                script.BuildingIcon.gameObject.SetActive(false);

                script.BottomLabel.gameObject.SetActive(true);
                script.BottomLabel.text = _party.distanceFromParty.ToString("F0") + distanceUnit + " (" + _party.directionFromParty + ")";

                script.ClickButton.onClick.AddListener(() => { MoveToParty(_party); });
                script.CaptivePortrait.gameObject.SetActive(true);
                script.CaptivePortraitActivator(_party);
            }
        }

        //Enemy Parties
        foreach (Party _party in Lists.EnemyRaiderPartyList)
        {
            if (_party.partyDiscovered || Raiders.PlayerOperation.hasSpy)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                //Text
                script.TextLabel.text = _party.partyName;
                if (_party.CheckAllPartyMounted())
                {
                    script.Portrait.sprite = GameSprites.instance.Party[11];
                }
                else
                {
                    script.Portrait.sprite = GameSprites.instance.Party[10];
                }
                script.CapturedIcon.gameObject.SetActive(false);
                script.BuildingIcon.gameObject.SetActive(false);

                script.BottomLabel.gameObject.SetActive(true);
                script.BottomLabel.text = _party.distanceFromParty.ToString("F0") + distanceUnit + " (" + _party.directionFromParty + ")";

                script.ClickButton.onClick.AddListener(() => { MoveToParty(_party); });
                script.CaptivePortrait.gameObject.SetActive(true);
                script.CaptivePortraitActivator(_party);
            }
        }

        //Expeditionary Parties
        foreach (Party _party in Lists.ExpeditionaryPartyList)
        {
            if (_party.partyDiscovered || Raiders.PlayerOperation.hasSpy)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                //Text
                script.TextLabel.text = _party.partyName;
                if (_party.CheckAllPartyMounted())
                {
                    script.Portrait.sprite = GameSprites.instance.Party[5];
                }
                else
                {
                    script.Portrait.sprite = GameSprites.instance.Party[4];
                }
                script.CapturedIcon.gameObject.SetActive(false);
                script.BuildingIcon.gameObject.SetActive(false);

                script.BottomLabel.gameObject.SetActive(true);
                script.BottomLabel.text = _party.distanceFromParty.ToString("F0") + distanceUnit + " (" + _party.directionFromParty + ")";

                script.ClickButton.onClick.AddListener(() => { MoveToParty(_party); });
                script.CaptivePortrait.gameObject.SetActive(false);
            }
        }
    }

    //Sorted Lists for for the Raiders
    void PopulateUnits()
    {
        //Set up the labels
        UnitTrackerLabel.text = GameText.raiders;
        // Unlike the party and village builders, this one leaves NoneLabel as it was.
        UnitTrackerLabelTwo.text = GameText.clickToView;

        //Sort the Unit list by name    
        Lists.SortPlayerUnitsList();   

        //Destroy Previous Grid
        for (int i = 0; i < TextGrid.transform.childCount; i++)
        {
            Destroy(TextGrid.transform.GetChild(i).gameObject);
        }

        // Rows follow the order of Lists.PlayerUnits as left by SortPlayerUnitsList.
        foreach(Unit _unit in Lists.PlayerUnits)
        {
            GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabUnit);
            PlayerListBox.transform.SetParent(TextGrid.transform, false);
            PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
            RightBarBoxUnit script = PlayerListBox.GetComponent<RightBarBoxUnit>();

            // UnitAttached is set before UpdateStatus and the portrait build below run on this
            // row.
            script.UnitAttached = _unit;

            script.TextLabel.text = _unit.unitName;

            //Portrait
            script.UnitPortrait.BuildPortrait(_unit);

            //Morale  
            script.Morale.sprite = GameSprites.instance.Morale[_unit.moraleType];

            // Every unit row opens the same raider screen; the unit itself is not passed.
            script.ClickButton.onClick.AddListener(() => { OpenRaiderScreen(); });

            //Unit Status
            script.UpdateStatus();
            // The first status slot's tooltip shows the morale label with the raw morale value in
            // parentheses.
            script.Status[0].GetComponent<TooltipTrigger>().CustomTooltipMessage(_unit.GetMoraleLabel() + " (" + _unit.morale + ")");

            //Rank
            script.RankIcon.gameObject.SetActive(false);
            // Rank 0 hides the icon. Any other rank indexes the Rank sprite array directly, so
            // that array needs an entry for every rank in use.
            if (_unit.unitRank != 0)
            {
                script.RankIcon.gameObject.SetActive(true);
                script.RankIcon.sprite = GameSprites.instance.Rank[_unit.unitRank];
            }

            //Level
            if(_unit.newLevel && !_unit.autoLevel)
            {
                // The level-up marker shows only for a unit that has a pending new level and does
                // not level automatically.
                script.LevelIcon.gameObject.SetActive(true);
            }
            else
            {
                script.LevelIcon.gameObject.SetActive(false);
            }
        }
    }

    //Lists for Villages
    void PopulateLocations()
    {
        // Always hidden in the village view, even when no row is added.
        NoneLabel.gameObject.SetActive(false);

        //Destroy Previous Grid
        for (int i = 0; i < TextGrid.transform.childCount; i++)
        {
            Destroy(TextGrid.transform.GetChild(i).gameObject);
        }

        //Set up the labels
        UnitTrackerLabel.text = GameText.villages; ;
        UnitTrackerLabelTwo.text = GameText.clickToMoveLocation;

        //Player Bases
        foreach (RaiderHideout _location in Lists.PlayerBaseList)
        {
            if (_location.locationDiscovered)
            {
                // Location rows reuse the party row prefab, and every optional icon is set
                // explicitly for each row.
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                script.TextLabel.text = _location.locationName;

                // A player base shows the building icon only while it is captured and either a
                // fortification or a building is under construction. Its captured icon is always
                // off.
                if (_location.fortificationIsBeingBuilt || _location.buildingIsBeingBuilt)
                {
                    if (_location.isCaptured)
                    {
                        script.BuildingIcon.gameObject.SetActive(true);
                    }
                    else
                    {
                        script.BuildingIcon.gameObject.SetActive(false);
                    }
                }
                else
                {
                    script.BuildingIcon.gameObject.SetActive(false);
                }

                script.BottomLabel.gameObject.SetActive(true);
                script.Portrait.sprite = GameSprites.instance.Icons[10];
                script.CapturedIcon.gameObject.SetActive(false);

                script.BottomLabel.text = _location.distanceFromParty.ToString("F0") + distanceUnit + " (" + _location.directionFromParty + ")";
                // Every location row sends the party to the Tile component on the location's own
                // GameObject.
                script.ClickButton.onClick.AddListener(() => { MoveToTile(_location.GetComponent<Tile>()); });
                script.CaptivePortrait.gameObject.SetActive(false);
            }
        }

        //Main Locations

        //Citadel
        foreach (Citadel _location in Lists.CitadelList)
        {
            if (_location.locationDiscovered)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                script.TextLabel.text = _location.locationName;

                // Citadels, settlements and industries show the building icon only when captured
                // and their fortification is being built. Their captured icon mirrors isCaptured.
                if (_location.fortificationIsBeingBuilt && _location.isCaptured)
                {
                    script.BuildingIcon.gameObject.SetActive(true);
                }
                else
                {
                    script.BuildingIcon.gameObject.SetActive(false);
                }

                script.BottomLabel.gameObject.SetActive(true);
                script.Portrait.sprite = GameSprites.instance.Icons[2];

                if (_location.isCaptured)
                {
                    script.CapturedIcon.gameObject.SetActive(true);
                }
                else
                {
                    script.CapturedIcon.gameObject.SetActive(false);
                }

                script.BottomLabel.text = _location.distanceFromParty.ToString("F0") + distanceUnit + " (" + _location.directionFromParty + ")";
                script.ClickButton.onClick.AddListener(() => { MoveToTile(_location.GetComponent<Tile>()); });
                script.CaptivePortrait.gameObject.SetActive(false);
            }
        }

        //Settlement
        foreach (Settlement _location in Lists.SettlementList)
        {
            if (_location.locationDiscovered)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                script.TextLabel.text = _location.locationName;

                if (_location.fortificationIsBeingBuilt && _location.isCaptured)
                {
                    script.BuildingIcon.gameObject.SetActive(true);
                }
                else
                {
                    script.BuildingIcon.gameObject.SetActive(false);
                }

                script.BottomLabel.gameObject.SetActive(true);
                script.Portrait.sprite = GameSprites.instance.Icons[2];

                if (_location.isCaptured)
                {
                    script.CapturedIcon.gameObject.SetActive(true);
                }
                else
                {
                    script.CapturedIcon.gameObject.SetActive(false);
                }

                script.BottomLabel.text = _location.distanceFromParty.ToString("F0") + distanceUnit + " (" + _location.directionFromParty + ")";
                script.ClickButton.onClick.AddListener(() => { MoveToTile(_location.GetComponent<Tile>()); });
                script.CaptivePortrait.gameObject.SetActive(false);
            }
        }

        //Industry
        foreach (Industry _location in Lists.IndustryList)
        {
            if (_location.locationDiscovered)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                script.TextLabel.text = _location.locationName;

                if (_location.fortificationIsBeingBuilt && _location.isCaptured)
                {
                    script.BuildingIcon.gameObject.SetActive(true);
                }
                else
                {
                    script.BuildingIcon.gameObject.SetActive(false);
                }

                script.BottomLabel.gameObject.SetActive(true);
                // Industry portraits come from the Resources sprites indexed by produceType, so
                // each produce type needs a matching sprite.
                script.Portrait.sprite = GameSprites.instance.Resources[_location.produceType];

                if (_location.isCaptured)
                {
                    script.CapturedIcon.gameObject.SetActive(true);
                }
                else
                {
                    script.CapturedIcon.gameObject.SetActive(false);
                }

                script.BottomLabel.text = _location.distanceFromParty.ToString("F0") + distanceUnit + " (" + _location.directionFromParty + ")";
                script.ClickButton.onClick.AddListener(() => { MoveToTile(_location.GetComponent<Tile>()); });
                script.CaptivePortrait.gameObject.SetActive(false);
            }
        }

        //Tribe
        foreach (Tribe _location in Lists.TribeList)
        {
            if (_location.locationDiscovered)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                script.TextLabel.text = _location.locationName;

                script.BottomLabel.gameObject.SetActive(true);
                script.Portrait.sprite = GameSprites.instance.Icons[2];

                // Tribes, slavers and arms dealers never show the building or captured icon.
                script.BuildingIcon.gameObject.SetActive(false);
                script.CapturedIcon.gameObject.SetActive(false);

                script.BottomLabel.text = _location.distanceFromParty.ToString("F0") + distanceUnit + " (" + _location.directionFromParty + ")";
                script.ClickButton.onClick.AddListener(() => { MoveToTile(_location.GetComponent<Tile>()); });
                script.CaptivePortrait.gameObject.SetActive(false);
            }
        }

        //Slavers
        foreach (Slavers _location in Lists.SlaversList)
        {
            if (_location.locationDiscovered)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                script.TextLabel.text = _location.locationName;

                script.BottomLabel.gameObject.SetActive(true);
                script.Portrait.sprite = GameSprites.instance.Icons[2];

                script.BuildingIcon.gameObject.SetActive(false);
                script.CapturedIcon.gameObject.SetActive(false);

                script.BottomLabel.text = _location.distanceFromParty.ToString("F0") + distanceUnit + " (" + _location.directionFromParty + ")";
                script.ClickButton.onClick.AddListener(() => { MoveToTile(_location.GetComponent<Tile>()); });
                script.CaptivePortrait.gameObject.SetActive(false);
            }
        }

        //ArmsDealer
        foreach (ArmsDealer _location in Lists.ArmsDealerList)
        {
            if (_location.locationDiscovered)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                script.TextLabel.text = _location.locationName;

                script.BottomLabel.gameObject.SetActive(true);
                script.Portrait.sprite = GameSprites.instance.Icons[2];

                script.BuildingIcon.gameObject.SetActive(false);
                script.CapturedIcon.gameObject.SetActive(false);

                script.BottomLabel.text = _location.distanceFromParty.ToString("F0") + distanceUnit + " (" + _location.directionFromParty + ")";
                script.ClickButton.onClick.AddListener(() => { MoveToTile(_location.GetComponent<Tile>()); });
                script.CaptivePortrait.gameObject.SetActive(false);
            }
        }

        //Special Tiles
        foreach (Tile _tile in Lists.SpecialTileSideBar)
        {
            // Special tiles are not filtered on discovery. Any tile in the side-bar list with a
            // nonzero eventNumber gets a row, and a tile whose eventNumber is 0 is skipped.
            if (_tile.eventNumber != 0)
            {
                GameObject PlayerListBox = Instantiate(PrefabAccess.instance.SideBarPrefabParty);
                PlayerListBox.transform.SetParent(TextGrid.transform, false);
                PlayerListBox.transform.localPosition = new Vector3(0, 0, 0);
                RightBarBox script = PlayerListBox.GetComponent<RightBarBox>();

                script.TextLabel.text = _tile.tileName;

                script.BottomLabel.gameObject.SetActive(true);
                script.Portrait.sprite = GameSprites.instance.Icons[14];

                script.BuildingIcon.gameObject.SetActive(false);
                script.CapturedIcon.gameObject.SetActive(false);

                script.BottomLabel.text = _tile.distanceFromParty.ToString("F0") + distanceUnit + " (" + _tile.directionFromParty + ")";
                script.ClickButton.onClick.AddListener(() => { MoveToTile(_tile); });
                script.CaptivePortrait.gameObject.SetActive(false);
            }
        }        
    }
    #endregion

    #region Clicking Buttons

    /// <summary>
    /// Button handler that records the chosen view (0 parties, 1 units, 2 villages) and applies it.
    /// While a utility, map or operation window is open, the click is ignored and panelSelection
    /// stays as it was.
    /// </summary>
    public void SwitchView(int _selection)
    {
        if(UIStatus.utilityWindowOpen || UIStatus.mapWindowOpen || UIStatus.operationWindowOpen)
        {
            return;
        }

        panelSelection = _selection;
        ToggleView();
    }

    //Show the type of side bar information needed (Parties, Units, Villages)
    public void ToggleView()
    {
        // With a blocking window open, all three buttons are greyed and made non-interactable. The
        // flags are left untouched, so the Populate call at the end redraws the previous view.
        if(UIStatus.operationWindowOpen || UIStatus.mapWindowOpen || UIStatus.utilityWindowOpen)
        {
            //Disable Buttons
            ShowPartyButton.GetComponent<Image>().color = Color.gray;
            ShowUnitsButton.GetComponent<Image>().color = Color.gray;
            ShowVillagesButton.GetComponent<Image>().color = Color.gray;

            //Old Icons
            ShowPartyButton.ButtonImage.color = Color.gray;
            ShowUnitsButton.ButtonImage.color = Color.gray;
            ShowVillagesButton.ButtonImage.color = Color.gray;

            ShowParty.interactable = false;
            ShowUnits.interactable = false;
            ShowVillages.interactable = false;
        }
        else
        {
            // The switch below sets exactly one flag again. With an unmatched panelSelection all
            // three stay false, and the bar keeps its last rows.
            showParties = false;
            showUnits = false;
            showVillages = false;

            switch (panelSelection)
            {
                //Parties
                case 0:
                    ClickToViewImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.clickToMoveParty);
                    // The button for the current view is disabled and the other two are enabled,
                    // so the current view cannot be clicked again.
                    ShowParty.interactable = false;
                    ShowUnits.interactable = true;
                    ShowVillages.interactable = true;

                    //Old Icons
                    ShowPartyButton.ButtonImage.color = Color.white;

                    //Better Icons
                    ShowPartyButton.GetComponent<Image>().color = Color.white;

                    showParties = true;
                    break;
                //Units
                case 1:
                    ClickToViewImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.clickToView);
                    ShowParty.interactable = true;
                    ShowUnits.interactable = false;
                    ShowVillages.interactable = true;

                    //Old Icons
                    ShowUnitsButton.ButtonImage.color = Color.white;

                    //Better Icons
                    ShowUnitsButton.GetComponent<Image>().color = Color.white;

                    //Find Leveled Raiders
                    Lists.RefreshUnitsList();

                    showUnits = true;
                    // Units are built here directly because the Populate call at the end never
                    // builds units. RefreshUnitsList runs first, so the rows reflect its result.
                    PopulateUnits();
                    break;
                //Locations
                case 2:
                    ClickToViewImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.clickToMoveLocation);
                    ShowParty.interactable = true;
                    ShowUnits.interactable = true;
                    ShowVillages.interactable = false;

                    //Old Icons
                    ShowVillagesButton.ButtonImage.color = Color.white;

                    //Better Icons
                    ShowVillagesButton.GetComponent<Image>().color = Color.white;

                    // Villages, like parties, are built by the Populate call after the switch.
                    showVillages = true;
                    break;
                default:
                    break;
            }
        }

        // Runs in every branch, including the greyed-out one.
        Populate();
    }

    /// <summary>
    /// Flips the panel's active state. The timer keeps rebuilding rows while the panel is hidden,
    /// because UpdateSideInformation does not check Panel.
    /// </summary>
    public void TogglePanel()
    {
        if (Panel.activeSelf)
        {
            Panel.gameObject.SetActive(false);
        }
        else
        {
            Panel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Retargets every active object that has both a Camera and a CameraFollow to the party, then
    /// plays the select sound. FindObjectsOfType walks the scene's active GameObjects on each call.
    /// </summary>
    public void FocusCameraOnParty(Party _party)
    {
        foreach (GameObject _obj in FindObjectsOfType(typeof(GameObject)))
        {
            if (_obj.GetComponent<Camera>() != null && _obj.GetComponent<CameraFollow>() != null)
            {
                _obj.GetComponent<CameraFollow>().ChangeTarget(_party);
            }
        }

        GameSounds.instance.PlaySelect();
    }

    /// <summary>
    /// Same scan as FocusCameraOnParty with a location as the target. Once the game-over screen has
    /// been shown it does nothing, including the sound.
    /// </summary>
    public void FocusCameraOnLocation(Location _location)
    {
        if(Raiders.MiscGameData.gameOverShown)
        {
            return;
        }

        foreach (GameObject _obj in FindObjectsOfType(typeof(GameObject)))
        {
            if (_obj.GetComponent<Camera>() != null && _obj.GetComponent<CameraFollow>() != null)
            {
                _obj.GetComponent<CameraFollow>().ChangeTarget(_location);
            }
        }

        GameSounds.instance.PlaySelect();
    }

    /// <summary>
    /// Unit version of the same camera retarget, with the same game-over guard.
    /// </summary>
    public void FocusCameraOnUnit(Unit _unit)
    {
        if(Raiders.MiscGameData.gameOverShown)
        {
            return;
        }

        foreach (GameObject _obj in FindObjectsOfType(typeof(GameObject)))
        {
            if (_obj.GetComponent<Camera>() != null && _obj.GetComponent<CameraFollow>() != null)
            {
                _obj.GetComponent<CameraFollow>().ChangeTarget(_unit);
            }
        }

        GameSounds.instance.PlaySelect();
    }
    #endregion

    #region Clicking List Items

    /// <summary>
    /// Click handler for location and tile rows. Without a player party it does nothing. Otherwise
    /// it hides the first click-destination marker and hands the tile to the first player party's
    /// PartyMovement.SideBoxMove.
    /// </summary>
    void MoveToTile(Tile _tile)
    {
        if(Lists.PlayerPartyList.Count == 0)
        {
            return;
        }

        MouseClickCircle.instance.MouseDestination[0].gameObject.SetActive(false);
        Lists.PlayerPartyList[0].GetComponent<PartyMovement>().SideBoxMove(_tile);
        GameSounds.instance.PlaySelect();
    }

    /// <summary>
    /// Same steps as MoveToTile but with a party as the destination; every non-player party row
    /// uses it.
    /// </summary>
    void MoveToParty(Party _party)
    {
        if (Lists.PlayerPartyList.Count == 0)
        {
            return;
        }

        MouseClickCircle.instance.MouseDestination[0].gameObject.SetActive(false);
        Lists.PlayerPartyList[0].GetComponent<PartyMovement>().SideBoxMove(_party);
        GameSounds.instance.PlaySelect();
    }

    /// <summary>
    /// Handler for unit rows: Open runs first, then ShowRaiders on the same window, then the select
    /// sound.
    /// </summary>
    void OpenRaiderScreen()
    {
        OperationWindow.instance.Open();
        OperationWindow.instance.ShowRaiders();
        GameSounds.instance.PlaySelect();
    }

    #endregion

    /// <summary>
    /// Marks every location in MainLocationList as discovered. Nothing is redrawn here.
    /// PopulateLocations filters on this flag, so the change shows on the next refresh of the
    /// village view.
    /// </summary>
    public void UncoverAllLocations()
    {
        foreach (Location _location in Lists.MainLocationList)
        {
            _location.locationDiscovered = true;
        }
    }
}
