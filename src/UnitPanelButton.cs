using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One of the sidebar's three view buttons. The button's own Image is tinted with ButtonImage, the
/// older icon drawn on it.
/// </summary>
public class UnitPanelButton : MonoBehaviour
{
    public Image ButtonImage;
}
