using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One of the sidebar's three view buttons. ButtonImage is the older icon drawn on it; the sidebar
/// tints it together with the button's own Image.
/// </summary>
public class UnitPanelButton : MonoBehaviour
{
    public Image ButtonImage;
}
