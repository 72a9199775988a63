using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Two-column icon row with three buttons beside it; ButtonTwo is the "up" arrow of a leadership
/// line.
/// </summary>
public class IconTextTwoColumnsButtons : MonoBehaviour
{
    public Image Portrait;
    public Text Label;
    public Text LabelTwo;

    [Header("Buttons")]
    public Button ButtonOne;
    public Button ButtonTwo;
    public Button ButtonThree;
}
