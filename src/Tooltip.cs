using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the one tooltip box of the interface. A TooltipTrigger shows it while the
/// pointer is over its widget; screens hide it when they change under the pointer.
/// </summary>
public class Tooltip : MonoBehaviour
{
    public static Tooltip instance;

    [Header("Labels")]
    public Text TooltipLabel;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    public void ShowToolTip(string _message)
    {
        TooltipLabel.text = _message;
        gameObject.SetActive(true);
    }

    public void HideToolTip()
    {
        gameObject.SetActive(false);
    }
}
