/*
 * A unit row in a list, with references for portrait, labels, a button and equipment and class
 * images. UpdateUnitStatus sets four status icons from the unit's state. Callers can turn status
 * display off, which leaves all four icons hidden.
 */
using UnityEngine;
using UnityEngine.UI;

    public class UnitLineItem : MonoBehaviour
    {
        public Portrait UnitPortrait;
        public Text UnitLabel;
        public Text LevelLabel;

        public Button UnitButton;

        public Image WeaponPortrait;
        public Image RadioPortrait;
        public Image ClassPortrait;

        /// <summary>
        /// Needs at least four entries, in the order sick, injured, diseased, permanently injured;
        /// only indexes 0 to 3 are used.
        /// </summary>
        public Image[] Status;

        public void UpdateUnitStatus(Unit _unit, bool _showStatus)
        {
            // Clearing all four first means that when status display is off, no icon from an
            // earlier call stays visible.
            Status[0].gameObject.SetActive(false);
            Status[1].gameObject.SetActive(false);
            Status[2].gameObject.SetActive(false);
            Status[3].gameObject.SetActive(false);

            if (!_showStatus)
                return;

            if (_unit.isSick)
                Status[0].gameObject.SetActive(true);
            else
                Status[0].gameObject.SetActive(false);

            if (_unit.isInjured)            
                Status[1].gameObject.SetActive(true);
            else
                Status[1].gameObject.SetActive(false);            

            // The disease and permanent-injury icons show when those lists are non-empty; both
            // lists must not be null.
            if (_unit.DiseaseList.Count != 0)            
                Status[2].gameObject.SetActive(true);
            else
                Status[2].gameObject.SetActive(false);            

            if (_unit.PermanentInjuryList.Count != 0)            
                Status[3].gameObject.SetActive(true);
            else
                Status[3].gameObject.SetActive(false);           

        }
    }
