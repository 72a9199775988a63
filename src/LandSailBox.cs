using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Box for one land sail or artillery schematic (prefab UI-LandSailBox). IconTextArray holds the
/// resources needed, in the order cloth, wood, plastic, steel, rubber, leather.
/// </summary>
public class LandSailBox : MonoBehaviour
{
    [Header("Labels")]
    public Text ItemLabel;
    public Text ItemDescription;
    public Text NoneLabel;

    [Header("Image")]
    public Image ItemImage;

    [Header("Resources")]
    public IconText[] IconTextArray;

    [Header("Button")]
    public Button BuildButton;
}
