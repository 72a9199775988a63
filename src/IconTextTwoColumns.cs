using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Widget showing an icon beside two texts in columns, usually a caption and its value.
/// </summary>
public class IconTextTwoColumns : MonoBehaviour
{
    public Image Portrait;
    public Text Label;
    public Text LabelTwo;
}
