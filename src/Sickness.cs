using UnityEngine;

/// <summary>
/// A passing illness caught around the hideout. Each of the six lowers one stat, as
/// Unit.DeductSickPenalty reads it by sicknessNumber, until its hours run out.
/// </summary>
[System.Serializable]
public class Sickness
{
    public int sicknessNumber;
    public string sicknessName;
    public string sicknessPenaltyDescription;
    /// <summary>
    /// Hours left. Unit.CountdownSicknessDuration takes one off each tick and cures at 0.
    /// </summary>
    public int sicknessDuration;

    /// <summary>
    /// Picks one of the six sicknesses at random, lasting one to four days.
    /// </summary>
    public Sickness()
    {
        sicknessNumber = Random.Range(0, 6);
        sicknessDuration = Random.Range(24, 97);

        switch (sicknessNumber)
        {
            case 0:
                sicknessName = GameText.sickness0;
                sicknessPenaltyDescription = "(-" + GameData.sicknessPenaltyb + ") " + GameText.initiative;
                break;
            case 1:
                sicknessName = GameText.sickness1;
                sicknessPenaltyDescription = "(-" + GameData.sicknessPenalty + ") " + GameText.hitPoints;
                break;
            case 2:
                sicknessName = GameText.sickness2;
                sicknessPenaltyDescription = "(-" + GameData.sicknessPenalty + ") " + GameText.hitChance;
                break;
            case 3:
                sicknessName = GameText.sickness3;
                sicknessPenaltyDescription = "(-" + GameData.sicknessPenalty + ") " + GameText.criticalChance;
                break;
            case 4:
                sicknessName = GameText.sickness4;
                sicknessPenaltyDescription = "(-" + GameData.sicknessPenalty + ") " + GameText.hitPoints;
                break;
            case 5:
                sicknessName = GameText.sickness5;
                sicknessPenaltyDescription = "(-" + GameData.sicknessPenaltyb + ") " + GameText.hitDamage;
                break;
        }
    }
}
