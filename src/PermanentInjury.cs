/*
 * Rolls a lasting wound for one injury and sets how it is shown. InitializePermenantInjury first
 * draws a number at random inside the band for the given injury kind. A second switch on that
 * number then sets the name from GameText and a penalty text built from one of three GameData
 * values and a stat label. The fields stay empty until that method runs, and calling it again
 * draws a new number and overwrites all three fields.
 */
using UnityEngine;

/// <summary>
/// A lasting wound that may follow an injury. The 26 are grouped by the kind of the injury
/// behind them: 0..7 blunt, 8..16 edged, 17..25 projectile. Each lowers one stat, as
/// Unit.DeductPermanentInjuryPenalty reads it by permanentInjuryNumber, and never heals.
/// </summary>
[System.Serializable]
public class PermanentInjury
{
    /// <summary>
    /// Stays 0 on a new object until InitializePermenantInjury sets it. The two strings below come
    /// only from this value, so setting it by hand leaves them stale.
    /// </summary>
    public int permanentInjuryNumber;
    public string permanentInjuryName;
    /// <summary>
    /// Display text of the form "(-N) " plus a stat label. N is permanentInjuryPenalty for hit
    /// points, critical chance and hit chance, permanentInjuryPenaltyb for initiative, and
    /// permanentInjuryPenaltyc for hit damage.
    /// </summary>
    public string permanentInjuryPenaltyDescription;

    /// <summary>
    /// _injuryType is Injury.permanentInjuryType: 0 blunt, 1 edged, 2 projectile.
    /// </summary>
    public void InitializePermenantInjury(int _injuryType)
    {
        // Any _injuryType other than 0, 1 or 2 matches no case. The number then keeps its current
        // value (0 on a fresh object, or the last roll), and the second switch labels that value.
        switch (_injuryType)
        {
            case 0:
                // Unity's integer Random.Range leaves out its upper bound, so (0, 8) gives 0..7.
                // That is why each band's upper bound is one past its last number: 17 for edged
                // and 26 for projectile.
                permanentInjuryNumber = Random.Range(0, 8);
                break;
            case 1:
                permanentInjuryNumber = Random.Range(8, 17);
                break;
            case 2:
                permanentInjuryNumber = Random.Range(17, 26);
                break;
        }

        // Every number from 0 to 25 has a case here, so after a roll both strings are set. One
        // stat can come from several wounds; hit points, for example, comes from 1, 4, 7, 8, 13,
        // 18, 20 and 25.
        switch (permanentInjuryNumber)
        {
            case 0:
                permanentInjuryName = GameText.permanentInjury0;
                // The value and the label are joined with no other formatting. With a penalty
                // value of 3, the text reads "(-3) " followed by the initiative label.
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenaltyb + ") " + GameText.initiative;
                break;
            case 1:
                permanentInjuryName = GameText.permanentInjury1;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 2:
                permanentInjuryName = GameText.permanentInjury2;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.criticalChance;
                break;
            case 3:
                permanentInjuryName = GameText.permanentInjury3;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenaltyc + ") " + GameText.hitDamage;
                break;
            case 4:
                permanentInjuryName = GameText.permanentInjury4;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 5:
                permanentInjuryName = GameText.permanentInjury5;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitChance;
                break;
            case 6:
                permanentInjuryName = GameText.permanentInjury6;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenaltyc + ") " + GameText.hitDamage;
                break;
            case 7:
                permanentInjuryName = GameText.permanentInjury7;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitPoints;
                break;

            // The edged band, 8..16, has nine outcomes and the blunt band has eight. With a
            // uniform draw, each edged wound comes up 1 time in 9 for an edged injury, and each
            // blunt wound 1 time in 8.
            case 8:
                permanentInjuryName = GameText.permanetInjury8;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 9:
                permanentInjuryName = GameText.permanetInjury9;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.criticalChance;
                break;
            case 10:
                permanentInjuryName = GameText.permanetInjury10;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitChance;
                break;
            case 11:
                permanentInjuryName = GameText.permanetInjury11;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenaltyc + ") " + GameText.hitDamage;
                break;
            case 12:
                permanentInjuryName = GameText.permanetInjury12;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenaltyb + ") " + GameText.initiative;
                break;
            case 13:
                permanentInjuryName = GameText.permanetInjury13;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 14:
                permanentInjuryName = GameText.permanetInjury14;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitChance;
                break;
            case 15:
                permanentInjuryName = GameText.permanetInjury15;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenaltyb + ") " + GameText.initiative;
                break;
            case 16:
                permanentInjuryName = GameText.permanetInjury16;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenaltyb + ") " + GameText.initiative;
                break;

            // The projectile band, 17..25, also has nine outcomes, so each comes up 1 time in 9
            // for a projectile injury.
            case 17:
                permanentInjuryName = GameText.permanetInjury17;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenaltyc + ") " + GameText.hitDamage;
                break;
            case 18:
                permanentInjuryName = GameText.permanetInjury18;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 19:
                permanentInjuryName = GameText.permanetInjury19;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.criticalChance;
                break;
            case 20:
                permanentInjuryName = GameText.permanetInjury20;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 21:
                permanentInjuryName = GameText.permanetInjury21;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitChance;
                break;
            case 22:
                permanentInjuryName = GameText.permanetInjury22;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.criticalChance;
                break;
            case 23:
                permanentInjuryName = GameText.permanetInjury23;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenaltyb + ") " + GameText.initiative;
                break;
            case 24:
                permanentInjuryName = GameText.permanetInjury24;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenaltyc + ") " + GameText.hitDamage;
                break;
            case 25:
                permanentInjuryName = GameText.permanetInjury25;
                permanentInjuryPenaltyDescription = "(-" + GameData.permanentInjuryPenalty + ") " + GameText.hitPoints;
                break;
        }
    }
}
