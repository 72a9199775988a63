using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Sits beside a widget and gives the shared Tooltip its text while the pointer is over it: the
/// custom message when one is set, else the canned text GameText.tt{tooltipNumber}. Number 0, or
/// a number with no text, shows nothing.
/// </summary>
public class TooltipTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public int tooltipNumber;

    private string customMessage = "";

    /// <summary>
    /// The message takes the canned text's place, so an empty one shows nothing until a number is
    /// set again (ResourcesScreen's sell buttons: tooltip 122 while greyed, none while enabled).
    /// </summary>
    public void CustomTooltipMessage(string _message)
    {
        customMessage = _message;
        tooltipNumber = 0;
    }

    public string GetTooltipText()
    {
        if (!string.IsNullOrEmpty(customMessage))
            return customMessage;

        FieldInfo _text = typeof(GameText).GetField("tt" + tooltipNumber);
        if (_text == null)
            return "";
        return (string)_text.GetValue(null);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        string _text = GetTooltipText();
        if (!string.IsNullOrEmpty(_text))
            Tooltip.instance.ShowToolTip(_text);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Tooltip.instance.HideToolTip();
    }
}
