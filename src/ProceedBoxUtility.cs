using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the save menu's confirm box, used as ProceedBox is: a caller clears
/// YesButtonDelete's listeners, sets UIStatus.proceedBoxOpen, shows the box, fills it with one of
/// the Populate methods and adds its own Yes listener, which closes the box again. No closes it
/// without doing anything.
/// </summary>
public class ProceedBoxUtility : MonoBehaviour
{
    public static ProceedBoxUtility instance;

    [Header("Labels")]
    public Text MessageLabel;
    public Text YesLabel;
    public Text NoLabel;

    [Header("Buttons")]
    public Button YesButtonDelete;
    public Button NoButton;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        NoButton.onClick.AddListener(Close);
    }

    public void Close()
    {
        UIStatus.proceedBoxOpen = false;
        gameObject.SetActive(false);
        GameSounds.instance.PlayCancel();
    }

    public void PopulateDeleteSave()
    {
        Populate(GameText.deleteGame);
    }

    public void PopulateOverwriteSave()
    {
        Populate(GameText.overWriteSavedGame);
    }

    void Populate(string _message)
    {
        MessageLabel.text = _message;
        YesLabel.text = GameText.yes;
        NoLabel.text = GameText.no;
    }
}
