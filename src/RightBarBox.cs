using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sidebar row for a party, location or special site (prefab SideBarPrefabParty): name, portrait,
/// distance or unit count, and the icons for captured, under construction and carrying a captive.
/// </summary>
public class RightBarBox : MonoBehaviour
{
    [Header("Labels")]
    public Text TextLabel;
    public Text BottomLabel;
    public Text ScavengeLabel;

    [Header("Icons")]
    public Image Portrait;
    public Image CapturedIcon;
    public Image BuildingIcon;
    public Image CaptivePortrait;       //The party carries a hostage or tradesman that can be captured

    [Header("Buttons")]
    public Button ClickButton;
    public Button ScavengeButton;       //Shown on the player's party rows only

    void Awake()
    {
        ScavengeButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Keeps the captive icon only for a party that carries a hostage or a tradesman.
    /// </summary>
    public void CaptivePortraitActivator(Party _party)
    {
        CaptivePortrait.gameObject.SetActive(_party.HostagesAttached.Count != 0 || _party.TradesmenAttached.Count != 0);
    }
}
