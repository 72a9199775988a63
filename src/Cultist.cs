/*
 * Constructs a cultist through the shared Unit setup calls, with cultist equipment and bio 6. Its
 * level is then raised by the current boost amount from the static vigilance object.
 */
using UnityEngine;

[System.Serializable]
public class Cultist : Unit
{
    public Cultist()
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
        AutoEquipCultist();
        AutoChooseClass();
        PopulateActions();
        ChooseBio(6);
        BoostUnitLevel(Raiders.WastelandVigilance.GetBoostAmount());
        autoLevel = true;
    }
}
