using UnityEngine.UI;

/// <summary>
/// Enables or greys out a button without hiding it. A hidden button stays on screen (its tooltip
/// still shows) but cannot be clicked, which is what the screens rely on to block actions the
/// player cannot afford.
/// </summary>
public static class ToggleButtons
{
    public static void ShowButton(Button _button)
    {
        _button.interactable = true;
    }

    public static void HideButton(Button _button)
    {
        _button.interactable = false;
    }
}
