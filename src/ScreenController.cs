using UnityEngine;

/// <summary>
/// Scene singleton that puts the interface in its state before a game starts: no window flagged
/// open, no dialog, tooltip or game over showing, and the start menu up. Raiders.Awake calls it,
/// so this object must awake first.
/// </summary>
public class ScreenController : MonoBehaviour
{
    public static ScreenController instance;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    public void PrepareGameUIBeforeStart()
    {
        UIStatus.mapWindowOpen = false;
        UIStatus.operationWindowOpen = false;
        UIStatus.utilityWindowOpen = false;
        UIStatus.proceedBoxOpen = false;

        ProceedBox.instance.gameObject.SetActive(false);
        Tutorial.instance.gameObject.SetActive(false);
        Tooltip.instance.HideToolTip();
        GameOverScreen.instance.gameObject.SetActive(false);

        StartScreen.instance.gameObject.SetActive(true);
    }
}
