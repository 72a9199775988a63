/*
 * Exercises units and items directly, without the host. It covers building each unit kind, the
 * player's leader and its succession, levelling, injuries and illnesses, gear, morale, the ways a
 * unit leaves the organization, and item and hostage numbers. The helpers read seven derived stats
 * in one fixed order (Stats), snapshot them (StatsOf) and take after-minus-before differences
 * (Gain), so most tests state a seven-entry expected change in that order. AssertLowers links that
 * to a penalty description by turning its text into expected drops. Game state is static, so each
 * test calls Start first, and random rolls are repeated, up to a bound, until every outcome has
 * appeared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static GameData;

/// <summary>Units and items: the unit kinds and what befalls a unit; the items' stats.</summary>
public class UnitTests
{
    /// <summary>
    /// These shortcuts read the static game state on each call, so they follow the new game made by
    /// Start.
    /// </summary>
    static PlayerOrganization Org => Raiders.PlayerOperation;
    static RaiderHideout Base => Lists.PlayerBaseList[0];
    static Party PlayerParty => Lists.PlayerPartyList[0];
    static MiscData Misc => Raiders.MiscGameData;
    /// <summary>
    /// One level's worth of experience at level 1: adding it takes a new raider to level 2, after
    /// which the requirement doubles.
    /// </summary>
    const int Step = startingExperienceRequired;
    /// <summary>
    /// Single throws unless exactly one unit is flagged leader; after a succession it names the
    /// successor.
    /// </summary>
    static Unit Leader => Lists.PlayerUnits.Single(u => u.isPlayerLeader);

    /// <summary>A new game; GameReset keeps the last game's news, so it goes first.</summary>
    static void Start()
    {
        News.Journal.Clear();
        // Combat type 21 makes UnitKill hand leadership to a duel challenger, as the succession
        // test shows, so it is reset to 0 before each game.
        Combat.combatType = 0;
        NewGame.Start();
    }

    /// <summary>
    /// Pairs each stat's GameText label with its derived getter. The labels are the names that
    /// penalty descriptions use, and this order fixes the position of every seven-entry array
    /// below: initiative, hit points, stamina, hit chance, hit damage, critical chance, critical
    /// damage.
    /// </summary>
    static readonly (string name, Func<Unit, int> get)[] Stats =
    {
        (GameText.initiative, u => u.GetInitiative()),
        (GameText.hitPoints, u => u.GetHitPoints()),
        (GameText.stamina, u => u.GetStamina()),
        (GameText.hitChance, u => u.GetHitChance()),
        (GameText.hitDamage, u => u.GetHitDamage()),
        (GameText.criticalChance, u => u.GetCriticalChance()),
        (GameText.criticalDamage, u => u.GetCriticalDamage()),
    };

    static int[] StatsOf(Unit u) => Stats.Select(s => s.get(u)).ToArray();

    /// <summary>
    /// Zip pairs the stats by position and gives after minus before for each. A stat that fell
    /// gives a negative entry; for example, 40 hit points before and 35 after gives -5.
    /// </summary>
    static IEnumerable<int> Gain(int[] _before, Unit u) => StatsOf(u).Zip(_before, (a, b) => a - b);

    /// <summary>Each stat must fall by what the description says ("(-5) Hit Points ■ ...").</summary>
    static void AssertLowers(Unit u, System.Action _apply, Func<string> _description)
    {
        int[] _before = StatsOf(u);
        _apply();
        Dictionary<string, int> _expected = Stats.ToDictionary(s => s.name, s => 0);
        // The description is a delegate read only after _apply, because the penalty it names
        // exists only once applied. A null description is read as empty, which expects no change
        // at all.
        foreach (string _part in (_description() ?? "").Split(" ■ ", StringSplitOptions.RemoveEmptyEntries))
        {
            int _close = _part.IndexOf(')');
            // Each part looks like "(-5) Hit Points". The ')' is at index 3, Substring(2, 1) skips
            // "(-" and yields 5, and Substring(5) skips ") " to leave the stat name, whose
            // expected change drops by 5. A name not in Stats throws, and a stat named twice drops
            // twice.
            _expected[_part.Substring(_close + 2)] -= int.Parse(_part.Substring(2, _close - 2));
        }
        // The description doubles as the failure message, so a failing roll can be read.
        Assert.True(Stats.Select(s => _expected[s.name]).SequenceEqual(Gain(_before, u)), _description());
    }

    /// <summary>Two bare permanent injuries stop the roll for another.</summary>
    static Raider Unscarrable()
    {
        // Used where a test must see only the injury's own change, with no permanent injury rolled
        // on top.
        Raider r = new Raider(true, false);
        r.PermanentInjuryList.AddRange(new[] { new PermanentInjury(), new PermanentInjury() });
        return r;
    }

    /// <summary>
    /// Sums the raw rolled fields, not the getters, so gear and bonuses are left out.
    /// </summary>
    static int Rolled(Unit u) => u.initiative + u.hitPoints + u.stamina + u.hitChance + u.hitDamage + u.criticalChance + u.criticalDamage;

    /// <summary>Helmet and armor numbers, -1 for none.</summary>
    static (int, int) Kit(Unit u) => (u.HelmetEquipped.Select(i => i.itemNumber).DefaultIfEmpty(-1).First(), u.ArmorEquipped.Select(i => i.itemNumber).DefaultIfEmpty(-1).First());

    /// <summary>
    /// Indexed by originNumber, so an origin outside 0 to 5 throws.
    /// </summary>
    static int BioBonus(Unit u) => new[] { largeBioBonus, smallBioBonus, mediumBioBonus, largeBioBonus, mediumBioBonus, largeBioBonus }[u.originNumber];

    [Fact]
    public void EachKindIsMadeByItsConstructorWithItsTemplateGearBioCostAndMorale()
    {
        Start();
        Raider _recruit = new Raider(true, true);
        Raider _raider = new Raider(false, false);
        Guard _guard = new Guard();
        Mercenary _mercenary = new Mercenary();
        Militia _militia = new Militia();
        Regulator _regulator = new Regulator();
        Renegade _renegade = new Renegade();
        Cultist _cultist = new Cultist();
        Slaver _slaver = new Slaver();
        Soldier _soldier = new Soldier();
        Dog _dog = new Dog();
        Boar _boar = new Boar();
        Hippo _hippo = new Hippo();
        Unit[] _all = { _recruit, _raider, _guard, _mercenary, _militia, _regulator, _renegade, _cultist, _slaver, _soldier, _dog, _boar, _hippo };

        // Cost is five times the rolled power (before the origin bonus).
        foreach (Unit u in new Unit[] { _recruit, _raider, _dog, _boar })
            Assert.Equal((Rolled(u) - BioBonus(u)) * 5, u.upfrontCost);
        // The recruit, raider, dog and boar above cost five times their rolled sum less the origin
        // bonus. These four kinds cost five times the full sum; a rolled sum of 200, for example,
        // costs 1000.
        foreach (Unit u in new Unit[] { _guard, _mercenary, _militia, _regulator })
            Assert.Equal(Rolled(u) * 5, u.upfrontCost);
        // These five kinds have no upfront cost, and their overallPower equals the rolled sum.
        foreach (Unit u in new Unit[] { _renegade, _cultist, _slaver, _soldier, _hippo })
            Assert.Equal((Rolled(u), 0), (u.overallPower, u.upfrontCost));
        // Morale in _all order: 650 for the two raiders, 550 for guard through slaver, 1000 for
        // soldier, dog and boar, and 0 for the hippo.
        Assert.Equal(new[] { 650, 650, 550, 550, 550, 550, 550, 550, 550, 1000, 1000, 1000, 0 }, _all.Select(u => u.morale));

        // The player's recruit has a weapon only, the others their kind's kit.
        Assert.Equal(((-1, -1), 1, 0), (Kit(_recruit), _recruit.WeaponEquipped.Count, _recruit.AccessoryEquipped.Count));
        // Item2 of Kit is the armor number, so the non-recruit raider has armor and the militia
        // has none.
        Assert.True(Kit(_raider).Item2 > 0 && Kit(_militia).Item2 < 0);
        // These are helmet and armor item numbers for the regulator, renegade, cultist and
        // soldier; the cultist's helmet is numbered 0 and it has no armor.
        Assert.Equal(new[] { (5, 402), (5, 402), (0, -1), (304, 700) }, new[] { Kit(_regulator), Kit(_renegade), Kit(_cultist), Kit(_soldier) });
        Assert.Contains(_soldier.WeaponEquipped[0].itemNumber, new[] { 1101, 1500 });
        Assert.True(_soldier.WeaponEquipped[0].isUpgraded && _soldier.ArmorEquipped[0].isUpgraded);
        Assert.Equal((4, 5, 10), (_dog.GetArmorPoints(), _boar.GetArmorPoints(), _hippo.GetArmorPoints()));
        // The hippo's hit point getter adds 1000 to its rolled hit points.
        Assert.Equal(_hippo.hitPoints + 1000, _hippo.GetHitPoints());

        // Bios, classes, names, portraits.
        Assert.Equal(new[] { GameText.militiaBio, GameText.mercenaryBio, GameText.militiaBio, GameText.regulatorBio, GameText.renegadeBio, GameText.cultistBio, GameText.slaverBio, GameText.soldierBio, GameText.animalBio }, _all.Skip(2).Take(9).Select(u => u.unitBio));
        // The bios checked just above put guards on the militia bio and dogs on the animal bio;
        // the soldier's bio contains no "+".
        Assert.DoesNotContain("+", _soldier.unitBio);
        // A guard starts with 16 perks available, and a slaver starts without a class.
        Assert.True(_guard.PerksAvailable.Count == 16 && !_slaver.classSelected);
        Assert.Equal((GameText.dog, 1, GameText.boar, 2, true), (_dog.unitName, _dog.portraitNumber, _boar.unitName, _boar.portraitNumber, _soldier.portraitNumber < 4));
        HumanShield _shield = new HumanShield();
        Assert.Equal(40, _shield.GetHitPoints());
        // The human shield's name is the GameText label, then a space, then more text.
        Assert.StartsWith(GameText.humanShield + " ", _shield.unitName);

        // A savage: a tribal weapon only, 10 to 14 boosts of 500 experience.
        Savage _savage = new Savage(false);
        Assert.True(_savage.isTribal && _savage.isMale && Kit(_savage) == (-1, -1) && _savage.unitBio == GameText.tribalBio);
        // The tribal weapon's category is 10 to 12. Experience of 5000 to 7000 matches 10 to 14
        // boosts of 500.
        Assert.InRange(_savage.WeaponEquipped[0].itemCategory, 10, 12);
        Assert.InRange(_savage.experiencePoints, 5000, 7000);

        // Vigilance sets the enemy leaders' and cultists' boosts; soldier leaders take 25.
        Raiders.WastelandVigilance.AdjustVigilance(vigilancePerLevel * 2);
        // The boost is read after vigilance is raised two levels, so the leader and cultist made
        // below take the raised amount; the first cultist was made before the raise.
        int _boost = Raiders.WastelandVigilance.GetBoostAmount() * 500;
        Leader _leader = new Leader();
        _leader.InitializeLeader();
        // InitializeLeader gives the vigilance boost, rank 3 and morale 1000.
        Assert.Equal((_boost, 3, 1000), (_leader.experiencePoints, _leader.unitRank, _leader.morale));
        Assert.Equal(_boost, new Cultist().experiencePoints);
        _leader = new Leader();
        _leader.InitializeLeaderSoldier();
        // InitializeLeaderSoldier gives a fixed 25 boosts, 12500 experience, and helmet 201.
        Assert.Equal((25 * 500, 201), (_leader.experiencePoints, Kit(_leader).Item1));
        _leader = new Leader();
        _leader.InitializeLeaderRegulator();
        Assert.Equal((_boost, 402), (_leader.experiencePoints, Kit(_leader).Item2));

        // Under the heaviest kit a kind is given, the lowest stamina roll (4) keeps 1.
        List<Unit> _made = new List<Unit>();
        // 600 units over kinds 0 to 14 gives 40 of each, so each kind's random kit is drawn many
        // times.
        for (int i = 0; i < 600; i++)
            GenerateAsset.instance.GenerateMilitaryUnit(i % 15, _made);
        // The predicate sets each unit's stamina to the lowest roll before reading the getter, so
        // the derived stamina must stay at 1 or more under every kit drawn.
        Assert.DoesNotContain(_made, u => { u.stamina = 4; return u.GetStamina() < 1; });
    }

    [Fact]
    public void ThePlayersLeaderTakesTheCharacterAndASuccessorTakesOverAtItsDeath()
    {
        Start();
        PlayerCharacter _character = Org.OrganizationPlayerCharacter;
        Unit _leader = Leader;
        // The leader copies its name and portrait from the player character, and its raw hitPoints
        // already include the character's bonus.
        Assert.Equal((_character.playerName, _character.playerPortraitNumber, _character.hitPoints + _character.hitPointsBonus), (_leader.unitName, _leader.portraitNumber, _leader.hitPoints));
        // The leader has rank 3, full morale, and action 501 last in its list.
        Assert.Equal((3, 1000, 501), (_leader.unitRank, _leader.morale, _leader.ActionsAvailable.Last().actionNumber));

        // The sergeant outranks a raider of higher level.
        List<Unit> _raiders = Lists.PlayerUnits.Where(u => !u.isPlayerLeader).ToList();
        Unit _sergeant = _raiders[0];
        // hasSergeant is set by hand alongside PromoteRaider(1); the succession below must clear
        // it.
        Org.hasSergeant = true;
        _sergeant.PromoteRaider(1);
        // Raider 1 is boosted four levels so that the test shows rank, not level, picking the
        // successor.
        _raiders[1].BoostUnitLevel(4);
        _leader.UnitKill(3);

        // The sergeant succeeds, taking rank 3 and morale 1000, and the sergeant post is vacated.
        Assert.True(_sergeant.isPlayerLeader && Misc.organizationHasLeader && !Org.hasSergeant);
        Assert.Equal((3, 1000), (_sergeant.unitRank, _sergeant.morale));
        // The new leader is moved to the front of Lists.PlayerUnits.
        Assert.Same(_sergeant, Lists.PlayerUnits[0]);
        Assert.False(Lists.PlayerUnits.Contains(_leader) || _character.initialCharacterStillAlive);
        // 650 is a raider's starting morale, so raider 1 took moraleComradeDies once from the
        // death.
        Assert.Equal(650 + moraleComradeDies, _raiders[1].morale);
        // Start cleared the journal, so this entry comes from this death.
        Assert.Contains(_sergeant.unitName + ": " + GameText.tt617, News.Journal);

        // In a duel the challenger takes over.
        Lists.EnemyDuelist.Add(_raiders[2]);
        // Combat type 21, with the challenger in Lists.EnemyDuelist, makes the challenger the
        // successor and empties the list. The type is set back at once so that later kills are
        // ordinary.
        Combat.combatType = 21;
        _sergeant.UnitKill(3);
        Combat.combatType = 0;
        Assert.True(_raiders[2].isPlayerLeader && Lists.EnemyDuelist.Count == 0);

        // Without succession the leader's death ends the game.
        Misc.successionAllowed = false;
        // With successionAllowed false, the death sets leaderIsDead instead of passing leadership
        // on.
        _raiders[2].UnitKill(1);
        Assert.True(Misc.leaderIsDead);
    }

    [Fact]
    public void ALevelUpGivesSkillAndPerkPointsThatBuyAStatAndAPerk()
    {
        Start();
        Raider _raider = new Raider(true, false);
        _raider.AddExperiencePoints(Step);
        // One level gives 5 skill points and 2 perk points, and the next level needs twice Step.
        Assert.Equal((2, 5, 2, 2 * Step), (_raider.level, _raider.skillPoints, _raider.perkPointsAvailable, _raider.experiencePointsRequired));

        int _damage = _raider.GetHitDamage();
        // AddToStat(5) raises hit damage by 1 and costs GameData.hitDamageCost points.
        _raider.AddToStat(5);
        Assert.Equal((_damage + 1, 5 - hitDamageCost), (_raider.GetHitDamage(), _raider.skillPoints));

        // Hellion: digging death adds damage, risky business is an action.
        _raider.CreateClass(1);
        // After class 1 is created, perk 1 adds diggingDeathBonus to hit damage at once.
        _raider.PerksAvailable[1].ActivatePerk(_raider);
        Assert.Equal(_damage + 1 + diggingDeathBonus, _raider.GetHitDamage());
        // Perk 0 takes the second point, leaving none.
        _raider.PerksAvailable[0].ActivatePerk(_raider);
        Assert.Equal((0, 2), (_raider.perkPointsAvailable, _raider.perkPointsSpent));
        // PopulateActions rebuilds the action list, so the perk's action 310 appears last only
        // after this call.
        _raider.PopulateActions();
        Assert.Equal(310, _raider.ActionsAvailable.Last().actionNumber);

        // The computer spends its points at once, perks from the first tier.
        Guard _guard = new Guard();
        _guard.AddExperiencePoints(Step);
        // A computer-run guard spends all its skill and perk points on levelling, taking two of
        // the first three perks.
        Assert.Equal((0, 0, 2), (_guard.skillPoints, _guard.perkPointsAvailable, _guard.PerksAvailable.Take(3).Count(p => p.perkAcquired)));

        // Law 13: the leader gets one skill point more, and a leadership point.
        Org.LawsAdopted.Add(13);
        Leader.AddExperiencePoints(Step * 2);
        Assert.Equal((6, 1), (Leader.skillPoints, Org.OrganizationPlayerCharacter.leadershipPoints));

        // A lieutenant gains 4 on each stat, 40 initiative, until demoted.
        int[] _before = StatsOf(_guard);
        _guard.PromoteRaider(2);
        Assert.Equal(GameText.rank2, _guard.GetRank());
        // Lieutenant promotion in Stats order: 40 initiative and 4 on each other stat.
        Assert.Equal(new[] { 40, 4, 4, 4, 4, 4, 4 }, Gain(_before, _guard));
        _guard.DemoteRaider(2);
        // Demotion restores every stat to the snapshot.
        Assert.Equal(_before, StatsOf(_guard));
    }

    [Fact]
    public void AnInjuryLowersTheStatItsDescriptionNamesUntilItHeals()
    {
        Start();
        HashSet<int> _seen = new HashSet<int>();
        // Injuries are random, so up to 2000 raiders are rolled until all 36 injury numbers have
        // appeared. A fresh raider each time keeps the checked injury at InjuryList[0].
        for (int i = 0; i < 2000 && _seen.Count < 36; i++)
        {
            Raider _raider = Unscarrable();
            AssertLowers(_raider, () => _raider.SelectInjury(i % 6), () => _raider.InjuryList[0].injuryPenaltyDescription);
            // SelectInjury(k) picks from injuries 6k to 6k+5; SelectInjury(2), for example, gives
            // one numbered 12 to 17.
            Assert.Equal(i % 6, _raider.InjuryList[0].injuryNumber / 6);
            _seen.Add(_raider.InjuryList[0].injuryNumber);
        }
        Assert.Equal(36, _seen.Count);

        // It heals when its hours run out.
        Raider _wounded = Unscarrable();
        int[] _healthy = StatsOf(_wounded);
        _wounded.SelectInjury(1);
        // Category 1 lasts 72 to 168 hours.
        int _hours = _wounded.InjuryList[0].injuryDuration;
        Assert.InRange(_hours, 72, 168);
        // Counting down one hour short of the duration leaves the raider injured. The last hour
        // clears the list and returns the stats to the healthy snapshot.
        for (int h = 1; h < _hours; h++)
            _wounded.CountdownInjuryDuration();
        Assert.True(_wounded.isInjured);
        _wounded.CountdownInjuryDuration();
        Assert.True(!_wounded.isInjured && _wounded.InjuryList.Count == 0);
        Assert.Equal(_healthy, StatsOf(_wounded));

        // A hospital and law 23 each halve the hours; four injuries at most.
        Base.hasHospitalBuilding = true;
        // The hospital and law 23 together quarter the hours; the bounds below are 24 to 72
        // quartered, that is 6 to 18.
        Org.LawsAdopted.Add(23);
        Raider _patient = new Raider(true, false);
        // Even 200 rolls leave only four injuries, the cap.
        for (int i = 0; i < 200; i++)
            _patient.SelectInjury(0);
        Assert.Equal(4, _patient.InjuryList.Count);
        Assert.All(_patient.InjuryList, p => Assert.InRange(p.injuryDuration, 24 / 4, 72 / 4));
    }

    [Fact]
    public void SicknessDiseaseAndPermanentInjuriesLowerTheStatsTheirDescriptionsName()
    {
        Start();
        HashSet<int> _seen = new HashSet<int>();
        // Up to 500 raiders are rolled until all six sicknesses have appeared, each checked
        // against its own description.
        for (int i = 0; i < 500 && _seen.Count < 6; i++)
        {
            Raider _raider = new Raider(true, false);
            AssertLowers(_raider, () => _raider.ApplySickness(), () => _raider.SicknessList[0].sicknessPenaltyDescription);
            _seen.Add(_raider.SicknessList[0].sicknessNumber);
        }
        Assert.Equal(6, _seen.Count);

        // Disease numbers 0 to 3 and 10 to 13 are each checked once.
        foreach (int n in new[] { 0, 1, 2, 3, 10, 11, 12, 13 })
        {
            Raider _raider = new Raider(true, false);
            Disease _disease = new Disease();
            _disease.InitializeDisease(n);
            AssertLowers(_raider, () => _raider.ApplyDisease(_disease), () => _disease.diseasePenaltyDescription);
        }

        _seen.Clear();
        for (int i = 0; i < 3000 && _seen.Count < 26; i++)
        {
            Raider _raider = new Raider(true, false);
            PermanentInjury _permanent = new PermanentInjury();
            // Kind i % 3 picks from numbers 0 to 7, 8 to 16, or 17 to 25, which is 26 in all; the
            // loop runs until it has seen every one.
            _permanent.InitializePermenantInjury(i % 3);
            Assert.InRange(_permanent.permanentInjuryNumber, new[] { 0, 8, 17 }[i % 3], new[] { 7, 16, 25 }[i % 3]);
            AssertLowers(_raider, () => _raider.ApplyPermanentInjury(_permanent), () => _permanent.permanentInjuryPenaltyDescription);
            _seen.Add(_permanent.permanentInjuryNumber);
        }
        Assert.Equal(26, _seen.Count);
    }

    [Fact]
    public void GearPerksLawsAndMarriageShowInTheDerivedStats()
    {
        Start();
        Raider _raider = new Raider(true, false);
        Armor _armor = new Armor();
        _armor.InitializeItem(6, 600, false);
        Shield _shield = new Shield();
        _shield.InitializeItem(9, 900, false);
        // The bare stats are read before the gear goes on, so the gain is the armor and shield
        // alone.
        int[] _bare = StatsOf(_raider);
        _raider.AddArmor(_armor);
        _raider.AddShield(_shield);
        // The armor and shield penalties add up, and the sum comes off both hit chance and
        // critical chance. For example, penalties of 3 and 2 take 5 off each chance; hit points
        // rise and stamina falls by the items' sums.
        int _penalty = _armor.hitCritPenalty + _shield.hitCritPenalty;
        Assert.Equal(new[] { 0, _armor.hitPoints + _shield.hitPoints, -_armor.staminaPenalty - _shield.staminaPenalty, -_penalty, 0, -_penalty, 0 }, Gain(_bare, _raider));
        // Block chance is the shield's blockBonus, and armor points are the two items' sum.
        Assert.Equal((_shield.blockBonus, _armor.armorPoints + _shield.armorPoints), (_raider.GetBlockChance(), _raider.GetArmorPoints()));

        // A perk bonus that combat sets counts once.
        int _hitChance = _raider.GetHitChance();
        // Setting the combat bonus field adds it to hit chance once.
        _raider.oppositesAttractHellionBonus = oppositesAttractHellionBonus;
        Assert.Equal(_hitChance + oppositesAttractHellionBonus, _raider.GetHitChance());

        // Law 3 gives hit points in armor.
        int _hitPoints = _raider.GetHitPoints();
        Org.LawsAdopted.Add(3);
        // Law 3 takes effect with both the adoption and law3Bonus set, and its bonus goes to hit
        // points.
        Org.law3Bonus = lb3;
        Assert.Equal(_hitPoints + lb3, _raider.GetHitPoints());

        // Spouses give the leader a bonus; its death ends the marriages.
        Unit _leader = Leader;
        Unit _spouse = Lists.PlayerUnits.First(u => !u.isPlayerLeader);
        int[] _before = StatsOf(_leader);
        // GetMarried sets a marriageBonusNumber, which is the Stats position of the one leader
        // stat raised by the matching marriage constant.
        _spouse.GetMarried();
        int[] _bonus = { initiativeMarriage, hitPointsMarriage, staminaMarriage, hitChanceMarriage, hitDamageMarriage, criticalChanceMarriage, criticalDamageMarriage };
        Assert.Equal(Enumerable.Range(0, 7).Select(i => i == _spouse.marriageBonusNumber ? _bonus[i] : 0), Gain(_before, _leader));
        // The description begins with that bonus, written as "(+n".
        Assert.StartsWith("(+" + _bonus[_spouse.marriageBonusNumber], _spouse.marriageBonusDescription);
        _leader.UnitKill(1);
        Assert.False(_spouse.isSpouse);
    }

    [Fact]
    public void MoraleMovesByEventLawAndCharismaWithinItsBounds()
    {
        Start();
        Raider _raider = new Raider(true, false);
        // Event 0 with no amount is the no-pay loss, taken from the starting morale of 650.
        _raider.AdjustMorale(0, 0);
        Assert.Equal(650 + moraleNoPay, _raider.morale);

        // Food gives a third of the ration, law 26 only with food; charisma adds.
        Org.OrganizationPlayerCharacter.charismaLevel = 2;
        // Law 26's bonus needs both the adoption and law26Bonus set.
        Org.LawsAdopted.Add(26);
        Org.law26Bonus = lb26;
        int _morale = _raider.morale;
        // The first food event, with 10, gives 10 / 3 = 3 by integer division plus lb26; the
        // second, with 0, gives neither. Each call adds charisma level times leadership7, so 2 × 2
        // = 4 of it in all.
        _raider.AdjustMorale(21, 10);
        _raider.AdjustMorale(21, 0);
        Assert.Equal(_morale + 10 / 3 + 4 * leadership7 + lb26, _raider.morale);

        // Morale stays within 0..1000; at 100 or less it costs 25 initiative.
        int _initiative = _raider.GetInitiative();
        // Event 7 with 5000 would take morale below zero, so the assert below sees the clamp at 0
        // with the lowest band's label, type and initiative cost.
        _raider.AdjustMorale(7, 5000);
        Assert.Equal((0, GameText.morale1, 0, _initiative - 25), (_raider.morale, _raider.GetMoraleLabel(), _raider.moraleType, _raider.GetInitiative()));

        // The leader ignores the losses but not the gains.
        Unit _leader = Leader;
        _leader.morale = 500;
        // The no-pay loss is skipped entirely for the leader, charisma bonus included, so only the
        // alcohol event and its 2 × leadership7 count.
        _leader.AdjustMorale(0, 0);
        _leader.AdjustMorale(20, 0);
        Assert.Equal(500 + moraleAlcohol + 2 * leadership7, _leader.morale);
    }

    [Fact]
    public void DeathExileButcheryAndCaptureSettleTheUnitItsGearAndItsChips()
    {
        Start();
        List<Unit> _raiders = Lists.PlayerUnits.Where(u => !u.isPlayerLeader).ToList();

        // Killed: morgue, weapon to the stockpile, chips to the organization.
        Unit _dead = _raiders[0];
        // The weapon is taken before the death, because UnitKill empties WeaponEquipped into the
        // stockpile.
        Weapon _weapon = _dead.WeaponEquipped[0];
        // Chips carried by the unit pass to the organization at death, 300 here.
        _dead.AdjustChips(300);
        int _chips = Org.chips;
        _dead.UnitKill(1);
        Assert.True(!PlayerParty.UnitsAttached.Contains(_dead) && Lists.PlayerRaiderMorgue.Contains(_dead));
        Assert.True(Org.OrganizationWeapons.Contains(_weapon) && _dead.WeaponEquipped.Count == 0);
        Assert.Equal((_chips + 300, 1), (Org.chips, Org.organizationDeaths));
        Assert.Contains(_dead.unitName + ": " + GameText.killedByDeath, News.Journal);

        // Exiled: gone, the gear left behind.
        Unit _exile = _raiders[1];
        _exile.UnitRelease();
        Assert.True(_exile.wasKickedOut && !Lists.PlayerUnits.Contains(_exile) && _exile.WeaponEquipped.Count == 0);

        // Butchered in the party: meat for the party, up to what it carries.
        int _capacity = PlayerParty.GetConsumableCapacity();
        // The party starts one butchery's meat plus 10 short of capacity. The first butchery
        // leaves it 10 short, and the second fills it only to capacity.
        PlayerParty.inventoryMeat = _capacity - butcherPersonMeatAmount - 10;
        _raiders[2].UnitButcher();
        Assert.Equal(_capacity - 10, PlayerParty.inventoryMeat);
        Assert.True(_raiders[2].wasEaten && !Lists.PlayerUnits.Contains(_raiders[2]));
        _raiders[3].UnitButcher();
        Assert.Equal(_capacity, PlayerParty.inventoryMeat);

        // The dead are butchered into the hideout's store, up to its capacity.
        Lists.TreasureRoom.Add(new Treasure { treasureNumber = 7 });
        // The capacity is read after the treasure is added, so the store is filled relative to a
        // capacity that includes it.
        int _store = Org.CalculateResourceCapacity();
        Base.inventoryMeat = _store - butcherPersonMeatAmount - 10;
        // _dead, already in the morgue, can still be butchered, and its meat goes into the
        // hideout's store rather than a party's.
        _dead.UnitAlreadyDeadButcher();
        Assert.Equal(_store - 10, Base.inventoryMeat);

        // Taken prisoner: the citadel holds the unit, which keeps only its shield.
        Unit _captive = new Raider(false, false);
        // The captive is made player-owned and listed among the player's units so that
        // UnitTakenPrisoner has a player unit to move.
        _captive.isPlayerOwned = true;
        Shield _shield = new Shield();
        _shield.InitializeItem(8, 800, false);
        _captive.AddShield(_shield);
        Lists.PlayerUnits.Add(_captive);
        _captive.UnitTakenPrisoner(Lists.CitadelList[0]);
        Assert.True(Lists.CitadelList[0].PrisonersAttached.Contains(_captive) && !Lists.PlayerUnits.Contains(_captive));
        // Helmet, armor, weapons and accessories are all gone, and only the shield stays.
        Assert.Equal(((-1, -1), 0, 0, _shield), (Kit(_captive), _captive.WeaponEquipped.Count, _captive.AccessoryEquipped.Count, _captive.ShieldEquipped.Single()));
    }

    [Fact]
    public void EachShieldCarriesItsOwnTextAndPenalty()
    {
        Start();
        string[] _words = { "highway", "wheel", "manhole", "rioters" };
        int[] _numbers = { 800, 801, 900, 901 };
        for (int i = 0; i < 4; i++)
        {
            Shield _shield = new Shield();
            // The category is the item number divided by 100, which is 8 or 9 here.
            _shield.InitializeItem(_numbers[i] / 100, _numbers[i], false);
            Assert.Contains(_words[i], _shield.GetDescription());
            // The penalty text uses GetHitCritPenalty and the raw staminaPenalty field.
            Assert.Equal("(-" + _shield.GetHitCritPenalty() + ") " + GameText.itemPenalty + ", (-" + _shield.staminaPenalty + ") " + GameText.stamina, _shield.GetPenalty());
        }
    }

    [Fact]
    public void BreakingDownAnItemStopsTheStockAtTheHideoutsCapacity()
    {
        Start();
        Weapon _hammer = new Weapon();
        _hammer.InitializeItem(13, 1302, false);
        // Steel starts one below capacity, so the asserted result shows the breakdown's yield
        // clamped at capacity.
        Base.inventorySteel = Org.CalculateResourceCapacity() - 1;
        _hammer.BreakDownItem();
        Assert.Equal(Org.CalculateResourceCapacity(), Base.inventorySteel);
    }

    [Fact]
    public void EachKillNotchesTheWeaponRaisingHitCriticalDamageAndCriticalDamageInTurn()
    {
        Start();
        Weapon _machete = new Weapon();
        _machete.InitializeItem(10, 1000, false);
        Raider _raider = new Raider(true, false);
        _raider.AddWeapon(_machete);
        int[] _before = StatsOf(_raider);
        // Five kills, each notching the equipped weapon and counting toward the organization's
        // kills.
        for (int i = 0; i < 5; i++)
            _raider.AddKill();
        Assert.Equal((5, 5, 5), (_raider.kills, _machete.killNotches, Org.organizationKills));
        // After five notches, in Stats order: hit chance +2, and hit damage, critical chance and
        // critical damage +1 each.
        Assert.Equal(new[] { 0, 0, 0, 2, 1, 1, 1 }, Gain(_before, _raider));
        // The weapon's blurb and next-level text follow the notch count.
        Assert.Equal(GameText.weapon2, _machete.GetKillNotchBlurb());
        Assert.Contains(GameText.criticalChance, _machete.nextLevelBlurb);
    }

    [Fact]
    public void AHostageIsOfAnyTypeWithItsRansomBandAndTown()
    {
        Start();
        HashSet<int> _types = new HashSet<int>();
        // Each hostage takes the next counter value, so the numbers run on from the game's
        // counter.
        int _number = Misc.humanShieldNumberCounter;
        for (int i = 0; i < 1000; i++)
        {
            Hostage _hostage = new Hostage();
            Assert.Equal(++_number, _hostage.humanShieldNumber);
            Assert.False(string.IsNullOrEmpty(_hostage.GetName()));
            // A hostage has a town exactly when its type is 16 or more.
            Assert.Equal(_hostage.hostageType >= 16, _hostage.hostageLocation != null);
            // The ransom lies between the base amount and twelve times it, less one.
            Assert.InRange(_hostage.hostageRansomAmount, hostageRansomBaseAmount, hostageRansomBaseAmount * 12 - 1);
            _types.Add(_hostage.hostageType);
        }
        // The 1000 draws must cover every type from 1 to 21.
        Assert.Equal(Enumerable.Range(1, 21), _types.OrderBy(t => t));

        Org.hasDiplomat = true;
        // With a diplomat, the ransom getter multiplies the stored amount by
        // diplomatRandomMultiplier.
        Assert.Equal(750 * diplomatRandomMultiplier, new Hostage { hostageRansomAmount = 750 }.GetHostageRansomAmount());
    }
}
