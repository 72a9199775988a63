/*
 * Holds one combatant's identity, rolled stats, conditions, equipment and perks, and turns them
 * into the values combat uses. The Assign methods, GenerateStats, ChooseBio, CreateClass and the
 * AutoEquip methods fill in a new unit. Most Get methods then add equipment, perk, law, treasure,
 * building and marriage modifiers to the base stats, subtract condition penalties and clamp the
 * sum, and AttackRoll, CriticalRoll and BlockRoll feed those values into Combat. Experience,
 * morale, sickness, disease and injury methods change the unit over time and write to News, while
 * UnitKill, UnitRelease, UnitButcher and UnitTakenPrisoner move it out of the organization. Many
 * methods read and write shared static state in PlayerOperation, Lists, MiscGameData and Combat,
 * and every equipment Add or Remove method calls RefreshPerkBonuses and PopulateActions so that
 * bonuses and actions match the gear.
 */
using static Raiders;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Serializable so Unity can save and show the fields; most are hidden from the Inspector, leaving
/// unitName and the combat-state fields from guardsUpBonus onward visible.
/// </summary>
[System.Serializable]
public class Unit {
    public string unitName;
    /// <summary>
    /// Sequential id that AssignUnitNumber takes from the shared MiscGameData counter; nothing else
    /// in this class writes it.
    /// </summary>
    [HideInInspector]
    public long unitNumber;
    [HideInInspector]
    public string unitBio;
    /// <summary>
    /// Rank from 0 to 3. GetRank gives each a label, ranks 1 and 2 hold the organization's sergeant
    /// and lieutenant flags that ClearRank frees, and PromoteRaiderLeader sets 3.
    /// </summary>
    [HideInInspector]
    public int unitRank;
    /// <summary>
    /// 0, 1 or 2 once CreateClass has run; classSelected tells whether it has, because 0 is also a
    /// valid class.
    /// </summary>
    [HideInInspector]
    public int classNumber;
    [HideInInspector]
    public string classLabel;
    [HideInInspector]
    public bool classSelected;
    [HideInInspector]
    public int age;
    /// <summary>
    /// Index into the portrait arrays. For animals it also selects stats: an animal with portrait 0
    /// gets large flat bonuses in GetInitiative, GetHitPoints and GetHitDamage. The equip methods
    /// copy it onto each item as the owner portrait.
    /// </summary>
    [HideInInspector]
    public int portraitNumber;
    [HideInInspector]
    public string location;
    [HideInInspector]
    public int locationNumber;
    [HideInInspector]
    public bool isMale;
    [HideInInspector]
    public long humanShieldNumber;
    /// <summary>
    /// Set by ChooseBio to the stat that received the origin bonus, 0 to 5 in the order hit points,
    /// stamina, hit chance, hit damage, critical chance, critical damage, or 6 for tribal units;
    /// GetOriginBonus turns it back into text.
    /// </summary>
    [HideInInspector]
    public int originNumber;
    [HideInInspector]
    public bool isAnimal;
    [HideInInspector]
    public bool isSoldier;
    [HideInInspector]
    public bool isSoldierLeader;
    [HideInInspector]
    public bool isMounted;
    [HideInInspector]
    public bool isInParty;
    [HideInInspector]
    public bool isInGarrison;
    /// <summary>
    /// Leader units get treasure-room, building and marriage bonuses in the Get methods, ignore
    /// morale types below 8, and receive action 501 in PopulateActions.
    /// </summary>
    [HideInInspector]
    public bool isPlayerLeader;
    [HideInInspector]
    public bool wasPlayerLeader;
    /// <summary>
    /// Gates law bonuses and penalties, journal entries, and whether RemoveAllEquipment does
    /// anything; the exit methods set it to true before RemoveAllEquipment so that the gear is
    /// still returned.
    /// </summary>
    [HideInInspector]
    public bool isPlayerOwned;
    /// <summary>
    /// Copied from the equipped weapon by AddWeapon and cleared by RemoveWeapon; BlockRoll,
    /// PopulateActions and the auto-equip shield rolls depend on it.
    /// </summary>
    [HideInInspector]
    public bool isRanged;
    [HideInInspector]
    public bool isSniper;
    [HideInInspector]
    public bool isTwoHanded;
    [HideInInspector]
    public bool isAssignedToCombat;
    [HideInInspector]
    public bool isRunningAway;
    [HideInInspector]
    public bool wasKickedOut;
    [HideInInspector]
    public bool wasEaten;
    [HideInInspector]
    public bool isPrisoner;
    [HideInInspector]
    public bool wasDefeated;
    [HideInInspector]
    public bool hasRetreated;
    [HideInInspector]
    public bool wasKilled;
    [HideInInspector]
    public bool wasInjuredByFortification;
    [HideInInspector]
    public bool wasInjuredByWMD;
    [HideInInspector]
    public bool isHumanShield;
    [HideInInspector]
    public bool isIrregular;
    [HideInInspector]
    public bool isTribal;
    [HideInInspector]
    public bool isVillager;
    [HideInInspector]
    public bool isSpouse;
    [HideInInspector]
    public bool isComputerAssumed;
    /// <summary>
    /// Set to 1 by GenerateStats and raised one step per AdjustLevel call, up to
    /// GameData.maximumLevel.
    /// </summary>
    [HideInInspector]
    public int level;
    /// <summary>
    /// Lifetime total, never reset, compared with experiencePointsRequired; because it keeps
    /// growing, each threshold is cumulative.
    /// </summary>
    [HideInInspector]
    public int experiencePoints;
    /// <summary>
    /// Receives the same amounts as experiencePoints; nothing in this class lowers it.
    /// </summary>
    [HideInInspector]
    public int experiencePointsStored;
    /// <summary>
    /// Progress toward the next level; AdjustLevel sets it to the overflow past the threshold just
    /// crossed.
    /// </summary>
    [HideInInspector]
    public int experiencePointsLevelBar;
    /// <summary>
    /// Starts at the first threshold and grows by the same constant on every level, so after n
    /// level-ups it equals (n + 1) times startingExperienceRequired.
    /// </summary>
    [HideInInspector]
    public int experiencePointsRequired = GameData.startingExperienceRequired;
    /// <summary>
    /// Spent by AddToStat at the per-stat costs in GameData; AddToStat does not check the balance,
    /// so callers must.
    /// </summary>
    [HideInInspector]
    public int skillPoints;
    /// <summary>
    /// Raised by two on each level for non-animals and spent on perks from PerksAvailable.
    /// </summary>
    [HideInInspector]
    public int perkPointsAvailable;
    [HideInInspector]
    public int perkPointsSpent;
    /// <summary>
    /// Set by AdjustLevel on every level gained; nothing in this class clears them again.
    /// </summary>
    [HideInInspector]
    public bool newLevel;
    [HideInInspector]
    public bool newLevelLoot;
    /// <summary>
    /// When true, AdjustLevel spends new points itself, as it always does for units the player does
    /// not own.
    /// </summary>
    [HideInInspector]
    public bool autoLevel;
    [HideInInspector]
    public string background;
    [HideInInspector]
    public int fights;
    [HideInInspector]
    public int kills;
    [HideInInspector]
    public int matchDefeats;
    /// <summary>
    /// Base stats start here; the Get methods add modifiers on top, so code that needs the value
    /// used in combat should call the getter rather than read these fields.
    /// </summary>
    [HideInInspector]
    public int hitPoints;
    [HideInInspector]
    public int initiative;
    [HideInInspector]
    public int stamina;
    [HideInInspector]
    public int hitChance;
    [HideInInspector]
    public int hitDamage;
    [HideInInspector]
    public int criticalChance;
    [HideInInspector]
    public int criticalDamage;
    /// <summary>
    /// Base block chance; GetBlockChance adds shield, perk and stance bonuses without a clamp, so
    /// totals of 100 or more block every eligible attack.
    /// </summary>
    [HideInInspector]
    public int blockChance;
    [HideInInspector]
    public int bravery;
    [HideInInspector]
    public int armorPoints;
    /// <summary>
    /// Recomputed from all spouses by TallyMarriageBonuses, which the leader's getters call first,
    /// so a value written here by hand is overwritten on the next read.
    /// </summary>
    [HideInInspector]
    public int hitPointsMarriageBonus;
    [HideInInspector]
    public int initiativeMarriageBonus;
    [HideInInspector]
    public int staminaMarriageBonus;
    [HideInInspector]
    public int hitChanceMarriageBonus;
    [HideInInspector]
    public int hitDamageMarriageBonus;
    [HideInInspector]
    public int criticalChanceMarriageBonus;
    [HideInInspector]
    public int criticalDamageMarriageBonus;
    /// <summary>
    /// 0 to 6, picked by GetMarried; TallyMarriageBonuses maps it to one of the seven stats.
    /// </summary>
    [HideInInspector]
    public int marriageBonusNumber;
    [HideInInspector]
    public string marriageBonusDescription;
    [HideInInspector]
    public int storedHitPoints;
    [HideInInspector]
    public int storedStamina;
    /// <summary>
    /// Sum of the seven rolled stats, only ever added to in GenerateStats; AssignUpfrontCost prices
    /// the unit at five times this.
    /// </summary>
    [HideInInspector]
    public int overallPower;
    /// <summary>
    /// Kept in 0..1000 by AdjustMorale; GetMoraleLabel and GetMoraleInitiativePenalty split it into
    /// bands 100 wide.
    /// </summary>
    [HideInInspector]
    public int morale;
    /// <summary>
    /// 0 for morale up to 400, 1 from 401 to 600 and 2 above, written as a side effect of
    /// GetMoraleLabel.
    /// </summary>
    [HideInInspector]
    public int moraleType;
    [HideInInspector]
    public int dailyEarnings;
    [HideInInspector]
    public int dailyMoraleGainFromEarnings;
    [HideInInspector]
    public int upfrontCost;
    /// <summary>
    /// Clamped to 0..10,000,000 by AdjustChips; TakeUnitChips credits this amount to the
    /// organization when the unit dies in most ways.
    /// </summary>
    [HideInInspector]
    public int chips;
    [HideInInspector]
    public bool beenPaid;
    [HideInInspector]
    public bool isHungry;
    [HideInInspector]
    public bool isThirsty;
    [HideInInspector]
    public bool isDrunk;
    [HideInInspector]
    public bool isSick;
    [HideInInspector]
    public bool isInjured;
    [HideInInspector]
    public bool partyOne;
    [HideInInspector]
    public int daysAsLeader = 1;
    /// <summary>
    /// Set by AddAccessoryBonus: the accessory number minus 5000 for the seven wearable
    /// accessories, 100 for every other one.
    /// </summary>
    [HideInInspector]
    public int wearableAccessoryIconNumber;
    [HideInInspector]
    public bool assignedToCombatRow;
    /// <summary>
    /// Conditions are held twice, as numbers and as objects. ApplySickness, ApplyDisease and
    /// ApplyPermanentInjury add to both lists, and each Deduct method reads the list its own code
    /// names.
    /// </summary>
    [HideInInspector]
    public List<int> DiseaseNumbers = new List<int>();
    [HideInInspector]
    public List<Disease> DiseaseList = new List<Disease>();
    [HideInInspector]
    public List<int> InjuryNumbers = new List<int>();
    [HideInInspector]
    public List<Injury> InjuryList = new List<Injury>();
    [HideInInspector]
    public List<int> PermanentInjuryNumbers = new List<int>();
    [HideInInspector]
    public List<PermanentInjury> PermanentInjuryList = new List<PermanentInjury>();
    [HideInInspector]
    public List<int> SicknessNumbers = new List<int>();
    [HideInInspector]
    public List<Sickness> SicknessList = new List<Sickness>();
    /// <summary>
    /// Each slot list holds at most one item and is always read at index 0; the Add methods move
    /// any current item to the organization stock before adding the new one.
    /// </summary>
    [HideInInspector]
    public List<Weapon> WeaponEquipped = new List<Weapon>();
    [HideInInspector]
    public List<Armor> ArmorEquipped = new List<Armor>();
    [HideInInspector]
    public List<Helmet> HelmetEquipped = new List<Helmet>();
    [HideInInspector]
    public List<Shield> ShieldEquipped = new List<Shield>();
    [HideInInspector]
    public List<Accessory> AccessoryEquipped = new List<Accessory>();
    /// <summary>
    /// Rebuilt by PopulateActions: ActionsAvailable holds everything usable, AttackActionsAvailable
    /// the basic attack plus item actions, RegularActionsAvailable actions 1 to 5.
    /// </summary>
    [HideInInspector]
    public List<Action> ActionsAvailable = new List<Action>();
    /// <summary>
    /// PopulateActions does not clear this list; it sorts it by action number in place and appends
    /// it to ActionsAvailable on every rebuild.
    /// </summary>
    [HideInInspector]
    public List<Action> PerksActionsAvailable = new List<Action>();
    [HideInInspector]
    public List<Action> RegularActionsAvailable = new List<Action>();
    [HideInInspector]
    public List<Action> AttackActionsAvailable = new List<Action>();
    /// <summary>
    /// CreateClass fills this with 16 perks in tier order; AutoLevelPerks picks perks by index, so
    /// the order must stay as CreateClass builds it.
    /// </summary>
    [HideInInspector]
    public List<Perk> PerksAvailable = new List<Perk>();
    /// <summary>
    /// Holds a shield removed by RemoveShieldFromHook until ReturnShieldFromHook re-equips it; it
    /// has no initializer and is created when a shield is hooked.
    /// </summary>
    [HideInInspector]
    public List<Shield> ShieldToReturn;
    /// <summary>
    /// Combat modifiers read by the Get methods as plain sums. Apart from the stance and shield
    /// bonuses handled by CountdownUnitBuffs and RemoveShield, this class never resets them, so a
    /// value stays in effect until other code changes it.
    /// </summary>
    public int guardsUpBonus;
    public int inspirationBonus;
    public int bugleBonus;
    public int inhalerBonus;
    public int heavyAttackDamageBonus;
    public int headShotDamageBonus;
    public int grandSlamDamageBonus;
    public int cleavelandBonus;
    public int heartStopperBonus;
    public int seeYouInHellBonus;
    public int holdMyBeerBonus;
    public int strenghtInNumbersBonus;
    public int howsTheBreathBonus;
    public int bangCockPenalty;
    public int harshLanguagedPenalty;
    public int kneeCapPenalty;
    public int heavyAttackPenalty;
    public int armorPiercingPenalty;
    public int throughTheSeamsPenalty;
    public int headShotPenalty;
    public int grandSlamPenalty;
    public int cleavelandPenalty;
    public bool armorBypassed;
    public bool isBleeding;
    public bool isBleedingMore;
    public bool isStunned;
    public bool isHitBonused;
    public bool wasBangCocked;
    public bool wasHarshLanguaged;
    public bool wasKneeCapped;
    public bool wasStunned;
    public bool wasSuppressed;
    public bool wasArmorWrecked;
    public bool wasBled;
    public bool wasShieldHooked;
    /// <summary>
    /// The stance bonuses and the stun last while their countdowns are above 0; CountdownUnitBuffs
    /// lowers all three and clears each effect when its countdown runs out.
    /// </summary>
    public int shieldsUpCombatBonus;
    public int guardedStanceCombatBonus;
    public int guardedStanceCountdown;
    public int shieldsUpCountdown;
    public int stunnedCountdown;
    public int suppressionPenalty;
    public int wreckArmorPenalty;
    public int chanceToStopBleeding;
    /// <summary>
    /// Set by AddAccessoryBonus from the equipped accessory's number and all cleared together by
    /// RemoveAccessoryBonus.
    /// </summary>
    public bool hasMonacle;
    public bool hasMouthguard;
    public bool hasWeldingGoggles;
    public bool hasSockMonkey;
    public bool hasWaterPurifier;
    public bool hasCampingLantern;
    public bool hasToothbrush;
    /// <summary>
    /// Perk modifiers added into the getters. RefreshPerkBonuses recomputes only the shield expert,
    /// head banger, colossus, wild thing, hit me again, agile mover and born to kill values; the
    /// rest keep whatever value they were given.
    /// </summary>
    public int leatherSkinBonus;
    public int idiotsBellowBonus;
    public int shieldExpertBonus;
    public int hitMeAgainBonus;
    public int wildThingBonus;
    public int headBangerBonus;
    public int colossusPerkBonus;
    public int walkingBunkerBonus;
    public int strongBackBonus;
    public int riskyBusinessBonus;
    public int diggingDeathBonus;
    public int dickheadBonus;
    public int agileMoverBonus;
    public int cantTouchThisBonus;
    public int iSpitAtTheeBonus;
    public int keenToKillBonus;
    public int bornToKillBonus;
    public int doUntoOthersBonus;
    public int gankerBonus;
    public int dogOfWarBonus;
    public int rockAndRollBonus;
    public int cornedTigerBonus;
    public int shitDisturberBonus;
    public int oldSportBonus;
    public int rollTheDiceBonus;
    public int doctorDeathBonus;
    public int noGumptionBonus;
    public int grandpaSnuffBonus;
    public int theDepartedBonus;
    public int heWasAnAssholeBonus;
    public int oppositesAttractMasochistBonus;
    public int oppositesAttractHellionBonus;
    public int idiotsBellowPenalty;
    public int strongBackPenalty;
    public int riskyBusinessPenalty;
    public int whatsWrongPenalty;
    /// <summary>
    /// Perk ownership flags; RefreshPerkBonuses and GetStamina test some of them to decide whether
    /// a bonus applies.
    /// </summary>
    public bool shieldExpertPerkTaken;
    public bool hitMeAgainPerkTaken;
    public bool wildThingPerkTaken;
    public bool headBangerPerkTaken;
    public bool colossusPerkTaken;
    public bool shankersHoursPerkTaken;
    public bool gunningForYouPerkTaken;
    public bool packAnimalPerkTaken;
    public bool stubbornBastardPerkTaken;
    public bool tooStupidToFallPerkTaken;
    public bool dickheadPerkTaken;
    public bool bloodScentPerkTaken;
    public bool agileMoverPerkTaken;
    public bool iSpitAtTheePerkTaken;
    public bool masterShredderPerkTaken;
    public bool wallBangerPerkTaken;
    public bool bornToKillPerkTaken;
    public bool doUntoOthersPerkTaken;
    public bool gankerPerkTaken;
    public bool rockAndRollPerkTaken;
    public bool cornedTigerPerkTaken;
    public bool whatsWrongPerkTaken;
    public bool noGumptionPerkTaken;
    public bool shitDisturberPerkTaken;
    public bool oldSportPerkTaken;
    public bool doctorDeathPerkTaken;
    public bool grandpaSnuffPerkTaken;
    public bool theDepartedPerkTaken;
    public bool heWasAnAssholePerkTaken;
    public bool oppositesAttractMasochistPerkTaken;
    public bool oppositesAttractHellionPerkTaken;

    /// <summary>
    /// Unity's integer Range excludes the maximum, so ages run from 18 to 39.
    /// </summary>
    public void AssignAge() {
        age = UnityEngine.Random.Range(18, 40);
    }

    /// <summary>
    /// Range(0, 3) yields 0, 1 or 2, so one roll in three makes the unit female and two in three
    /// make it male.
    /// </summary>
    public void AssignSex() {
        if (UnityEngine.Random.Range(0, 3) == 0) {
            isMale = false;
        }
        else {
            isMale = true;
        }
    }

    public void AssignSex(bool _input) {
        isMale = _input;
    }

    /// <summary>
    /// Later checks overwrite earlier ones: a tribal unit gets a tribal name and a soldier a
    /// soldier name whatever its sex, and soldier wins over tribal. Call it after AssignSex and
    /// after isTribal and isSoldier are set.
    /// </summary>
    public void AssignName() {
        if (isMale) {
            unitName = NameGenerator.MaleNames();
        }
        else {
            unitName = NameGenerator.FemaleNames();
        }

        if (isTribal) {
            unitName = NameGenerator.TribalNamesOther();
        }

        if (isSoldier) {
            unitName = NameGenerator.SoldierNames();
        }
    }

    /// <summary>
    /// Soldiers draw from portraits 0 to 3 for either sex; everyone else draws from the whole male
    /// or female array, so the number is only meaningful against the array that matches isMale.
    /// </summary>
    public void AssignHead() {
        if (isSoldier) {
            if (isMale) {
                portraitNumber = UnityEngine.Random.Range(0, 4);
            }
            else {
                portraitNumber = UnityEngine.Random.Range(0, 4);
            }
        }
        else {
            if (isMale) {
                portraitNumber = UnityEngine.Random.Range(0, GameSprites.instance.MalePortraits.Length);
            }
            else {
                portraitNumber = UnityEngine.Random.Range(0, GameSprites.instance.FemalePortraits.Length);
            }
        }
    }

    /// <summary>
    /// Increments before reading, so each call hands out a number one higher than the last one
    /// issued.
    /// </summary>
    public void AssignUnitNumber() {
        MiscGameData.unitNumberCounter++;
        unitNumber = MiscGameData.unitNumberCounter;
    }

    /// <summary>
    /// Bands are 100 wide with inclusive upper bounds: morale 250 gives morale3 and moraleType 0,
    /// and morale 650 gives morale7 and type 2. Any morale of 400 or less also sets the shared
    /// raiderLowMorale flag, which nothing here clears, so merely asking for the label records low
    /// morale.
    /// </summary>
    public string GetMoraleLabel() {
        string _input = "";

        if (morale <= 100) {
            _input = GameText.morale1;
            moraleType = 0;
        }

        if (morale > 100 && morale <= 200) {
            _input = GameText.morale2;
            moraleType = 0;
        }

        if (morale > 200 && morale <= 300) {
            _input = GameText.morale3;
            moraleType = 0;
        }

        if (morale > 300 && morale <= 400) {
            _input = GameText.morale4;
            moraleType = 0;
        }

        if (morale > 400 && morale <= 500) {
            _input = GameText.morale5;
            moraleType = 1;
        }

        if (morale > 500 && morale <= 600) {
            _input = GameText.morale6;
            moraleType = 1;
        }

        if (morale > 600 && morale <= 700) {
            _input = GameText.morale7;
            moraleType = 2;
        }

        if (morale > 700 && morale <= 800) {
            _input = GameText.morale8;
            moraleType = 2;
        }

        if (morale > 800 && morale <= 900) {
            _input = GameText.morale9;
            moraleType = 2;
        }

        if (morale > 900) {
            _input = GameText.morale10;
            moraleType = 2;
        }

        if (moraleType == 0) {
            MiscGameData.raiderLowMorale = true;
        }

        return _input;
    }

    /// <summary>
    /// Uses the same bands as GetMoraleLabel: 25 initiative lost at 100 or below, 5 less for each
    /// band up, and nothing above 500. Morale 350, for example, costs 10.
    /// </summary>
    public int GetMoraleInitiativePenalty() {
        int _input = 0;

        if (morale <= 100) {
            _input = 25;
        }

        if (morale > 100 && morale <= 200) {
            _input = 20;
        }

        if (morale > 200 && morale <= 300) {
            _input = 15;
        }

        if (morale > 300 && morale <= 400) {
            _input = 10;
        }

        if (morale > 400 && morale <= 500) {
            _input = 5;
        }

        if (morale > 500 && morale <= 600) {
            _input = 0;
        }

        if (morale > 600 && morale <= 700) {
            _input = 0;
        }

        if (morale > 700 && morale <= 800) {
            _input = 0;
        }

        if (morale > 800 && morale <= 900) {
            _input = 0;
        }

        if (morale > 900) {
            _input = 0;
        }

        return _input;
    }

    public string GetOriginLabel() {
        return "Fishmonger";
    }

    /// <summary>
    /// Ranks outside 0 to 3 give an empty string, and animals always read as animal whatever their
    /// rank.
    /// </summary>
    public string GetRank() {
        string _label = "";

        switch (unitRank) {
            case 0:
                _label = GameText.rank0;
                break;

            case 1:
                _label = GameText.rank1;
                break;

            case 2:
                _label = GameText.rank2;
                break;

            case 3:
                _label = GameText.rank3;
                break;
        }

        if (isAnimal) {
            _label = GameText.animal;
        }

        return _label;
    }

    /// <summary>
    /// Sets level to 1 and rolls the seven base stats, each a fixed range plus an extra roll below
    /// a bonus chosen by _type. Types with no assignment (0, 1, 2, 7, 9) and unlisted types keep
    /// both bonuses at 0, and Range(0, 0) returns 0, so they get only the base roll. overallPower
    /// is added to and never reset, so the method should run once on a fresh unit.
    /// </summary>
    public void GenerateStats(int _type) {
        int statBonusSmall = 0;
        int statBonusLarge = 0;

        level = 1;

        switch (_type) {
            //local militia
            case 0:
                break;

            //mercenary
            case 1:
                break;

            //regulator
            case 2:
                break;

            //ravager
            case 3:
                statBonusSmall = GameData.statBonusSmall + 5;
                statBonusLarge = GameData.statBonusLarge + 10;
                break;

            //marauder
            case 4:
                statBonusSmall = GameData.statBonusSmall + 10;
                statBonusLarge = GameData.statBonusLarge + 10;
                break;

            //slaver
            case 5:
                statBonusSmall = GameData.statBonusSmall;
                statBonusLarge = GameData.statBonusLarge;
                break;

            //villager
            case 6:
                statBonusSmall = 0;
                statBonusLarge = 0;
                break;

            //soldier
            case 7:
                break;

            //cultist
            case 8:
                statBonusSmall = GameData.statBonusSmall + 5;
                statBonusLarge = GameData.statBonusLarge + 10;
                break;

            //renegade
            case 9:
                break;

            //player
            case 10:
                // Type 10 gives bonuses only to player units while improvedRaiders is on; other
                // units of this type get the base rolls alone.
                if (isPlayerOwned || isPlayerLeader) {
                    if (MiscGameData.improvedRaiders) {
                        statBonusSmall = GameData.statBonusSmall + 10;
                        statBonusLarge = GameData.statBonusLarge + 10;
                    }
                    else {
                        statBonusSmall = 0;
                        statBonusLarge = 0;
                    }
                }
                else {
                    statBonusSmall = 0;
                    statBonusLarge = 0;
                }
                break;

            case 20:
                statBonusSmall = GameData.hippoStatBonusSmall;
                statBonusLarge = GameData.hippoStatBonusLarge;
                break;

            case 21:
                statBonusSmall = GameData.dogStatBonusSmall;
                statBonusLarge = GameData.dogStatBonusLarge;
                break;

            case 22:
                statBonusSmall = GameData.boarStatBonusSmall;
                statBonusLarge = GameData.boarStatBonusLarge;
                break;
        }

        // Base ranges with Unity's exclusive maximum: initiative 70 to 120, hit points 20 to 80,
        // stamina 4 to 7 with no bonus, hit chance 35 to 60, hit damage 10 to 15, critical chance
        // 10 to 30, critical damage 5 to 10. The large bonus feeds initiative, hit points and hit
        // damage; the small one feeds hit chance and both critical stats.
        int _roll = UnityEngine.Random.Range(70, 121);
        initiative = _roll + UnityEngine.Random.Range(0, statBonusLarge);
        overallPower += initiative;

        _roll = UnityEngine.Random.Range(20, 81);
        hitPoints = _roll + UnityEngine.Random.Range(0, statBonusLarge);
        overallPower += hitPoints;

        _roll = UnityEngine.Random.Range(4, 8);
        stamina = _roll;
        overallPower += stamina;

        _roll = UnityEngine.Random.Range(35, 61);
        hitChance = _roll + UnityEngine.Random.Range(0, statBonusSmall);
        overallPower += hitChance;

        _roll = UnityEngine.Random.Range(10, 16);
        hitDamage = _roll + UnityEngine.Random.Range(0, statBonusLarge);
        overallPower += hitDamage;

        _roll = UnityEngine.Random.Range(10, 31);
        criticalChance = _roll + UnityEngine.Random.Range(0, statBonusSmall);
        overallPower += criticalChance;

        _roll = UnityEngine.Random.Range(5, 11);
        criticalDamage = _roll + UnityEngine.Random.Range(0, statBonusSmall);
        overallPower += criticalDamage;

        // Applied after the tally, so it changes neither overallPower nor upfrontCost. Rolls of
        // 95, 50, 5, 40, 12, 20 and 7 give overallPower 229 and a cost of 1145, while hitChance
        // becomes 50.
        if (isPlayerOwned && MiscGameData.improvedRaiders) {
            hitChance += 10;
        }
    }

    /// <summary>
    /// Copies the organization player character's stats, adding that character's bonus fields for
    /// all but initiative and armor; blockChance is left as it was.
    /// </summary>
    public void MatchStats() {
        initiative = PlayerOperation.OrganizationPlayerCharacter.initiative;
        hitPoints = PlayerOperation.OrganizationPlayerCharacter.hitPoints + PlayerOperation.OrganizationPlayerCharacter.hitPointsBonus;
        armorPoints = PlayerOperation.OrganizationPlayerCharacter.armorPoints;
        stamina = PlayerOperation.OrganizationPlayerCharacter.stamina + PlayerOperation.OrganizationPlayerCharacter.staminaBonus;
        hitChance = PlayerOperation.OrganizationPlayerCharacter.hitChance + PlayerOperation.OrganizationPlayerCharacter.hitChanceBonus;
        hitDamage = PlayerOperation.OrganizationPlayerCharacter.hitDamage + PlayerOperation.OrganizationPlayerCharacter.hitDamageBonus;
        criticalChance = PlayerOperation.OrganizationPlayerCharacter.criticalChance + PlayerOperation.OrganizationPlayerCharacter.criticalChanceBonus;
        criticalDamage = PlayerOperation.OrganizationPlayerCharacter.criticalDamage + PlayerOperation.OrganizationPlayerCharacter.criticalDamageBonus;
    }

    /// <summary>
    /// Effective initiative: base plus drunk, accessory, helmet, armor, perk, law, treasure, animal
    /// and marriage bonuses, minus the morale penalty, law penalties and every index 0 condition
    /// penalty, clamped to 0..1000. For a non-player unit with base 100, a +10 accessory and morale
    /// 150 (penalty 20), the result is 90. RefreshPerkBonuses calls this, so it must not call
    /// RefreshPerkBonuses itself or the two would recurse without end.
    /// </summary>
    public int GetInitiative() {
        int _input = 0;

        if (isDrunk) {
            _input = GameData.drunkBonus;
        }

        int _input3 = 0;

        if (AccessoryEquipped.Count != 0) {
            _input3 = AccessoryEquipped[0].initiativeBonus;
        }

        int _input5 = 0;
        int _input6 = 0;
        _input6 = keenToKillBonus;

        int _input8 = 0;

        if (isPlayerOwned) {
            _input8 = PlayerOperation.law1Bonus + PlayerOperation.law22Bonus;
        }

        int _input10 = 0;

        if (isPlayerOwned) {
            _input10 = PlayerOperation.law8Penalty + PlayerOperation.law19Penalty + PlayerOperation.law23Penalty;
        }

        int _input12 = 0;
        _input12 = GetMoraleInitiativePenalty();

        int _input14 = 0;
        // Index 0 selects the initiative cases in each of the four Deduct methods.
        _input14 = DeductSickPenalty(0) + DeductInjuryPenalty(0) + DeductDiseasePenalty(0) + DeductPermanentInjuryPenalty(0);

        int _input16 = 0;

        if (isPlayerLeader) {
            // For the leader only, treasure 0 in the shared treasure room adds its GameData
            // amount.
            if (Lists.TreasureRoom.Any(p => p.treasureNumber == 0)) {
                _input16 = GameData.treasure0;
            }
        }

        int _input18 = 0;

        if (HelmetEquipped.Count != 0) {
            _input18 += HelmetEquipped[0].initiativeBonus;
        }

        int _input20 = 0;

        if (ArmorEquipped.Count != 0) {
            _input20 += ArmorEquipped[0].initiativeBonus;
        }

        int _input22 = 0;

        // An animal with portrait 0 gains 400 initiative.
        if (isAnimal && portraitNumber == 0) {
            _input22 = 400;
        }

        int _input24 = 0;

        // TallyMarriageBonuses runs again on every read so that marriage changes show at once; it
        // walks all player units each time.
        if (isPlayerLeader) {
            TallyMarriageBonuses();
            _input24 = initiativeMarriageBonus;
        }

        return Mathf.Clamp(initiative + _input + _input3 + _input6 + _input8 + _input16 + _input22 + _input24 + _input18 + _input20 - _input12 - _input14 - _input5 - _input10, 0, 1000);
    }

    /// <summary>
    /// Effective hit points: equipment hit points, accessory, perks, treasure 11, the output of a
    /// type 23 building at the first base, the law 3 bonus while armor is worn, animal and marriage
    /// bonuses, minus law penalties and index 1 condition penalties, clamped to 0..3000.
    /// </summary>
    public int GetHitPoints() {
        int _input = 0;

        if (HelmetEquipped.Count != 0) {
            _input += HelmetEquipped[0].GetHitPoints();
        }

        if (ArmorEquipped.Count != 0) {
            _input += ArmorEquipped[0].GetHitPoints();
        }

        if (ShieldEquipped.Count != 0) {
            _input += ShieldEquipped[0].GetHitPoints();
        }

        int _input3 = 0;

        if (AccessoryEquipped.Count != 0) {
            _input3 = AccessoryEquipped[0].GetHitPoints();
        }

        int _input5 = 0;
        int _input6 = 0;
        int _input8 = 0;
        _input8 = leatherSkinBonus + shieldExpertBonus + strongBackBonus + idiotsBellowBonus + oppositesAttractMasochistBonus + colossusPerkBonus + headBangerBonus + rockAndRollBonus + cornedTigerBonus;

        int _input10 = 0;
        int _input12 = 0;

        if (isPlayerLeader) {
            if (Lists.TreasureRoom.Any(p => p.treasureNumber == 11)) {
                _input12 = GameData.treasure11;
            }
        }

        int _input14 = 0;

        if (isPlayerLeader) {
            // Only the first type 23 building counts because of the break. Lists.PlayerBaseList
            // must have an entry whenever the leader's hit points are read.
            foreach (Building _building in Lists.PlayerBaseList[0].BuildingsConstructed) {
                if (_building.buildingType == 23) {
                    _input14 = _building.buildingOutput;
                    break;
                }
            }
        }

        int _input16 = 0;

        if (isPlayerOwned && ArmorEquipped.Count != 0) {
            _input16 += PlayerOperation.law3Bonus;
        }

        int _input18 = 0;

        if (isPlayerOwned) {
            _input18 = PlayerOperation.law20Penalty + PlayerOperation.law22Penalty;
        }

        int _input20 = 0;

        // An animal with portrait 0 gains 1000 hit points.
        if (isAnimal && portraitNumber == 0) {
            _input20 = 1000;
        }

        int _input22 = 0;

        if (isPlayerLeader) {
            TallyMarriageBonuses();
            _input22 = hitPointsMarriageBonus;
        }

        int _input24 = 0;
        _input24 = DeductSickPenalty(1) + DeductInjuryPenalty(1) + DeductDiseasePenalty(1) + DeductPermanentInjuryPenalty(1);

        return Mathf.Clamp(hitPoints + _input + _input5 + _input3 + _input8 + _input16 + _input12 + _input14 + _input20 + _input22 - _input24 - _input6 - _input10 - _input18, 0, 3000);
    }

    /// <summary>
    /// Effective stamina: base plus perk, accessory, treasure 1 and marriage bonuses, minus
    /// equipment stamina penalties and two combat penalties, clamped to 0..100. Base 6 with an
    /// armor penalty of 2, a helmet penalty of 1 and inspiration 1 gives 6 + 1 - 3 = 4; with
    /// packAnimalPerkTaken the equipment penalty is dropped and the result is 7.
    /// </summary>
    public int GetStamina() {
        int _input = 0;

        if (HelmetEquipped.Count != 0) {
            _input += HelmetEquipped[0].staminaPenalty;
        }

        if (ArmorEquipped.Count != 0) {
            _input += ArmorEquipped[0].staminaPenalty;
        }

        if (ShieldEquipped.Count != 0) {
            _input += ShieldEquipped[0].staminaPenalty;
        }

        // The perk cancels only the equipment penalties; the combat penalties in _input5 still
        // apply.
        if (packAnimalPerkTaken) {
            _input = 0;
        }

        int _input3 = 0;
        _input3 = inspirationBonus + inhalerBonus;

        int _input5 = 0;
        _input5 = bangCockPenalty + kneeCapPenalty;

        int _input8 = 0;
        _input8 = dogOfWarBonus + howsTheBreathBonus;

        int _input10 = 0;

        if (AccessoryEquipped.Count != 0) {
            _input10 = AccessoryEquipped[0].staminaBonus;
        }

        int _input12 = 0;

        if (isPlayerLeader) {
            if (Lists.TreasureRoom.Any(p => p.treasureNumber == 1)) {
                _input12 = GameData.treasure1;
            }
        }

        int _input14 = 0;

        if (isPlayerLeader) {
            TallyMarriageBonuses();
            _input14 = staminaMarriageBonus;
        }

        return Mathf.Clamp(stamina + _input3 - _input - _input5 + _input10 + _input8 + _input12 + _input14, 0, 100);
    }

    /// <summary>
    /// Effective hit chance, clamped to 0..100: base plus weapon, accessory, perk, banner and
    /// marriage bonuses, minus equipment hit and critical penalties, special attack penalties,
    /// suppression and index 3 condition penalties.
    /// </summary>
    public int GetHitChance() {
        int _input = 0;

        // The same GetHitCritPenalty is subtracted again in GetCriticalChance, so heavy gear
        // lowers both stats.
        if (HelmetEquipped.Count != 0) {
            _input += HelmetEquipped[0].GetHitCritPenalty();
        }

        if (ArmorEquipped.Count != 0) {
            _input += ArmorEquipped[0].GetHitCritPenalty();
        }

        if (ShieldEquipped.Count != 0) {
            _input += ShieldEquipped[0].GetHitCritPenalty();
        }

        int _input2 = 0;
        _input2 = suppressionPenalty;

        int _input4 = 0;
        _input4 = strenghtInNumbersBonus + bugleBonus;

        int _input6 = 0;

        if (WeaponEquipped.Count != 0) {
            _input6 += WeaponEquipped[0].hitChanceBonus;
        }

        int _input8 = 0;

        if (AccessoryEquipped.Count != 0) {
            _input8 = AccessoryEquipped[0].hitChanceBonus;
        }

        int _input10 = 0;

        // Banner 2 gives player units the hit bonus; banner 1 instead doubles experience in
        // AddExperiencePoints.
        if (isPlayerOwned && PlayerOperation.bannerNumber == 2) {
            _input10 = GameData.bannerHitChance;
        }

        int _input12 = 0;
        _input12 = heavyAttackPenalty + armorPiercingPenalty + headShotPenalty + cleavelandPenalty + throughTheSeamsPenalty + grandSlamPenalty;

        int _input14 = 0;
        _input14 = iSpitAtTheeBonus + doUntoOthersBonus + grandpaSnuffBonus + heWasAnAssholeBonus + oppositesAttractHellionBonus;

        int _input16 = 0;
        _input16 = idiotsBellowPenalty;

        int _input20 = 0;

        if (isPlayerLeader) {
            TallyMarriageBonuses();
            _input20 = hitChanceMarriageBonus;
        }

        int _input22 = 0;
        _input22 = DeductSickPenalty(3) + DeductInjuryPenalty(3) + DeductDiseasePenalty(3) + DeductPermanentInjuryPenalty(3);

        return Mathf.Clamp(hitChance + _input6 + _input8 + _input14 + _input4 + _input10 + _input20 - _input22 - _input - _input12 - _input16 - _input2, 0, 100);
    }


    /// <summary>
    /// Effective hit damage, clamped to 0..10000: weapon damage plus attack, accessory, perk, law,
    /// treasure 4, animal and marriage bonuses, minus the remaining penalties and index 10
    /// condition penalties.
    /// </summary>
    public int GetHitDamage() {
        int _input = 0;

        if (WeaponEquipped.Count != 0) {
            _input = WeaponEquipped[0].GetWeaponDamage();
        }

        int _input3 = 0;
        _input3 = heavyAttackDamageBonus + headShotDamageBonus + grandSlamDamageBonus;

        int _input5 = 0;

        if (AccessoryEquipped.Count != 0) {
            _input5 = AccessoryEquipped[0].hitDamageBonus;
        }

        int _input7 = 0;
        _input7 = harshLanguagedPenalty;

        int _input9 = 0;
        _input9 = diggingDeathBonus + bornToKillBonus + seeYouInHellBonus + holdMyBeerBonus + shitDisturberBonus + oldSportBonus + doctorDeathBonus + theDepartedBonus + noGumptionBonus;

        int _input11 = 0;
        _input11 = whatsWrongPenalty;

        int _input13 = 0;

        int _input19 = 0;

        // Law 2 lowers damage for ranged weapons and raises it for melee ones, law 11 applies with
        // any weapon, and law 20 applies even unarmed. Units the player does not own skip all of
        // them.
        if (isPlayerOwned) {
            if (WeaponEquipped.Count != 0) {
                if (WeaponEquipped[0].isRanged) {
                    _input19 = PlayerOperation.law2Penalty;
                }

                if (!WeaponEquipped[0].isRanged) {
                    _input13 += PlayerOperation.law2Bonus;
                }
            }

            if (WeaponEquipped.Count != 0) {
                _input13 += PlayerOperation.law11Bonus;
            }

            _input13 += PlayerOperation.law20Bonus;
        }

        int _input15 = 0;

        if (isPlayerLeader) {
            if (Lists.TreasureRoom.Any(p => p.treasureNumber == 4)) {
                _input15 = GameData.treasure4;
            }
        }

        int _input17 = 0;

        // Animals gain flat damage, 100 with portrait 0 and 10 otherwise; the two tests exclude
        // each other.
        if (isAnimal && portraitNumber == 0) {
            _input17 = 100;
        }

        if (isAnimal && portraitNumber != 0) {
            _input17 = 10;
        }

        int _input21 = 0;

        if (isPlayerLeader) {
            TallyMarriageBonuses();
            _input21 = hitDamageMarriageBonus;
        }

        int _input23 = 0;
        _input23 = DeductSickPenalty(10) + DeductInjuryPenalty(10) + DeductDiseasePenalty(10) + DeductPermanentInjuryPenalty(10);

        return Mathf.Clamp(hitDamage + _input + _input3 + _input5 + _input9 + _input13 + _input15 + _input17 + _input21 - _input23 - _input7 - _input11 - _input19, 0, 10000);
    }


    /// <summary>
    /// Effective critical chance, clamped to 0..100, built like GetHitChance: the same equipment
    /// penalty is subtracted and the index 5 condition penalties apply.
    /// </summary>
    public int GetCriticalChance() {
        int _input = 0;

        if (HelmetEquipped.Count != 0) {
            _input += HelmetEquipped[0].GetHitCritPenalty();
        }

        if (ArmorEquipped.Count != 0) {
            _input += ArmorEquipped[0].GetHitCritPenalty();
        }

        if (ShieldEquipped.Count != 0) {
            _input += ShieldEquipped[0].GetHitCritPenalty();
        }

        int _input2 = 0;

        if (WeaponEquipped.Count != 0) {
            _input2 += WeaponEquipped[0].criticalChanceBonus;
        }

        int _input3 = 0;
        _input3 += cleavelandBonus;
        _input3 += heartStopperBonus;

        int _input4 = 0;

        if (AccessoryEquipped.Count != 0) {
            _input4 = AccessoryEquipped[0].criticalChanceBonus;
        }

        int _input7 = 0;
        _input7 = riskyBusinessBonus + rollTheDiceBonus;

        int _input8 = 0;
        _input8 = strongBackPenalty;

        int _input10 = 0;

        if (isPlayerLeader) {
            TallyMarriageBonuses();
            _input10 = criticalChanceMarriageBonus;
        }

        int _input12 = 0;
        _input12 = DeductSickPenalty(5) + DeductInjuryPenalty(5) + DeductDiseasePenalty(5) + DeductPermanentInjuryPenalty(5);

        return Mathf.Clamp(criticalChance + _input2 + _input3 + _input4 + _input7 + _input10 - _input12 - _input - _input8, 0, 100);
    }


    /// <summary>
    /// Effective critical damage, clamped to 0..1000: weapon critical damage plus accessory, perk,
    /// law 28, treasure 3 and marriage bonuses, minus index 6 penalties. Only injury and permanent
    /// injury penalties are asked for here, so sickness and disease never lower this stat.
    /// </summary>
    public int GetCriticalDamage() {
        int _input = 0;

        if (WeaponEquipped.Count != 0) {
            _input = WeaponEquipped[0].GetWeaponCriticalDamage();
        }

        int _input2 = 0;

        int _input03 = 0;

        int _input3 = 0;

        if (AccessoryEquipped.Count != 0) {
            _input3 = AccessoryEquipped[0].criticalDamageBonus;
        }

        int _input4 = 0;
        _input4 = dickheadBonus + agileMoverBonus + gankerBonus;

        int _input5 = 0;

        if (isPlayerOwned) {
            _input5 = PlayerOperation.law28Bonus;
        }

        int _input6 = 0;

        if (isPlayerLeader) {
            if (Lists.TreasureRoom.Any(p => p.treasureNumber == 3)) {
                _input6 = GameData.treasure3;
            }
        }

        int _input8 = 0;

        int _input9 = 0;

        if (isPlayerLeader) {
            TallyMarriageBonuses();
            _input9 = criticalDamageMarriageBonus;
        }

        int _input11 = 0;
        _input11 = DeductInjuryPenalty(6) + DeductPermanentInjuryPenalty(6);

        return Mathf.Clamp(criticalDamage + _input + _input2 + _input3 + _input4 + _input5 + _input6 + _input9 - _input11 - _input03 + _input8, 0, 1000);
    }


    /// <summary>
    /// Armor from worn pieces, the guard and perk bonuses and, for the leader, treasure 10, minus
    /// two penalties; the clamp holds it to 0..40 however much the gear adds.
    /// </summary>
    public int GetArmorPoints() {
        int _input = 0;
        int _input02 = 0;

        if (HelmetEquipped.Count != 0) {
            _input += HelmetEquipped[0].GetArmorPoints();
        }

        if (ArmorEquipped.Count != 0) {
            _input += ArmorEquipped[0].GetArmorPoints();
        }

        if (ShieldEquipped.Count != 0) {
            _input += ShieldEquipped[0].GetArmorPoints();
        }

        _input += guardsUpBonus;

        if (isPlayerLeader) {
            if (Lists.TreasureRoom.Any(p => p.treasureNumber == 10)) {
                _input += GameData.treasure10;
            }
        }

        _input += hitMeAgainBonus + wildThingBonus + walkingBunkerBonus;

        _input02 += riskyBusinessPenalty;
        _input02 += wreckArmorPenalty;

        return Mathf.Clamp(armorPoints + _input - _input02, 0, 40);
    }

    /// <summary>
    /// Block chance with shield, perk and stance bonuses. cantTouchThisBonus counts only while a
    /// melee weapon is equipped, not when unarmed.
    /// </summary>
    public int GetBlockChance() {
        int _output = blockChance;

        if (ShieldEquipped.Count != 0) {
            _output += ShieldEquipped[0].blockBonus;
        }

        if (WeaponEquipped.Count != 0) {
            if (!WeaponEquipped[0].isRanged) {
                _output += cantTouchThisBonus;
            }
        }

        _output += shieldsUpCombatBonus;

        _output += guardedStanceCombatBonus;

        return _output;
    }

    /// <summary>
    /// Raises one base stat by one and pays its GameData cost: 0 initiative, 1 hit points, 2 armor,
    /// 3 stamina, 4 hit chance, 5 hit damage, 6 critical chance, 7 critical damage, 8 block. It
    /// neither checks nor floors skillPoints, so a caller that skips the check can drive the
    /// balance negative; any other index does nothing.
    /// </summary>
    public void AddToStat(int _index) {
        switch (_index) {
            case 0:
                initiative++;
                skillPoints -= GameData.initiativeCost;
                break;

            case 1:
                hitPoints++;
                skillPoints -= GameData.hitPointCost;
                break;

            case 2:
                armorPoints++;
                skillPoints -= GameData.armorCost;
                break;

            case 3:
                stamina++;
                skillPoints -= GameData.staminaCost;
                break;

            case 4:
                hitChance++;
                skillPoints -= GameData.hitChanceCost;
                break;

            case 5:
                hitDamage++;
                skillPoints -= GameData.hitDamageCost;
                break;

            case 6:
                criticalChance++;
                skillPoints -= GameData.criticalChanceCost;
                break;

            case 7:
                criticalDamage++;
                skillPoints -= GameData.criticalDamageCost;
                break;

            case 8:
                blockChance++;
                skillPoints -= GameData.blockCost;
                break;
        }
    }

    /// <summary>
    /// Rolls 0 to 100 inclusive against the effective hit chance and logs the result. A roll equal
    /// to the chance hits, so a chance of 30 hits on 31 of 101 rolls and a chance of 0 still hits
    /// on a roll of 0. Combat.SelectedAction and Combat.DefendingUnit are both tested for null
    /// before use.
    /// </summary>
    public bool AttackRoll() {
        bool _return = false;
        int _input = GetHitChance();

        // Action 400 replaces the computed chance with 10 before the stun bonus, so against a
        // stunned target it becomes 10 plus that bonus.
        if (Combat.SelectedAction != null && Combat.SelectedAction.actionNumber == 400) {
            _input = 10;
        }

        if (Combat.DefendingUnit != null && Combat.DefendingUnit.isStunned) {
            _input += GameData.stunnedHitBonus;
        }

        // Clamped after the stun bonus, so a stunned target can never push the chance past 100.
        _input = Mathf.Clamp(_input, 0, 100);

        int _roll = UnityEngine.Random.Range(0, 101);

        if (_roll <= _input) {
            _return = true;
        }

        // Action 181 always hits and is the one action that writes nothing to the combat log.
        if (Combat.SelectedAction != null && Combat.SelectedAction.actionNumber == 181) {
            _return = true;
        }

        if (Combat.SelectedAction != null && Combat.SelectedAction.actionNumber != 181) {
            string _playerString = unitName + ": " + _input + "/" + 100 + " (" + GameText.attackRoll + ": " + _roll + ")";
            CombatUI.instance.CombatLogEntryAction(_playerString);
        }

        return _return;
    }

    /// <summary>
    /// Same inclusive 0 to 100 roll as AttackRoll, against GetCriticalChance and without a log
    /// entry.
    /// </summary>
    public bool CriticalRoll() {
        if (UnityEngine.Random.Range(0, 101) <= GetCriticalChance()) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Early outs in order: a ranged defender cannot block a ranged attacker, nobody blocks ranged
    /// attacks without a shield, and a stunned unit cannot block. Combat.AttackingUnit must be set
    /// before this is called. A block chance of 25 succeeds on rolls 0 to 25, 26 of 101.
    /// </summary>
    public bool BlockRoll() {
        if (isRanged && Combat.AttackingUnit.isRanged) {
            return false;
        }

        if (ShieldEquipped.Count == 0 && Combat.AttackingUnit.isRanged) {
            return false;
        }

        if (isStunned) {
            return false;
        }

        if (UnityEngine.Random.Range(0, 101) <= GetBlockChance()) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Sums the injury penalties for the stat chosen by _index (0 initiative, 1 hit points, 3 hit
    /// chance, 5 critical chance, 6 critical damage, 10 hit damage), reading InjuryList; other
    /// indexes give 0. Any() counts each injury number once even if it appears twice. Injuries 5
    /// and 12 at index 0, for example, give largeInjuryPenaltyb plus smallInjuryPenaltyb.
    /// </summary>
    public int DeductInjuryPenalty(int _index) {
        int _output = 0;

        switch (_index) {
            //initiative
            case 0:
                if (InjuryList.Any(p => p.injuryNumber == 5)) {
                    _output += GameData.largeInjuryPenaltyb;
                }

                if (InjuryList.Any(p => p.injuryNumber == 11)) {
                    _output += GameData.largeInjuryPenaltyb;
                }

                if (InjuryList.Any(p => p.injuryNumber == 12)) {
                    _output += GameData.smallInjuryPenaltyb;
                }

                if (InjuryList.Any(p => p.injuryNumber == 18)) {
                    _output += GameData.largeInjuryPenaltyb;
                }

                if (InjuryList.Any(p => p.injuryNumber == 24)) {
                    _output += GameData.smallInjuryPenaltyb;
                }
                break;

            //hit points
            case 1:
                if (InjuryList.Any(p => p.injuryNumber == 4)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 9)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 10)) {
                    _output += GameData.largeInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 16)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 21)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 22)) {
                    _output += GameData.largeInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 29)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 33)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 34)) {
                    _output += GameData.largeInjuryPenalty;
                }

                break;

            //hit chance
            case 3:
                if (InjuryList.Any(p => p.injuryNumber == 0)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 8)) {
                    _output += GameData.largeInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 17)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 19)) {
                    _output += GameData.largeInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 26)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 32)) {
                    _output += GameData.largeInjuryPenalty;
                }
                break;

            //critical chance
            case 5:
                if (InjuryList.Any(p => p.injuryNumber == 2)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 7)) {
                    _output += GameData.largeInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 14)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 20)) {
                    _output += GameData.largeInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 25)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 31)) {
                    _output += GameData.largeInjuryPenalty;
                }
                break;

            //critical damage
            case 6:
                if (InjuryList.Any(p => p.injuryNumber == 1)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 13)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 23)) {
                    _output += GameData.largeInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 28)) {
                    _output += GameData.smallInjuryPenalty;
                }

                if (InjuryList.Any(p => p.injuryNumber == 35)) {
                    _output += GameData.largeInjuryPenalty;
                }

                break;

            //hit damage
            case 10:
                if (InjuryList.Any(p => p.injuryNumber == 3)) {
                    _output += GameData.smallInjuryPenaltyc;
                }

                if (InjuryList.Any(p => p.injuryNumber == 6)) {
                    _output += GameData.largeInjuryPenaltyc;
                }

                if (InjuryList.Any(p => p.injuryNumber == 15)) {
                    _output += GameData.smallInjuryPenaltyc;
                }

                if (InjuryList.Any(p => p.injuryNumber == 27)) {
                    _output += GameData.smallInjuryPenaltyc;
                }

                if (InjuryList.Any(p => p.injuryNumber == 30)) {
                    _output += GameData.largeInjuryPenaltyc;
                }
                break;
        }

        return _output;
    }

    /// <summary>
    /// Same index scheme, read from PermanentInjuryNumbers, so an injury counts only once its
    /// number is in that list, which ApplyPermanentInjury ensures. Every listed number costs the
    /// same amount within a given stat.
    /// </summary>
    public int DeductPermanentInjuryPenalty(int _index) {
        int _output = 0;

        switch (_index) {
            //initiative
            case 0:
                if (PermanentInjuryNumbers.Contains(0)) {
                    _output += GameData.permanentInjuryPenaltyb;
                }

                if (PermanentInjuryNumbers.Contains(12)) {
                    _output += GameData.permanentInjuryPenaltyb;
                }

                if (PermanentInjuryNumbers.Contains(15)) {
                    _output += GameData.permanentInjuryPenaltyb;
                }

                if (PermanentInjuryNumbers.Contains(16)) {
                    _output += GameData.permanentInjuryPenaltyb;
                }

                if (PermanentInjuryNumbers.Contains(23)) {
                    _output += GameData.permanentInjuryPenaltyb;
                }
                break;

            //hit points
            case 1:
                if (PermanentInjuryNumbers.Contains(1)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(4)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(7)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(8)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(13)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(18)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(20)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(25)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                break;

            //hit chance
            case 3:
                if (PermanentInjuryNumbers.Contains(5)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(10)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(14)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(21)) {
                    _output += GameData.permanentInjuryPenalty;
                }
                break;

            //critical chance
            case 5:
                if (PermanentInjuryNumbers.Contains(2)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(9)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(19)) {
                    _output += GameData.permanentInjuryPenalty;
                }

                if (PermanentInjuryNumbers.Contains(22)) {
                    _output += GameData.permanentInjuryPenalty;
                }
                break;

            //hit damage
            case 10:
                if (PermanentInjuryNumbers.Contains(3)) {
                    _output += GameData.permanentInjuryPenaltyc;
                }

                if (PermanentInjuryNumbers.Contains(6)) {
                    _output += GameData.permanentInjuryPenaltyc;
                }

                if (PermanentInjuryNumbers.Contains(11)) {
                    _output += GameData.permanentInjuryPenaltyc;
                }

                if (PermanentInjuryNumbers.Contains(17)) {
                    _output += GameData.permanentInjuryPenaltyc;
                }

                if (PermanentInjuryNumbers.Contains(24)) {
                    _output += GameData.permanentInjuryPenaltyc;
                }
                break;
        }

        return _output;
    }


    /// <summary>
    /// Sickness penalties from SicknessList, one sickness number per stat except hit points, which
    /// two numbers lower.
    /// </summary>
    public int DeductSickPenalty(int _index) {
        int _output = 0;

        switch (_index) {
            //initiative
            case 0:
                if (SicknessList.Any(p => p.sicknessNumber == 0)) {
                    _output += GameData.sicknessPenaltyb;
                }
                break;

            //hit points
            case 1:
                if (SicknessList.Any(p => p.sicknessNumber == 1)) {
                    _output += GameData.sicknessPenalty;
                }

                if (SicknessList.Any(p => p.sicknessNumber == 4)) {
                    _output += GameData.sicknessPenalty;
                }
                break;

            //hit chance
            case 3:
                if (SicknessList.Any(p => p.sicknessNumber == 2)) {
                    _output += GameData.sicknessPenalty;
                }
                break;

            //critical chance
            case 5:
                if (SicknessList.Any(p => p.sicknessNumber == 3)) {
                    _output += GameData.sicknessPenalty;
                }
                break;

            //hit damage
            case 10:
                if (SicknessList.Any(p => p.sicknessNumber == 5)) {
                    _output += GameData.sicknessPenaltyb;
                }
                break;
        }

        return _output;
    }


    /// <summary>
    /// Reads DiseaseNumbers in two passes, the first for diseases 0 to 2 and the second for
    /// diseases from 10 up, and adds both results. Disease 2 lowers initiative and critical chance
    /// and disease 12 lowers critical chance and hit damage, so one disease can weaken two stats.
    /// </summary>
    public int DeductDiseasePenalty(int _index) {
        int _output = 0;

        switch (_index) {
            //initiative
            case 0:
                if (DiseaseNumbers.Contains(2)) {
                    _output += GameData.diseasePenaltySmallb;
                }
                break;

            //hit points
            case 1:
                if (DiseaseNumbers.Contains(0)) {
                    _output += GameData.diseasePenaltySmall;
                }
                break;

            //hit chance
            case 3:
                if (DiseaseNumbers.Contains(1)) {
                    _output += GameData.diseasePenaltySmall;
                }
                break;

            //critical chance
            case 5:
                if (DiseaseNumbers.Contains(2)) {
                    _output += GameData.diseasePenaltySmall;
                }
                break;
        }

        switch (_index) {
            //hit points
            case 1:
                if (DiseaseNumbers.Contains(10)) {
                    _output += GameData.diseasePenaltyLarge;
                }
                break;

            //hit chance
            case 3:
                if (DiseaseNumbers.Contains(11)) {
                    _output += GameData.diseasePenaltyLarge;
                }
                break;

            //critical chance
            case 5:
                if (DiseaseNumbers.Contains(12)) {
                    _output += GameData.diseasePenaltyLarge;
                }
                break;

            //hit damage
            case 10:
                if (DiseaseNumbers.Contains(12)) {
                    _output += GameData.diseasePenaltyLargeb;
                }
                break;
        }

        return _output;
    }

    /// <summary>
    /// Ranks other than 1 and 2 give a bonus of 0 and change nothing. Initiative moves ten times as
    /// far as the rest: a bonus of 3 adds 30 initiative and 3 to each other stat.
    /// </summary>
    public void IncreaseStatsAfterPromotion(int _rank) {
        int _bonus = 0;

        if (_rank == 1) {
            _bonus = GameData.promotionBonusSergeant;
        }

        if (_rank == 2) {
            _bonus = GameData.promotionBonusLieutenant;
        }

        initiative += (_bonus * 10);
        hitPoints += _bonus;
        stamina += _bonus;
        hitChance += _bonus;
        hitDamage += _bonus;
        criticalChance += _bonus;
        criticalDamage += _bonus;
    }

    /// <summary>
    /// Exact inverse of IncreaseStatsAfterPromotion for the same rank, so it must be given the rank
    /// the unit was promoted to, before unitRank is reset, as DemoteRaider does.
    /// </summary>
    public void DecreaseStatsAfterPromotion(int _rank) {
        int _bonus = 0;

        if (_rank == 1) {
            _bonus = GameData.promotionBonusSergeant;
        }

        if (_rank == 2) {
            _bonus = GameData.promotionBonusLieutenant;
        }

        initiative -= (_bonus * 10);
        hitPoints -= _bonus;
        stamina -= _bonus;
        hitChance -= _bonus;
        hitDamage -= _bonus;
        criticalChance -= _bonus;
        criticalDamage -= _bonus;
    }

    /// <summary>
    /// Does nothing at the maximum level. For player units under banner 1 the amount is doubled
    /// before it reaches all three counters, so 120 experience adds 240 to each; one level check
    /// then follows.
    /// </summary>
    public void AddExperiencePoints(int _amount) {
        if (level >= GameData.maximumLevel) {
            return;
        }

        if (isPlayerOwned && PlayerOperation.bannerNumber == 1) {
            _amount += _amount;
        }

        experiencePoints += _amount;
        experiencePointsStored += _amount;
        experiencePointsLevelBar += _amount;

        if (level < GameData.maximumLevel) {
            AdjustLevel();
        }
    }

    /// <summary>
    /// Gains at most one level per call even when experience passes several thresholds; the next
    /// award takes the next step. With S as startingExperienceRequired, level 2 comes at S total,
    /// level 3 at 2S and so on, so S + 50 experience at level 1 gives level 2, a bar of 50 and a
    /// next threshold of 2S.
    /// </summary>
    public void AdjustLevel() {
        if (experiencePoints >= experiencePointsRequired) {
            newLevel = true;
            newLevelLoot = true;
            experiencePointsLevelBar = experiencePoints - experiencePointsRequired;
            level++;
            experiencePointsRequired += GameData.startingExperienceRequired;
            // Each level gives 5 skill points, 2 perk points for non-animals and, for the leader,
            // a leadership point plus one more skill point under law 13.
            skillPoints += 5;

            if (!isAnimal) {
                perkPointsAvailable += 2;
            }

            if (isPlayerLeader) {
                PlayerOperation.OrganizationPlayerCharacter.leadershipPoints += 1;
            }

            if (isPlayerLeader && PlayerOperation.CheckLawAdopted(13)) {
                skillPoints += 1;
            }

            // Units the player does not own, and auto-levelled ones, spend their points at once:
            // skills first, then perks, which may also pick a class.
            if (autoLevel || !isPlayerOwned) {
                AutoLevelSkills();
                AutoLevelPerks();
            }

            // Journal entries are skipped while combat mode is on.
            if (isPlayerOwned && !MiscGameData.combatMode) {
                News.AddOtherJournal(47, unitName, level);
            }

            if (isPlayerOwned && level == GameData.maximumLevel) {
                SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_1_24");
            }
        }
    }

    /// <summary>
    /// Must run after GenerateStats has filled overallPower; a power of 229 costs 1145.
    /// </summary>
    public void AssignUpfrontCost() {
        upfrontCost = overallPower * 5;
    }

    /// <summary>
    /// Adds an amount chosen by _type to morale and clamps the result to 0..1000. The leader
    /// ignores types below 8 and animals ignore every type. The positive types from 20 up also add
    /// the player character's charisma level times leadership7, and an unlisted type adds nothing
    /// but still refreshes the label.
    /// </summary>
    public void AdjustMorale(int _type, int _incomingAmount) {
        if(isPlayerLeader && _type < 8) {
            return;
        }

        if (isAnimal) {
            return;
        }

        int _output = 0;

        switch (_type) {
            //0 = not paid
            case 0:
                _output = GameData.moraleNoPay;
                break;

            //1 = feasted
            case 1:
                _output = GameData.moraleNoFood;
                _output -= PlayerOperation.law14Penalty;
                break;

            //2 = comrade dies
            case 2:
                _output = GameData.moraleComradeDies;
                _output -= PlayerOperation.law29Penalty;
                _output += PlayerOperation.law12Bonus;
                break;

            //3 = leader run away
            case 3:
                _output = GameData.moraleLeaderRunAway;
                break;

            //4 = not enough food to feast
            case 4:
                // Types 4 and 5 apply only a law penalty, so they change nothing while that law's
                // penalty is 0.
                _output = -PlayerOperation.law11Penalty;
                break;

            //5 - not enough chips to pay
            case 5:
                _output = -PlayerOperation.law3Penalty;
                break;

            //6 - starvation
            case 6:
                _output = GameData.moraleNoFood;
                break;

            //7 - blanket morale subtract for special events
            case 7:
                // Type 7 subtracts the amount passed in, so 30 lowers morale by 30.
                _output = -_incomingAmount;
                break;

            // blanket morale subtract for player events
            case 8:
                _output = GameData.moraleDecreaseEvent;
                break;

            //20 = drinking alcohol
            case 20:
                _output = GameData.moraleAlcohol;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;

            //21 = eating food - amount level corresponds to amounts rationed
            case 21:
                // Integer division: 10 food gives 3 morale before charisma, and 2 food gives 0.
                _output = _incomingAmount / 3;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;

            //22 = riding a camel
            case 22:
                _output = GameData.moraleMounted;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;

            //23 - blanket morale add for events
            case 23:
                _output = GameData.moraleIncreaseEvent;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;

            //24 - player win duel
            case 24:
                _output = GameData.moraleDuel;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;

            //25 - player win battle
            case 25:
                _output = GameData.moraleBattle;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;

            //26 - player win garrison battle
            case 26:
                _output = GameData.moraleGarrison;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;



            //50 - play events
            case 50:
                _output = GameData.moraleJester;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;

            //51 - play events custom input
            case 51:
                _output = _incomingAmount;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;

            //60 - jester event custom adjust positive input
            case 60:
                _output = _incomingAmount;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;

            //61 - jester event custom adjust positive input
            case 61:
                _output = _incomingAmount;
                _output += PlayerOperation.OrganizationPlayerCharacter.charismaLevel * GameData.leadership7;
                break;



            // Type 100 adds 1000, enough to reach the cap from any value; type 500 subtracts 1000
            // and so always drops morale to 0.
            case 100:
                _output = 1000;
                break;

            //500 = run away forced
            case 500:
                _output = -1000;
                break;
        }

        // Law 26 adds its bonus to any meal with a nonzero amount, after the switch has run.
        if (_type == 21 && _incomingAmount != 0 && PlayerOperation.CheckLawAdopted(26)) {
            _output += PlayerOperation.law26Bonus;
        }

        morale += _output;
        morale = Mathf.Clamp(morale, 0, 1000);

        // Refreshes moraleType and the low-morale flag; the penalty returned here is not stored,
        // and GetInitiative computes it again when needed.
        GetMoraleLabel();
        GetMoraleInitiativePenalty();
    }

    /// <summary>
    /// One chance in 100 per call, since Range(0, 100) yields 0 to 99, that the unit deserts,
    /// unless law 19 is adopted or the unit is an animal.
    /// </summary>
    public void RollRunAway() {
        if (PlayerOperation.CheckLawAdopted(19)) {
            return;
        }

        if (isAnimal) {
            return;
        }

        if (UnityEngine.Random.Range(0, 100) == 0) {
            isRunningAway = true;
            News.AddOtherJournal(9, unitName, 0);
            MiscGameData.raiderRanAway = true;
            // isPlayerOwned is set before RemoveAllEquipment, which returns early otherwise, so
            // the deserter's gear goes back to the organization stock; ClearRank then frees any
            // sergeant or lieutenant slot.
            isPlayerOwned = true;
            RemoveAllEquipment();
            ClearRank();
            UnitTracker.instance.PopulateUnitsExternally();
            Lists.PlayerRaiderMorgue.Add(this);
        }
    }

    /// <summary>
    /// The clamp at 0 means a withdrawal larger than the balance leaves 0 rather than a debt.
    /// </summary>
    public void AdjustChips(int _amount) {
        chips += _amount;
        chips = Mathf.Clamp(chips, 0, 10000000);
    }

    /// <summary>
    /// Sets the rank before applying its stat bonus; the achievement call runs on every promotion.
    /// </summary>
    public void PromoteRaider(int _unitRank) {
        unitRank = _unitRank;
        IncreaseStatsAfterPromotion(_unitRank);

        GameSounds.instance.PlayTomsDrums();

        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_1_23");
    }

    /// <summary>
    /// Removes the bonus for _unitRank first and then drops to rank 0, so _unitRank must be the
    /// current rank for the stats to return to their earlier values.
    /// </summary>
    public void DemoteRaider(int _unitRank) {
        DecreaseStatsAfterPromotion(_unitRank);
        unitRank = 0;
        GameSounds.instance.PlayTomsDrums();
    }

    /// <summary>
    /// Only frees the organization's slot flag and leaves unitRank as it is; ranks 0 and 3 have no
    /// flag.
    /// </summary>
    public void ClearRank() {
        switch (unitRank) {
            case 1:
                PlayerOperation.hasSergeant = false;
                break;

            case 2:
                PlayerOperation.hasLieutenant = false;
                break;
        }
    }

    /// <summary>
    /// ClearRank runs while the old rank is still set, so a sergeant or lieutenant frees that slot
    /// before becoming rank 3. Morale type 100 is not blocked for leaders, since only types below 8
    /// are, so the new leader starts at full morale.
    /// </summary>
    public void PromoteRaiderLeader() {
        isPlayerOwned = true;
        ClearRank();
        unitRank = 3;
        isPlayerLeader = true;
        wasPlayerLeader = true;
        MiscGameData.organizationHasLeader = true;
        MiscGameData.newLeader = true;

        if (isTribal) {
            MiscGameData.tribalLeader = true;
        }

        AdjustMorale(100, 0);
        News.AddOtherJournal(43, unitName, 0);
    }

    /// <summary>
    /// The chance is one in _roll: 1 in 100 at base, plus 50 for each of the salt shack, rat
    /// catcher and water works, plus law 21's bonus. With all three it is 1 in 250. Units already
    /// sick and animals are skipped.
    /// </summary>
    public void RollForSickness() {
        if (isSick) {
            return;
        }

        if (isAnimal) {
            return;
        }

        int _roll = 100;

        if (Lists.PlayerBaseList[0].hasSaltShackBuilding) {
            _roll += 50;
        }

        //rat catcher
        if (PlayerOperation.hasRatCatcher) {
            _roll += 50;
        }

        //water works
        if (Lists.PlayerBaseList[0].hasWaterWorks) {
            _roll += 50;
        }

        if (PlayerOperation.CheckLawAdopted(21)) {
            _roll += PlayerOperation.law21Bonus;
        }

        if (UnityEngine.Random.Range(0, _roll) == 0) {
            ApplySickness();
        }
    }

    /// <summary>
    /// The sickness type comes from the Sickness constructor; if the unit already has that number
    /// the new one is dropped without a second try.
    /// </summary>
    public void ApplySickness() {
        Sickness _sickness = new Sickness();

        if (SicknessList.Any(p => p.sicknessNumber == _sickness.sicknessNumber)) {
            return;
        }

        isSick = true;
        SicknessNumbers.Add(_sickness.sicknessNumber);
        SicknessList.Add(_sickness);

        if (isPlayerOwned) {
            News.AddOtherJournal(0, unitName, _sickness.sicknessName, _sickness.sicknessDuration);
        }
    }

    /// <summary>
    /// Ticks every sickness down one hour and drops those that reach 0 or less. The recovery journal
    /// entry is only written when the last one ends.
    /// </summary>
    public void CountdownSicknessDuration() {
        if (SicknessList.Count == 0) {
            return;
        }

        // Durations fall before removal, so a sickness with 1 left is gone after one call.
        foreach (Sickness _sickness in SicknessList) {
            _sickness.sicknessDuration = _sickness.sicknessDuration - 1;
        }

        SicknessList.RemoveAll(item => item.sicknessDuration <= 0);

        // Because of the early return on an empty list, the recovery entry is written only on the
        // call that removes the last sickness.
        if (SicknessList.Count <= 0) {
            isSick = false;
            News.AddOtherJournal(52, unitName, 0);
        }
    }

    /// <summary>
    /// Skipped when the first base has a hospital, when two diseases are already held, or for
    /// animals. One roll from 0 to 199 gives 1 in 200 for a disease from 0 to 3 and 1 in 200 for
    /// one from 10 to 13, so both kinds cannot land in the same call.
    /// </summary>
    public void RollForDisease() {
        if (Lists.PlayerBaseList[0].hasHospitalBuilding) {
            return;
        }

        if (DiseaseList.Count >= 2) {
            return;
        }

        if (isAnimal) {
            return;
        }

        int _roll = 200;
        int _checkedRoll = UnityEngine.Random.Range(0, _roll);

        if (_checkedRoll == 0) {
            Disease _disease = new Disease();
            _disease.InitializeDisease(UnityEngine.Random.Range(0, 4));
            ApplyDisease(_disease);
        }

        if (_checkedRoll == 1) {
            Disease _disease = new Disease();
            _disease.InitializeDisease(UnityEngine.Random.Range(10, 14));
            ApplyDisease(_disease);
        }
    }

    /// <summary>
    /// Duplicate disease numbers are rejected; an accepted disease goes into DiseaseNumbers, which
    /// the penalty code reads, and into DiseaseList, which the cap and duplicate checks read.
    /// </summary>
    public void ApplyDisease(Disease _disease) {
        if (DiseaseList.Any(p => p.diseaseNumber == _disease.diseaseNumber)) {
            return;
        }

        DiseaseNumbers.Add(_disease.diseaseNumber);
        DiseaseList.Add(_disease);

        if (isPlayerOwned) {
            News.AddOtherJournal(1, unitName, _disease.diseaseName, 0);
        }
    }

    /// <summary>
    /// A coin flip decides whether an injury is chosen; at most four injuries are held and animals
    /// get none.
    /// </summary>
    public void RollForInjury(int _weaponType) {
        if (InjuryList.Count >= 4) {
            return;
        }

        if (isAnimal) {
            return;
        }

        if (UnityEngine.Random.Range(0, 2) == 0) {
            SelectInjury(_weaponType);
        }
    }

    /// <summary>
    /// Checks the cap again because it can be called directly. A rolled injury the unit already has
    /// is dropped, not rerolled. A hospital and law 23 each halve the duration with integer
    /// division, so 9 becomes 4 and then 2.
    /// </summary>
    public void SelectInjury(int _weaponType) {
        if (InjuryList.Count >= 4) {
            return;
        }

        Injury _injury = new Injury();
        _injury.InitializeInjury(_weaponType);

        if (InjuryList.Any(p => p.injuryNumber == _injury.injuryNumber)) {
            return;
        }

        //hospital
        if (Lists.PlayerBaseList[0].hasHospitalBuilding) {
            _injury.injuryDuration /= 2;
        }

        if (PlayerOperation.CheckLawAdopted(23)) {
            _injury.injuryDuration /= 2;
        }

        InjuryList.Add(_injury);
        isInjured = true;

        if (isPlayerOwned) {
            News.AddOtherJournal(2, unitName, _injury.injuryName, _injury.injuryDuration);
        }

        // Every new injury gets a chance at a permanent one, and perks are refreshed because
        // hitMeAgainBonus depends on holding any injury.
        RollForPermanentInjury(_injury.permanentInjuryType);
        RefreshPerkBonuses();
    }

    /// <summary>
    /// Same countdown as sickness; perks are refreshed afterward so hitMeAgainBonus drops to 0 once
    /// the last injury heals.
    /// </summary>
    public void CountdownInjuryDuration() {
        if (InjuryList.Count == 0) {
            return;
        }

        foreach (Injury _injury in InjuryList) {
            _injury.injuryDuration = _injury.injuryDuration - 1;
        }

        InjuryList.RemoveAll(item => item.injuryDuration <= 0);

        if (InjuryList.Count <= 0) {
            isInjured = false;
            News.AddOtherJournal(51, unitName, 0);
        }

        RefreshPerkBonuses();
    }

    /// <summary>
    /// One chance in 100, with at most two permanent injuries; the injury type is passed on to
    /// InitializePermenantInjury.
    /// </summary>
    public void RollForPermanentInjury(int _injuryType) {
        if (PermanentInjuryList.Count >= 2) {
            return;
        }

        int _roll = 100;

        if (UnityEngine.Random.Range(0, _roll) == 0) {
            PermanentInjury _permenantInjury = new PermanentInjury();
            _permenantInjury.InitializePermenantInjury(_injuryType);
            ApplyPermanentInjury(_permenantInjury);
        }
    }

    /// <summary>
    /// Duplicates are rejected by number; an accepted one goes into both lists, and
    /// PermanentInjuryNumbers is the one the penalty code reads.
    /// </summary>
    public void ApplyPermanentInjury(PermanentInjury _permanentInjury) {
        if (PermanentInjuryList.Any(p => p.permanentInjuryNumber == _permanentInjury.permanentInjuryNumber)) {
            return;
        }

        PermanentInjuryNumbers.Add(_permanentInjury.permanentInjuryNumber);
        PermanentInjuryList.Add(_permanentInjury);

        if (isPlayerOwned) {
            News.AddOtherJournal(3, unitName, _permanentInjury.permanentInjuryName, 0);
        }
    }

    /// <summary>
    /// Marks the unit dead and unwinds its ties: player units go to the morgue and return their
    /// gear, a dead leader ends every marriage, a mounted unit returns a camel while capacity
    /// allows, death types 1 to 5 hand the unit's chips over, and player units lose morale. Leader
    /// death sets leaderIsDead when succession is off; otherwise type 3 picks a successor at once
    /// and other types leave the organization without a leader.
    /// </summary>
    public void UnitKill(int _deathType) {
        wasKilled = true;
        isSpouse = false;

        if (isPlayerOwned) {
            PlayerOperation.organizationDeaths++;
        }

        if (isPlayerOwned) {
            Lists.PlayerRaiderMorgue.Add(this);
        }

        if (isPlayerOwned) {
            RemoveAllEquipment();
        }

        if (isPlayerLeader) {
            PlayerOperation.OrganizationPlayerCharacter.initialCharacterStillAlive = false;
            MiscGameData.organizationHasLeader = false;

            // Clearing isSpouse on every player unit removes all marriage bonuses along with the
            // leader.
            foreach (Unit unit in Lists.PlayerUnits) {
                unit.isSpouse = false;
            }
        }

        Lists.RefreshUnitsList();
        UnitTracker.instance.PopulateUnitsExternally();
        skillPoints = 0;

        // A camel goes back to the base or the party only while it is below its livestock
        // capacity; animals never return one.
        if (isInGarrison && isMounted && !isAnimal && Lists.PlayerBaseList[0].inventoryCamels < PlayerOperation.CalculateLivestockCapacity()) {
            Lists.PlayerBaseList[0].inventoryCamels += 1;
        }

        if (isInParty && isMounted && !isAnimal && Lists.PlayerPartyList[0].inventoryCamels < Lists.PlayerPartyList[0].GetLivestockCapacity()) {
            Lists.PlayerPartyList[0].inventoryCamels += 1;
        }

        // Types 0 and 6 only write their journal entries; types 1 to 5 also call TakeUnitChips.
        if (isPlayerOwned) {
            switch (_deathType) {
                //killed in slaughterhouse
                case 0:
                    News.AddOtherJournal(10, unitName, 0);
                    break;

                //killed in combat
                case 1:
                    News.AddOtherJournal(26, unitName, 0);
                    TakeUnitChips();
                    break;

                //killed as prisoner
                case 2:
                    News.AddOtherJournal(27, unitName, 0);
                    TakeUnitChips();
                    break;

                //died to a wmd
                case 3:
                    News.AddOtherJournal(28, unitName, 0);
                    TakeUnitChips();
                    break;

                //executed as prisoner
                case 4:
                    News.AddOtherJournal(35, unitName, 0);
                    TakeUnitChips();
                    break;

                //thrown to the beasts
                case 5:
                    News.AddOtherJournal(34, unitName, 0);
                    TakeUnitChips();
                    break;

                //duel killed
                case 6:
                    News.AddOtherJournal(67, unitName, 0);
                    break;
            }
        }

        ClearRank();

        // Every player unit gets a type 2 morale change; the leader is unaffected because
        // AdjustMorale ignores types below 8 for leaders.
        if (isPlayerOwned) {
            foreach (Unit _unit in Lists.PlayerUnits) {
                _unit.AdjustMorale(2, 0);
            }
        }

        if (isPlayerLeader && !MiscGameData.successionAllowed) {
            MiscGameData.leaderIsDead = true;
        }

        // An empty unit list also sets leaderIsDead, whatever the succession setting.
        if (Lists.PlayerUnits.Count == 0) {
            MiscGameData.leaderIsDead = true;
        }

        if (isPlayerLeader && MiscGameData.successionAllowed && _deathType != 3) {
            MiscGameData.organizationHasLeader = false;
        }

        // With succession allowed, death type 3 selects the next leader here, through the duel
        // variant in type 21 combat that is not an event combat.
        if (isPlayerLeader && MiscGameData.successionAllowed && _deathType == 3) {
            if (Combat.combatType == 21 && !Combat.eventCombat) {
                PlayerOperation.SelectNextLeaderDuel(Lists.EnemyDuelist[0]);
            }
            else {
                PlayerOperation.SelectNextLeader();
            }
        }
    }

    /// <summary>
    /// Exiles the unit with the same cleanup as desertion; isPlayerOwned is set before
    /// RemoveAllEquipment so the gear returns to stock.
    /// </summary>
    public void UnitRelease() {
        MiscGameData.raiderExiled = true;
        wasKickedOut = true;
        isSpouse = false;
        Lists.PlayerRaiderMorgue.Add(this);
        isPlayerOwned = true;
        skillPoints = 0;
        RemoveAllEquipment();
        ClearRank();
        Lists.RefreshUnitsList();
        UnitTracker.instance.PopulateUnitsExternally();
        News.AddOtherJournal(11, unitName, 0);
    }

    /// <summary>
    /// Kills the unit for meat. The meat goes into party stores if the unit is in the party,
    /// otherwise into the base.
    /// </summary>
    public void UnitButcher() {
        Lists.PlayerRaiderMorgue.Add(this);
        wasKilled = true;
        wasEaten = true;
        isSpouse = false;
        // Set before RemoveAllEquipment, which does nothing for units the player does not own.
        isPlayerOwned = true;
        skillPoints = 0;
        RemoveAllEquipment();

        // Party meat is capped at consumable capacity and base meat at resource capacity: 95 meat
        // plus a gain of 10 with a capacity of 100 ends at 100.
        if (isInParty) {
            Lists.PlayerPartyList[0].inventoryMeat += GameData.butcherPersonMeatAmount + PlayerOperation.law0Bonus;

            if (Lists.PlayerPartyList[0].inventoryMeat >= Lists.PlayerPartyList[0].GetConsumableCapacity()) {
                Lists.PlayerPartyList[0].inventoryMeat = Lists.PlayerPartyList[0].GetConsumableCapacity();
            }
        }
        else {
            Lists.PlayerBaseList[0].inventoryMeat += GameData.butcherPersonMeatAmount + PlayerOperation.law0Bonus;

            if (Lists.PlayerBaseList[0].inventoryMeat > PlayerOperation.CalculateResourceCapacity()) {
                Lists.PlayerBaseList[0].inventoryMeat = PlayerOperation.CalculateResourceCapacity();
            }
        }

        ClearRank();
        Lists.RefreshUnitsList();
        UnitTracker.instance.PopulateUnitsExternally();
        News.AddOtherJournal(23, unitName, 0);
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_1_0");
    }

    /// <summary>
    /// For a unit already dead: the meat always goes to the first base under the resource cap, and
    /// the unit is not added to the morgue here.
    /// </summary>
    public void UnitAlreadyDeadButcher() {
        Lists.PlayerBaseList[0].inventoryMeat += GameData.butcherPersonMeatAmount + PlayerOperation.law0Bonus;

        if (Lists.PlayerBaseList[0].inventoryMeat > PlayerOperation.CalculateResourceCapacity()) {
            Lists.PlayerBaseList[0].inventoryMeat = PlayerOperation.CalculateResourceCapacity();
        }

        wasEaten = true;
        isSpouse = false;
        Lists.RefreshUnitsList();
        News.AddOtherJournal(24, unitName, 0);
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_1_0");
    }

    /// <summary>
    /// Captures the unit at the given citadel. The helmet, weapon, armor and accessory lists are
    /// cleared directly, so those items are not added to the organization stock. The leader checks
    /// follow UnitKill, except that no successor is chosen here.
    /// </summary>
    public void UnitTakenPrisoner(Location _citadel) {
        isPrisoner = true;
        isSpouse = false;
        News.AddOtherJournal(31, unitName, 0);
        _citadel.PrisonersAttached.Add(this);
        skillPoints = 0;
        HelmetEquipped.Clear();
        WeaponEquipped.Clear();
        ArmorEquipped.Clear();
        AccessoryEquipped.Clear();
        Lists.RefreshUnitsList();
        MiscGameData.raiderPrisoner = true;

        if (isPlayerOwned) {
            ClearRank();
        }

        if (isPlayerLeader && !MiscGameData.successionAllowed) {
            MiscGameData.leaderIsDead = true;
        }

        if (Lists.PlayerUnits.Count == 0) {
            MiscGameData.leaderIsDead = true;
        }

        if (isPlayerLeader && MiscGameData.successionAllowed) {
            MiscGameData.organizationHasLeader = false;
        }
    }

    /// <summary>
    /// Credits the unit's chips to the organization and records both a transaction and a journal
    /// entry.
    /// </summary>
    private void TakeUnitChips() {
        PlayerOperation.AdjustChips(chips);
        News.AddTransactions(9, chips, unitName);
        News.AddOtherJournal(62, unitName, chips);
    }

    /// <summary>
    /// Equips a general unit. The weapon category is 10 to 15, or 10 to 12 for tribal units, with
    /// four items in category 10 and three in the others. Tribal and villager units stop after the
    /// weapon, player units stop unless equipOnStart is set, and irregulars stop before armor.
    /// Every rolled category has a case, so WeaponEquipped[0] is set when the shield check reads
    /// it.
    /// </summary>
    public void AutoEquipUnit() {
        int _roll = UnityEngine.Random.Range(10, 16);
        Weapon _weapon = new Weapon();

        if (isTribal) {
            _roll = UnityEngine.Random.Range(10, 13);
        }

        switch (_roll) {
            case 10:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1000, 1004), false);
                AddWeapon(_weapon);
                break;

            case 11:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1100, 1103), false);
                AddWeapon(_weapon);
                break;

            case 12:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1200, 1203), false);
                AddWeapon(_weapon);
                break;

            case 13:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1300, 1303), false);
                AddWeapon(_weapon);
                break;

            case 14:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1400, 1403), false);
                AddWeapon(_weapon);
                break;

            case 15:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1500, 1503), false);
                AddWeapon(_weapon);
                break;
        }

        if (isTribal || isVillager) {
            return;
        }

        if (isPlayerOwned || isPlayerLeader) {
            if (!MiscGameData.equipOnStart) {
                return;
            }
        }

        int _roll02 = UnityEngine.Random.Range(0, 4);
        Helmet _helmet = new Helmet();

        switch (_roll02) {
            case 0:
                _helmet.InitializeItem(_roll02, UnityEngine.Random.Range(0, 11), false);
                AddHelmet(_helmet);
                break;

            case 1:
                _helmet.InitializeItem(_roll02, UnityEngine.Random.Range(100, 111), false);
                AddHelmet(_helmet);
                break;

            case 2:
                _helmet.InitializeItem(_roll02, UnityEngine.Random.Range(200, 206), false);
                AddHelmet(_helmet);
                break;

            case 3:
                _helmet.InitializeItem(_roll02, UnityEngine.Random.Range(300, 304), false);
                AddHelmet(_helmet);
                break;
        }

        Accessory _accessory = new Accessory();
        _accessory.InitializeCombatAccessory();
        AddAccessory(_accessory);

        // Only one-handed melee weapons allow a shield: one chance in three, then an even pick
        // between shields 800 and 900.
        if (!WeaponEquipped[0].isTwoHanded && !WeaponEquipped[0].isRanged) {
            if (UnityEngine.Random.Range(0, 3) == 0) {
                Shield _shield = new Shield();

                if (UnityEngine.Random.Range(0, 2) == 0) {
                    _shield.InitializeItem(8, 800, false);
                }
                else {
                    _shield.InitializeItem(9, 900, false);
                }

                AddShield(_shield);
            }
        }

        if (isIrregular || isTribal) {
            return;
        }

        int _roll03 = UnityEngine.Random.Range(4, 7);
        Armor _armor = new Armor();

        switch (_roll03) {
            case 4:
                _armor.InitializeItem(_roll03, UnityEngine.Random.Range(400, 402), false);
                AddArmor(_armor);
                break;

            case 5:
                _armor.InitializeItem(_roll03, UnityEngine.Random.Range(500, 503), false);
                AddArmor(_armor);
                break;


            case 6:
                _armor.InitializeItem(_roll03, UnityEngine.Random.Range(600, 603), false);
                AddArmor(_armor);
                break;

            case 7:
                _armor.InitializeItem(_roll03, UnityEngine.Random.Range(700, 702), false);
                AddArmor(_armor);
                break;
        }
    }

    /// <summary>
    /// Soldiers get one of two fixed weapons at even odds, helmet 201 if they lead and 304
    /// otherwise, a combat accessory and armor 700.
    /// </summary>
    public void AutoEquipSoldier() {
        int _roll = UnityEngine.Random.Range(0, 2);
        Weapon _weapon = new Weapon();

        switch (_roll) {
            case 0:
                _weapon.InitializeItem(11, 1101, false);
                AddWeapon(_weapon);
                break;

            case 1:
                _weapon.InitializeItem(15, 1500, false);
                AddWeapon(_weapon);
                break;
        }

        Helmet _helmet = new Helmet();
        int _roll02 = 100;

        if (isSoldierLeader) {
            _roll02 = 101;
        }

        switch (_roll02) {
            case 100:
                _helmet.InitializeItem(3, 304, false);
                AddHelmet(_helmet);
                break;

            case 101:
                _helmet.InitializeItem(2, 201, false);
                AddHelmet(_helmet);
                break;
        }

        Accessory _accessory = new Accessory();
        _accessory.InitializeCombatAccessory();
        AddAccessory(_accessory);

        Armor _armor = new Armor();
        _armor.InitializeItem(7, 700, false);
        AddArmor(_armor);
    }

    /// <summary>
    /// Random weapon as in AutoEquipUnit, with a fixed helmet and armor, a combat accessory and the
    /// same shield roll.
    /// </summary>
    public void AutoEquipRegulator() {
        int _roll = UnityEngine.Random.Range(10, 16);
        Weapon _weapon = new Weapon();

        switch (_roll) {
            case 10:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1000, 1004), false);
                AddWeapon(_weapon);
                break;

            case 11:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1100, 1103), false);
                AddWeapon(_weapon);
                break;

            case 12:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1200, 1203), false);
                AddWeapon(_weapon);
                break;

            case 13:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1300, 1303), false);
                AddWeapon(_weapon);
                break;

            case 14:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1400, 1403), false);
                AddWeapon(_weapon);
                break;

            case 15:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1500, 1503), false);
                AddWeapon(_weapon);
                break;
        }

        Helmet _helmet = new Helmet();
        _helmet.InitializeItem(0, 5, false);
        AddHelmet(_helmet);

        Accessory _accessory = new Accessory();
        _accessory.InitializeCombatAccessory();
        AddAccessory(_accessory);

        if (!WeaponEquipped[0].isTwoHanded && !WeaponEquipped[0].isRanged) {
            if (UnityEngine.Random.Range(0, 3) == 0) {
                Shield _shield = new Shield();

                if (UnityEngine.Random.Range(0, 2) == 0) {
                    _shield.InitializeItem(8, 800, false);
                }
                else {
                    _shield.InitializeItem(9, 900, false);
                }

                AddShield(_shield);
            }
        }

        int _roll02 = UnityEngine.Random.Range(0, 2);
        Armor _armor = new Armor();
        _armor.InitializeItem(4, 402, false);
        AddArmor(_armor);
    }

    /// <summary>
    /// Random weapon, fixed helmet, combat accessory and the shield roll, but no armor.
    /// </summary>
    public void AutoEquipCultist() {
        int _roll = UnityEngine.Random.Range(10, 16);
        Weapon _weapon = new Weapon();

        switch (_roll) {
            case 10:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1000, 1004), false);
                AddWeapon(_weapon);
                break;

            case 11:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1100, 1103), false);
                AddWeapon(_weapon);
                break;

            case 12:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1200, 1203), false);
                AddWeapon(_weapon);
                break;

            case 13:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1300, 1303), false);
                AddWeapon(_weapon);
                break;

            case 14:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1400, 1403), false);
                AddWeapon(_weapon);
                break;

            case 15:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1500, 1503), false);
                AddWeapon(_weapon);
                break;
        }

        Helmet _helmet = new Helmet();
        _helmet.InitializeItem(0, 0, false);
        AddHelmet(_helmet);

        Accessory _accessory = new Accessory();
        _accessory.InitializeCombatAccessory();
        AddAccessory(_accessory);

        if (!WeaponEquipped[0].isTwoHanded && !WeaponEquipped[0].isRanged) {
            if (UnityEngine.Random.Range(0, 3) == 0) {
                Shield _shield = new Shield();

                if (UnityEngine.Random.Range(0, 2) == 0) {
                    _shield.InitializeItem(8, 800, false);
                }
                else {
                    _shield.InitializeItem(9, 900, false);
                }

                AddShield(_shield);
            }
        }
    }

    /// <summary>
    /// Starting gear for player raiders: a random weapon, a helmet from the first two categories,
    /// the shield roll and armor from category 4 or 5, with no accessory.
    /// </summary>
    public void AutoEquipRaiderStart() {
        int _roll = UnityEngine.Random.Range(10, 16);
        Weapon _weapon = new Weapon();

        switch (_roll) {
            case 10:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1000, 1004), false);
                AddWeapon(_weapon);
                break;

            case 11:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1100, 1103), false);
                AddWeapon(_weapon);
                break;

            case 12:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1200, 1203), false);
                AddWeapon(_weapon);
                break;

            case 13:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1300, 1303), false);
                AddWeapon(_weapon);
                break;

            case 14:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1400, 1403), false);
                AddWeapon(_weapon);
                break;

            case 15:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1500, 1503), false);
                AddWeapon(_weapon);
                break;
        }

        int _roll02 = UnityEngine.Random.Range(0, 2);
        Helmet _helmet = new Helmet();

        switch (_roll02) {
            case 0:
                _helmet.InitializeItem(_roll02, UnityEngine.Random.Range(0, 11), false);
                AddHelmet(_helmet);
                break;

            case 1:
                _helmet.InitializeItem(_roll02, UnityEngine.Random.Range(100, 111), false);
                AddHelmet(_helmet);
                break;
        }

        if (!WeaponEquipped[0].isTwoHanded && !WeaponEquipped[0].isRanged) {
            if (UnityEngine.Random.Range(0, 3) == 0) {
                Shield _shield = new Shield();

                if (UnityEngine.Random.Range(0, 2) == 0) {
                    _shield.InitializeItem(8, 800, false);
                }
                else {
                    _shield.InitializeItem(9, 900, false);
                }

                AddShield(_shield);
            }
        }

        int _roll03 = UnityEngine.Random.Range(4, 6);
        Armor _armor = new Armor();

        switch (_roll03) {
            case 4:
                _armor.InitializeItem(_roll03, UnityEngine.Random.Range(400, 402), false);
                AddArmor(_armor);
                break;

            case 5:
                _armor.InitializeItem(_roll03, UnityEngine.Random.Range(500, 503), false);
                AddArmor(_armor);
                break;
        }
    }

    /// <summary>
    /// Weapon only, drawn from the same table as the other auto-equip methods.
    /// </summary>
    public void AutoEquipWeaponOnly() {
        int _roll = UnityEngine.Random.Range(10, 16);
        Weapon _weapon = new Weapon();

        switch (_roll) {
            case 10:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1000, 1004), false);
                AddWeapon(_weapon);
                break;

            case 11:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1100, 1103), false);
                AddWeapon(_weapon);
                break;

            case 12:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1200, 1203), false);
                AddWeapon(_weapon);
                break;

            case 13:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1300, 1303), false);
                AddWeapon(_weapon);
                break;

            case 14:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1400, 1403), false);
                AddWeapon(_weapon);
                break;

            case 15:
                _weapon.InitializeItem(_roll, UnityEngine.Random.Range(1500, 1503), false);
                AddWeapon(_weapon);
                break;
        }
    }

    /// <summary>
    /// Swaps in a weapon. A current one goes to the organization stock with this unit's name kept
    /// as owner, and law 11 costs morale. isRanged and isTwoHanded are copied from the new weapon
    /// because BlockRoll, PopulateActions and the shield rolls read them; the refresh calls keep
    /// the equipment list, perk bonuses and actions in step.
    /// </summary>
    public void AddWeapon(Weapon _weapon) {
        if (WeaponEquipped.Count != 0) {
            PlayerOperation.OrganizationWeapons.Add(WeaponEquipped[0]);
            WeaponEquipped[0].isEquipped = false;
            WeaponEquipped[0].ownerName = unitName;
            WeaponEquipped.Clear();

            if (PlayerOperation.CheckLawAdopted(11)) {
                AdjustMorale(4, 0);
            }
        }

        if (_weapon.isRanged) {
            isRanged = true;
        }
        else {
            isRanged = false;
        }

        if (_weapon.isTwoHanded) {
            isTwoHanded = true;
        }
        else {
            isTwoHanded = false;
        }

        WeaponEquipped.Add(_weapon);
        _weapon.isEquipped = true;
        WeaponEquipped[0].ownerName = unitName;
        WeaponEquipped[0].ownerPortraitNumber = portraitNumber;
        WeaponEquipped[0].ownerIsMale = isMale;
        WeaponEquipped[0].ownerIsTribal = isTribal;
        Lists.RefreshEquipmentList();
        RefreshPerkBonuses();
        PopulateActions();
    }

    /// <summary>
    /// Same swap for armor, with the law 3 morale change when armor is replaced; perks refresh
    /// because the colossus and agile mover bonuses depend on the armor.
    /// </summary>
    public void AddArmor(Armor _armor) {
        if (ArmorEquipped.Count != 0) {
            PlayerOperation.OrganizationArmor.Add(ArmorEquipped[0]);
            ArmorEquipped[0].isEquipped = false;
            ArmorEquipped.Clear();

            if (PlayerOperation.CheckLawAdopted(3)) {
                AdjustMorale(5, 0);
            }
        }

        ArmorEquipped.Add(_armor);
        _armor.isEquipped = true;
        ArmorEquipped[0].ownerName = unitName;
        ArmorEquipped[0].ownerPortraitNumber = portraitNumber;
        ArmorEquipped[0].ownerIsMale = isMale;
        ArmorEquipped[0].ownerIsTribal = isTribal;
        Lists.RefreshEquipmentList();
        RefreshPerkBonuses();
        PopulateActions();
    }

    /// <summary>
    /// Helmet swap with no law check; headBangerBonus depends on a helmet being worn.
    /// </summary>
    public void AddHelmet(Helmet _helmet) {
        if (HelmetEquipped.Count != 0) {
            PlayerOperation.OrganizationHelmets.Add(HelmetEquipped[0]);
            HelmetEquipped[0].isEquipped = false;
            HelmetEquipped.Clear();
        }

        HelmetEquipped.Add(_helmet);
        _helmet.isEquipped = true;
        HelmetEquipped[0].ownerName = unitName;
        HelmetEquipped[0].ownerPortraitNumber = portraitNumber;
        HelmetEquipped[0].ownerIsMale = isMale;
        HelmetEquipped[0].ownerIsTribal = isTribal;
        Lists.RefreshEquipmentList();
        RefreshPerkBonuses();
        PopulateActions();
    }

    /// <summary>
    /// Shield swap; shieldExpertBonus and the stamina and armor totals depend on the shield.
    /// </summary>
    public void AddShield(Shield _shield) {
        if (ShieldEquipped.Count != 0) {
            PlayerOperation.OrganizationShields.Add(ShieldEquipped[0]);
            ShieldEquipped[0].isEquipped = false;
            ShieldEquipped.Clear();
        }

        ShieldEquipped.Add(_shield);
        _shield.isEquipped = true;
        ShieldEquipped[0].ownerName = unitName;
        ShieldEquipped[0].ownerPortraitNumber = portraitNumber;
        ShieldEquipped[0].ownerIsMale = isMale;
        ShieldEquipped[0].ownerIsTribal = isTribal;
        Lists.RefreshEquipmentList();
        RefreshPerkBonuses();
        PopulateActions();
    }

    /// <summary>
    /// Accessory swap. RemoveAccessoryBonus clears every flag before AddAccessoryBonus sets the new
    /// one, so no flag from the old accessory can remain.
    /// </summary>
    public void AddAccessory(Accessory _accessory) {
        if (AccessoryEquipped.Count != 0) {
            PlayerOperation.OrganizationAccessories.Add(AccessoryEquipped[0]);
            AccessoryEquipped[0].isEquipped = false;
            AccessoryEquipped.Clear();
        }

        AccessoryEquipped.Add(_accessory);
        RemoveAccessoryBonus();
        AddAccessoryBonus(AccessoryEquipped[0]);
        _accessory.isEquipped = true;
        Lists.RefreshEquipmentList();
        RefreshPerkBonuses();
        PopulateActions();
    }

    /// <summary>
    /// Unequips the weapon into the organization stock and, when _loot is true, also into
    /// Combat.LootedEquipment. The ranged and two-handed flags are cleared first, so the rebuilt
    /// actions treat the unit as unarmed melee with an attack stamina cost of 1.
    /// </summary>
    public void RemoveWeapon(bool _loot) {
        if (WeaponEquipped.Count != 0) {
            isRanged = false;
            isTwoHanded = false;

            if (_loot) {
                Combat.LootedEquipment.Add(WeaponEquipped[0]);
            }

            PlayerOperation.OrganizationWeapons.Add(WeaponEquipped[0]);
            WeaponEquipped[0].isEquipped = false;
            WeaponEquipped[0].ownerName = unitName;
            WeaponEquipped.Clear();
            RefreshPerkBonuses();
            PopulateActions();

            if (PlayerOperation.CheckLawAdopted(11)) {
                AdjustMorale(4, 0);
            }
        }
    }

    public void RemoveArmor(bool _loot) {
        if (ArmorEquipped.Count != 0) {
            if (_loot) {
                Combat.LootedEquipment.Add(ArmorEquipped[0]);
            }

            PlayerOperation.OrganizationArmor.Add(ArmorEquipped[0]);
            ArmorEquipped[0].isEquipped = false;
            ArmorEquipped.Clear();
            RefreshPerkBonuses();
            PopulateActions();

            if (PlayerOperation.CheckLawAdopted(3)) {
                AdjustMorale(5, 0);
            }
        }
    }

    public void RemoveHelmet(bool _loot) {
        if (HelmetEquipped.Count != 0) {
            if (_loot) {
                Combat.LootedEquipment.Add(HelmetEquipped[0]);
            }

            PlayerOperation.OrganizationHelmets.Add(HelmetEquipped[0]);
            HelmetEquipped[0].isEquipped = false;
            HelmetEquipped.Clear();
            RefreshPerkBonuses();
            PopulateActions();
        }
    }

    /// <summary>
    /// Also drops shieldsUpCombatBonus, which only makes sense while a shield is held.
    /// </summary>
    public void RemoveShield(bool _loot) {
        if (ShieldEquipped.Count != 0) {
            if (_loot) {
                Combat.LootedEquipment.Add(ShieldEquipped[0]);
            }

            PlayerOperation.OrganizationShields.Add(ShieldEquipped[0]);
            ShieldEquipped[0].isEquipped = false;
            ShieldEquipped.Clear();
            RefreshPerkBonuses();
            PopulateActions();
            shieldsUpCombatBonus = 0;
        }
    }

    /// <summary>
    /// Looting accessory 5025 also sets the shared radioLooted flag.
    /// </summary>
    public void RemoveAccessory(bool _loot) {
        if (AccessoryEquipped.Count != 0) {
            if (_loot) {
                Combat.LootedEquipment.Add(AccessoryEquipped[0]);

                if (AccessoryEquipped[0].itemNumber == 5025) {
                    MiscGameData.radioLooted = true;
                }
            }

            PlayerOperation.OrganizationAccessories.Add(AccessoryEquipped[0]);
            RemoveAccessoryBonus();
            AccessoryEquipped[0].isEquipped = false;
            AccessoryEquipped.Clear();
            RefreshPerkBonuses();
            PopulateActions();
        }
    }

    /// <summary>
    /// Takes the shield off in combat without sending it to stock; it waits in ShieldToReturn until
    /// ReturnShieldFromHook runs, and the shields-up bonus ends.
    /// </summary>
    public void RemoveShieldFromHook() {
        if (ShieldEquipped.Count != 0) {
            wasShieldHooked = true;
            ShieldToReturn = new List<Shield>();
            ShieldToReturn.Clear();
            ShieldToReturn.Add(ShieldEquipped[0]);
            ShieldEquipped.Clear();
            RefreshPerkBonuses();
            PopulateActions();
            shieldsUpCombatBonus = 0;
        }
    }

    /// <summary>
    /// Re-equips the stored shield through AddShield, so it must follow RemoveShieldFromHook, which
    /// creates the list.
    /// </summary>
    public void ReturnShieldFromHook() {
        if (ShieldToReturn.Count != 0) {
            AddShield(ShieldToReturn[0]);
            ShieldToReturn.Clear();
            wasShieldHooked = false;
        }
    }

    /// <summary>
    /// Only for player units; each Remove call sends its item to stock without looting.
    /// </summary>
    public void RemoveAllEquipment() {
        if (!isPlayerOwned) {
            return;
        }

        RemoveWeapon(false);
        RemoveArmor(false);
        RemoveHelmet(false);
        RemoveShield(false);
        RemoveAccessory(false);
        RefreshPerkBonuses();
    }

    /// <summary>
    /// After combat: defectors keep their gear, dead or captured player units return all of it to
    /// stock, and other units drop each slot on its own one-in-twelve roll into the loot list. A
    /// living player unit keeps its equipment.
    /// </summary>
    public void RemoveAllEquipmentForLoot() {
        if (Combat.DefectorList.Contains(this)) {
            return;
        }

        if (isPlayerOwned) {
            if (wasKilled || isPrisoner) {
                RemoveWeapon(false);
                RemoveArmor(false);
                RemoveHelmet(false);
                RemoveShield(false);
                RemoveAccessory(false);
            }
        }
        else {
            int _equipmentDropRoll = 12;

            if (UnityEngine.Random.Range(0, _equipmentDropRoll) == 0) {
                RemoveWeapon(true);
            }

            if (UnityEngine.Random.Range(0, _equipmentDropRoll) == 0) {
                RemoveArmor(true);
            }

            if (UnityEngine.Random.Range(0, _equipmentDropRoll) == 0) {
                RemoveHelmet(true);
            }

            if (UnityEngine.Random.Range(0, _equipmentDropRoll) == 0) {
                RemoveShield(true);
            }

            if (UnityEngine.Random.Range(0, _equipmentDropRoll) == 0) {
                RemoveAccessory(true);
            }
        }

        RefreshPerkBonuses();
    }

    /// <summary>
    /// Icon 100 means no worn icon. Flags and icons follow the accessory number; an unlisted number
    /// leaves every flag as it was, which AddAccessory has already cleared.
    /// </summary>
    public void AddAccessoryBonus(Accessory _accessory) {
        wearableAccessoryIconNumber = 100;

        switch (_accessory.itemNumber) {
            case 5000:
                wearableAccessoryIconNumber = 0;
                break;

            case 5001:
                wearableAccessoryIconNumber = 1;
                break;

            case 5004:
                wearableAccessoryIconNumber = 4;
                break;

            case 5006:
                wearableAccessoryIconNumber = 6;
                break;

            case 5008:
                hasMonacle = true;
                wearableAccessoryIconNumber = 8;
                break;

            case 5009:
                hasMouthguard = true;
                break;

            case 5011:
                wearableAccessoryIconNumber = 11;
                break;

            case 5012:
                hasWeldingGoggles = true;
                wearableAccessoryIconNumber = 12;
                break;

            case 5013:
                hasSockMonkey = true;
                break;

            case 5501:
                hasCampingLantern = true;
                break;

            case 5504:
                PlayerOperation.hasCompassAccessory = true;
                break;

            case 5505:
                hasToothbrush = true;
                break;
        }
    }

    public void RemoveAccessoryBonus() {
        hasMonacle = false;
        hasMouthguard = false;
        hasWeldingGoggles = false;
        hasSockMonkey = false;
        hasWaterPurifier = false;
        hasCampingLantern = false;
        hasToothbrush = false;
    }

    /// <summary>
    /// True for the same seven numbers that get an icon in AddAccessoryBonus, so the two lists must
    /// be changed together when a wearable accessory is added.
    /// </summary>
    public bool CheckIfWearableAccessory() {
        bool _wearable = false;

        if (AccessoryEquipped.Count <= 0) {
            return _wearable;
        }

        Accessory _checkedAccessory = AccessoryEquipped[0];

        if (_checkedAccessory.itemNumber == 5000 || _checkedAccessory.itemNumber == 5001 || _checkedAccessory.itemNumber == 5004 || _checkedAccessory.itemNumber == 5006 || _checkedAccessory.itemNumber == 5008 || _checkedAccessory.itemNumber == 5011 || _checkedAccessory.itemNumber == 5012) {
            _wearable = true;
        }

        return _wearable;
    }

    /// <summary>
    /// Weapons are upgraded only for soldiers and soldier leaders, armor and helmets for any unit;
    /// shields and accessories are left as they are.
    /// </summary>
    public void UpgradeEquipment() {
        if (isSoldier || isSoldierLeader) {
            foreach (Weapon _weapon in WeaponEquipped) {
                _weapon.UpgradeHostileItem();
            }
        }

        foreach (Armor _armor in ArmorEquipped) {
            _armor.UpgradeHostileItem();
        }

        foreach (Helmet _helmet in HelmetEquipped) {
            _helmet.UpgradeHostileItem();
        }
    }

    /// <summary>
    /// Records the kill on the unit, the organization and the weapon; laws 17 and 27 add fear, and
    /// law 17 also changes vigilance.
    /// </summary>
    public void AddKill() {
        kills++;

        if (isPlayerOwned || isPlayerLeader) {
            PlayerOperation.AdjustOrganizationKills();
        }

        if (WeaponEquipped.Count != 0) {
            WeaponEquipped[0].AddKillNotch();
        }

        // add fear passive
        if (isPlayerOwned && PlayerOperation.CheckLawAdopted(17)) {
            PlayerOperation.AddFear(false, PlayerOperation.law17Bonus, false);
            WastelandVigilance.AdjustVigilance(PlayerOperation.law17Penalty);
        }

        // add fear active
        if (isPlayerOwned && PlayerOperation.CheckLawAdopted(27)) {
            PlayerOperation.AddFear(false, PlayerOperation.law27Bonus, false);
        }
    }

    /// <summary>
    /// Rebuilds the action lists in a fixed order: basic attack, weapon, shield and accessory
    /// actions, actions 1 to 5, action 6 for non-ranged units, perk actions by number, and 501 for
    /// the leader. The basic attack is one shared object in ActionsAvailable and
    /// AttackActionsAvailable, so both lines set the same stamina cost: the weapon's, or 1 when
    /// unarmed.
    /// </summary>
    public void PopulateActions() {
        RegularActionsAvailable.Clear();
        ActionsAvailable.Clear();
        AttackActionsAvailable.Clear();
        Action _action = new Action(0);
        ActionsAvailable.Add(_action);
        AttackActionsAvailable.Add(_action);

        if (WeaponEquipped.Count != 0) {
            ActionsAvailable[0].actionStaminaCost = WeaponEquipped[0].staminaCost;
            AttackActionsAvailable[0].actionStaminaCost = WeaponEquipped[0].staminaCost;
        }
        else {
            ActionsAvailable[0].actionStaminaCost = 1;
            AttackActionsAvailable[0].actionStaminaCost = 1;
        }

        if (WeaponEquipped.Count != 0) {
            foreach (Action _itemAction in WeaponEquipped[0].ActionsAvailable) {
                ActionsAvailable.Add(_itemAction);
                AttackActionsAvailable.Add(_itemAction);
            }
        }

        if (ShieldEquipped.Count != 0) {
            foreach (Action _itemAction in ShieldEquipped[0].ActionsAvailable) {
                ActionsAvailable.Add(_itemAction);
                AttackActionsAvailable.Add(_itemAction);
            }
        }

        if (AccessoryEquipped.Count != 0) {
            foreach (Action _itemAction in AccessoryEquipped[0].ActionsAvailable) {
                ActionsAvailable.Add(_itemAction);
                AttackActionsAvailable.Add(_itemAction);
            }
        }

        Action _action3 = new Action(1);
        ActionsAvailable.Add(_action3);
        RegularActionsAvailable.Add(_action3);

        Action _action4 = new Action(2);
        ActionsAvailable.Add(_action4);
        RegularActionsAvailable.Add(_action4);

        Action _action5 = new Action(3);
        ActionsAvailable.Add(_action5);
        RegularActionsAvailable.Add(_action5);

        Action _action6 = new Action(4);
        ActionsAvailable.Add(_action6);
        RegularActionsAvailable.Add(_action6);

        Action _action7 = new Action(5);
        ActionsAvailable.Add(_action7);
        RegularActionsAvailable.Add(_action7);

        if (!isRanged) {
            Action _action8 = new Action(6);
            ActionsAvailable.Add(_action8);
        }

        // Sorted in place, so PerksActionsAvailable itself keeps the new order.
        PerksActionsAvailable.Sort((x, y) => x.actionNumber.CompareTo(y.actionNumber));

        foreach (Action _action2 in PerksActionsAvailable) {
            ActionsAvailable.Add(_action2);
        }

        if (isPlayerLeader) {
            Action _action2 = new Action(501);
            ActionsAvailable.Add(_action2);
        }
    }

    /// <summary>
    /// Each call lowers the three countdowns by one and ends each effect at 0; a stun with a
    /// countdown of 2 is cleared on the second call.
    /// </summary>
    public void CountdownUnitBuffs() {
        guardedStanceCountdown--;

        if (guardedStanceCountdown <= 0) {
            guardedStanceCountdown = 0;
            guardedStanceCombatBonus = 0;
        }

        shieldsUpCountdown--;

        if (shieldsUpCountdown <= 0) {
            shieldsUpCountdown = 0;
            shieldsUpCombatBonus = 0;
        }

        stunnedCountdown--;

        if (stunnedCountdown <= 0) {
            stunnedCountdown = 0;
            isStunned = false;
        }
    }

    /// <summary>
    /// Values other than 0, 1 and 2 do nothing and leave classSelected false.
    /// </summary>
    public void CreateClass(int _input) {
        switch (_input) {
            case 0:
                CreateMasochist();
                break;

            case 1:
                CreateHellion();
                break;

            case 2:
                CreateBrutician();
                break;
        }
    }

    /// <summary>
    /// Each class adds 16 perks whose last argument matches its list position from 0 to 15, which
    /// AutoLevelPerks relies on. PerksAvailable is not cleared first, so a second call appends
    /// another 16.
    /// </summary>
    void CreateMasochist() {
        classSelected = true;
        classNumber = 0;
        classLabel = GameText.masochist;

        PerksAvailable.Add(new Perk(0, 0, 0));
        PerksAvailable.Add(new Perk(0, 1, 1));
        PerksAvailable.Add(new Perk(0, 2, 2));
        PerksAvailable.Add(new Perk(0, 3, 3));

        PerksAvailable.Add(new Perk(0, 4, 4));
        PerksAvailable.Add(new Perk(0, 5, 5));
        PerksAvailable.Add(new Perk(0, 6, 6));
        PerksAvailable.Add(new Perk(0, 7, 7));

        PerksAvailable.Add(new Perk(0, 8, 8));
        PerksAvailable.Add(new Perk(0, 9, 9));
        PerksAvailable.Add(new Perk(0, 10, 10));
        PerksAvailable.Add(new Perk(0, 11, 11));

        PerksAvailable.Add(new Perk(0, 12, 12));
        PerksAvailable.Add(new Perk(0, 13, 13));
        PerksAvailable.Add(new Perk(0, 14, 14));
        PerksAvailable.Add(new Perk(0, 15, 15));
    }

    /// <summary>
    /// Same layout as CreateMasochist, with perk numbers 50 to 65.
    /// </summary>
    void CreateHellion() {
        classSelected = true;
        classNumber = 1;
        classLabel = GameText.hellion;

        PerksAvailable.Add(new Perk(1, 50, 0));
        PerksAvailable.Add(new Perk(1, 51, 1));
        PerksAvailable.Add(new Perk(1, 52, 2));
        PerksAvailable.Add(new Perk(1, 53, 3));

        PerksAvailable.Add(new Perk(1, 54, 4));
        PerksAvailable.Add(new Perk(1, 55, 5));
        PerksAvailable.Add(new Perk(1, 56, 6));
        PerksAvailable.Add(new Perk(1, 57, 7));

        PerksAvailable.Add(new Perk(1, 58, 8));
        PerksAvailable.Add(new Perk(1, 59, 9));
        PerksAvailable.Add(new Perk(1, 60, 10));
        PerksAvailable.Add(new Perk(1, 61, 11));

        PerksAvailable.Add(new Perk(1, 62, 12));
        PerksAvailable.Add(new Perk(1, 63, 13));
        PerksAvailable.Add(new Perk(1, 64, 14));
        PerksAvailable.Add(new Perk(1, 65, 15));
    }

    /// <summary>
    /// Same layout again, with perk numbers 100 to 115.
    /// </summary>
    void CreateBrutician() {
        classSelected = true;
        classNumber = 2;
        classLabel = GameText.brutician;

        PerksAvailable.Add(new Perk(2, 100, 0));
        PerksAvailable.Add(new Perk(2, 101, 1));
        PerksAvailable.Add(new Perk(2, 102, 2));
        PerksAvailable.Add(new Perk(2, 103, 3));

        PerksAvailable.Add(new Perk(2, 104, 4));
        PerksAvailable.Add(new Perk(2, 105, 5));
        PerksAvailable.Add(new Perk(2, 106, 6));
        PerksAvailable.Add(new Perk(2, 107, 7));

        PerksAvailable.Add(new Perk(2, 108, 8));
        PerksAvailable.Add(new Perk(2, 109, 9));
        PerksAvailable.Add(new Perk(2, 110, 10));
        PerksAvailable.Add(new Perk(2, 111, 11));

        PerksAvailable.Add(new Perk(2, 112, 12));
        PerksAvailable.Add(new Perk(2, 113, 13));
        PerksAvailable.Add(new Perk(2, 114, 14));
        PerksAvailable.Add(new Perk(2, 115, 15));
    }

    /// <summary>
    /// Recomputes the gear- and state-dependent perk bonuses, zeroing each before testing its
    /// condition. The born to kill test calls GetInitiative, which does not read bornToKillBonus,
    /// so the result does not feed back into itself.
    /// </summary>
    public void RefreshPerkBonuses() {
        shieldExpertBonus = 0;

        if (shieldExpertPerkTaken && ShieldEquipped.Count != 0) {
            shieldExpertBonus = GameData.shieldMasterBonus;
        }

        headBangerBonus = 0;

        if (headBangerPerkTaken && HelmetEquipped.Count != 0) {
            headBangerBonus = GameData.headBangerBonus;
        }

        colossusPerkBonus = 0;

        if (colossusPerkTaken && ArmorEquipped.Count != 0) {
            colossusPerkBonus = GameData.colossusBonus;
        }

        wildThingBonus = 0;

        if (wildThingPerkTaken && isBleeding) {
            wildThingBonus = GameData.wildThingBonus;
        }

        hitMeAgainBonus = 0;

        if (hitMeAgainPerkTaken && InjuryList.Count != 0) {
            hitMeAgainBonus = GameData.hitMeAgainBonus;
        }

        agileMoverBonus = 0;

        if (agileMoverPerkTaken && ArmorEquipped.Count != 0) {
            // Only armor in categories 4 and 5 earns the agile mover bonus.
            if (ArmorEquipped[0].itemCategory == 4 || ArmorEquipped[0].itemCategory == 5) {
                agileMoverBonus = GameData.agileMoverBonus;
            }
        }

        bornToKillBonus = 0;

        if (bornToKillPerkTaken && GetInitiative() >= GameData.bornToKillTrigger) {
            bornToKillBonus = GameData.bornToKillBonus;
        }
    }

    public void AutoChooseClass() {
        int _roll = UnityEngine.Random.Range(0, 3);
        CreateClass(_roll);
    }

    /// <summary>
    /// Spends skill points on random stats until none remain or 100 rolls have passed. Roll 2 buys
    /// nothing, armor and block are never bought here, and stamina, hit chance, hit damage and
    /// critical chance stop at their GameData maximums. The roll limit ends the loop when the
    /// points left are below every cost.
    /// </summary>
    public void AutoLevelSkills() {
        int _input = 0;

        while (skillPoints != 0) {
            _input++;
            int _roll = UnityEngine.Random.Range(0, 8);

            if (_roll == 0 && skillPoints >= GameData.initiativeCost) {
                AddToStat(0);
            }

            if (_roll == 1 && skillPoints >= GameData.hitPointCost) {
                AddToStat(1);
            }

            if (_roll == 3 && stamina < GameData.staminaMaximum && skillPoints >= GameData.staminaCost) {
                AddToStat(3);
            }

            if (_roll == 4 && hitChance < GameData.hitChanceMaximum && skillPoints >= GameData.hitChanceCost) {
                AddToStat(4);
            }

            if (_roll == 5 && hitDamage < GameData.hitDamageMaximum && skillPoints >= GameData.hitDamageCost) {
                AddToStat(5);
            }

            if (_roll == 6 && criticalChance < GameData.criticalChanceMaximum && skillPoints >= GameData.criticalChanceCost) {
                AddToStat(6);
            }

            if (_roll == 7 && skillPoints >= GameData.criticalDamageCost) {
                AddToStat(7);
            }

            if (_input == 100) {
                break;
            }
        }
    }

    /// <summary>
    /// Picks a class if needed, then buys random perks not yet acquired from the tier matching the
    /// new level: level 2 from indexes 0 to 2, 3 from 0 to 3, 5 and 7 from 4 to 7, 10 and 13 from 8
    /// to 11, 17 and 21 from 12 to 15, and 25 from all 16 with a cost check. Each loop tries 10
    /// times, 100 at level 25; points gained at other levels are kept.
    /// </summary>
    public void AutoLevelPerks() {
        if (!classSelected) {
            CreateClass(UnityEngine.Random.Range(0, 3));
        }

        int _input = 0;

        while (level == 2 && perkPointsAvailable != 0) {
            _input++;

            int _roll = UnityEngine.Random.Range(0, 3);

            if (!PerksAvailable[_roll].perkAcquired) {
                PerksAvailable[_roll].ActivatePerk(this);
            }

            if (_input == 10) {
                break;
            }
        }

        _input = 0;

        while (level == 3 && perkPointsAvailable != 0) {
            _input++;

            int _roll = UnityEngine.Random.Range(0, 4);

            if (!PerksAvailable[_roll].perkAcquired) {
                PerksAvailable[_roll].ActivatePerk(this);
            }

            if (_input == 10) {
                break;
            }
        }

        _input = 0;

        while (level == 5 && perkPointsAvailable != 0) {
            _input++;

            int _roll = UnityEngine.Random.Range(4, 8);

            if (!PerksAvailable[_roll].perkAcquired) {
                PerksAvailable[_roll].ActivatePerk(this);
            }

            if (_input == 10) {
                break;
            }
        }

        _input = 0;

        while (level == 7 && perkPointsAvailable != 0) {
            _input++;

            int _roll = UnityEngine.Random.Range(4, 8);

            if (!PerksAvailable[_roll].perkAcquired) {
                PerksAvailable[_roll].ActivatePerk(this);
            }

            if (_input == 10) {
                break;
            }
        }

        _input = 0;

        while (level == 10 && perkPointsAvailable != 0) {
            _input++;

            int _roll = UnityEngine.Random.Range(8, 12);

            if (!PerksAvailable[_roll].perkAcquired) {
                PerksAvailable[_roll].ActivatePerk(this);
            }

            if (_input == 10) {
                break;
            }
        }

        _input = 0;

        while (level == 13 && perkPointsAvailable != 0) {
            _input++;

            int _roll = UnityEngine.Random.Range(8, 12);

            if (!PerksAvailable[_roll].perkAcquired) {
                PerksAvailable[_roll].ActivatePerk(this);
            }

            if (_input == 10) {
                break;
            }
        }

        _input = 0;

        while (level == 17 && perkPointsAvailable != 0) {
            _input++;

            int _roll = UnityEngine.Random.Range(12, 16);

            if (!PerksAvailable[_roll].perkAcquired) {
                PerksAvailable[_roll].ActivatePerk(this);
            }

            if (_input == 10) {
                break;
            }
        }

        _input = 0;

        while (level == 21 && perkPointsAvailable != 0) {
            _input++;

            int _roll = UnityEngine.Random.Range(12, 16);

            if (!PerksAvailable[_roll].perkAcquired) {
                PerksAvailable[_roll].ActivatePerk(this);
            }

            if (_input == 10) {
                break;
            }
        }

        _input = 0;

        while (level == 25 && perkPointsAvailable != 0) {
            _input++;

            int _roll = UnityEngine.Random.Range(0, 16);

            if (!PerksAvailable[_roll].perkAcquired && PerksAvailable[_roll].perkCost <= perkPointsAvailable) {
                PerksAvailable[_roll].ActivatePerk(this);
            }

            if (_input == 100) {
                break;
            }
        }
    }

    /// <summary>
    /// Each pass adds 500 experience and gains at most one level, so _amount passes give at most
    /// _amount levels, and fewer when a pass falls short of the next threshold.
    /// </summary>
    public void BoostUnitLevel(int _amount) {
        for (int i = 0; i < _amount; i++) {
            AddExperiencePoints(500);
        }
    }

    /// <summary>
    /// Scales each stat by a weight, sorts the results from high to low and gives the unit the
    /// origin of the highest, with ties going to the earlier stat: hit points, stamina, hit chance,
    /// hit damage, critical chance, critical damage. Hit points 50 (50), stamina 6 (43), hit chance
    /// 45 (45), hit damage 12 (36), critical chance 21 (29) and critical damage 8 (45) choose hit
    /// points and add largeBioBonus.
    /// </summary>
    public void ChooseBio() {
        MiscGameData.totalCounter++;
        bool _OriginAssigned = false;
        int _roll = 4;
        float _HP = 1f;
        float _STAM = 7.2f;
        float _HITCH = 1f;
        float _HITD = 3f;
        float _CRITC = 1.4f;
        float _CRITD = 5.7f;

        List<int> _bio = new List<int>();
        _bio.Add((int)(hitPoints * _HP));
        _bio.Add((int)(stamina * _STAM));
        _bio.Add((int)(hitChance * _HITCH));
        _bio.Add((int)(hitDamage * _HITD));
        _bio.Add((int)(criticalChance * _CRITC));
        _bio.Add((int)(criticalDamage * _CRITD));
        _bio.Sort((x, y) => y.CompareTo(x));

        //get highest hp roll
        if ((int)(hitPoints * _HP) == _bio[0]) {
            MiscGameData.hitPointCounter++;
            _OriginAssigned = true;
            int _input = UnityEngine.Random.Range(0, _roll);
            originNumber = 0;
            hitPoints += GameData.largeBioBonus;

            switch (_input) {
                case 0:
                    unitBio = GameText.hitPointBio0;
                    break;

                case 1:
                    unitBio = GameText.hitPointBio1;
                    break;

                case 2:
                    unitBio = GameText.hitPointBio2;
                    break;

                case 3:
                    unitBio = GameText.hitPointBio3;
                    break;

                case 4:
                    unitBio = GameText.hitPointBio4;
                    break;

                case 5:
                    unitBio = GameText.hitPointBio5;
                    break;
            }
        }

        //get highest stamina roll
        if ((int)(stamina * _STAM) == _bio[0] && !_OriginAssigned) {
            MiscGameData.staminaCounter++;
            _OriginAssigned = true;
            int _input = UnityEngine.Random.Range(0, _roll);
            originNumber = 1;
            stamina += GameData.smallBioBonus;

            switch (_input) {
                case 0:
                    unitBio = GameText.staminaBio0;
                    break;

                case 1:
                    unitBio = GameText.staminaBio1;
                    break;

                case 2:
                    unitBio = GameText.staminaBio2;
                    break;

                case 3:
                    unitBio = GameText.staminaBio3;
                    break;

                case 4:
                    unitBio = GameText.staminaBio4;
                    break;

                case 5:
                    unitBio = GameText.staminaBio5;
                    break;
            }
        }

        //get highest hit chance roll
        if ((int)(hitChance * _HITCH) == _bio[0] && !_OriginAssigned) {
            MiscGameData.hitChanceCounter++;
            _OriginAssigned = true;
            int _input = UnityEngine.Random.Range(0, _roll);
            originNumber = 2;
            hitChance += GameData.mediumBioBonus;

            switch (_input) {
                case 0:
                    unitBio = GameText.hitChanceBio0;
                    break;

                case 1:
                    unitBio = GameText.hitChanceBio1;
                    break;

                case 2:
                    unitBio = GameText.hitChanceBio2;
                    break;

                case 3:
                    unitBio = GameText.hitChanceBio3;
                    break;

                case 4:
                    unitBio = GameText.hitChanceBio4;
                    break;

                case 5:
                    unitBio = GameText.hitChanceBio5;
                    break;
            }
        }

        //get highest hit damage roll
        if ((int)(hitDamage * _HITD) == _bio[0] && !_OriginAssigned) {
            MiscGameData.hitDamageCounter++;
            _OriginAssigned = true;
            int _input = UnityEngine.Random.Range(0, _roll);
            originNumber = 3;
            hitDamage += GameData.largeBioBonus;

            switch (_input) {
                case 0:
                    unitBio = GameText.hitDamageBio0;
                    break;

                case 1:
                    unitBio = GameText.hitDamageBio1;
                    break;

                case 2:
                    unitBio = GameText.hitDamageBio2;
                    break;

                case 3:
                    unitBio = GameText.hitDamageBio3;
                    break;

                case 4:
                    unitBio = GameText.hitDamageBio4;
                    break;

                case 5:
                    unitBio = GameText.hitDamageBio5;
                    break;
            }
        }

        //get highest critical chance roll
        if ((int)(criticalChance * _CRITC) == _bio[0] && !_OriginAssigned) {
            MiscGameData.criticalChanceCounter++;
            _OriginAssigned = true;
            int _input = UnityEngine.Random.Range(0, _roll);
            originNumber = 4;
            criticalChance += GameData.mediumBioBonus;

            switch (_input) {
                case 0:
                    unitBio = GameText.critChanceBio0;
                    break;

                case 1:
                    unitBio = GameText.critChanceBio1;
                    break;

                case 2:
                    unitBio = GameText.critChanceBio2;
                    break;

                case 3:
                    unitBio = GameText.critChanceBio3;
                    break;

                case 4:
                    unitBio = GameText.critChanceBio4;
                    break;

                case 5:
                    unitBio = GameText.critChanceBio5;
                    break;
            }
        }

        //get highest critical damage roll
        if ((int)(criticalDamage * _CRITD) == _bio[0] && !_OriginAssigned) {
            MiscGameData.criticalDamageCounter++;
            _OriginAssigned = true;
            int _input = UnityEngine.Random.Range(0, _roll);
            originNumber = 5;
            criticalDamage += GameData.largeBioBonus;

            switch (_input) {
                case 0:
                    unitBio = GameText.critDamageBio0;
                    break;

                case 1:
                    unitBio = GameText.critDamageBio1;
                    break;

                case 2:
                    unitBio = GameText.critDamageBio2;
                    break;

                case 3:
                    unitBio = GameText.critDamageBio3;
                    break;

                case 4:
                    unitBio = GameText.critDamageBio3;
                    break;

                case 5:
                    unitBio = GameText.critDamageBio3;
                    break;
            }
        }

        // Tribal bonuses stack on the origin bonus already applied above, and origin 6 replaces
        // the number, so GetOriginBonus reports only the tribal pair.
        if (isTribal) {
            originNumber = 6;
            unitBio = GameText.tribalBio;
            hitChance += GameData.mediumBioBonus;
            hitDamage += GameData.largeBioBonus;
        }

        //animal bios
        if (isAnimal) {
            unitBio = GameText.animalBio;
        }
    }

    /// <summary>
    /// Fixed bio for each faction index; other values leave unitBio unchanged.
    /// </summary>
    public void ChooseBio(int _input) {
        switch (_input) {
            case 0:
                unitBio = GameText.militiaBio;
                break;

            case 1:
                unitBio = GameText.mercenaryBio;
                break;

            case 2:
                unitBio = GameText.regulatorBio;
                break;

            case 3:
                unitBio = GameText.slaverBio;
                break;

            case 4:
                unitBio = GameText.villagerBio;
                break;

            case 5:
                unitBio = GameText.soldierBio;
                break;

            case 6:
                unitBio = GameText.cultistBio;
                break;

            case 7:
                unitBio = GameText.renegadeBio;
                break;
        }
    }

    /// <summary>
    /// Text for the bonus ChooseBio applied, so its amounts must match the ones added there; an
    /// unknown origin gives an empty string.
    /// </summary>
    public string GetOriginBonus() {
        String _stringType = "";

        switch (originNumber) {
            //hp
            case 0:
                _stringType = "(+" + GameData.largeBioBonus + ") " + GameText.hitPoints;
                break;

            case 1:
                _stringType = "(+" + GameData.smallBioBonus + ") " + GameText.stamina;
                break;

            case 2:
                _stringType = "(+" + GameData.mediumBioBonus + ") " + GameText.hitChance;
                break;

            case 3:
                _stringType = "(+" + GameData.largeBioBonus + ") " + GameText.hitDamage;
                break;

            case 4:
                _stringType = "(+" + GameData.mediumBioBonus + ") " + GameText.criticalChance;
                break;

            case 5:
                _stringType = "(+" + GameData.largeBioBonus + ") " + GameText.criticalDamage;
                break;

            case 6:
                _stringType = "(+" + GameData.mediumBioBonus + ") " + GameText.hitChance + ", (+" + GameData.largeBioBonus + ") " + GameText.hitDamage;
                break;
        }

        return _stringType;
    }

    /// <summary>
    /// Picks one of seven bonuses at equal odds and builds its text; the bonus itself reaches the
    /// leader through TallyMarriageBonuses for as long as isSpouse stays true.
    /// </summary>
    public void GetMarried() {
        isSpouse = true;
        marriageBonusNumber = UnityEngine.Random.Range(0, 7);

        switch (marriageBonusNumber) {
            case 0:
                marriageBonusDescription = "(+" + GameData.initiativeMarriage + ") " + GameText.initiative;
                break;

            case 1:
                marriageBonusDescription = "(+" + GameData.hitPointsMarriage + ") " + GameText.hitPoints;
                break;

            case 2:
                marriageBonusDescription = "(+" + GameData.staminaMarriage + ") " + GameText.stamina;
                break;

            case 3:
                marriageBonusDescription = "(+" + GameData.hitChanceMarriage + "%) " + GameText.hitChance;
                break;

            case 4:
                marriageBonusDescription = "(+" + GameData.hitDamageMarriage + ") " + GameText.hitDamage;
                break;

            case 5:
                marriageBonusDescription = "(+" + GameData.criticalChanceMarriage + "%) " + GameText.criticalChance;
                break;

            case 6:
                marriageBonusDescription = "(+" + GameData.criticalDamageMarriage + ") " + GameText.criticalDamage;
                break;
        }
    }

    /// <summary>
    /// Zeroes all seven and sums over every spouse in Lists.PlayerUnits, so bonuses stack: two
    /// spouses with number 3 give twice hitChanceMarriage. The leader's getters call this on every
    /// read.
    /// </summary>
    public void TallyMarriageBonuses() {
        initiativeMarriageBonus = 0;
        hitPointsMarriageBonus = 0;
        staminaMarriageBonus = 0;
        hitChanceMarriageBonus = 0;
        hitDamageMarriageBonus = 0;
        criticalChanceMarriageBonus = 0;
        criticalDamageMarriageBonus = 0;

        foreach (Unit unit in Lists.PlayerUnits) {
            if (unit.isSpouse) {
                switch (unit.marriageBonusNumber) {
                    case 0:
                        initiativeMarriageBonus += GameData.initiativeMarriage;
                        break;

                    case 1:
                        hitPointsMarriageBonus += GameData.hitPointsMarriage;
                        break;

                    case 2:
                        staminaMarriageBonus += GameData.staminaMarriage;
                        break;

                    case 3:
                        hitChanceMarriageBonus += GameData.hitChanceMarriage;
                        break;

                    case 4:
                        hitDamageMarriageBonus += GameData.hitDamageMarriage;
                        break;

                    case 5:
                        criticalChanceMarriageBonus += GameData.criticalChanceMarriage;
                        break;

                    case 6:
                        criticalDamageMarriageBonus += GameData.criticalDamageMarriage;
                        break;
                }
            }
        }
    }
}
