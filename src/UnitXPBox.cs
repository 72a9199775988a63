using UnityEngine;
using UnityEngine.UI;

    /// <summary>
    /// Holds inspector references for a unit's experience summary: portrait, name, level, XP, new
    /// level and defeats labels.
    /// </summary>
    public class UnitXPBox : MonoBehaviour
    {
        public Portrait UnitPortrait;
        public Text NameLabel;
        public Text LevelLabel;
        public Text XPLabel;
        public Text NewLevelLabel;
        public Text DefeatsLabel;
    }
