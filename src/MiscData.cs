/// <summary>
/// Game-wide settings, counters and one-shot flags that are saved with the game. A new instance is
/// made for every new game (Raiders.GameReset).
/// </summary>
[System.Serializable]
public class MiscData
{
    //Game State
    public bool gameStarted = false;            //Set once the new map is made
    public bool gameOverShown = false;          //The game over screen is up; map input is blocked
    public bool combatMode = false;             //A battle is running; level-ups are not journaled

    //World Clock (TimePanel)
    public int hour = 0;                        //Hours into the day, 0 to 23
    public int day = 1;                         //Day of the month, 1 to 30
    public int month = 1;                       //Months since the game began, from 1

    //Settings
    public bool showTutorials = true;           //Open each screen's tutorial
    /// <summary>
    /// These initializers are what each new game starts with, since Raiders.GameReset builds a
    /// fresh instance.
    /// </summary>
    public bool successionAllowed = true;       //Another raider takes over when the leader dies
    public bool equipOnStart = false;           //Starting raiders come fully equipped
    public bool improvedRaiders = false;        //Hardened recruits: bonus starting stats
    public bool autoLevelAll = false;           //New raiders spend their points themselves

    //Leadership
    public bool organizationHasLeader = false;
    public bool newLeader = false;              //A new leader has taken over
    public bool tribalLeader = false;           //The new leader is a tribal
    public bool leaderIsDead = false;           //The leader died with no succession: game over
    public bool leaderIsRetired = false;        //The leader retired: game over

    //Raider Events
    public bool raiderLowMorale = false;        //One or more raiders has low morale
    public bool raiderRanAway = false;
    public bool raiderExiled = false;
    public bool raiderPrisoner = false;
    public bool radioLooted = false;

    //Combat
    public bool trapArmed = false;              //A trap was laid at a base or location
    public bool suicideVestUsed = false;
    public bool artilleryUsed = false;

    //Counters
    public long unitNumberCounter = 0;          //Last unit number given out
    /// <summary>
    /// This is kept apart from unitNumberCounter, so human shields are numbered in their own
    /// sequence.
    /// </summary>
    public int humanShieldNumberCounter = 0;    //Last human shield number given out

    //Bio Statistics (how often each origin bonus is chosen)
    public int totalCounter = 0;
    public int hitPointCounter = 0;
    public int staminaCounter = 0;
    public int hitChanceCounter = 0;
    public int hitDamageCounter = 0;
    public int criticalChanceCounter = 0;
    public int criticalDamageCounter = 0;
}
