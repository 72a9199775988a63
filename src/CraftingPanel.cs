using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panel of the crafting screen that shows the selected recipe: its name, picture, description,
/// the stats of the item it makes and the resources it needs.
/// </summary>
public class CraftingPanel : MonoBehaviour
{
    [Header("Labels")]
    public Text Label;
    public Text Description;
    public Text PenaltyDescription;
    public Text ChanceDescription;

    [Header("Image")]
    public Image Portrait;

    [Header("Arrays")]
    public IconText[] StatTextArray;
    public IconTextTwoColumns[] ResourceTextArray;
}
