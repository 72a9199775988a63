/*
 * Sets up battles through the hideout and location windows, then either plays them through
 * Program.Run commands, ticking until Combat.combatOver, or calls Combat's static methods directly
 * with a chosen attacker, defender and action. Combat keeps its state in static fields: the unit
 * lists, the attacking and defending units, the selected action and the combat type. A test can
 * therefore set them between calls and read the results straight after. Each test starts from
 * NewGame.Start and gets its enemies from EnemyParty. Most battles are started by
 * DefendTheHideout, which moves the whole player party into the hideout's garrison before the
 * raid's Defend is pressed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The battles Combat runs and the combat screen (CombatUI), opened from the briefings and
/// played through the host.
/// </summary>
public class CombatTests
{
    /// <summary>A wasteland party, its units made the way GenerateAsset makes them.</summary>
    static NPCParty EnemyParty(params int[] _ids)
    {
        // A new scene object gets the party component, each id is turned into a unit inside its
        // list, and the party is added to MainPartyList.
        NPCParty party = new GameObject("Enemy Party").AddComponent<NPCParty>();
        foreach (int id in _ids)
        {
            GenerateAsset.instance.GenerateMilitaryUnit(id, party.UnitsAttached);
        }
        Lists.MainPartyList.Add(party);
        return party;
    }

    static Weapon NewWeapon(int _category, int _number)
    {
        Weapon weapon = new Weapon();
        // The category and number are passed to InitializeItem unchanged, so a test can give a
        // unit a particular weapon through AddWeapon.
        weapon.InitializeItem(_category, _number, false);
        return weapon;
    }

    static Party PlayerParty { get { return Lists.PlayerPartyList[0]; } }

    /// <summary>The parked party moves into the hideout's garrison through the garrison tab; the
    /// raid's briefing then opens and Defend starts the battle.</summary>
    static void DefendTheHideout(NPCParty _enemy)
    {
        RaiderHideout hideout = Lists.PlayerBaseList[0];
        // Opening the window with the party and no enemy gives the garrison view used to move
        // units.
        BanditBaseWindow.instance.Open(hideout, PlayerParty, null);
        BanditBaseWindow.instance.OpenGarrisonScreen();
        // The list is copied with ToList because TransferToBase takes each unit out of the list
        // being walked; enumerating the list directly would throw once it changes.
        foreach (Unit u in PlayerParty.UnitsAttached.ToList())
        {
            BanditBaseWindow.instance.GarrisonScreen.TransferToBase(u);
        }
        BanditBaseWindow.instance.Close();

        // Reopening with no party and the enemy brings up the raid briefing, whose Defend starts
        // the battle with the garrison as the player's side.
        BanditBaseWindow.instance.Open(hideout, null, _enemy);
        Assert.Equal("", Program.Run("call BaseCombatScreen.Defend"));
    }

    static void TickToTheEnd()
    {
        // Every tick must return an empty reply; the 20000 cap turns a battle that never ends into
        // a failed assert instead of a hang.
        for (int i = 0; i < 20000 && !Combat.combatOver; i++)
        {
            Assert.Equal("", Program.Run("tick"));
        }
        Assert.True(Combat.combatOver);
    }

    static int Gear(Unit _unit)
    {
        return _unit.WeaponEquipped.Count + _unit.ArmorEquipped.Count + _unit.HelmetEquipped.Count + _unit.ShieldEquipped.Count + _unit.AccessoryEquipped.Count;
    }

    static bool PlayerToAct()
    {
        // True only when the game is waiting for a key press and the unit whose turn it is belongs
        // to the player.
        return CombatActionKeyPress.instance.keyPressAllowed && Combat.AttackingUnit.isPlayerOwned;
    }

    static string Result()
    {
        // The expected label follows whichever side Combat records as the winner.
        return "ResultLabel: " + (Combat.humanWon ? GameText.victory : GameText.defeat);
    }

    /// <summary>The computer's choice for this unit, unhurt and rested.</summary>
    static int Choose(Unit _unit)
    {
        // Sets the unit as attacker, clears any earlier choice and restores full hit points and 10
        // stamina, so the choice does not depend on the unit's earlier state.
        Combat.AttackingUnit = _unit;
        Combat.SelectedAction = null;
        _unit.storedHitPoints = _unit.GetHitPoints();
        _unit.storedStamina = 10;
        Combat.ChooseAction();
        return Combat.SelectedAction.actionNumber;
    }

    [Fact]
    public void LocationDefenceAutoResolvedRunsToTheEndAndSettlesTheLosses()
    {
        NewGame.Start();
        Settlement town = Lists.SettlementList[0];
        // The town is captured and emptied, then the whole party is moved into its garrison
        // through the location screen's garrison window.
        town.isCaptured = true;
        town.UnitsAttached.Clear();
        GarrisonWindow garrison = LocationScreen.instance.GarrisonWindow;
        garrison.Open(town, PlayerParty, false);
        foreach (Unit u in PlayerParty.UnitsAttached.ToList())
        {
            garrison.TransferToBase(u);
        }
        // Ammunition is put in the hideout's store before the battle.
        Lists.PlayerBaseList[0].inventoryAmmo = 200;
        NPCParty enemy = EnemyParty(0, 0, 0);
        LocationDefense.instance.Open(town, enemy, false);
        Program.Run("call LocationDefense.Defend");
        // Defending a location gives combat type 15, unlike the hideout raid's type 10.
        Assert.Equal(15, Combat.combatType);
        // Auto-resolve plays every turn without input, so ticking alone finishes the battle.
        Assert.Equal("", Program.Run("click CombatUI.AutoResolveToggle"));
        TickToTheEnd();

        // The battle is over once one side's active list is empty.
        Assert.True(Combat.PlayerList.Count == 0 || Combat.EnemyList.Count == 0);
        Program.Run("click CombatUI.CombatLogButton");
        string screen = Program.Run("show CombatUI");
        Assert.Contains(Result(), screen);
        Assert.Contains("UI-CombatLogLine(Clone): ■ Round 1 ■", screen);
        Assert.Contains("TurnLabel: " + GameText.turn + " " + Combat.turn, screen);
        // Copied so the combatants can still be checked after the end button changes the game's
        // lists.
        List<Unit> fighters = Combat.MasterList.ToList();
        foreach (Unit u in fighters.Where(u => u.isPlayerOwned && !u.wasKilled && !u.isPrisoner))
        {
            // Each surviving player unit shows its stored experience in its XP box.
            Assert.Contains("UnitXPBox(Clone)/XPLabel: (+" + u.experiencePointsStored + ") " + GameText.experience, screen);
        }
        Assert.Contains(fighters, u => u.experiencePointsStored > 0);

        Assert.Equal("", Program.Run("click CombatUI.EndCombatButton"));
        Assert.Contains("(CombatUI is hidden)", Program.Run("show CombatUI"));
        // The killed and the captured are gone from the player's units, the town's garrison and
        // the enemy party, whichever side they fought for.
        foreach (Unit u in fighters.Where(u => u.wasKilled || u.isPrisoner))
        {
            Assert.DoesNotContain(u, Lists.PlayerUnits);
            Assert.DoesNotContain(u, town.UnitsAttached);
            Assert.DoesNotContain(u, enemy.UnitsAttached);
        }
    }

    [Fact]
    public void AttackOnARivalHideoutWithActionsAndTargetsChosenInTheHost()
    {
        NewGame.Start();
        // The party gets 100 ammunition of its own for the attack.
        PlayerParty.inventoryAmmo = 100;
        // The first location of type 6 is taken as the rival hideout; the cast throws if that
        // location is of another class.
        RaiderHideout rival = (RaiderHideout)Lists.MainLocationList.First(l => l.locationType == 6);
        // Sent there from the sidebar: the walk's end opens the attack briefing, with time paused and no Defend.
        rival.locationDiscovered = true;
        PlayerParty.transform.position = rival.transform.position;
        // Counts unit rows with no parent, before and after the briefing opens.
        int LooseRows() => Engine.FindAll(typeof(UnitLineItem)).Count(c => c.transform.parent == null);
        int looseRows = LooseRows();
        // View 2 of the unit tracker is selected and a tick lets it fill before its second row is
        // clicked; the party already stands on the rival's tile, so the next tick reaches the
        // walk's end.
        Program.Run("call UnitTracker.SwitchView 2");
        Program.Run("tick");
        Assert.Equal("", Program.Run("click UnitTracker.TextGrid/1.ClickButton"));
        Program.Run("tick");
        Assert.True(TimePanel.instance.timePaused);
        Assert.Same(rival, BanditBaseWindow.instance.SelectedRaiderBase);
        Assert.True(BanditBaseWindow.instance.CombatScreen.AttackButton.gameObject.activeSelf);
        // An attack briefing does not allow Defend, so that button refuses.
        Assert.Contains("cannot be clicked now", Program.Run("click BaseCombatScreen.DefendButton"));
        // Each of the briefing's rows sits in its grid: none is left loose in the scene.
        Assert.Equal(looseRows, LooseRows());
        Program.Run("call BaseCombatScreen.Attack");
        // Attack asks for confirmation in the proceed box; Yes starts the battle as combat type 0.
        Assert.Equal("", Program.Run("click ProceedBox.YesButton"));
        Assert.Equal(0, Combat.combatType);

        int orders = 0;
        for (int i = 0; i < 20000 && !Combat.combatOver; i++)
        {
            // On each player turn every enabled command button is tried in order, and a button
            // that asks for a target gets each combat unit clicked until the choice of target
            // closes.
            if (PlayerToAct())
            {
                Assert.Contains("CommandBar/", Program.Run("show CombatUI"));
                for (int b = 0; b < CombatUI.instance.CommandButtons.Count && PlayerToAct(); b++)
                {
                    if (!CombatUI.instance.CommandButtons[b].interactable)
                    {
                        continue;
                    }
                    Program.Run("click CombatUI.CommandButtons[" + b + "]");
                    for (int k = 0; k < CombatUI.instance.CombatUnitList.Count && CombatUI.instance.choosingTarget; k++)
                    {
                        Program.Run("click CombatUI.CombatUnitList[" + k + "].UnitButton");
                    }
                }
                // If no command used up the turn, the turn is skipped so the battle keeps moving.
                if (PlayerToAct())
                {
                    Program.Run("click CombatUI.SkipTurnButton");
                }
                // Counts the player turns taken, to show the player really acted.
                orders++;
            }
            Program.Run("tick");
        }

        Assert.True(Combat.combatOver);
        Assert.True(orders > 0);
        Assert.Contains(Result(), Program.Run("show CombatUI"));
    }

    [Fact]
    public void RangedUnitsWithoutAmmoReloadOrThrowRocks()
    {
        NewGame.Start();
        Unit gunner = PlayerParty.UnitsAttached[1];
        gunner.AddWeapon(NewWeapon(14, 1400));
        NPCParty enemy = EnemyParty(0, 0);
        Unit shooter = enemy.UnitsAttached[0];
        shooter.AddWeapon(NewWeapon(15, 1500));
        DefendTheHideout(enemy);

        // With an empty weapon the computer's shooter picks action 500, and the choice alone
        // refills the weapon to its capacity, with no turn played.
        shooter.WeaponEquipped[0].ammo = 0;
        Assert.Equal(500, Choose(shooter));
        Assert.Equal(shooter.WeaponEquipped[0].GetWeaponAmmoCapacity(), shooter.WeaponEquipped[0].ammo);

        // The hideout's stock is empty, so an auto-resolved gunner throws rocks instead.
        gunner.WeaponEquipped[0].ammo = 0;
        // isComputerAssumed hands the player's gunner to the computer, as auto-resolve does.
        gunner.isComputerAssumed = true;
        Assert.Equal(601, Choose(gunner));
    }

    [Fact]
    public void HitDamageBlockAndCriticalRules()
    {
        NewGame.Start();
        Unit attacker = PlayerParty.UnitsAttached[1];
        attacker.AddWeapon(NewWeapon(10, 1000));
        NPCParty enemy = EnemyParty(0, 0);
        Unit defender = enemy.UnitsAttached[0];
        defender.AddWeapon(NewWeapon(10, 1000));
        DefendTheHideout(enemy);
        // The attacker, defender and action 0 are set by hand, so Combat's static methods can be
        // called without playing turns.
        Combat.AttackingUnit = attacker;
        Combat.DefendingUnit = defender;
        Combat.SelectedAction = new Action(0);
        // These three flags are cleared so nothing on the defender alters the figures below.
        defender.hasMouthguard = false;
        defender.hasMonacle = false;
        defender.hasSockMonkey = false;
        defender.storedHitPoints = 1000;
        // A hit chance of 200 and a block chance of -1000 put both rolls out of reach, so the
        // attack lands and is never blocked.
        attacker.hitChance = 200;
        defender.blockChance = -1000;
        // Damage and armor are read once and reused in every expected value. For example, with
        // damage 9 and armor 3 a hit leaves 994, and a graze does 9 / 2 - 3 = 1, leaving 999.
        int damage = attacker.GetHitDamage();
        int armor = defender.GetArmorPoints();

        // A sure hit with no critical: the damage less the armor.
        defender.tooStupidToFallPerkTaken = true;
        Combat.AttackRoll(attacker, defender);
        // The Max(1, ...) floor is what the test expects: a hit takes at least one point, however
        // thick the armor.
        Assert.Equal(1000 - System.Math.Max(1, damage - armor), defender.storedHitPoints);

        // A graze does half the damage.
        defender.storedHitPoints = 1000;
        Combat.ApplyDamage(attacker, defender, true);
        Assert.Equal(1000 - System.Math.Max(1, damage / 2 - armor), defender.storedHitPoints);

        // A critical adds the critical damage.
        defender.tooStupidToFallPerkTaken = false;
        // A critical chance of 200 makes the critical certain, and Combat.criticalHit records it.
        attacker.criticalChance = 200;
        defender.storedHitPoints = 1000;
        Combat.ApplyDamage(attacker, defender, false);
        Assert.True(Combat.criticalHit);
        Assert.Equal(1000 - System.Math.Max(1, damage + attacker.GetCriticalDamage() - armor), defender.storedHitPoints);

        // Armor can take all of a thrown rock but the last point.
        Combat.SelectedAction = new Action(601);
        // Armor of 40 against a rock still lets one point through, leaving 999.
        defender.armorPoints = 40;
        defender.storedHitPoints = 1000;
        Combat.ApplyDamage(attacker, defender, false);
        Assert.Equal(999, defender.storedHitPoints);

        // A block stops the blow.
        Combat.SelectedAction = new Action(0);
        // With a block chance of 1000 the blow is blocked, so the 999 stays.
        defender.blockChance = 1000;
        Combat.AttackRoll(attacker, defender);
        Assert.Equal(999, defender.storedHitPoints);
    }

    [Fact]
    public void FullFortificationsWoundTheRaidersButFellNone()
    {
        NewGame.Start();
        // Every fortification of the hideout is marked built before the raid begins.
        foreach (Fortification f in Lists.PlayerBaseList[0].FortificationsAvailable)
        {
            f.fortificationIsBuilt = true;
        }
        NPCParty enemy = EnemyParty(0, 0, 0);
        DefendTheHideout(enemy);

        // Just after Defend, each raider is already injured and at no more than half its maximum
        // hit points, yet none is below 1.
        foreach (Unit u in enemy.UnitsAttached)
        {
            Assert.NotEmpty(u.InjuryList);
            Assert.InRange(u.storedHitPoints, 1, u.GetHitPoints() / 2);
        }
    }

    [Fact]
    public void UnitsBleedAtTheEndOfTheRoundAndBleedOut()
    {
        NewGame.Start();
        DefendTheHideout(EnemyParty(0, 0));
        Unit dying = Combat.PlayerList[0];
        Unit bleeding = Combat.PlayerList[1];
        dying.isBleeding = true;
        dying.isBleedingMore = true;
        // The hit points equal exactly the heavier bleed, bleedAmount + modBleed, so one round
        // brings the unit to 0 and kills it.
        dying.storedHitPoints = GameData.bleedAmount + GameData.modBleed;
        bleeding.isBleeding = true;
        // One point more than a normal bleed leaves the unit at 1, still in the fight.
        bleeding.storedHitPoints = GameData.bleedAmount + 1;

        Combat.EndRound();

        Assert.True(dying.wasDefeated && dying.wasKilled);
        Assert.DoesNotContain(dying, Combat.PlayerList);
        Assert.Equal(1, bleeding.storedHitPoints);
        Assert.Contains(bleeding, Combat.PlayerList);
        Program.Run("click CombatUI.CombatLogButton");
        // The log line joins the unit's name, the bleeding text and the defeated text.
        Assert.Contains(dying.unitName + ": " + GameText.bleeding + " ■ " + GameText.defeated, Program.Run("show CombatUI"));

        // In the fight pit a unit that bleeds out is beaten, not killed.
        Combat.combatType = 22;
        bleeding.isBleeding = true;
        bleeding.storedHitPoints = 1;
        Combat.EndRound();
        Assert.True(bleeding.wasDefeated);
        Assert.False(bleeding.wasKilled);
    }

    [Fact]
    public void SurrenderGivesUpTheFieldAndTheReserves()
    {
        NewGame.Start();
        // Six extra armed raiders are added both to the player's units and to the party, so the
        // battle starts with units in reserve, as the next assertion checks.
        for (int i = 0; i < 6; i++)
        {
            Raider raider = new Raider(true, false);
            raider.isInParty = true;
            raider.location = GameText.party;
            raider.AddWeapon(NewWeapon(10, 1000));
            Lists.PlayerUnits.Add(raider);
            PlayerParty.UnitsAttached.Add(raider);
        }
        DefendTheHideout(EnemyParty(0, 0));
        // Active and reserve units are gathered before surrendering, because both are given up.
        List<Unit> side = Combat.PlayerList.Concat(Combat.PlayerReserveList).ToList();
        Assert.NotEmpty(Combat.PlayerReserveList);
        // Surrender is clicked only once it is the player's turn, within 2000 ticks.
        for (int i = 0; i < 2000 && !PlayerToAct(); i++)
        {
            Program.Run("tick");
        }

        Assert.Equal("", Program.Run("click CombatUI.SurrenderButton"));
        Assert.Equal("", Program.Run("click ProceedBox.YesButton"));

        Assert.True(Combat.combatOver);
        Assert.False(Combat.humanWon);
        Assert.Contains("ResultLabel: " + GameText.defeat, Program.Run("show CombatUI"));
        foreach (Unit u in side)
        {
            Assert.True(u.isPrisoner || u.wasKilled);
            Assert.DoesNotContain(u, Lists.PlayerUnits);
        }
        Program.Run("click CombatUI.EndCombatButton");
        // A lost battle leaves nothing looted.
        Assert.Empty(Combat.LootedEquipment);
    }

    /// <summary>A raid on a hideout with nobody in its garrison: the briefing still asks for the
    /// fight, and Defend loses it at once.</summary>
    [Fact]
    public void DefendingAnEmptyGarrisonIsLostAtOnce()
    {
        NewGame.Start();
        // A new game's hideout has an empty garrison, which the briefing's none label shows.
        Assert.Empty(Lists.PlayerBaseList[0].UnitsAttached);
        BanditBaseWindow.instance.Open(Lists.PlayerBaseList[0], null, EnemyParty(0, 0));
        Assert.Contains("NoneLabel: " + GameText.none, Program.Run("show BanditBaseWindow"));

        // Defend still runs, and the battle ends straight away as a defeat, before any tick.
        Assert.Equal("", Program.Run("call BaseCombatScreen.Defend"));
        Assert.True(Combat.combatOver);
        Assert.False(Combat.humanWon);
        Assert.Contains("ResultLabel: " + GameText.defeat, Program.Run("show CombatUI"));
        Assert.Equal("", Program.Run("click CombatUI.EndCombatButton"));
        Assert.Contains("(CombatUI is hidden)", Program.Run("show CombatUI"));
    }

    [Fact]
    public void AfterAWinTheEndButtonLootsTheFallenButNotTheDefectors()
    {
        NewGame.Start();
        // Twenty-four enemies are generated, and both their active and reserve lists are taken.
        DefendTheHideout(EnemyParty(Enumerable.Repeat(0, 24).ToArray()));
        List<Unit> enemies = Combat.EnemyList.Concat(Combat.EnemyReserveList).ToList();
        foreach (Unit u in enemies)
        {
            // Marking every enemy defeated and ending the turn makes Combat end the battle as a
            // player win.
            u.wasDefeated = true;
        }
        Combat.EndTurn();
        Assert.True(Combat.combatOver && Combat.humanWon);
        // Each enemy's count of equipped items is recorded before the end button strips the
        // fallen.
        Dictionary<Unit, int> gear = enemies.ToDictionary(u => u, u => Gear(u));

        Assert.Equal("", Program.Run("click CombatUI.EndCombatButton"));

        Assert.NotEmpty(Combat.LootedEquipment);
        PlayerOrganization organization = Raiders.PlayerOperation;
        // The organization's five equipment stocks are joined, so each looted item can be found in
        // one of them.
        List<Item> stock = organization.OrganizationWeapons.Cast<Item>().Concat(organization.OrganizationArmor).Concat(organization.OrganizationHelmets)
            .Concat(organization.OrganizationShields).Concat(organization.OrganizationAccessories).ToList();
        foreach (Item item in Combat.LootedEquipment)
        {
            Assert.False(item.isEquipped);
            Assert.Contains(item, stock);
        }
        // Defectors keep every item they wore.
        foreach (Unit u in Combat.DefectorList)
        {
            Assert.Equal(gear[u], Gear(u));
        }
        // The looted count equals what the enemies lost: for example, 24 units with 2 items each
        // that keep 40 between them after the battle give 8.
        Assert.Equal(gear.Values.Sum() - enemies.Sum(u => Gear(u)), Combat.LootedEquipment.Count);
    }

    [Fact]
    public void ComputerKeepsTheOneTimeAndHealingRules()
    {
        NewGame.Start();
        DefendTheHideout(EnemyParty(0, 0, 0, 0, 0, 0));
        Unit user = Combat.EnemyList[0];
        Unit medic = Combat.EnemyList[1];
        Unit wounded = Combat.EnemyList[2];
        // The user's regular action at index 4 is marked as used; the loop then checks that action
        // 5 is never chosen for it.
        user.RegularActionsAvailable[4].actionOneTimeWasUsed = true;
        // The medic gets class 2 and the perk action 321 as its way to heal.
        medic.classNumber = 2;
        Action tape = new Action(321);
        medic.PerksActionsAvailable.Add(tape);

        int strengthInNumbers = 0;
        int patchedUp = 0;
        // The choice is repeated 200 times: the used action must never come up, and the heal must
        // come up at least once.
        for (int i = 0; i < 200; i++)
        {
            foreach (Unit u in Combat.MasterList)
            {
                // Everyone is reset to 10000 hit points on each pass, with only the wounded unit
                // at 1 and the tape's cooldown cleared, so the medic always has the same reason to
                // heal.
                u.storedHitPoints = 10000;
            }
            wounded.storedHitPoints = 1;
            tape.actionCooldown = 0;
            if (Choose(user) == 5)
            {
                strengthInNumbers++;
            }
            if (Choose(medic) == 321)
            {
                patchedUp++;
            }
        }

        Assert.Equal(0, strengthInNumbers);
        Assert.True(patchedUp > 0);
    }

    [Fact]
    public void EachSideBlowsItsBugleOnce()
    {
        NewGame.Start();
        PlayerParty.UnitsAttached[0].AddWeapon(NewWeapon(10, 1000));
        NPCParty enemy = EnemyParty(0, 0);
        enemy.UnitsAttached[0].AddWeapon(NewWeapon(10, 1000));
        DefendTheHideout(enemy);
        Unit player = Combat.PlayerFrontRow[0];
        Unit computer = Combat.EnemyFrontRow[0];
        // Action 243 is the bugle; each side's use is tracked in bugleUsedPlayer and
        // bugleUsedEnemy.
        Combat.SelectedAction = new Action(243);

        Combat.bugleUsedPlayer = true;
        Combat.bugleUsedEnemy = false;
        Combat.AttackingUnit = player;
        Combat.DefendingUnit = computer;
        // With the player's flag set only the player's use is invalid and the computer's is still
        // accepted; the lines below check the reverse.
        Assert.False(Combat.CheckIfTargetValid());
        Combat.AttackingUnit = computer;
        Combat.DefendingUnit = player;
        Assert.True(Combat.CheckIfTargetValid());

        Combat.bugleUsedPlayer = false;
        Combat.bugleUsedEnemy = true;
        Assert.False(Combat.CheckIfTargetValid());
        Combat.AttackingUnit = player;
        Combat.DefendingUnit = computer;
        Assert.True(Combat.CheckIfTargetValid());
    }

    /// <summary>Each new month the hideout's chance of discovery is rolled: no raid comes at 0%;
    /// a leaked hideout is raided, Defend fights the raiders (type 10), and they are gone after.</summary>
    [Fact]
    public void ALeakedHideoutIsRaidedAtTheNewMonthAndNoneComesAtNoChance()
    {
        NewGame.Start();
        RaiderHideout hideout = Lists.PlayerBaseList[0];
        // At 0% the month's roll brings no raid, so the window stays closed.
        hideout.chanceOfCompromise = 0;
        PassMonth();
        Assert.False(BanditBaseWindow.instance.gameObject.activeSelf);

        // A discovered hideout is raided at the next month: time pauses, and the briefing holds a
        // leader and four raiders.
        hideout.hideoutLocationDiscovered = true;
        PassMonth();
        Assert.True(TimePanel.instance.timePaused);
        NPCParty raiders = BanditBaseWindow.instance.SelectedEnemyParty;
        Assert.Equal(new[] { typeof(Leader), typeof(Raider), typeof(Raider), typeof(Raider), typeof(Raider) }, raiders.UnitsAttached.Select(u => u.GetType()));
        // A raid briefing offers Defend only; Attack refuses.
        Assert.Contains("cannot be clicked now", Program.Run("click BaseCombatScreen.AttackButton"));
        Assert.Equal("", Program.Run("call BaseCombatScreen.Defend"));
        Assert.Equal(10, Combat.combatType);
        TickToTheEnd();
        Assert.Equal("", Program.Run("click CombatUI.EndCombatButton"));
        // The comparison uses UnityEngine.Object's equality, which reports a destroyed party as
        // null.
        Assert.True(raiders == null);
    }

    static void PassMonth()
    {
        // Hour 23 of day 30 followed by twenty ticks is what the month tests rely on to reach a
        // new month.
        Raiders.MiscGameData.day = 30;
        Raiders.MiscGameData.hour = 23;
        Program.Run("tick 20");
    }

    /// <summary>The leader falls in a battle: when the battle screen closes, the game is over
    /// without succession, and another raider leads with it.</summary>
    [Fact]
    public void ALeaderLostInBattleEndsTheGameOrIsSucceeded()
    {
        // The same battle is fought twice, first without succession and then with it.
        foreach (bool succession in new[] { false, true })
        {
            NewGame.Start();
            Raiders.MiscGameData.successionAllowed = succession;
            DefendTheHideout(EnemyParty(0));
            Program.Run("click CombatUI.AutoResolveToggle");
            TickToTheEnd();
            // The leader is killed after the battle ends but before the end button, so the loss is
            // settled when the screen closes.
            Lists.PlayerUnits.First(u => u.isPlayerLeader).UnitKill(0);

            Assert.Equal("", Program.Run("click CombatUI.EndCombatButton"));

            // Without succession the game over screen opens and the organization has no leader;
            // with it, another raider leads with rank 3.
            Assert.Equal(!succession, GameOverScreen.instance.gameObject.activeSelf);
            Assert.Equal(succession, Raiders.MiscGameData.organizationHasLeader);
            if (succession)
                Assert.Equal(3, Lists.PlayerUnits.Single(u => u.isPlayerLeader).unitRank);
            else
                Assert.Contains("ResultLabel: " + GameText.youHaveDied, Program.Run("show GameOverScreen"));
        }

        // Felled while both sides still stand, without succession: a defeat, whatever the last
        // battle gave. Type 20 makes the blow kill.
        NewGame.Start();
        Raiders.MiscGameData.successionAllowed = false;
        // humanWon is set to true first, so the defeat below cannot come from an earlier value.
        Combat.humanWon = true;
        DefendTheHideout(EnemyParty(0, 0));
        Unit leader = Combat.PlayerList.Single(u => u.isPlayerLeader);
        Combat.combatType = 20;
        // One enemy strikes the leader at 1 hit point with action 0, and the blow ends the battle
        // at once.
        Combat.AttackingUnit = Combat.EnemyList[0];
        Combat.SelectedAction = new Action(0);
        Combat.DefendingUnit = leader;
        leader.storedHitPoints = 1;
        Combat.ApplyDamage(Combat.EnemyList[0], leader, false);
        Assert.True(Combat.combatOver && leader.wasKilled);
        // Thirty ticks let the battle screen show its result.
        Program.Run("tick 30");
        Assert.Contains("ResultLabel: " + GameText.defeat, Program.Run("show CombatUI"));
    }

    [Fact]
    public void DuelsAlwaysKillAndTheFightPitNever()
    {
        NewGame.Start();
        DefendTheHideout(EnemyParty(0, 0, 0));
        // Three enemies are needed, because each combat type below takes the first one still
        // standing.
        Unit attacker = Combat.PlayerList[0];
        Combat.AttackingUnit = attacker;
        Combat.SelectedAction = new Action(0);

        foreach (int type in new[] { 20, 21, 22 })
        {
            Combat.combatType = type;
            Unit defender = Combat.EnemyList.First(u => !u.wasDefeated);
            Combat.DefendingUnit = defender;
            // At 1 hit point any blow defeats the unit; type 22 leaves it alive, while types 20
            // and 21 kill it.
            defender.storedHitPoints = 1;
            Combat.ApplyDamage(attacker, defender, false);
            Assert.True(defender.wasDefeated);
            Assert.Equal(type != 22, defender.wasKilled);
        }
    }
}
