/*
 * Constructs a guard through the shared Unit setup calls: GenerateStats(1), morale 550 with morale
 * type 1, standard auto-equipment, bio 0 and auto-levelling.
 */
using UnityEngine;

[System.Serializable]
public class Guard : Unit
{
    public Guard()
    {
        AssignAge();
        AssignSex();
        AssignUnitNumber();
        AssignName();
        AssignHead();
        GenerateStats(1);
        AssignUpfrontCost();
        unitRank = 0;
        morale = 550;
        moraleType = 1;
        AutoEquipUnit();
        AutoChooseClass();
        PopulateActions();
        ChooseBio(0);
        autoLevel = true;
    }
}
