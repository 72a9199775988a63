/*
 * Constructs a renegade with regulator equipment, bio 7 and no upfront cost. Its level is raised
 * by the current vigilance boost amount, and it auto-levels after that.
 */
using UnityEngine;

[System.Serializable]
public class Renegade : Unit
{
    public Renegade()
    {
        AssignAge();
        AssignSex();
        AssignUnitNumber();
        AssignName();
        AssignHead();
        GenerateStats(0);
        unitRank = 0;
        morale = 550;
        moraleType = 1;        
        
        AutoEquipRegulator();

        AutoChooseClass();
        PopulateActions();
        ChooseBio(7);
        BoostUnitLevel(Raiders.WastelandVigilance.GetBoostAmount());
        autoLevel = true;
    }
}
