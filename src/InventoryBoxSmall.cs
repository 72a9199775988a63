using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Box for one item or recipe on the crafting screen (prefab PrefabAccess.InventoryBoxCrafting).
/// UnitPortrait shows who has the item equipped; the attached modifications show under it.
/// </summary>
public class InventoryBoxSmall : MonoBehaviour
{
    [Header("Labels")]
    public Text ItemLabel;
    public Text AccessoryLabel;

    [Header("Images")]
    public Image ItemImage;
    public Image RecipeKnownImage;
    public Portrait UnitPortrait;

    [Header("Stats")]
    public IconText[] IconTextArray;

    [Header("Select")]
    public GameObject SelectPanel;
    public Button PanelButton;

    [Header("Modifications")]
    public GridLayoutGroup ModsGrid;

    /// <summary>
    /// Shows a small box for each modification attached to the item, with its name and effect as
    /// the tooltip. The boxes are for display only.
    /// </summary>
    public void PopulateMods(Item _item)
    {
        foreach (Modification _modification in _item.ModificationsAttached)
        {
            GameObject box = (GameObject)Instantiate(Resources.Load("UI-ModificationBoxSmall"));
            box.transform.SetParent(ModsGrid.transform, false);
            box.transform.localPosition = Vector3.zero;
            ModificationBox _element = box.GetComponent<ModificationBox>();

            _modification.GetModificationPortrait(_element.ItemImage);
            box.GetComponent<TooltipTrigger>().CustomTooltipMessage(_modification.GetModificationName() + " ■ " + _modification.GetModificationDescription());
            _element.PanelButton.interactable = false;
        }
    }
}
