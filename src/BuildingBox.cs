using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Box for one structure on a build screen (prefab UI-Fortification-Box): name, picture, the
/// resources it needs, its build button, and what it does once built. The screen fills every field.
/// </summary>
public class BuildingBox : MonoBehaviour
{
    [Header("Labels")]
    public Text NameLabel;
    public Text BuiltLabel;

    [Header("Images")]
    public Image Portrait;
    public Image LockIcon;
    public Image HighlightBackground;

    [Header("Sections")]
    public IconTextTwoColumns[] ResourcesNeeded;
    public IconText RequirementSection;
    public IconText HowManyUnitsSection;
    public IconText InjurySection;

    [Header("Buttons")]
    public Button ButtonRegular;
}
