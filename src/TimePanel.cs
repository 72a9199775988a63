using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the world clock and its pause. Windows that open from the map pause time
/// first, and only when it is running. While a game runs and time is not paused, an hour of the
/// world passes every secondsPerHour: the fortifications under construction count it down, and the
/// player's units heal. A day is 24 hours and a month 30 days, counted in MiscData so that a save
/// holds them. Each day the player's units roll for sickness and disease, and raiders of low morale
/// for desertion. The black market's caravans come on day 1 of each month with new chips and leave
/// after day 5 (GameText.blackMarketOpen), and the hideout may be raided.
/// </summary>
public class TimePanel : MonoBehaviour
{
    public static TimePanel instance;

    // Real seconds for one hour of the world's time.
    const float secondsPerHour = 1f;
    const int hoursPerDay = 24;
    const int daysPerMonth = 30;
    const int blackMarketDays = 5;      //The caravans stay from the 1st to this day of the month

    [Header("Labels")]
    public Text PausedLabel;            //Shown while time is paused

    public bool timePaused;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        PausedLabel.text = GameText.paused;
        PausedLabel.gameObject.SetActive(timePaused);
    }

    private void Start()
    {
        InvokeRepeating("PassHour", secondsPerHour, secondsPerHour);
    }

    /// <summary>
    /// Each fortification under construction comes an hour closer; at 0 it is built and its
    /// location may start the next one. Each injury and sickness of the player's units an hour shorter.
    /// The 24th hour ends the day.
    /// </summary>
    void PassHour()
    {
        if (!Raiders.MiscGameData.gameStarted || timePaused)
        {
            return;
        }

        foreach (Location _location in Lists.MainLocationList)
        {
            foreach (Fortification _fortification in _location.FortificationsAvailable)
            {
                if (_fortification.fortificationBuildTimeHoursCountdown > 0)
                {
                    _fortification.fortificationBuildTimeHoursCountdown--;

                    if (_fortification.fortificationBuildTimeHoursCountdown == 0)
                    {
                        _fortification.fortificationIsBuilt = true;
                        _location.fortificationIsBeingBuilt = false;

                        // The hideout's main screen reports it once.
                        if (_location is RaiderHideout _hideout)
                        {
                            _hideout.FortificationNews.Add(_fortification);
                        }
                    }
                }
            }
        }

        // Injuries and sicknesses last hours, as the unit sheet shows them.
        foreach (Unit _unit in Lists.PlayerUnits)
        {
            _unit.CountdownInjuryDuration();
            _unit.CountdownSicknessDuration();
        }

        Raiders.MiscGameData.hour++;

        if (Raiders.MiscGameData.hour == hoursPerDay)
        {
            PassDay();
        }
    }

    /// <summary>
    /// A new day, and on the first of a month a new month. Each unit's own checks decide whether it
    /// falls sick or diseased; a raider of no rank with low morale may run away (GameText.rp14), and
    /// then leaves the roster, its party and the sidebar. An open market screen follows the market's
    /// opening and closing. A new month's raid comes after the day's rolls.
    /// </summary>
    void PassDay()
    {
        MiscData _misc = Raiders.MiscGameData;
        _misc.hour = 0;
        _misc.day++;

        // A new month: the caravans arrive with a new game's chips.
        if (_misc.day > daysPerMonth)
        {
            _misc.day = 1;
            _misc.month++;
            Raiders.PlayerOperation.blackMarketChipsAvailable = PlayerOrganization.blackMarketChipsPerVisit;
        }

        bool _marketWasAvailable = Raiders.PlayerOperation.blackMarketAvailable;
        Raiders.PlayerOperation.blackMarketAvailable = _misc.day <= blackMarketDays;

        ResourcesScreen _market = OperationWindow.instance.ResourcesScreen;
        if (_marketWasAvailable != Raiders.PlayerOperation.blackMarketAvailable && _market.gameObject.activeInHierarchy)
        {
            _market.Open();
        }

        // A copy: the side panel sorts the roster when a raider runs away.
        foreach (Unit _unit in Lists.PlayerUnits.ToList())
        {
            _unit.RollForSickness();
            _unit.RollForDisease();

            // GetMoraleLabel refreshes moraleType; 0 is morale 400 or below.
            _unit.GetMoraleLabel();
            if (_unit.unitRank == 0 && _unit.moraleType == 0)
            {
                _unit.RollRunAway();
            }
        }

        Lists.RefreshUnitsList();
        UnitTracker.instance.PopulateUnitsExternally();

        if (_misc.day == 1)
        {
            RollForRaid();
        }
    }

    /// <summary>
    /// The hideout's chance of discovery is rolled against (GameText.rp3); a leaked hideout is
    /// always found. Rival raiders then raid it, and the defence briefing opens.
    /// </summary>
    void RollForRaid()
    {
        RaiderHideout _hideout = Lists.PlayerBaseList[0];

        if (_hideout.hideoutLocationDiscovered || Random.Range(0, 100) < _hideout.chanceOfCompromise)
        {
            if (!timePaused)
            {
                PauseTime(false);
            }
            BanditBaseWindow.instance.Open(_hideout, null, GenerateAsset.instance.GenerateRaidParty());
        }
    }

    /// <summary>
    /// Flips between paused and running. The pause button passes true for its click sound; a
    /// caller that plays its own sound passes false.
    /// </summary>
    public void PauseTime(bool _playSound)
    {
        timePaused = !timePaused;
        PausedLabel.gameObject.SetActive(timePaused);

        if (_playSound)
            GameSounds.instance.PlaySmallButton();
    }
}
