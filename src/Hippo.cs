/*
 * Constructs a hippo as an animal unit with a fixed name and portrait and armor 10. It sets no
 * morale, mounted flag or upfront cost.
 */
using UnityEngine;

    [System.Serializable]
    public class Hippo : Unit
    {

        public Hippo()
        {            
            isAnimal = true;
            AssignUnitNumber();
            unitName = GameText.hippo;
            portraitNumber = 0;
            GenerateStats(20);
            PopulateActions();
            armorPoints = 10;
            autoLevel = true;
        }
    }
