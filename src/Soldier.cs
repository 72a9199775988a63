/*
 * Constructs a soldier, flagged before the rest of setup, with morale 1000 of type 2, soldier
 * equipment and bio 5. Every soldier then gets UpgradeEquipment.
 */
using UnityEngine;

[System.Serializable]
public class Soldier : Unit
{
    public Soldier()
    {
        isSoldier = true;
        AssignAge();
        AssignSex();        
        AssignUnitNumber();
        AssignName();
        AssignHead();
        GenerateStats(8);
        unitRank = 0;
        morale = 1000;
        moraleType = 2;
        AutoEquipSoldier();
        AutoChooseClass();
        PopulateActions();
        ChooseBio(5);
        autoLevel = true;
        UpgradeEquipment();
    }
}
