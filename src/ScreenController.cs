using UnityEngine;

/// <summary>
/// Scene singleton that puts the interface in its state before a game starts: no window flagged
/// open or showing, no dialog, tooltip or game over, and the start menu up. The windows awake
/// shown, so that each sets its instance, and are hidden here. Raiders.Awake calls it, so this
/// object must awake first.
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

        OperationWindow.instance.gameObject.SetActive(false);
        BanditBaseWindow.instance.gameObject.SetActive(false);
        LocationScreen.instance.gameObject.SetActive(false);
        MenuWindow.instance.gameObject.SetActive(false);
        ProceedBoxUtility.instance.gameObject.SetActive(false);
        ProceedBox.instance.gameObject.SetActive(false);
        Tutorial.instance.gameObject.SetActive(false);
        Tooltip.instance.HideToolTip();
        GameOverScreen.instance.gameObject.SetActive(false);
        LocationDefense.instance.gameObject.SetActive(false);

        StartScreen.instance.gameObject.SetActive(true);
    }
}
