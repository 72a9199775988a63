using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the world clock and its pause. Windows that open from the map pause time
/// first, and only when it is running. While a game runs and time is not paused, an hour of the
/// world passes every secondsPerHour: the fortifications under construction count it down, and the
/// player's units heal.
/// </summary>
public class TimePanel : MonoBehaviour
{
    public static TimePanel instance;

    // Real seconds for one hour of the world's time.
    const float secondsPerHour = 1f;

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
