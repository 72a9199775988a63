/*
 * Constructs a regulator through the shared Unit setup calls, with GenerateStats(3), an upfront
 * cost, regulator equipment, bio 2 and auto-levelling.
 */
using UnityEngine;

[System.Serializable]
public class Regulator : Unit
{
    public Regulator()
    {
        AssignAge();
        AssignSex();
        AssignUnitNumber();
        AssignName();
        AssignHead();
        GenerateStats(3);
        AssignUpfrontCost();
        unitRank = 0;
        morale = 550;
        moraleType = 1;
        AutoEquipRegulator();
        AutoChooseClass();
        PopulateActions();
        ChooseBio(2);
        autoLevel = true;

        // At infamy level 3 or higher, the regular kit is followed by UpgradeEquipment.
        if(Raiders.WastelandVigilance.infamyLevel >= 3)
        {
            UpgradeEquipment();            
        }
    }
}
