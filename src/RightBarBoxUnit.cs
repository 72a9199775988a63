using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sidebar row for one of the player's raiders (prefab SideBarPrefabUnit). Status holds the row's
/// icons in the order morale (the Morale image sits on it), sick, injured, diseased, permanently
/// injured.
/// </summary>
public class RightBarBoxUnit : MonoBehaviour
{
    [Header("Labels")]
    public Text TextLabel;

    [Header("Icons")]
    public Portrait UnitPortrait;
    public Image Morale;
    public Image RankIcon;
    public Image LevelIcon;             //A new level waits for its points
    public Image[] Status;

    [Header("Buttons")]
    public Button ClickButton;

    [HideInInspector]
    public Unit UnitAttached;

    /// <summary>
    /// Shows the morale icon always, and each other status icon only while UnitAttached has it.
    /// </summary>
    public void UpdateStatus()
    {
        Status[0].gameObject.SetActive(true);
        Status[1].gameObject.SetActive(UnitAttached.isSick);
        Status[2].gameObject.SetActive(UnitAttached.isInjured);
        Status[3].gameObject.SetActive(UnitAttached.DiseaseList.Count != 0);
        Status[4].gameObject.SetActive(UnitAttached.PermanentInjuryList.Count != 0);
    }
}
