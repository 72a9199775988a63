/*
 * Constructs a mercenary through the shared Unit setup calls: GenerateStats(2), an upfront cost,
 * morale 550 with morale type 1, standard equipment, bio 1 and auto-levelling.
 */
using UnityEngine;

[System.Serializable]
public class Mercenary : Unit
{
    public Mercenary()
    {
        AssignAge();
        AssignSex();
        AssignUnitNumber();
        AssignName();
        AssignHead();
        GenerateStats(2);
        AssignUpfrontCost();
        unitRank = 0;
        morale = 550;
        moraleType = 1;
        AutoEquipUnit();
        AutoChooseClass();
        PopulateActions();
        ChooseBio(1);
        autoLevel = true;
    }
}
