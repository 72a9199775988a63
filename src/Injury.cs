/*
 * Rolls a temporary wound and writes its text. InitializeInjury turns the attacker's weapon family
 * into three values: an injury number inside that family's block of six, a duration in hours, and
 * the kind used for permanent injuries. It then fills the name and penalty text by that number.
 * Call InitializeInjury before reading injuryName or injuryPenaltyDescription, since nothing else
 * sets them.
 */
using UnityEngine;

/// <summary>
/// A temporary wound from a critical hit or a fortification. The 36 injuries come in six families
/// of six, in GameText's order: blunt light, blunt heavy, edged light, edged heavy, projectile
/// light, projectile heavy. Each lowers one stat, as Unit.DeductInjuryPenalty reads it by
/// injuryNumber, until its hours run out.
/// </summary>
[System.Serializable]
public class Injury
{
    /// <summary>
    /// Always family * 6 + a slot from 0 to 5, giving 0..35. The switch below and the stat penalty
    /// both key on this number, so reordering cases changes which stat a wound lowers.
    /// </summary>
    public int injuryNumber;
    public string injuryName;
    /// <summary>
    /// Built as "(-" + amount + ") " + stat name. A penalty amount of 5 on hit chance reads "(-5) "
    /// followed by GameText.hitChance.
    /// </summary>
    public string injuryPenaltyDescription;
    /// <summary>
    /// Hours left. Unit.CountdownInjuryDuration takes one off each tick and heals at 0.
    /// </summary>
    public int injuryDuration;
    /// <summary>
    /// The kind of wound (0 blunt, 1 edged, 2 projectile), which picks the permanent injury that
    /// may follow it.
    /// </summary>
    public int permanentInjuryType;

    /// <summary>
    /// _weaponType is the attacker's Weapon.weaponType, the injury family 0..5 (0 for bare hands,
    /// 2 for fortifications). Heavy wounds, from two-handed weapons, last longer.
    /// </summary>
    public void InitializeInjury(int _weaponType)
    {
        // Integer division pairs the families into kinds. Families 0 and 1 give 0 (blunt), 2 and 3
        // give 1 (edged), and 4 and 5 give 2 (projectile); for example, weaponType 3 gives 3 / 2 =
        // 1.
        permanentInjuryType = _weaponType / 2;
        // Random.Range with ints excludes its upper bound, so the slot is 0..5. For example,
        // weaponType 3 gives 18..23, the edged heavy block.
        injuryNumber = _weaponType * 6 + Random.Range(0, 6);

        // Odd families are the heavy ones, so they take the longer roll.
        if (_weaponType % 2 == 1)
        {
            // The upper bound is excluded, so this gives 72 to 168 hours, three to seven days.
            injuryDuration = Random.Range(72, 169);
        }
        else
        {
            // Light wounds last 24 to 72 hours, one to three days, so at most as long as the
            // shortest heavy one.
            injuryDuration = Random.Range(24, 73);
        }

        // A number outside 0..35 comes from a weaponType outside 0..5. No case matches it, so the
        // name and description keep whatever they held before. Across all six families, initiative
        // draws on the "b" penalty amounts, hit damage on the "c" amounts, and every other stat on
        // the plain ones.
        switch (injuryNumber)
        {
            // Blunt light family, numbers 0..5, reached from weaponType 0 (which includes bare
            // hands).
            case 0:
                injuryName = GameText.bluntLightInjury0;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.hitChance;
                break;
            case 1:
                injuryName = GameText.bluntLightInjury1;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.criticalDamage;
                break;
            case 2:
                injuryName = GameText.bluntLightInjury2;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.criticalChance;
                break;
            case 3:
                injuryName = GameText.bluntLightInjury3;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenaltyc + ") " + GameText.hitDamage;
                break;
            case 4:
                injuryName = GameText.bluntLightInjury4;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 5:
                injuryName = GameText.bluntLightInjury5;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenaltyb + ") " + GameText.initiative;
                break;

            // Blunt heavy family, numbers 6..11, reached from weaponType 1. Its six penalties are
            // the light family's stats in another slot order, so slot position alone does not tell
            // the stat.
            case 6:
                injuryName = GameText.bluntHeavyInjury0;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenaltyc + ") " + GameText.hitDamage;
                break;
            case 7:
                injuryName = GameText.bluntHeavyInjury1;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.criticalChance;
                break;
            case 8:
                injuryName = GameText.bluntHeavyInjury2;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.hitChance;
                break;
            case 9:
                injuryName = GameText.bluntHeavyInjury3;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 10:
                injuryName = GameText.bluntHeavyInjury4;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 11:
                injuryName = GameText.bluntHeavyInjury5;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenaltyb + ") " + GameText.initiative;
                break;

            // Edged light family, numbers 12..17, reached from weaponType 2. Fortifications also
            // land here.
            case 12:
                injuryName = GameText.edgedLightInjury0;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenaltyb + ") " + GameText.initiative;
                break;
            case 13:
                injuryName = GameText.edgedLightInjury1;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.criticalDamage;
                break;
            case 14:
                injuryName = GameText.edgedLightInjury2;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.criticalChance;
                break;
            case 15:
                injuryName = GameText.edgedLightInjury3;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenaltyc + ") " + GameText.hitDamage;
                break;
            case 16:
                injuryName = GameText.edgedLightInjury4;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 17:
                injuryName = GameText.edgedLightInjury5;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.hitChance;
                break;

            // Edged heavy family, numbers 18..23. It has no hit damage slot but lowers hit points
            // twice, in slots 3 and 4 with different amounts.
            case 18:
                injuryName = GameText.edgedHeavyInjury0;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenaltyb + ") " + GameText.initiative;
                break;
            case 19:
                injuryName = GameText.edgedHeavyInjury1;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.hitChance;
                break;
            case 20:
                injuryName = GameText.edgedHeavyInjury2;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.criticalChance;
                break;
            case 21:
                injuryName = GameText.edgedHeavyInjury3;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 22:
                injuryName = GameText.edgedHeavyInjury4;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 23:
                injuryName = GameText.edgedHeavyInjury5;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.criticalDamage;
                break;

            // Projectile light family, numbers 24..29. Its names come from GameText's arrow
            // entries, and permanentInjuryType is 2 for it.
            case 24:
                injuryName = GameText.arrowLightInjury0;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenaltyb + ") " + GameText.initiative;
                break;
            case 25:
                injuryName = GameText.arrowLightInjury1;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.criticalChance;
                break;
            case 26:
                injuryName = GameText.arrowLightInjury2;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.hitChance;
                break;
            case 27:
                injuryName = GameText.arrowLightInjury3;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenaltyc + ") " + GameText.hitDamage;
                break;
            case 28:
                injuryName = GameText.arrowLightInjury4;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.criticalDamage;
                break;
            case 29:
                injuryName = GameText.arrowLightInjury5;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.hitPoints;
                break;

            // Projectile heavy family, numbers 30..35, reached from weaponType 5. It has the same
            // stats in the same slots as the blunt heavy family, except that slot 5 lowers
            // critical damage instead of initiative.
            case 30:
                injuryName = GameText.arrowHeavyInjury0;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenaltyc + ") " + GameText.hitDamage;
                break;
            case 31:
                injuryName = GameText.arrowHeavyInjury1;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.criticalChance;
                break;
            case 32:
                injuryName = GameText.arrowHeavyInjury2;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.hitChance;
                break;
            case 33:
                injuryName = GameText.arrowHeavyInjury3;
                injuryPenaltyDescription = "(-" + GameData.smallInjuryPenalty + ") " + GameText.hitPoints;
                break;
            case 34:
                injuryName = GameText.arrowHeavyInjury4;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.hitPoints;
                break;
            // The highest number a roll can reach: weaponType 5 with slot 5 gives 5 * 6 + 5 = 35.
            case 35:
                injuryName = GameText.arrowHeavyInjury5;
                injuryPenaltyDescription = "(-" + GameData.largeInjuryPenalty + ") " + GameText.criticalDamage;
                break;
        }
    }
}
