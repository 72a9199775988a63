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
    /// Shows the item's modifications as small boxes (ModificationBox.PopulateSmall).
    /// </summary>
    public void PopulateMods(Item _item)
    {
        ModificationBox.PopulateSmall(ModsGrid, _item);
    }
}
