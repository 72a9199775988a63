/// <summary>
/// The player's own character: the name, sex and portrait the leader unit takes, the base stats it
/// copies (Unit.MatchStats), and the twelve leadership skills, each 0 to 10, bought with the
/// leadership points the leader earns. The skills count for the whole organization while the
/// character leads it.
/// </summary>
[System.Serializable]
public class PlayerCharacter
{
    public const int leadershipLevelMaximum = 10;

    //Identity
    public string playerName;
    public bool playerMale = true;
    public int playerPortraitNumber = 0;
    public bool initialCharacterStillAlive = true;

    //Base Stats (the scales of Unit.GenerateStats) And Bonuses
    public int initiative = 100;
    public int hitPoints = 60;
    public int hitPointsBonus = 0;
    public int armorPoints = 0;
    public int stamina = 6;
    public int staminaBonus = 0;
    public int hitChance = 50;
    public int hitChanceBonus = 0;
    public int hitDamage = 13;
    public int hitDamageBonus = 0;
    public int criticalChance = 20;
    public int criticalChanceBonus = 0;
    public int criticalDamage = 8;
    public int criticalDamageBonus = 0;

    //Leadership (skill index in brackets, as on the leadership panel)
    public int leadershipPoints = 0;
    public int negotiationLevel = 0;        //(0) Cheaper bribes to break contact
    public int intimidationLevel = 0;       //(1) Aggression: fear from wasteland attacks
    public int determinationLevel = 0;      //(2) Party weight capacity
    public int organizationLevel = 0;       //(3) Hideout build time
    public int logisticsLevel = 0;          //(4) Party raider slots
    public int subterfugeLevel = 0;         //(5) Less wasteland vigilance
    public int mobilizationLevel = 0;       //(6) Party speed
    public int charismaLevel = 0;           //(7) Morale gain
    public int crueltyLevel = 0;            //(8) Maximum fear
    public int motivationLevel = 0;         //(9) Raider experience
    public int greedLevel = 0;              //(10) Chips from loot
    public int shrewdnessLevel = 0;         //(11) Artillery and trap damage

    public PlayerCharacter()
    {
        playerName = NameGenerator.MaleNames();
    }

    public bool CheckCanAddLeadershipLevel(int _index)
    {
        return GetLeadershipLevel(_index) < leadershipLevelMaximum;
    }

    /// <summary>
    /// Raises one skill by a level. The caller checks CheckCanAddLeadershipLevel first and spends
    /// the leadership point.
    /// </summary>
    public void AddLeadershipLevel(int _index)
    {
        switch (_index)
        {
            case 0:
                negotiationLevel++;
                break;
            case 1:
                intimidationLevel++;
                break;
            case 2:
                determinationLevel++;
                break;
            case 3:
                organizationLevel++;
                break;
            case 4:
                logisticsLevel++;
                break;
            case 5:
                subterfugeLevel++;
                break;
            case 6:
                mobilizationLevel++;
                break;
            case 7:
                charismaLevel++;
                break;
            case 8:
                crueltyLevel++;
                break;
            case 9:
                motivationLevel++;
                break;
            case 10:
                greedLevel++;
                break;
            case 11:
                shrewdnessLevel++;
                break;
        }
    }

    private int GetLeadershipLevel(int _index)
    {
        int _level = 0;

        switch (_index)
        {
            case 0:
                _level = negotiationLevel;
                break;
            case 1:
                _level = intimidationLevel;
                break;
            case 2:
                _level = determinationLevel;
                break;
            case 3:
                _level = organizationLevel;
                break;
            case 4:
                _level = logisticsLevel;
                break;
            case 5:
                _level = subterfugeLevel;
                break;
            case 6:
                _level = mobilizationLevel;
                break;
            case 7:
                _level = charismaLevel;
                break;
            case 8:
                _level = crueltyLevel;
                break;
            case 9:
                _level = motivationLevel;
                break;
            case 10:
                _level = greedLevel;
                break;
            case 11:
                _level = shrewdnessLevel;
                break;
        }

        return _level;
    }
}
