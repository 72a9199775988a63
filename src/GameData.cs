/// <summary>
/// The game's balance values, grouped by area. Every value is a constant except isLoading, which
/// the save menu raises while a saved game is read. Stats use the scales of Unit.GenerateStats:
/// initiative about 100, hit points about 50, stamina about 5, hit and critical chance in percent,
/// damage about 10. Penalties are positive amounts that callers subtract, except the morale
/// penalties, which AdjustMorale adds and so are negative.
/// </summary>
public static class GameData
{
    //State
    public static bool isLoading = false;               //A saved game is being loaded

    //New Game
    public const int startingChipsAmount = 2000;        //Chips the organization starts with
    /// <summary>
    /// C# copies const values into the code that uses them at compile time, so changing one here
    /// needs its users rebuilt.
    /// </summary>
    public const int industryToGenerate = 6;            //Industries placed on a new map
    public const int settlementsToGenerate = 7;         //Settlements placed on a new map (one per town name)

    //Experience And Levels
    public const int startingExperienceRequired = 1000; //Experience for the first level, and the step added per level
    /// <summary>
    /// Units at level 30 gain nothing from kills or from experience bonuses.
    /// </summary>
    public const int maximumLevel = 30;                 //No experience is gained at this level
    public const int experienceKill = 100;              //Experience for defeating a unit

    //Stat Rolls (upper bounds of the random extra on top of the base roll)
    public const int statBonusSmall = 5;                //Hit chance, critical chance and critical damage
    public const int statBonusLarge = 10;               //Initiative, hit points and hit damage
    public const int hippoStatBonusSmall = 10;
    public const int hippoStatBonusLarge = 40;
    public const int dogStatBonusSmall = 10;
    public const int dogStatBonusLarge = 20;
    public const int boarStatBonusSmall = 10;
    public const int boarStatBonusLarge = 30;

    //Bio (origin) Bonuses
    public const int smallBioBonus = 1;                 //Stamina
    public const int mediumBioBonus = 3;                //Hit chance or critical chance
    public const int largeBioBonus = 5;                 //Hit points, hit damage or critical damage

    //Skill Point Cost Of One Stat Point
    public const int initiativeCost = 1;
    public const int hitPointCost = 1;
    /// <summary>
    /// Costs are per stat point: three armor points cost 15 skill points, three hit chance points
    /// cost 3.
    /// </summary>
    public const int armorCost = 5;
    public const int staminaCost = 5;
    public const int hitChanceCost = 1;
    public const int hitDamageCost = 2;
    public const int criticalChanceCost = 1;
    public const int criticalDamageCost = 1;
    /// <summary>
    /// Five block points cost 10 skill points.
    /// </summary>
    public const int blockCost = 2;

    //Base Stat Caps (skill points cannot raise a base stat past these)
    public const int armorMaximum = 10;
    /// <summary>
    /// Stamina 10 can take 2 more points, for 10 skill points at staminaCost 5. At 12 no more can
    /// be bought.
    /// </summary>
    public const int staminaMaximum = 12;
    public const int hitChanceMaximum = 95;
    public const int hitDamageMaximum = 40;
    public const int criticalChanceMaximum = 60;
    public const int blockMaximum = 30;

    //Ranks (initiative gets ten times the bonus)
    public const int promotionBonusSergeant = 2;
    /// <summary>
    /// A lieutenant gets 4 on the other stats and 40 on initiative; a sergeant gets 2 and 20.
    /// </summary>
    public const int promotionBonusLieutenant = 4;

    //Marriage (bonus to the leader for each spouse)
    public const int spouseMaximum = 3;
    /// <summary>
    /// With all three spouses the leader gains 30 initiative, 15 hit points and 3 stamina.
    /// </summary>
    public const int initiativeMarriage = 10;
    public const int hitPointsMarriage = 5;
    public const int staminaMarriage = 1;
    public const int hitChanceMarriage = 2;
    public const int hitDamageMarriage = 1;
    public const int criticalChanceMarriage = 2;
    public const int criticalDamageMarriage = 2;

    //Morale (0..1000; penalties are negative because they are added)
    public const int moraleNoPay = -20;
    /// <summary>
    /// Keep penalties negative, since AdjustMorale adds them. No pay and no food together add -20 +
    /// -20 = -40.
    /// </summary>
    public const int moraleNoFood = -20;
    public const int moraleComradeDies = -25;
    /// <summary>
    /// A leader running away costs twice what a comrade's death does.
    /// </summary>
    public const int moraleLeaderRunAway = -50;
    public const int moraleDecreaseEvent = -25;
    public const int moraleAlcohol = 15;
    public const int moraleMounted = 5;
    public const int moraleIncreaseEvent = 25;
    public const int moraleDuel = 50;
    public const int moraleBattle = 25;
    public const int moraleGarrison = 15;
    /// <summary>
    /// Over seven days the jester adds 70 morale.
    /// </summary>
    public const int moraleJester = 10;                 //Daily, from the jester

    //Injuries, Sickness And Disease (b: initiative scale, c: hit damage scale)
    public const int smallInjuryPenalty = 5;
    /// <summary>
    /// A large injury takes 10 from a regular stat, 20 (b) from initiative or 4 (c) from hit
    /// damage, in each case twice a small injury.
    /// </summary>
    public const int largeInjuryPenalty = 10;
    public const int smallInjuryPenaltyb = 10;
    public const int largeInjuryPenaltyb = 20;
    public const int smallInjuryPenaltyc = 2;
    public const int largeInjuryPenaltyc = 4;
    /// <summary>
    /// A permanent injury costs as much as a small one: 5, or 10 on initiative, or 2 on hit damage.
    /// </summary>
    public const int permanentInjuryPenalty = 5;
    public const int permanentInjuryPenaltyb = 10;
    public const int permanentInjuryPenaltyc = 2;
    public const int sicknessPenalty = 5;
    /// <summary>
    /// Sickness therefore takes 5 from initiative and 5 from hit damage alike.
    /// </summary>
    public const int sicknessPenaltyb = 5;              //Used for both initiative and hit damage
    public const int diseasePenaltySmall = 5;
    public const int diseasePenaltySmallb = 10;         //Initiative
    /// <summary>
    /// Disease builds its descriptions from these. A major one shows -10, or -4 on hit damage; a
    /// minor one shows -5, or -10 on initiative.
    /// </summary>
    public const int diseasePenaltyLarge = 10;
    public const int diseasePenaltyLargeb = 4;          //Hit damage

    //Unit Status
    public const int drunkBonus = 20;                   //Initiative
    public const int bannerHitChance = 10;              //Banner 2, hit chance for all owned raiders
    public const int stunnedHitBonus = 20;              //Chance to hit a stunned unit
    public const int butcherPersonMeatAmount = 20;      //Meat from butchering a person

    //Hostages
    public const int hostageRansomBaseAmount = 100;     //Ransom band width; type n pays n..n+1 times this
    /// <summary>
    /// A type 2 hostage pays 200 to 300 chips, or 400 to 600 with a diplomat.
    /// </summary>
    public const int diplomatRandomMultiplier = 2;      //Ransom multiplier with a diplomat

    //Combat: Rounds And Status Effects
    public const int buffDuration = 2;                  //Rounds that stun, guarded stance and shields up last (counted down at round end)
    /// <summary>
    /// Counted down at round end, a value of 2 falls to 1 after the first round and to 0 after the
    /// second.
    /// </summary>
    public const int cooldownAmount = 2;                //Rounds before an action can be used again
    public const int cooldownLongAmount = 3;
    public const int bleedAmount = 3;                   //Hit points lost per round when bleeding
    /// <summary>
    /// A modified weapon makes a bleed cost 3 + 2 = 5 hit points per round.
    /// </summary>
    public const int modBleed = 2;                      //Extra bleed from a weapon modification
    public const int kneeCapPenalty = 2;                //Stamina
    public const int bangCockPenalty = 2;               //Stamina
    public const int goForTheEyesPenalty = 15;          //Hit chance (suppressed)
    public const int harshLanguagePenalty = 2;          //Damage
    public const int pierceArmorPenalty = 10;           //Hit chance

    //Combat: Weapon Actions
    public const int heavyAttackPenaltySmall = 10;      //Hit chance
    public const int heavyAttackPenaltyLarge = 20;      //Hit chance
    public const int heavyAttackBonusSmall = 2;         //Damage
    public const int heavyAttackBonusMedium = 4;        //Damage
    public const int heavyAttackBonusLarge = 6;         //Weapon damage
    public const int cleavelandBonus = 20;              //Critical chance
    public const int heartStopperBonus = 25;            //Critical chance
    public const int guardedStanceBonus = 20;           //Block chance
    public const int shieldsUpBonus = 25;               //Block chance
    /// <summary>
    /// On average half of the hooks remove a shield.
    /// </summary>
    public const int shieldHookChance = 50;             //Percent chance to remove the target's shield

    //Combat: Regular Actions
    public const int hunkerDownBonus = 3;               //Armor
    public const int bloodPlumberBonus = 10;            //Healing

    //Combat: Accessories, Traps And Artillery
    public const int aidKitBonus = 15;                  //Healing
    public const int inhalerBonus = 4;                  //Stamina
    public const int bugleBonus = 10;                   //Hit chance for the whole team
    public const int bombVestDamage = 20;               //Damage to all units (half to some)
    /// <summary>
    /// Trap damage starts at 20 and artillery at 30, before any shrewdness bonus.
    /// </summary>
    public const int trapDamage = 20;                   //Plus the shrewdness bonus
    public const int artilleryDamage = 30;              //Plus the shrewdness bonus

    //Accessories (chest pieces)
    public const int shadesBonus = 2;                   //Damage
    public const int eyePatchBonus = 3;                 //Critical damage
    public const int diceBonus = 5;                     //Hit chance
    public const int drumBonus = 20;                    //Initiative
    public const int dustMaskBonus = 1;                 //Stamina
    public const int brassKnucklesBonus = 3;            //Melee damage
    public const int filtrationMaskBonus = 2;           //Stamina
    public const int boneBraceletBonus = 10;            //Initiative
    /// <summary>
    /// Against 20 critical damage, 15 gets through.
    /// </summary>
    public const int monacleBonus = 25;                 //Percent less incoming critical damage
    public const int mouthGuardBonus = 2;               //Less incoming damage
    public const int luckyCharmBonus = 5;               //Hit points
    public const int eyePatchTwoBonus = 2;              //Damage
    public const int groinPlateBonus = 10;              //Hit points
    public const int skullCupBonus = 5;                 //Hit points

    //Perks: Masochist
    public const int idiotsBellowBonus = 10;            //Hit points
    public const int idiotsBellowPenalty = 10;          //Hit chance
    public const int leatherSkinBonus = 5;              //Hit points
    public const int shieldMasterBonus = 10;            //Hit points with a shield
    public const int oppositesAttractMasochistBonus = 2;    //Hit points for each opponent over the target
    /// <summary>
    /// Three opponents with hit damage over 15 give 6 hit points.
    /// </summary>
    public const int oppositesAttractMasochistTarget = 15;  //Opponent hit damage
    public const int headBangerBonus = 5;               //Hit points with a helmet
    public const int colossusBonus = 10;                //Hit points with armor
    public const int wildThingBonus = 2;                //Armor while bleeding
    public const int walkingBunkerBonus = 2;            //Armor
    public const int gunningForYouBonus = 2;            //Less melee damage taken
    public const int shankersHoursBonus = 2;            //Less ranged damage taken
    public const int hitMeAgainBonus = 2;               //Armor when injured
    public const int strongBackBonus = 15;              //Hit points
    public const int strongBackPenalty = 10;            //Critical chance
    public const int stubbornBastardBonus = 3;          //Hit points healed
    /// <summary>
    /// On average about one round in four heals 3 hit points.
    /// </summary>
    public const int stubbornBastardTrigger = 25;       //Percent chance each round

    //Perks: Hellion
    public const int riskyBusinessBonus = 15;           //Critical chance
    public const int riskyBusinessPenalty = 2;          //Armor
    public const int diggingDeathBonus = 2;             //Damage
    public const int dickHeadBonus = 2;                 //Critical damage for each dead team member
    public const int oppositesAttractHellionBonus = 2;  //Hit chance for each opponent over the target
    /// <summary>
    /// Four opponents with over 60 hit points give 8 hit chance.
    /// </summary>
    public const int oppositesAttractHellionTarget = 60;    //Opponent hit points
    public const int bloodScentBonus = 3;               //Damage on a bleeding target
    public const int agileMoverBonus = 3;               //Critical damage in light or medium armor
    public const int iSpitAtTheeBonus = 10;             //Hit chance
    /// <summary>
    /// The bonus holds at 20 hit points and below, not above.
    /// </summary>
    public const int iSpitAtTheeTrigger = 20;           //Hit points at or below
    public const int holdMyBeerBonus = 5;               //Damage
    public const int masterShredderBonus = 3;           //Critical damage against light and medium armor
    public const int wallBangerBonus = 3;               //Critical damage against heavy and full armor
    public const int keenToKillBonus = 20;              //Initiative
    public const int seeYouInHellBonus = 10;            //Damage
    /// <summary>
    /// The attacker is left at 1 hit point, not 0.
    /// </summary>
    public const int seeYouInHellPenalty = 1;           //Hit points the attacker is reduced to
    public const int doUntoOtherBonus = 10;             //Hit chance
    public const int doUntoOtherTrigger = 30;           //Enemy critical chance over
    public const int gankerBonus = 1;                   //Critical damage for each team kill
    public const int bornToKillBonus = 3;               //Damage
    /// <summary>
    /// Only initiative above 130 counts; exactly 130 gives no damage.
    /// </summary>
    public const int bornToKillTrigger = 130;           //Initiative over

    //Perks: Brutician
    public const int howsTheBreathBonus = 2;            //Stamina
    public const int dogOfWarBonus = 1;                 //Stamina
    public const int cantTouchThisBonus = 10;           //Block chance
    public const int theDepartedBonus = 1;              //Damage for each dead team member
    public const int passTheTapeBonus = 10;             //Healing
    public const int rockAndRollBonus = 5;              //Hit points
    public const int corneredTigerBonus = 5;            //Hit points
    public const int whatsWrongBonus = 1;               //Less damage for opponents, for each brutician
    public const int rollTheDiceBonus = 10;             //Critical chance for everyone
    public const int noGumptionBonus = 1;               //Damage for each missed or grazed attack against
    public const int oldSportBonus = 3;                 //Damage to the team
    public const int oldSportTrigger = 20;              //Hit points at or below
    public const int shitDisturberBonus = 1;            //Damage to the team, for each brutician
    public const int passTheMopBonus = 20;              //Healing
    public const int heWasAnAssholeBonus = 5;           //Hit chance to the team
    public const int doctorDeathBonus = 1;              //Damage for each heal or stamina action
    public const int grandpaSnuffBonus = 10;            //Hit chance against a target over level 20

    //Treasures
    public const int treasure0 = 20;                    //Leader initiative
    public const int treasure1 = 1;                     //Leader stamina
    public const int treasure2 = 1;                     //Party unit size
    public const int treasure3 = 3;                     //Leader critical damage
    public const int treasure4 = 2;                     //Leader hit damage
    public const int treasure5 = 1;                     //Fear with each kill
    public const int treasure6 = 10;                    //Percent less wasteland vigilance
    public const int treasure7 = 25;                    //Hideout resource capacity
    public const int treasure8 = 5;                     //Percent crafting success
    public const int treasure9 = 25;                    //Party consumable capacity
    public const int treasure10 = 1;                    //Leader armor
    public const int treasure11 = 10;                   //Leader hit points

    //Leadership (per point spent)
    public const int leadership1 = 1;                   //Fear gain from wasteland attacks
    /// <summary>
    /// Four points spent give 100 more weight capacity.
    /// </summary>
    public const int leadership2 = 25;                  //Party weight capacity
    public const int leadership3 = 1;                   //Hours off hideout build times
    public const int leadership4 = 1;                   //Party raider slots
    public const int leadership5 = 5;                   //Percent less wasteland vigilance gain
    public const int leadership7 = 2;                   //Morale gain
    public const int leadership8 = 10;                  //Maximum fear
    public const int leadership9 = 10;                  //Experience gain of raiders
    public const int leadership10 = 10;                 //Chips from loot
    public const int leadership11 = 1;                  //Artillery and trap damage

    //Law Bonuses
    public const int lb0 = 5;                           //Meat when butchering (and vigilance from it)
    public const int lb1 = 20;                          //Initiative
    public const int lb3 = 10;                          //Hit points when wearing armor
    public const int lb5 = 25;                          //Party consumable capacity
    public const int lb7 = 10;                          //On all experience gained
    public const int lb9 = 20;                          //Daily chips from towns
    public const int lb11 = 3;                          //Weapon damage
    public const int lb12 = 10;                         //Less morale lost for dead raiders
    public const int lb15 = 2;                          //Hours off construction
    public const int lb16 = 2;                          //Resources from broken down equipment
    public const int lb17 = 1;                          //Fear with each kill
    public const int lb18 = 5;                          //Fear when executing
    public const int lb20 = 2;                          //Damage
    public const int lb22 = 30;                         //Initiative
    public const int lb23 = 1;                          //Days off healing time
    public const int lb24 = 2;                          //Fear with each party attacked
    public const int lb26 = 5;                          //Morale from chip share
    public const int lb27 = 2;                          //Fear with each kill
    public const int lb28 = 3;                          //Critical damage
    public const int lb29 = 2;                          //Fear per day

    //Law Penalties
    public const int lp2 = 2;                           //Ranged damage (the melee bonus is the same)
    public const int lp3 = 10;                          //Morale lost when armor is removed
    /// <summary>
    /// At one percent a day, a raider is lost about once in a hundred days on average.
    /// </summary>
    public const int lp7 = 1;                           //Percent daily chance of losing a raider
    public const int lp8 = 20;                          //Initiative
    public const int lp11 = 10;                         //Morale lost when weapons are removed
    public const int lp14 = 10;                         //Morale lost without food
    public const int lp16 = 25;                         //Percent chance of recovering no resources
    public const int lp17 = 1;                          //Wasteland vigilance with each kill
    public const int lp19 = 20;                         //Initiative
    public const int lp20 = 10;                         //Hit points
    public const int lp21 = 25;                         //Percent less food looted
    public const int lp22 = 10;                         //Hit points
    public const int lp23 = 10;                         //Initiative
    public const int lp24 = 2;                          //Wasteland vigilance from each party attacked
    public const int lp25 = 10;                         //Extra resources to build siegers
    /// <summary>
    /// Half of the chip share is locked.
    /// </summary>
    public const int lp26 = 50;                         //Locked chip share percent
    public const int lp27 = 2;                          //Wasteland vigilance for each kill
    public const int lp28 = 5;                          //Wasteland vigilance from attacks on locations
    /// <summary>
    /// Together with moraleComradeDies, a death costs 25 + 10 = 35 morale.
    /// </summary>
    public const int lp29 = 10;                         //Extra morale lost when a comrade dies

    //Wasteland Vigilance
    public const int vigilancePerLevel = 100;           //Vigilance points for each vigilance level
    /// <summary>
    /// At 100 points a level, 250 points is level 2 and the 500 cap is level 5.
    /// </summary>
    public const int vigilanceMaximum = 500;            //Top level (5, militant)
    /// <summary>
    /// At the top level, enemies get 5 × 5 = 25 level boosts.
    /// </summary>
    public const int vigilanceBoostPerLevel = 5;        //Enemy level boosts for each vigilance level

    //Specialists, Buildings And Party
    public const int carptenterBonus = 4;               //Hours off building construction
    public const int fearFromScribe = 1;                //Fear daily
    public const int fearBonusFromHerald = 10;          //Maximum fear
    public const int porterWeightBonus = 50;            //Party weight capacity
    public const int meatGatherAmount = 5;              //Daily
    public const int garbageGatherAmount = 5;           //Daily
    public const int hideGatherAmount = 3;              //Daily
    public const int scrapGatherAmount = 5;             //Daily
    public const int saltpeterGatherAmount = 3;         //Daily
    public const int rubberGatherAmount = 3;            //Daily
    public const int barracksBonus = 5;                 //Garrison capacity
    public const int longHouseLeadershipPoints = 2;     //On construction
    public const int landSailCarryWeight = 500;         //Party weight capacity

    //Fortifications (wood and scrap)
    public const int pikesResources = 20;
    public const int gateWoodResources = 30;
    public const int gateMetalResources = 10;
    public const int wallsWoodResources = 50;
    public const int wallsMetalResources = 20;
    public const int citadelWoodResources = 100;
    public const int citadelMetalResources = 50;
    public const int trapSaltpeterAmount = 10;

    //Locations
    public const int razedDayLimit = 10;                //Days a razed location delivers scavenge
    public const int chipsRequiredForGovernorship = 100000;
    public const int locationsRequiredForGovernorship = 8;

    //Crafting And Equipment
    public const int modLimit = 3;                      //Modifications on one item
    /// <summary>
    /// An item that cost 150 chips sells for 75.
    /// </summary>
    public const int equipmentSellDivider = 2;          //Sale price is the item cost divided by this
    public const int upgradeHitPointBonus = 5;          //Helmets and armor
    public const int upgradeArmorBonus = 1;             //Helmets and armor
    public const int upgradeHitChanceBonus = 5;         //Weapons
    public const int upgradeHitDamageBonus = 2;         //Weapons
    public const int helmetUpgradePlastic = 5;
    public const int helmetUpgradeLeather = 5;
    public const int helmetUpgradeCloth = 5;
    public const int armorUpgradePlastic = 10;
    public const int armorUpgradeLeather = 10;
    public const int armorUpgradeCloth = 10;
    public const int weaponUpgradeSteel = 10;
    public const int weaponUpgradePlastic = 5;
    public const int weaponUpgradeLeather = 3;

    //Black Market Prices (chips per unit)
    public const int waterCost = 2;
    public const int meatCost = 3;
    public const int beerCost = 5;
    public const int ammoCost = 4;
    public const int camelCost = 150;
    public const int cattleCost = 100;
    public const int cottonCost = 3;
    public const int woodCost = 2;
    public const int barleyCost = 2;
    public const int garbageCost = 1;
    public const int scrapCost = 3;
    public const int hideCost = 4;
    public const int saltpeterCost = 5;
    public const int plasticCost = 8;
    public const int leatherCost = 8;
    /// <summary>
    /// Ten steel cost 120 chips, against 80 for ten plastic or leather.
    /// </summary>
    public const int steelCost = 12;
    public const int clothCost = 6;
    public const int rubberCost = 8;
}
