/*
 * Each box is one save-slot entry in the save/load menu. In load mode a click loads the slot; in
 * save mode it overwrites the slot after confirmation. Delete and overwrite both reuse the shared
 * proceed box's yes button, clearing its listeners before wiring this box's action. The slot name
 * maps to files in the SavedGames folder under the persistent data path.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class SaveBox : MonoBehaviour
{
    public Image Portrait;
    public Text SaveNameLabel;
    public Text SaveTypeLabel;
    public Text SaveGameDateLabel;
    public Text GameDateLabel;
    public Text ChipsLabel;
    public Text InfamyLabel;
    public Text FearLabel;
    public Button DeleteButton;
    public GameObject RollOverPanel;
    public MenuWindow menu;

    /// <summary>
    /// Used both for the file names and for the save/load calls. The slots "quick" and "auto"
    /// cannot be overwritten from here.
    /// </summary>
    public string saveSlot;
    [HideInInspector]
    public bool isSave = false;


    public void SaveSlot()
    {
        if (isSave)
        {
            // Named slots go to a confirmation prompt; the quick and auto slots only play the
            // cancel sound.
            if (saveSlot != "quick" && saveSlot != "auto")
            {
                OverwriteSaveClicked();
                return;
            }
            else
            {
                GameSounds.instance.PlayCancel();
                return;
            }
        }

        // Sets the loading flag before the quick load starts, then closes the menu.
        GameData.isLoading = true;
        StartScreen.instance.saveLoad.QuickLoad(saveSlot);
        menu.Close();
    }

    /// <summary>
    /// Opens the shared proceed box as a delete prompt for this slot.
    /// </summary>
    public void DeleteGameButton()
    {
        GameSounds.instance.PlaySmallButton();

        // Clearing old listeners first stops an earlier box's delete or overwrite from also firing
        // on this yes click.
        ProceedBoxUtility.instance.YesButtonDelete.onClick.RemoveAllListeners();
        UIStatus.proceedBoxOpen = true;
        ProceedBoxUtility.instance.gameObject.SetActive(true);
        ProceedBoxUtility.instance.PopulateDeleteSave();

        ProceedBoxUtility.instance.YesButtonDelete.onClick.AddListener(
            delegate { DeleteSlot(); });        
    }

    /// <summary>
    /// Runs from the confirmation's yes button; it closes the prompt before touching files.
    /// </summary>
    public void DeleteSlot()
    {
        UIStatus.proceedBoxOpen = false;
        ProceedBoxUtility.instance.gameObject.SetActive(false);

        // Removes both files for the slot, so slot "3" loses SaveGame-3.sav and Details-3.sav. The
        // box then destroys itself.
        string _path = Application.persistentDataPath + "/SavedGames//";
        File.Delete(_path + "SaveGame-" + saveSlot + ".sav");
        File.Delete(_path + "Details-" + saveSlot + ".sav");
        Destroy(gameObject);
    }

    /// <summary>
    /// Same prompt pattern as delete, but filled as an overwrite confirmation.
    /// </summary>
    public void OverwriteSaveClicked()
    {
        GameSounds.instance.PlaySmallButton();

        ProceedBoxUtility.instance.YesButtonDelete.onClick.RemoveAllListeners();
        UIStatus.proceedBoxOpen = true;
        ProceedBoxUtility.instance.gameObject.SetActive(true);
        ProceedBoxUtility.instance.PopulateOverwriteSave();

        ProceedBoxUtility.instance.YesButtonDelete.onClick.AddListener(
            delegate { ProceedOverwriteSave(); });
    }

    /// <summary>
    /// Hides the prompt, saves into this slot and closes the menu.
    /// </summary>
    public void ProceedOverwriteSave()
    {
        UIStatus.proceedBoxOpen = false;
        ProceedBoxUtility.instance.gameObject.SetActive(false);

        StartScreen.instance.saveLoad.QuickSave(saveSlot);
        menu.Close();
    }

    /// <summary>
    /// Rollover and Rollout show and hide the hover panel as a pair.
    /// </summary>
    public void Rollover()
    {
        RollOverPanel.gameObject.SetActive(true);
    }

    public void Rollout()
    {
        RollOverPanel.gameObject.SetActive(false);
    }
}
