using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Widget showing an icon beside one text, with a tooltip on the row.
/// </summary>
public class IconText : MonoBehaviour
{
    public Image Portrait;
    public Text Label;
    public TooltipTrigger ToolTrigger;
}
