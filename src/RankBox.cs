using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Box for one rank in the promote panel. SelectPanel is the highlight of the chosen box.
/// </summary>
public class RankBox : MonoBehaviour
{
    [Header("Labels")]
    public Text RankLabel;
    public Text SpecialLabel;
    public Text SpecialDescription;

    [Header("Bonuses")]
    public IconTextTwoColumns[] IconTextLines;

    [Header("Select")]
    public Button SelectButton;
    public GameObject SelectPanel;
}
