/*
 * Constructs a human shield that is already assigned to combat and has 40 hit points. A static
 * counter, incremented before naming, numbers shield names from 1 upward.
 */
using UnityEngine;

    [System.Serializable]
    public class HumanShield : Unit
    {
        private static int extension = 0;

        public HumanShield()
        {
            extension += 1;
            isHumanShield = true;            
            isAssignedToCombat = true;
            AssignUnitNumber();
            unitName = GameText.humanShield + " " + extension;
            portraitNumber = 0;
            hitPoints = 40;
        }
    }
