using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the world clock's pause. Windows that open from the map pause time first,
/// and only when it is running.
/// </summary>
public class TimePanel : MonoBehaviour
{
    public static TimePanel instance;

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
