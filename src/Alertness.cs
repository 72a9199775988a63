using System.Linq;
using UnityEngine;

/// <summary>
/// The Wasteland Vigilance: how alarmed the wasteland is by the organization's hostile actions.
/// Points build up into levels 0 to 5 (GameText.vigilanceOne to vigilanceSix); with each level the
/// wasteland arms itself further and its units come stronger.
/// </summary>
[System.Serializable]
public class Alertness
{
    public int vigilance;           //Vigilance points, 0..GameData.vigilanceMaximum
    public int infamyLevel;         //Vigilance level, 0 (relaxed) to 5 (militant)

    public void InitializeStats()
    {
        vigilance = 0;
        infamyLevel = 0;
    }

    /// <summary>
    /// Adds the vigilance of one action; a negative amount lowers it. A gain is cut by the leader's
    /// subterfuge (GameData.leadership5 percent per point) and by treasure 6 (GameData.treasure6
    /// percent), so callers pass the action's base amount. For example 20 with subterfuge 2 and
    /// treasure 6 owned gives 20 - 20% = 16.
    /// </summary>
    public void AdjustVigilance(int _amount)
    {
        if (_amount > 0)
        {
            int _reduction = Raiders.PlayerOperation.OrganizationPlayerCharacter.subterfugeLevel * GameData.leadership5;

            if (Lists.TreasureRoom.Any(p => p.treasureNumber == 6))
            {
                _reduction += GameData.treasure6;
            }

            _amount -= _amount * _reduction / 100;
        }

        vigilance = Mathf.Clamp(vigilance + _amount, 0, GameData.vigilanceMaximum);
        infamyLevel = vigilance / GameData.vigilancePerLevel;
    }

    /// <summary>
    /// Number of 500-experience boosts that wasteland units get at the current level: none while
    /// relaxed, GameData.vigilanceBoostPerLevel more with each level.
    /// </summary>
    public int GetBoostAmount()
    {
        return infamyLevel * GameData.vigilanceBoostPerLevel;
    }

    /// <summary>
    /// The name of a vigilance level, from Relaxed (0) to Militant (5).
    /// </summary>
    public static string GetLevelName(int _level)
    {
        switch (_level)
        {
            case 0:
                return GameText.vigilanceOne;
            case 1:
                return GameText.vigilanceTwo;
            case 2:
                return GameText.vigilanceThree;
            case 3:
                return GameText.vigilanceFour;
            case 4:
                return GameText.vigilanceFive;
            default:
                return GameText.vigilanceSix;
        }
    }
}
