using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One line of news or of the transaction history (prefab UI-NewsItem).
/// </summary>
public class NewsItem : MonoBehaviour
{
    public Text newsText;
}
