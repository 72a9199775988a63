using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on a unit's experience Slider and fills it with the progress through the current level.
/// </summary>
public class LevelBar : MonoBehaviour
{
    /// <summary>
    /// Each level takes GameData.startingExperienceRequired more experience, and
    /// experiencePointsLevelBar holds what was gained since the last level-up.
    /// </summary>
    public void OpenLevelBar(Unit _unit)
    {
        Slider _bar = GetComponent<Slider>();
        _bar.minValue = 0;
        _bar.maxValue = GameData.startingExperienceRequired;
        _bar.value = _unit.experiencePointsLevelBar;
    }
}
