using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the tutorial box. Tutorial n shows GameText.th{n} as its title and
/// GameText.t{n} as its text; screens open it only while MiscData.showTutorials is set.
/// </summary>
public class Tutorial : MonoBehaviour
{
    public static Tutorial instance;

    [Header("Labels")]
    public Text TitleLabel;
    public Text TutorialLabel;

    [Header("Buttons")]
    public Button CloseButton;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        CloseButton.onClick.AddListener(CloseTutorial);
    }

    public void OpenTutorial(int _tutorialNumber)
    {
        TitleLabel.text = GetText("th" + _tutorialNumber);
        TutorialLabel.text = GetText("t" + _tutorialNumber);
        gameObject.SetActive(true);
    }

    public void CloseTutorial()
    {
        gameObject.SetActive(false);
        GameSounds.instance.PlaySmallButton();
    }

    string GetText(string _name)
    {
        return (string)typeof(GameText).GetField(_name).GetValue(null);
    }
}
