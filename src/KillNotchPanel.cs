using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panel of the raider screen showing the kill notches of the equipped weapon: LevelArray holds
/// the kill count and the next notch level, StatArray the four notch bonuses.
/// </summary>
public class KillNotchPanel : MonoBehaviour
{
    public Text BlurbLabel;
    public IconTextTwoColumns[] LevelArray;
    public IconTextTwoColumns[] StatArray;
}
