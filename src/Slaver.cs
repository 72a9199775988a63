/*
 * Constructs a slaver with GenerateStats(7), morale 550, standard equipment, bio 3 and
 * auto-levelling. It sets no morale type, class or upfront cost.
 */
using UnityEngine;

[System.Serializable]
public class Slaver : Unit
{
    public Slaver()
    {
        AssignAge();

        AssignSex();
        
        AssignUnitNumber();
        AssignName();
        AssignHead();
        GenerateStats(7);
        unitRank = 0;
        morale = 550;
        AutoEquipUnit();
        PopulateActions();
        ChooseBio(3);
        autoLevel = true;
    }
}
