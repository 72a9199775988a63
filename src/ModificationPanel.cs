using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panel of the crafting screen that shows the item selected for modification, with the portrait
/// and name of the raider who has it equipped.
/// </summary>
public class ModificationPanel : MonoBehaviour
{
    [Header("Labels")]
    public Text Label;
    public Text EquippedLabel;
    public Text Description;

    [Header("Images")]
    public Image Portrait;
    public Portrait UnitPortrait;

    [Header("Arrays")]
    public IconText[] StatTextArray;
}
