/*
 * Constructs a militia unit through the shared Unit setup calls. It is flagged irregular and given
 * GenerateStats(0), an upfront cost, morale 550 with morale type 1, standard equipment, bio 0 and
 * auto-levelling.
 */
using UnityEngine;

[System.Serializable]
public class Militia : Unit
{
    public Militia()
    {
        AssignAge();
        AssignSex();
        AssignUnitNumber();
        AssignName();
        AssignHead();
        GenerateStats(0);
        AssignUpfrontCost();
        unitRank = 0;
        morale = 550;
        moraleType = 1;
        isIrregular = true;
        AutoEquipUnit();
        AutoChooseClass();
        PopulateActions();
        ChooseBio(0);
        autoLevel = true;
    }
}
