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

    /// <summary>
    /// Adds a small box to _grid for each modification attached to the item, with its name and
    /// effect as the tooltip. The boxes are for display only.
    /// </summary>
    public static void PopulateSmall(GridLayoutGroup _grid, Item _item)
    {
        foreach (Modification _modification in _item.ModificationsAttached)
        {
            GameObject box = (GameObject)Instantiate(Resources.Load("UI-ModificationBoxSmall"));
            box.transform.SetParent(_grid.transform, false);
            box.transform.localPosition = Vector3.zero;
            ModificationBox _element = box.GetComponent<ModificationBox>();

            _modification.GetModificationPortrait(_element.ItemImage);
            box.GetComponent<TooltipTrigger>().CustomTooltipMessage(_modification.GetModificationName() + " ■ " + _modification.GetModificationDescription());
            _element.PanelButton.interactable = false;
        }
    }
}
