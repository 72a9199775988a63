using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Box for one resource on the black-market screen: picture, name, description, stock and price.
/// SelectedPanel is the highlight of the picked resource.
/// </summary>
public class ResourceBoxSmall : MonoBehaviour
{
    [Header("Labels")]
    public Text Label;
    public Text Description;
    public IconTextTwoColumns Amount;
    public IconTextTwoColumns Price;

    [Header("Images")]
    public Image Portrait;
    public GameObject SelectedPanel;
}
