using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Box for one item of the organization's stockpile on the raider screen (prefab
/// UI-InventoryPanel). ItemAssigned is the item it shows; EquipButton equips it on the raider.
/// While the pointer is over the box, the raider screen shows what equipping the item would change.
/// </summary>
public class ClickableInventoryBox : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    [Header("Item")]
    public Item ItemAssigned;

    [Header("Labels")]
    public Text ItemLabel;
    public Text RarityLabel;
    public Text SpecialDescription;

    [Header("Image")]
    public Image ItemImage;

    [Header("Stats")]
    public IconText[] IconTextArray;
    public IconText[] BonusTextArray;

    [Header("Button")]
    public Button EquipButton;

    [Header("Modifications")]
    public GridLayoutGroup ModsGrid;

    /// <summary>
    /// Shows the item's modifications as small boxes (ModificationBox.PopulateSmall).
    /// </summary>
    public void PopulateMods(Item _item)
    {
        ModificationBox.PopulateSmall(ModsGrid, _item);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        OperationWindow.instance.RaidersSubScreen.RaiderViewScreen.StatComparison(ItemAssigned);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        OperationWindow.instance.RaidersSubScreen.RaiderViewScreen.StatComparisonExit();
    }
}
