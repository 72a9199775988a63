using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the bar across the top of the map: the organization's chips, the wasteland's
/// vigilance and the organization's fear. UpdateStats redraws it after any of them changes.
/// </summary>
public class HeaderPanel : MonoBehaviour
{
    public static HeaderPanel instance;

    [Header("Labels")]
    public Text ChipsLabel;
    public Text VigilanceLabel;
    public Text FearLabel;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    public void UpdateStats()
    {
        ChipsLabel.text = GameText.chips + ": " + Raiders.PlayerOperation.chips.ToString("n0");
        VigilanceLabel.text = GameText.vigilance + ": " + Alertness.GetLevelName(Raiders.WastelandVigilance.infamyLevel) + " (" + Raiders.WastelandVigilance.vigilance + ")";
        FearLabel.text = GameText.fear + ": " + Raiders.PlayerOperation.fear;
    }
}
