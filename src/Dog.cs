/*
 * Constructs a dog as an animal unit with a fixed name and portrait, armor 4 and morale 1000. It
 * is marked mounted and auto-levelling, and is given an upfront cost and a bio.
 */
using UnityEngine;

    [System.Serializable]
    public class Dog : Unit
    {

        public Dog()
        {
            isAnimal = true;
            AssignUnitNumber();
            unitName = GameText.dog;
            portraitNumber = 1;
            GenerateStats(21);
            PopulateActions();
            armorPoints = 4;  
            autoLevel = true;
            isMounted = true;
            morale = 1000;
            AssignUpfrontCost();
            ChooseBio();
        }
    }
