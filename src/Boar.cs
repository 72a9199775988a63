/*
 * Constructs a boar as an animal unit with a fixed name and portrait, armor 5 and morale 1000,
 * marked mounted and auto-levelling.
 */
using UnityEngine;

[System.Serializable]
public class Boar : Unit
{
    public Boar()
    {        
        isAnimal = true;
        AssignUnitNumber();       
        unitName = GameText.boar;
        portraitNumber = 2;
        GenerateStats(22);
        PopulateActions();
        armorPoints = 5;
        autoLevel = true;
        isMounted = true;
        morale = 1000;
        AssignUpfrontCost();
        ChooseBio();
    }
}
