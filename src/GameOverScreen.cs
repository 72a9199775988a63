using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the end of the game. Once it is shown the map no longer takes input
/// (MiscData.gameOverShown).
/// </summary>
public class GameOverScreen : MonoBehaviour
{
    public static GameOverScreen instance;

    [Header("Labels")]
    public Text TitleLabel;
    public Text ResultLabel;
    public Text DescriptionLabel;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    /// <summary>
    /// _reason: 0 the leader retired, 1 the leader died.
    /// </summary>
    public void Open(int _reason)
    {
        Raiders.MiscGameData.gameOverShown = true;

        TitleLabel.text = GameText.gameOver;
        DescriptionLabel.text = "";

        switch (_reason)
        {
            case 0:
                ResultLabel.text = GameText.youHaveRetired;
                break;
            case 1:
                ResultLabel.text = GameText.youHaveDied;
                DescriptionLabel.text = GameText.youHaveDiedLong;
                break;
        }

        gameObject.SetActive(true);
    }
}
