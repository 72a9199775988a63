/*
 * Holds one roster entry's UI references, set in the inspector: name, level and location labels, a
 * portrait, status icons, a selection panel, two buttons and the assigned unit. Its one method
 * opens the operation window.
 */
using UnityEngine;
using UnityEngine.UI;

    public class RosterBox : MonoBehaviour
    {
        [Header("Text")]
        public Text NameLabel;
        public Text LevelLabel;
        public Text LocationLabel;        

        [Header("Portrait")]
        public Portrait UnitPortrait;

        [Header("Icons")]
        public Image SickIcon;
        public Image InjuredIcon;
        public Image DrunkIcon;
        public Image FedIcon;
        public Image WateredIcon;
        public Image DiseasedIcon;
        public Image PermanentlyInjuredIcon;
        public Image UnhappyIcon;
        public Image RankIcon;
        public Image MountedIcon;
        public Image MarriedIcon;

        [Header("Selected Panel")]
        public GameObject SelectedPanel;

        [Header("Buttons")]
        public Button PanelButton;
        public Button ActionButton;

        [Header("Misc")]
        public Unit UnitAssigned;

        /// <summary>
        /// Plays the sub-button sound, opens the operation window, then switches it to its raiders
        /// view. UnitAssigned is not passed along.
        /// </summary>
        public void OpenUnitScreen()
        {
            GameSounds.instance.PlaySubButton();

            OperationWindow.instance.Open();
            OperationWindow.instance.ShowRaiders();
        }

    }
