using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Box for one modification (prefabs UI-ModificationBox and UI-ModificationBoxSmall; the small one
/// shows only the picture, with the name and effect as its tooltip).
/// </summary>
public class ModificationBox : MonoBehaviour
{
    public Text ItemLabel;
    public Image ItemImage;
    public Text ItemDescription;
    public Button PanelButton;
}
