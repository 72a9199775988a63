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
    /// Shows the item's modifications as small boxes (ModificationBox.PopulateSmall).
    /// </summary>
    public void PopulateMods(Item _item)
    {
        ModificationBox.PopulateSmall(ModsGrid, _item);
    }
}
