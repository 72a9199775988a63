using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Box for one item on a market screen (prefab UI-MarketEquipmentPanel), with its price and the
/// buy and sell buttons; the screen shows the one that fits its mode.
/// </summary>
public class MarketEquipmentPanel : MonoBehaviour
{
    [Header("Labels")]
    public Text Label;
    public Text CostLabel;

    [Header("Image")]
    public Image Portrait;

    [Header("Stats")]
    public IconText[] IconTextArray;

    [Header("Buttons")]
    public Button BuyButton;
    public Button SellButton;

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
