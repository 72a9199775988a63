/*
 * Runs turn-based battles between the player's side and the computer's side, with every piece of
 * per-battle state kept in static fields that the combat UI reads and calls back into.
 * BuildFightLists sorts incoming units into fighting, reserve, melee front-row and ranged back-row
 * lists and builds the initiative order. StartCombat resets units, applies start-of-battle perk
 * effects and calls Turn. Each Turn takes the head of InitiativeList as AttackingUnit;
 * computer-driven units go through ChooseAction into ExecuteAction, while human units wait for
 * input. EndTurn drops the actor from initiative and runs EndRound when the list empties.
 * CheckEndCombat, run at the start of every Turn, closes the battle once either side's list is
 * empty.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using SavegameFunctions;
using TMPro;

public static class Combat
{
    /// <summary>
    /// Set to 1 by StartCombat and raised by one in EndRound each time the initiative list runs
    /// out.
    /// </summary>
    public static int round = 0;
	/// <summary>
	/// Counts turns across the whole battle and is not reset per round; Turn raises it only when
	/// the battle is not over.
	/// </summary>
	public static int turn = 0;

	/// <summary>
	/// Four slots per row; the reach table in CheckIfCanReachUnitInRow only has cases for positions
	/// 0 to 3.
	/// </summary>
	public static int rowMax = 4;

	/// <summary>
	/// Selects rule variants throughout the class: types 20, 21 and 22 skip human shields and
	/// change kill, journal and fate rules; types 10, 15 and 30 draw player ammo from the first
	/// player base instead of the selected party.
	/// </summary>
	public static int combatType = 0;

	/// <summary>
	/// Written by CheckEndCombat from which side's list ran empty and read by FinalizeDefeatedFate
	/// for prisoner and defector rules.
	/// </summary>
	public static bool humanWon = false;
	public static bool partyDuel = false;
	/// <summary>
	/// When true, StartCombat marks the player's units as computer-assumed, so Turn sends them
	/// through ChooseAction instead of waiting for input.
	/// </summary>
	public static bool autoResolve = false;
	public static bool eventCombat = false;

	/// <summary>
	/// Both counters are cleared by StartCombat at the beginning of each battle.
	/// </summary>
	public static int fearGained = 0;
	public static int infamyGained = 0;
	/// <summary>
	/// Raised by DefeatUnit when an enemy falls; Ganker multiplies it into the bonus of player-side
	/// perk holders.
	/// </summary>
	public static int playerDefeatsForMatch = 0;
	/// <summary>
	/// Raised by DefeatUnit when a player-owned unit falls; feeds Ganker for the computer side.
	/// </summary>
	public static int computerDefeatsForMatch = 0;

	/// <summary>
	/// Cleared at the start of every turn and by UpTheGut.
	/// </summary>
	public static bool allowAttackingSecondRow = false;
	public static bool actionSelected = false;
	public static bool combatStarted = false;
	/// <summary>
	/// Once true, Turn stops picking attackers; set by CheckEndCombat when a side is empty, or
	/// directly by DefeatUnit when the player leader dies without succession.
	/// </summary>
	public static bool combatOver = false;
	public static bool humanTurn = false;
	/// <summary>
	/// Set by CriticalDamageRoll and cleared by both Turn and EndTurn, so it only describes the
	/// attack in progress.
	/// </summary>
	public static bool criticalHit = false;
	/// <summary>
	/// Set while BleedUnits deals bleed damage and cleared at EndTurn.
	/// </summary>
	public static bool unitBleedingTime = false;

	/// <summary>
	/// With TauntingUnit, redirects computer attackers' targeting in DetermineDefendingUnit and
	/// ChooseWeakestUnit. Only one taunter exists at a time; the flag is cleared when that unit is
	/// defeated or a new battle starts.
	/// </summary>
	public static bool tauntCalled = false;
	/// <summary>
	/// Set by RollTheDice and cleared at every EndTurn, so the ChooseAction check against action
	/// 322 only covers the rest of the same turn.
	/// </summary>
	public static bool rollTheDiceActivated = false;
	/// <summary>
	/// Once-per-battle flags for the explosive trap and the mortar strike; ChooseAction refuses or
	/// forces those actions based on them.
	/// </summary>
	public static bool trapDetonated = false;
	public static bool artilleryCalled = false;
	/// <summary>
	/// One bugle use per side per battle, enforced in CheckIfTargetValid case 243.
	/// </summary>
	public static bool bugleUsedPlayer = false;
	public static bool bugleUsedEnemy = false;

	/// <summary>
	/// Battle context. ResetAllCombatExperience walks the units of each one that is set, and Reload
	/// and CheckAvailableAmmo draw ammo from SelectedPlayerParty outside base combat types.
	/// </summary>
	public static Party SelectedPlayerParty;
	public static NPCParty SelectedEnemyParty;
	public static Location SelectedLocation;
	public static Tile SelectedCombatTile;
	public static RaiderHideout SelectedRaiderBase;

	/// <summary>
	/// Every unit in the battle, reserves included, deduplicated in StartCombat. It drives the
	/// resets, the death-count perks, StubbornBastard and the end-of-battle fate.
	/// </summary>
	public static List<Unit> MasterList = new List<Unit>();
	/// <summary>
	/// Units still to act this round, highest initiative first; index 0 is always the next
	/// AttackingUnit. EndRound rebuilds it once it empties.
	/// </summary>
	public static List<Unit> InitiativeList = new List<Unit>();
	/// <summary>
	/// Units actively fighting on each side. An empty list ends the battle in CheckEndCombat.
	/// </summary>
	public static List<Unit> PlayerList = new List<Unit>();
	public static List<Unit> EnemyList = new List<Unit>();
	/// <summary>
	/// Units not assigned to the fight; ReplaceDeadUnitFromReserves moves matching ones into the
	/// fight when a unit falls or retreats.
	/// </summary>
	public static List<Unit> PlayerReserveList = new List<Unit>();
	public static List<Unit> EnemyReserveList = new List<Unit>();
	/// <summary>
	/// Copied from Lists.HumanShields outside types 20 to 22. While it is non-empty, computer
	/// attackers target only shields and skip the scripted and perk stages of ChooseAction.
	/// </summary>
	public static List<Unit> HumanShieldList = new List<Unit>();
    /// <summary>
    /// Holds every incoming player unit, assigned or not, as of the last BuildFightLists call.
    /// </summary>
    public static List<Unit> LostUnitList = new List<Unit>();

	/// <summary>
	/// Melee units stand in the front rows and ranged units in the back rows. A unit's index in its
	/// row is the position CheckIfCanReachUnitInRow uses.
	/// </summary>
	public static List<Unit> PlayerFrontRow = new List<Unit>();
	public static List<Unit> EnemyFrontRow = new List<Unit>();
	public static List<Unit> PlayerBackRow = new List<Unit>();
	public static List<Unit> EnemyBackRow = new List<Unit>();
	/// <summary>
	/// Used as the defender row by CheckIfTargetValid for computer attackers whenever it is
	/// non-empty.
	/// </summary>
	public static List<Unit> HumanShieldRow = new List<Unit>();

	public static Unit SelectedPlayerUnit;
	public static Unit SelectedEnemyUnit;
	/// <summary>
	/// The acting unit and its current target. Most helpers below read these implicitly, so both
	/// must be set before ExecuteAction, AttackRoll or ApplyDamage run.
	/// </summary>
	public static Unit AttackingUnit;
    public static Unit DefendingUnit;

	/// <summary>
	/// The action being resolved. ExecuteAction switches on its actionNumber, and ApplyDamage and
	/// CheckIfTargetValid change their rules based on it.
	/// </summary>
	public static Action SelectedAction;
    /// <summary>
    /// The unit that last used Taunt; cleared when DefeatUnit defeats it.
    /// </summary>
    public static Unit TauntingUnit;

    /// <summary>
    /// Defeated enemies who switch sides after a player win. FinalizeDefeatedFate adds at most
    /// three per battle.
    /// </summary>
    public static List<Unit> DefectorList = new List<Unit>();
    public static List<Item> LootedEquipment = new List<Item>();
    public static List<Modification> LootedModifications = new List<Modification>();


    public static void InflictFortificationDamageOnAttackers(Party _party, Location _location)
    {
        // The location decides how many attackers are hit and by what percentage.
        int numberOfFortificationUnits = _location.GetFortificationUnitsAmount();
        int unitDamage = _location.GetFortificationsUnitDamage();

        // Hits the first N attached units in list order, where N is the fortification unit count;
        // a smaller party just ends the loop early.
        for (int i = 0; i < numberOfFortificationUnits; i++)
        {
            if (i >= _party.UnitsAttached.Count)
            {
                break;
            }
            _party.UnitsAttached[i].SelectInjury(2);
            _party.UnitsAttached[i].wasInjuredByFortification = true;
            // Integer percentage of current stored hit points: 45 hit points at 20 percent lose
            // 45*20/100 = 9 and keep 36.
            _party.UnitsAttached[i].storedHitPoints -= ((_party.UnitsAttached[i].storedHitPoints * unitDamage) / 100);
        }
    }
    public static void InflictAtrocityDamageOnAll(bool _expeditionAttack)
    {
        // The player party is hit unless the attack is an expedition attack, in which case the
        // enemy party takes the party-wide damage instead.
        Party _party = SelectedPlayerParty;
        if (_expeditionAttack)
        {
            _party = SelectedEnemyParty;
        }

        foreach (Unit u in _party.UnitsAttached)
        {
            // storedHitPoints / 4 is integer division before the float is formed, so 30 hit points
            // lose 7 and keep 23.
            float _spred = (u.storedHitPoints / 4);
            u.storedHitPoints = u.storedHitPoints -(int) _spred;
            u.wasInjuredByWMD = true;
        }
        foreach (Unit u in SelectedLocation.UnitsAttached)
        {
            // Units at the location lose half their stored hit points with integer division: 31
            // becomes 15.
            u.storedHitPoints = u.storedHitPoints / 2;
            u.wasInjuredByWMD = true;
        }
    }
    #region FIGHTLISTS
    public static void BuildFightLists(List<Unit> _playerList, List<Unit> _enemyList)
    {
        // Every fight list is cleared first, so repeated calls rebuild the layout from scratch
        // instead of appending to the last battle's lists.
        PlayerList.Clear();
        EnemyList.Clear();
        PlayerReserveList.Clear();
        EnemyReserveList.Clear();
        HumanShieldList.Clear();

        PlayerFrontRow.Clear();
        EnemyFrontRow.Clear();
        PlayerBackRow.Clear();
        EnemyBackRow.Clear();
        HumanShieldRow.Clear();
        LostUnitList.Clear();

        // Distinct drops repeated entries so no unit is placed twice. Assigning the result to the
        // parameter leaves the caller's list unchanged.
        _playerList = _playerList.Distinct().ToList();
        _enemyList = _enemyList.Distinct().ToList();

        // A unit's isAssignedToCombat flag alone decides whether it fights now or waits in
        // reserve.
        foreach (Unit u in _playerList)
        {
            if (u.isAssignedToCombat)
            {
                PlayerList.Add(u);
            }
            LostUnitList.Add(u);
        }
        foreach (Unit u in _enemyList)
        {
            if (u.isAssignedToCombat)
            {
                EnemyList.Add(u);
            }
        }
        foreach (Unit u in _playerList)
        {
            if (!u.isAssignedToCombat)
            {
                PlayerReserveList.Add(u);
            }
        }
        foreach (Unit u in _enemyList)
        {
            if (!u.isAssignedToCombat)
            {
                EnemyReserveList.Add(u);
            }
        }

        // Human shields are not brought into combat types 20, 21 and 22.
        if (combatType != 20 && combatType != 21 && combatType != 22)
        {
            foreach (Unit u in Lists.HumanShields)
            {
                HumanShieldList.Add(u);
            }
        }

        // Melee units form the front row and ranged units the back row, keeping list order, which
        // later becomes each unit's reach position.
        foreach (Unit u in PlayerList)
        {
            if (!u.isRanged && u.isAssignedToCombat)
            {
                PlayerFrontRow.Add(u);
            }
        }
        foreach (Unit u in EnemyList)
        {
            if (!u.isRanged && u.isAssignedToCombat)
            {
                EnemyFrontRow.Add(u);
            }
        }
        foreach (Unit u in PlayerList)
        {
            if (u.isRanged && u.isAssignedToCombat)
            {
                PlayerBackRow.Add(u);
            }
        }
        foreach (Unit u in EnemyList)
        {
            if (u.isRanged && u.isAssignedToCombat)
            {
                EnemyBackRow.Add(u);
            }
        }

        if (combatType != 20 && combatType != 21 && combatType != 22)
        {
            foreach (Unit u in HumanShieldList)
            {
                HumanShieldRow.Add(u);
            }
        }

        // Initiative is built from the active lists only, so reserves never act until they are
        // brought in and a new round starts.
        BuildInitiativeList(PlayerList, EnemyList);
    }
    public static void BuildInitiativeList(List<Unit> _playerList, List<Unit> _enemyList)
    {
        // Only assigned units from both sides enter, and Distinct drops a unit passed in twice.
        InitiativeList.Clear();
        foreach (Unit u in _playerList)
        {
            if (u.isAssignedToCombat)
            {
                InitiativeList.Add(u);
            }
        }
        foreach (Unit u in _enemyList)
        {
            if (u.isAssignedToCombat)
            {
                InitiativeList.Add(u);
            }
        }
        InitiativeList = InitiativeList.Distinct().ToList();

        // Sorts by GetInitiative in descending order: initiatives 7, 12 and 9 act in the order 12,
        // 9, 7. List.Sort is not stable, so units with equal initiative may come in either order.
        InitiativeList.Sort((x, y) => y.GetInitiative().CompareTo(x.GetInitiative()));
    }
    private static void UpdateInitiativeAfterTurn()
    {
        // The unit that just acted is taken out, along with anyone defeated during its turn, so
        // index 0 becomes the next actor.
        InitiativeList.Remove(AttackingUnit);
        InitiativeList.RemoveAll(item => item.wasDefeated == true);

        // An empty list means everyone has acted; EndRound rebuilds it before Turn reads
        // InitiativeList[0] again.
        if (InitiativeList.Count == 0)
        {
            EndRound();
        }

        CombatUI.instance.PopulateInitiativeGrid();
    }
    /// <summary>
    /// Brings one reserve unit of the same kind, ranged for ranged and melee for melee, into the
    /// fallen unit's side. If no reserve of that kind exists, nothing changes.
    /// </summary>
    private static void ReplaceDeadUnitFromReserves(Unit _defeatedUnit)
    {
        //---- PlayerList ---- //
        if (!_defeatedUnit.isPlayerOwned && EnemyReserveList.Count == 0)
        {
            return;
        }

        //---- EnemyList ---- //
        if (_defeatedUnit.isPlayerOwned && PlayerReserveList.Count == 0)
        {
            return;
        }


        // Only one of the ranged and melee branches can match a given unit, so this flag only has
        // to end the search within that branch.
        bool completeBool = false;

        if(!_defeatedUnit.isPlayerOwned)
        {
            if(_defeatedUnit.isRanged)
            {
                foreach (Unit u in EnemyReserveList)
                {
                    if (u.isRanged)
                    {
                        // The newcomer is appended to the side list and its row, so it takes the
                        // last position there. It is not added to InitiativeList and first acts
                        // after the next round's rebuild.
                        EnemyList.Add(u);
                        u.isAssignedToCombat = true;
                        EnemyBackRow.Add(u);
                        completeBool = true;

                        // Removing promoted units changes the list being enumerated, so the break
                        // right after must stay: another pass of the foreach would throw.
                        PlayerReserveList.RemoveAll(item => item.isAssignedToCombat == true);
                        EnemyReserveList.RemoveAll(item => item.isAssignedToCombat == true);
                        
                        CombatUI.instance.ShowReservePortrait(u);
                        CombatUI.instance.StartCoroutine(CombatUI.instance.WaitToHideReservePortraits());
                    }
                    if (completeBool)
                    {
                        break;
                    }
                }
            }
            if (!_defeatedUnit.isRanged)
            {
                foreach (Unit u in EnemyReserveList)
                {
                    if (!u.isRanged)
                    {
                        EnemyList.Add(u);
                        EnemyFrontRow.Add(u);
                        u.isAssignedToCombat = true;
                        completeBool = true;

                        PlayerReserveList.RemoveAll(item => item.isAssignedToCombat == true);
                        EnemyReserveList.RemoveAll(item => item.isAssignedToCombat == true);

                        CombatUI.instance.ShowReservePortrait(u);
                        CombatUI.instance.StartCoroutine(CombatUI.instance.WaitToHideReservePortraits());
                    }
                    if (completeBool)
                    {
                        break;
                    }
                }
            }                
        }
        // Player-side replacements also write log entries 104 and 1000, which the enemy side does
        // not.
        if(_defeatedUnit.isPlayerOwned)
        {
            if (_defeatedUnit.isRanged)
            {
                foreach (Unit u in PlayerReserveList)
                {
                    if (u.isRanged)
                    {
                        PlayerList.Add(u);
                        PlayerBackRow.Add(u);
                        u.isAssignedToCombat = true;
                        completeBool = true;
                        CombatUI.instance.CombatLogEntry(104, u, 0);
                        CombatUI.instance.CombatLogEntry(1000, null, 0);

                        PlayerReserveList.RemoveAll(item => item.isAssignedToCombat == true);
                        EnemyReserveList.RemoveAll(item => item.isAssignedToCombat == true);

                        CombatUI.instance.ShowReservePortrait(u);
                        CombatUI.instance.StartCoroutine(CombatUI.instance.WaitToHideReservePortraits());
                    }
                    if (completeBool)
                    {
                        break;
                    }
                }
            }
            if (!_defeatedUnit.isRanged)
            {
                foreach (Unit u in PlayerReserveList)
                {
                    if (!u.isRanged)
                    {
                        PlayerList.Add(u);
                        PlayerFrontRow.Add(u);
                        u.isAssignedToCombat = true;
                        completeBool = true;
                        CombatUI.instance.CombatLogEntry(104, u, 0);
                        CombatUI.instance.CombatLogEntry(1000, null, 0);

                        PlayerReserveList.RemoveAll(item => item.isAssignedToCombat == true);
                        EnemyReserveList.RemoveAll(item => item.isAssignedToCombat == true);

                        CombatUI.instance.ShowReservePortrait(u);
                        CombatUI.instance.StartCoroutine(CombatUI.instance.WaitToHideReservePortraits());
                    }
                    if (completeBool)
                    {
                        break;
                    }
                }
            }
        }
    }
    #endregion
    #region COMBAT SETUP
    /// <summary>
    /// Needs BuildFightLists to have filled the player, enemy and reserve lists first. Resets every
    /// per-battle counter and flag, then prepares each unit before the first Turn.
    /// </summary>
    public static void StartCombat()
	{
        CombatUI.instance.LargeSideExplosionOff();

        CombatUI.instance.CombatLogEntry(103, null, 0);
        CombatUI.instance.CombatLogEntry(1000, null, 0);

        combatStarted = true;
        combatOver = false;
        round = 1;
		turn = 0;

		fearGained = 0;
		infamyGained = 0;
        playerDefeatsForMatch = 0;
        computerDefeatsForMatch = 0;

		DefectorList.Clear();
		LootedEquipment.Clear();
		LootedModifications.Clear();

		trapDetonated = false;
		artilleryCalled = false;
		bugleUsedPlayer = false;
		bugleUsedEnemy = false;
		unitBleedingTime = false;
		tauntCalled = false;

		// MasterList is rebuilt from all four lists and deduplicated, so reserve units also get
		// their per-battle resets.
		MasterList.Clear();

		foreach (Unit u in PlayerList)
		{
			MasterList.Add(u);
		}
		foreach (Unit u in EnemyList)
		{
			MasterList.Add(u);
		}
		foreach (Unit u in PlayerReserveList)
		{
			MasterList.Add(u);
		}
		foreach (Unit u in EnemyReserveList)
		{
			MasterList.Add(u);
		}

		MasterList = MasterList.Distinct().ToList();

		// Only the player's active units reload here, drawing on inventory ammo; ResetAllUnits
		// later refills computer-owned ranged weapons for free.
		foreach (Unit u in PlayerList)
		{
			Reload(u);
		}

        foreach (Unit u in MasterList)
        {
            // Every unit starts at 50; each failed StaunchBleeding attempt raises it by 10, up to
            // 100.
            u.chanceToStopBleeding = 50;
        }

        foreach (Unit u in MasterList)
        {
            // Counts battles fought, reserves included.
            u.fights += 1;
        }

        foreach (Unit u in MasterList)
        {
			u.PopulateActions();
			// The trap action is appended after PopulateActions, so it lands at the end of
			// ActionsAvailable.
			AddTrapActionIfAvailable(u);
		}

        foreach (Unit u in MasterList)
        {
            u.hasRetreated = false;
        }

        // matchDefeats is cleared for all player units, not only those in this battle.
        foreach (Unit player in Lists.PlayerUnits)
        {
            player.matchDefeats = 0;
        }

        ResetAllCombatExperience();
        // ResetAllUnits zeroes the bonuses the following perk calls set, such as rockAndRollBonus
        // and whatsWrongPenalty, so it must come first or those bonuses would be wiped.
        ResetAllUnits();
        // Each start-of-battle perk runs once per side: the lone-list calls act on that side's own
        // units, and the paired calls take the perk holders' side first and the opposing side
        // second.
        RockAndRoll(PlayerList);
        RockAndRoll(EnemyList);
        CorneredTiger(PlayerList);
        CorneredTiger(EnemyList);
        WhatsWrong(PlayerList, EnemyList);
        WhatsWrong(EnemyList, PlayerList);
        ShitDisturber(PlayerList);
        ShitDisturber(EnemyList);
        OppositesAttractMasochist(PlayerList, EnemyList);
        OppositesAttractMasochist(EnemyList, PlayerList);
        OppositesAttractHellion(PlayerList, EnemyList);
        OppositesAttractHellion(EnemyList, PlayerList);

        CombatUI.instance.CombatLogEntry(1000, null, 0);

        CombatUI.instance.PopulateUnitGrids(PlayerList, EnemyList);
		CombatUI.instance.PopulateInitiativeGrid();

		// The flag is set on both player lists either way, so a previous auto-resolved battle
		// cannot leave units under computer control.
		if (autoResolve)
		{
			foreach (Unit u in PlayerList)
			{
				u.isComputerAssumed = true;
			}
			foreach (Unit u in PlayerReserveList)
			{
				u.isComputerAssumed = true;
			}
		}
		else
		{
			foreach (Unit u in PlayerList)
			{
				u.isComputerAssumed = false;
			}
			foreach (Unit u in PlayerReserveList)
			{
				u.isComputerAssumed = false;
			}
		}
        // Starts the first turn. A side that comes with nobody (an empty garrison) loses at once.
        Turn();
	}
	#endregion
	#region TURN PHASE
	/// <summary>
	/// Starts one unit's turn. Per-turn bonuses are cleared, the battle is checked for an end,
	/// and the next unit is picked. A stunned or exhausted unit
	/// loses its turn to an animation. Computer-driven units then choose and run an action right
	/// away, and human units wait for input.
	/// </summary>
	public static void Turn()
	{
        // Clears the single-attack modifiers left by the previous actor before anything else reads
        // unit stats.
        ResetAllUnitsAfterTurn();
        AttackingUnit = null;
		DefendingUnit = null;
		SelectedAction = null;

		allowAttackingSecondRow = false;
		criticalHit = false;
        CombatUI.instance.LargeSideExplosionOff();

        CombatUI.instance.UnitProfilePanelAttack.gameObject.SetActive(false);
        CombatUI.instance.UnitProfilePanelDefend.gameObject.SetActive(false);

        // Runs before DetermineAttackingUnit so a battle emptied by the last action ends here,
        // before an empty InitiativeList is read.
        CheckEndCombat();

        if (!combatOver)
        {
            turn += 1;
            // OldSport is checked every turn for both sides, so its bonus can switch on mid-battle
            // as soon as a perk holder drops low.
            OldSport(PlayerList);
            OldSport(EnemyList);
            DetermineAttackingUnit();

            // A stunned unit gets only the stun animation; no action is chosen.
            if (AttackingUnit.isStunned)
            {
                CombatUI.instance.StunnedMovement(AttackingUnit);
                return;
            }
            // Zero or negative stamina costs the turn: ResetStamina refills it and plays the
            // exhausted animation. HoldMyBeer sets stamina to 0 on purpose, which leads here on
            // that unit's next turn.
            if (AttackingUnit.storedStamina <= 0) // Unit has to reset stamina
            {
                ResetStamina(AttackingUnit);
                return;
            }
            // Computer-owned and computer-assumed units act at once; for human units
            // DetermineAttackingUnit has already opened the command bar.
            if(!AttackingUnit.isPlayerOwned || AttackingUnit.isComputerAssumed)
            {
                ChooseAction();
            }
        }
	}
	public static void EndTurn()
	{
		// Clears flags that describe only the turn just finished.
		criticalHit = false;
		rollTheDiceActivated = false;
		unitBleedingTime = false;

        CombatUI.instance.ChooseTargetLabel.gameObject.SetActive(false);
        CombatUI.instance.RegularCursor();
		// May run EndRound when this was the last unit of the round, so the next Turn sees a
		// rebuilt initiative list.
		UpdateInitiativeAfterTurn();

		foreach (CombatUnit u in CombatUI.instance.CombatUnitList)
		{
			u.ActionText.text = "";
		}
        // Every end of turn starts the next turn directly, which also runs the end-of-battle
        // check.
        Turn();

	}
	public static void SkipTurn()
	{
        // Logs the skip and passes through the normal end-of-turn path, so initiative and
        // battle-end checks still happen. SurrenderCombat uses it too.
        CombatUI.instance.CombatLogEntry(1000, null, 0);
        CombatUI.instance.CombatLogEntry(102, AttackingUnit, 0);

        EndTurn();
	}
	public static void EndRound()
	{
        CombatUI.instance.CombatLogEntry(1000, null, 0);
        CombatUI.instance.CombatLogEntry(101, null, 0);
        CombatUI.instance.CombatLogEntry(1000, null, 0);

        // Order matters: bleeding runs first so units it defeats are gone before initiative is
        // rebuilt from the surviving and newly promoted units.
        round++;
        BleedUnits(PlayerList);
        BleedUnits(EnemyList);

        BuildInitiativeList(PlayerList, EnemyList);

        // Cooldowns only tick for units in the freshly rebuilt InitiativeList, so reserves' action
        // cooldowns do not change.
        CountdownCooldowns();
        CountdownBuffs(PlayerList);
        CountdownBuffs(EnemyList);

        // StubbornBastard runs over MasterList, so reserves and units already taken out of the
        // fight are rolled as well.
        StubbornBastard(MasterList);
    }
    #endregion
    #region UNITS
    /// <summary>
    /// Returns every unit in MasterList to a clean combat state: all modifiers and status flags
    /// zeroed, hooked shields returned, stamina refilled, actions reset. Runs at StartCombat and
    /// again in CheckEndCombat, so nothing carries between battles.
    /// </summary>
    private static void ResetAllUnits()
	{
        foreach (Unit u in MasterList)
        {
            u.shieldsUpCombatBonus = 0;
            u.guardedStanceCombatBonus = 0;
            u.guardsUpBonus = 0;
            u.inspirationBonus = 0;
            u.bugleBonus = 0;
            u.inhalerBonus = 0;

            u.bangCockPenalty = 0;
            u.harshLanguagedPenalty = 0;
            u.kneeCapPenalty = 0;

            u.heavyAttackPenalty = 0;
            u.heavyAttackDamageBonus = 0;
            u.cleavelandPenalty = 0;
            u.cleavelandBonus = 0;
            u.strenghtInNumbersBonus = 0;
            u.heartStopperBonus = 0;
            u.grandSlamPenalty = 0;
            u.grandSlamDamageBonus = 0;
            u.headShotPenalty = 0;
            u.headShotDamageBonus = 0;
            u.throughTheSeamsPenalty = 0;
            u.armorPiercingPenalty = 0;
            u.suppressionPenalty = 0;
            u.wreckArmorPenalty = 0;

            u.walkingBunkerBonus = 0;
            u.strongBackBonus = 0;
            u.strongBackPenalty = 0;
            u.idiotsBellowBonus = 0;
            u.idiotsBellowPenalty = 0;

            u.wildThingBonus = 0;
            u.riskyBusinessBonus = 0;
            u.riskyBusinessPenalty = 0;
            u.dickheadBonus = 0;
            u.iSpitAtTheeBonus = 0;
            u.bornToKillBonus = 0;
            u.doUntoOthersBonus = 0;
            u.gankerBonus = 0;
            u.seeYouInHellBonus = 0;
            u.holdMyBeerBonus = 0;
            u.howsTheBreathBonus = 0;
            u.rockAndRollBonus = 0;
            u.cornedTigerBonus = 0;
            u.whatsWrongPenalty = 0;
            u.oldSportBonus = 0;
            u.shitDisturberBonus = 0;
            u.rollTheDiceBonus = 0;
            u.doctorDeathBonus = 0;
            u.noGumptionBonus = 0;
            u.grandpaSnuffBonus = 0;
            u.theDepartedBonus = 0;
            u.heWasAnAssholeBonus = 0;
            u.oppositesAttractMasochistBonus = 0;
            u.oppositesAttractHellionBonus = 0;

            u.armorBypassed = false;

            u.isBleeding = false;
            u.isBleedingMore = false;
            u.isStunned = false;

            u.wasBangCocked = false;
            u.wasHarshLanguaged = false;
            u.wasKneeCapped = false; ;
            u.wasStunned = false;
            u.wasSuppressed = false;
            u.wasArmorWrecked = false;
            u.wasBled = false;

            u.isHitBonused = false;
            u.wasInjuredByFortification = false;
            u.wasInjuredByWMD = false;
            u.wasDefeated = false;

            if(u.wasShieldHooked)
            {
                // A shield hooked away by ShieldHook is handed back here; nothing else in this
                // class returns it.
                u.ReturnShieldFromHook();
            }

            u.storedStamina = u.GetStamina();

            foreach (Action a in u.ActionsAvailable)
            {
                a.ActionReset();
            }

            // Only computer-owned ranged units get a free full magazine; player ammo is refilled
            // through Reload from inventory.
            if(u.isRanged && u.WeaponEquipped.Count != 0 && !u.isPlayerOwned)
            {
                u.WeaponEquipped[0].ammo = u.WeaponEquipped[0].GetWeaponAmmoCapacity();
            }

            // Recomputes perk-derived values after the fields above were zeroed.
            u.RefreshPerkBonuses();
        }
	}
	/// <summary>
	/// Clears only the modifiers that one action sets for one attack (heavy attacks, head shot,
	/// armor bypass, per-attack perk bonuses). Buffs with countdowns and status penalties such as
	/// suppression survive to later turns.
	/// </summary>
	private static void ResetAllUnitsAfterTurn()
	{
        allowAttackingSecondRow = false;

        foreach (Unit u in MasterList)
        {
            u.heavyAttackPenalty = 0;
            u.heavyAttackDamageBonus = 0;
			u.cleavelandPenalty = 0;
			u.cleavelandBonus = 0;
			u.heartStopperBonus = 0;
			u.grandSlamPenalty = 0;
			u.grandSlamDamageBonus = 0;
			u.headShotPenalty = 0;
			u.headShotDamageBonus = 0;
			u.throughTheSeamsPenalty = 0;
			u.armorPiercingPenalty = 0;

			u.doUntoOthersBonus = 0;
			u.seeYouInHellBonus = 0;
			u.holdMyBeerBonus = 0;
            u.grandpaSnuffBonus = 0;
            u.armorBypassed = false;
            u.RefreshPerkBonuses();
        }
    }
    private static void CheckEndCombat()
    {
        // RemoveUnits(true) first takes defeated and retreated units out of the lists, so the
        // counts below reflect who can still fight.
        RemoveUnits(true);

        if (PlayerList.Count <= 0)
        {
            combatOver = true;
        }
        if (EnemyList.Count <= 0)
        {
            combatOver = true;
        }
        // combatOver can already be true here, set by DefeatUnit when a leader is killed, while
        // both lists still hold units. humanWon then keeps the false that CombatUI.OpenCombat gave
        // it: the battle is lost.
        if (combatOver)
        {
            // If both lists are empty at once, for example after a bomb vest hits everyone,
            // humanWon is set false and then true here, so the human wins.
            if (PlayerList.Count <= 0)
            {
                humanWon = false;
            }
            if (EnemyList.Count <= 0)
            {
                humanWon = true;
            }
            if (humanWon)
            {
                // Combat types 20, 21 and 22 write journal entry 61; all others write 60.
                if (combatType == 20 || combatType == 21 || combatType == 22)
                {
                    News.AddOtherJournal(61, GameText.victory, 0);
                }
                else
                {
                    News.AddOtherJournal(60, GameText.victory, 0);
                }
            }
            else
            {
                if (combatType == 20 || combatType == 21 || combatType == 22)
                {
                    News.AddOtherJournal(61, GameText.defeat, 0);
                }
                else
                {
                    News.AddOtherJournal(60, GameText.defeat, 0);
                }
            }

            //DEFEATED UNITS FATE
            FinalizeDefeatedFate(MasterList); //Not to be confused with Reserves
            // Human shields are kept only when the human wins.
            if (!humanWon)
            {
                Lists.HumanShields.Clear();
            }

            GameSounds.instance.PlayTomsDrums();
            CombatUI.instance.LargeSideExplosionOff();

            // A final reset clears buffs and status effects before units return to the map.
            ResetAllUnits();
            CombatUI.instance.EndCombatButton.gameObject.SetActive(true);
            CombatUI.instance.CommandBar.gameObject.SetActive(false);
            CombatUI.instance.CommandDescriptionBar.gameObject.SetActive(false);
            CombatUI.instance.InitiativeBar.gameObject.SetActive(false);
            CombatUI.instance.PlayerReserves.gameObject.SetActive(false);
            CombatUI.instance.EnemyReserves.gameObject.SetActive(false);
            CombatUI.instance.UnitProfilePanelAttack.gameObject.SetActive(false);
            CombatUI.instance.UnitProfilePanelDefend.gameObject.SetActive(false);
            CombatUI.instance.PartyAmmoPanel.gameObject.SetActive(false);
            foreach (Unit u in MasterList)
            {
                u.isAssignedToCombat = false;
            }

            // Stored hit points are set back to GetHitPoints for every unit in MasterList, killed
            // ones included.
            foreach (Unit u in MasterList)
            {
                u.storedHitPoints = u.GetHitPoints();
            }
        }
    }
	private static void ResetStamina(Unit _receivingUnit)
	{
        CombatUI.instance.CombatLogEntry(40, _receivingUnit, 0);
        // The refill costs the whole turn; Turn returns right after calling this.
        _receivingUnit.storedStamina = _receivingUnit.GetStamina();

        CombatUI.instance.ExhaustedMovement(_receivingUnit);
    }
    private static void BleedUnits(List<Unit> _list)
    {
        // Walks backward because ReplaceDeadUnitFromReserves appends to this same list; newcomers
        // land past the current index and are neither visited nor able to break the loop.
        for (int i = _list.Count - 1; i >= 0; i--)
        {
            if (_list[i].isBleeding && !_list[i].wasDefeated)
            {
                int _bleedAmount = GameData.bleedAmount;
                unitBleedingTime = true;
                // Heavier bleeding adds GameData.modBleed: with a bleed amount of 3 and modBleed
                // of 2 the unit loses 5, though the UI and log below show 3.
                if (_list[i].isBleedingMore)
                {
                    _list[i].storedHitPoints -= (_bleedAmount + GameData.modBleed);
                }
                else
                {
                    _list[i].storedHitPoints -= _bleedAmount;
                }
                CombatUI.instance.ActualDamage = _bleedAmount;
                CombatUI.instance.BleedingMovement(_list[i]);
                CombatUI.instance.CombatLogEntry(23, _list[i], _bleedAmount);
                if(_list[i].storedHitPoints <= 0)
                {
                    // Bleed deaths always set wasDefeated; wasKilled is skipped only in combat
                    // type 22, so FinalizeDefeatedFate lets those units live.
                    _list[i].wasDefeated = true;
                    CombatUI.instance.CombatLogEntry(93, _list[i], 0);
                    if (combatType != 22)
                    {
                        _list[i].wasKilled = true;
                    }
                    ReplaceDeadUnitFromReserves(_list[i]);
                }
            }
        }
        // False keeps the perk recalculations in RemoveUnits out of the combat log.
        RemoveUnits(false);
    }
    private static void CountdownCooldowns()
    {
        foreach (Unit u in InitiativeList)
        {
            foreach (Action a in u.ActionsAvailable)
            {
                // Each action counts its own cooldown down once per round.
                a.ActionCooldown();
            }
        }
    }
    private static void CountdownBuffs(List<Unit> _list)
    {
        foreach (Unit u in _list)
        {
            u.CountdownUnitBuffs();
        }
    }
	private static void RemoveUnits(bool _report)
	{
        //DEPARTED
        foreach (Unit _unit in PlayerList)
        {
            // Death-count perks are recalculated before anything is removed. HeWasAnAsshole scans
            // each list for defeated perk holders, so it only works while they are still in it.
            Dickhead(_unit, _report);
        }
        foreach (Unit _unit in EnemyList)
        {
            DickheadComputer(_unit, _report);
        }
        foreach (Unit _unit in PlayerList)
        {
            TheDeparted(_unit, _report);
        }
        foreach (Unit _unit in EnemyList)
        {
            TheDepartedComputer(_unit, _report);
        }
        foreach (Unit _unit in PlayerList)
        {
            // Player-side gankers scale with enemy defeats, computer-side ones with player
            // defeats.
            Ganker(_unit, playerDefeatsForMatch, _report);
        }
        foreach (Unit _unit in EnemyList)
        {
            Ganker(_unit, computerDefeatsForMatch, _report);
        }
        foreach (Unit _unit in PlayerList)
        {
            HeWasAnAsshole(_unit, PlayerList, _report);
        }
        foreach (Unit _unit in EnemyList)
        {
            HeWasAnAsshole(_unit, EnemyList, _report);
        }

        // Defeated and retreated units leave the active lists, rows and initiative; they stay in
        // MasterList for the end-of-battle fate.
        PlayerList.RemoveAll(item => item.wasDefeated == true);
        EnemyList.RemoveAll(item => item.wasDefeated == true);
        InitiativeList.RemoveAll(item => item.wasDefeated == true);

        PlayerList.RemoveAll(item => item.hasRetreated == true);
        EnemyList.RemoveAll(item => item.hasRetreated == true);
        InitiativeList.RemoveAll(item => item.hasRetreated == true);

        // Drops reserves that ReplaceDeadUnitFromReserves has already promoted.
        PlayerReserveList.RemoveAll(item => item.isAssignedToCombat == true);
        EnemyReserveList.RemoveAll(item => item.isAssignedToCombat == true);

        HumanShieldList.RemoveAll(item => item.wasDefeated == true);
        // Defeated shields are removed from the global hostage list too, not only from this
        // battle's copy.
        Lists.HumanShields.RemoveAll(item => item.wasDefeated == true);

        PlayerFrontRow.RemoveAll(item => item.wasDefeated == true);
        PlayerFrontRow.RemoveAll(item => item.hasRetreated == true);

        EnemyFrontRow.RemoveAll(item => item.wasDefeated == true);
        EnemyFrontRow.RemoveAll(item => item.hasRetreated == true);

        PlayerBackRow.RemoveAll(item => item.wasDefeated == true);
        PlayerBackRow.RemoveAll(item => item.hasRetreated == true);

        EnemyBackRow.RemoveAll(item => item.wasDefeated == true);
        EnemyBackRow.RemoveAll(item => item.hasRetreated == true);

        HumanShieldRow.RemoveAll(item => item.wasDefeated == true);

        // The grids are redrawn after every removal pass so the UI matches the trimmed lists.
        CombatUI.instance.PopulateUnitGrids(PlayerList, EnemyList);
		CombatUI.instance.PopulateInitiativeGrid();
	}
    /// <summary>
    /// Decides what happens to defeated units once the battle is over. Killed units die, with cause
    /// 3 in combat types 20 and 21 and 1 elsewhere. Defeated player units that survive a lost
    /// ordinary battle are taken prisoner to the first citadel, or die if it is captured. Surviving
    /// enemies may defect after a player win.
    /// </summary>
    private static void FinalizeDefeatedFate(List<Unit> _list)
    {
        foreach (Unit unit in _list)
        {
            // Applies to killed units on either side.
            if (unit.wasKilled)
            {
                if (combatType == 20 || combatType == 21)
                {
                    unit.UnitKill(3);
                }
                else
                {
                    unit.UnitKill(1);
                }
            }
            // Lost battles outside combat types 5, 7, 8, 20, 21 and 22 turn defeated but unkilled
            // player units into prisoners of the first citadel; if that citadel is captured they
            // die with cause 5.
            if (unit.wasDefeated && unit.isPlayerOwned && !unit.wasKilled && !humanWon && combatType != 5 && combatType != 7 && combatType != 8 && combatType != 20 && combatType != 21 && combatType != 22)
            {
                if (!Lists.CitadelList[0].isCaptured)
                {
                    unit.UnitTakenPrisoner(Lists.CitadelList[0]);
                }
                else
                {
                    unit.UnitKill(5);
                }
            }

            if (unit.wasDefeated && !unit.wasKilled && !unit.isPlayerOwned && humanWon && combatType != 20 && combatType != 21 && combatType != 22 && DefectorList.Count <= 2 && !DefectorList.Contains(unit))
            {
                // Random.Range(0, 8) yields 0 to 7, so each eligible enemy has a 1 in 8 chance.
                // Adding only while the list holds two or fewer caps defectors at three.
                if (Random.Range(0, 8) == 0)
                {
                    DefectorList.Add(unit);
                }
            }
        }
        // Both unit lists are refreshed after deaths, captures and defections change the factions.
        Lists.RefreshUnitsList();
        Lists.RefreshEnemyUnitsList();
    }
    #endregion
    #region PLAYER AMMO
    public static int CheckAvailableAmmo()
    {
        int _ammo = 0;
        // Base battles (types 10, 15 and 30) draw on the first player base's stock, other types on
        // the selected party; with no party the result stays 0.
        if (combatType == 10 || combatType == 15 || combatType == 30)
        {
            _ammo = Lists.PlayerBaseList[0].inventoryAmmo;
        }
        else if (SelectedPlayerParty != null)
        {
            _ammo = SelectedPlayerParty.inventoryAmmo;
        }
        // Type 22 always reports 1000 regardless of stock, and Reload skips the party deduction
        // for that type.
        if (combatType == 22)
        {
            _ammo = 1000;
        }

        return _ammo;
    }
    #endregion
    #region EXPERIENCE
    private static void ResetAllCombatExperience()
    {
        // Clears stored experience on every list that could hold a participant. A unit on several
        // lists is simply cleared again.
        foreach (Unit u in MasterList)
        {
            u.experiencePointsStored = 0;
            u.newLevelLoot = false;
        }
        foreach (Unit u in Lists.PlayerUnits)
        {
            u.experiencePointsStored = 0;
            u.newLevelLoot = false;
        }
        if (SelectedPlayerParty != null)
        {
            foreach (Unit u in SelectedPlayerParty.UnitsAttached)
            {
                u.experiencePointsStored = 0;
                u.newLevelLoot = false;
            }
        }
        if (SelectedEnemyParty != null)
        {
            foreach (Unit u in SelectedEnemyParty.UnitsAttached)
            {
                u.experiencePointsStored = 0;
                u.newLevelLoot = false;
            }
        }
        if (SelectedLocation != null)
        {
            foreach (Unit u in SelectedLocation.UnitsAttached)
            {
                u.experiencePointsStored = 0;
                u.newLevelLoot = false;
            }
        }
        if (SelectedCombatTile != null)
        {
            foreach (Unit u in SelectedCombatTile.UnitsAttached)
            {
                u.experiencePointsStored = 0;
                u.newLevelLoot = false;
            }
        }
        if (SelectedRaiderBase != null)
        {
            foreach (Unit u in SelectedRaiderBase.UnitsAttached)
            {
                u.experiencePointsStored = 0;
                u.newLevelLoot = false;
            }
        }
    }
    #endregion
    #region AI
    private static void DetermineAttackingUnit()
    {
        // Needs a non-empty InitiativeList; Turn guarantees this through CheckEndCombat and the
        // EndRound rebuild.
        AttackingUnit = InitiativeList[0];

        if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
        {
            humanTurn = true;
            // A human unit about to lose its turn to stun or exhaustion gets no command bar or key
            // input, matching Turn's early returns.
            if (AttackingUnit.storedStamina <= 0 || AttackingUnit.isStunned)
            {
                CombatUI.instance.CommandBar.gameObject.SetActive(false);
                CombatUI.instance.CommandDescriptionBar.gameObject.SetActive(false);
                CombatActionKeyPress.instance.keyPressAllowed = false;
            }
            else
            {
                CombatUI.instance.CommandBar.gameObject.SetActive(true);
                CombatUI.instance.CommandDescriptionBar.gameObject.SetActive(true);
                CombatActionKeyPress.instance.keyPressAllowed = true;
                CombatUI.instance.PopulateCommandBar();
            }
        }
        else
        {
            humanTurn = false;
            CombatUI.instance.CommandBar.gameObject.SetActive(false);
            CombatUI.instance.CommandDescriptionBar.gameObject.SetActive(false);
            CombatActionKeyPress.instance.keyPressAllowed = false;
        }

        // Ammo, reserves and attacker profile panels are refreshed for every new actor, human or
        // computer.
        CombatUI.instance.PopulatePlayerAmmo();
        CombatUI.instance.PopulateUnitReserves();
        CombatUI.instance.PopulateUnitAttackProfilePanel();
        CombatUI.instance.PrepareToAttackMovement();

    }
    public static void DetermineDefendingUnit(Unit _unit)
    {
        DefendingUnit = _unit;

        // Taunts only redirect computer-owned attackers. The taunter becomes the target unless the
        // attacker's row cannot reach it, in which case the original target stands.
        if (!AttackingUnit.isPlayerOwned && tauntCalled && TauntingUnit != null) 
        {
            DefendingUnit = TauntingUnit;
            List<Unit> AttackerRow = EnemyFrontRow;
            if (AttackingUnit.isRanged)
            {
                AttackerRow = EnemyBackRow;
            }

            List<Unit> DefenderRow = PlayerFrontRow;
            if (DefendingUnit.isRanged)
            {
                DefenderRow = PlayerBackRow;
            }

            if (!CheckIfCanReachUnitInRow(AttackerRow, DefenderRow))
            {
                DefendingUnit = _unit;
            }
        }
    }

    public static void ChooseWeakestUnit(List<Unit> _inputList)
    {
        // Unlike DetermineDefendingUnit, a taunt here wins without any reach check.
        if (!AttackingUnit.isPlayerOwned && tauntCalled && TauntingUnit != null)
        {
            DefendingUnit = TauntingUnit;
            return;
        }

        // A copy is sorted so the caller's list keeps its order. It is sorted by stored hit points
        // ascending, so index 0 is the most wounded unit; the input must not be empty.
        List<Unit> SortedList = new List<Unit>();
        foreach (Unit u in _inputList)
        {
            SortedList.Add(u);
        }
        SortedList.Sort((x, y) => x.storedHitPoints.CompareTo(y.storedHitPoints));
        DefendingUnit = SortedList[0];
    }
    /// <summary>
    /// Picks SelectedAction and DefendingUnit for a computer-driven actor in stages: scripted picks
    /// from RegularActionsAvailable slots, a random perk pick, a healer check for class 2, then a
    /// retry loop over random attack actions with filtering. Ends by calling ExecuteAction.
    /// </summary>
    public static void ChooseAction()
    {
        int repeatCounter = 0;

        //-------------- ACTION VALIDITY -------------- //

        //PRE-ACTION CHECK - Determines if the computer will use a unique action instead of attacking with a regular attack or ranged attack //Human Shields near me = no action
        if (HumanShieldList.Count <= 0)
        {
            // Player-controlled units get chance 1, and Random.Range(0, 1) is always 0, so their
            // slot-2 check never fails on the roll. Their one-time odds are 1 in 30 against 1 in
            // 15 for computer units.
            int chance = 2;
            int oddsOfUsingOneTime = 15;

            if (AttackingUnit.isPlayerOwned)
            {
                chance = 1;
            }
            if (AttackingUnit.isPlayerOwned)
            {
                oddsOfUsingOneTime = 30;
            }


            // Slot 0 is tried first on the one-time roll, and only while EnemyList holds more than
            // two units; EnemyList is counted whichever side is acting.
            if (Random.Range(0, oddsOfUsingOneTime) == 0 && !AttackingUnit.RegularActionsAvailable[0].actionOneTimeWasUsed && EnemyList.Count > 2)
            {
                SelectedAction = AttackingUnit.RegularActionsAvailable[0];
            }

            int randomAction = Random.Range(0, chance);

            // Slot 2 needs the unit wounded by more than 20: at 60 maximum, 39 stored qualifies
            // and 40 does not. It also needs zero cooldown and a non-animal unit, and is dropped
            // again if already used.
            if (SelectedAction == null && randomAction == 0 && AttackingUnit.storedHitPoints < AttackingUnit.GetHitPoints() - 20 && AttackingUnit.RegularActionsAvailable[2].actionCooldown == 0 && !AttackingUnit.isAnimal)
            {
                SelectedAction = AttackingUnit.RegularActionsAvailable[2];
                if (SelectedAction.actionOneTimeWasUsed)
                {
                    SelectedAction = null;
                }
            }
            // Slot 1 is the choice when stamina is 2 or lower and it is off cooldown.
            if (SelectedAction == null && AttackingUnit.storedStamina <= 2 && AttackingUnit.RegularActionsAvailable[1].actionCooldown == 0 && !AttackingUnit.isAnimal)
            {
                SelectedAction = AttackingUnit.RegularActionsAvailable[1];
            }
            // Bleeding overrides anything picked above: a bleeding non-animal always takes slot 3.
            if (AttackingUnit.isBleeding || AttackingUnit.isBleedingMore)
            {
                if (!AttackingUnit.isAnimal)
                {
                    SelectedAction = AttackingUnit.RegularActionsAvailable[3];
                }
            }

            int randomStrength = Random.Range(0, oddsOfUsingOneTime);
            // Slot 4 needs five or more units in EnemyList, the one-time roll and an unused
            // action.
            if (SelectedAction == null && randomStrength == 0 && EnemyList.Count >= 5 && !AttackingUnit.RegularActionsAvailable[4].actionOneTimeWasUsed && EnemyList.Count > 2 && !AttackingUnit.isAnimal)
            {
                SelectedAction = AttackingUnit.RegularActionsAvailable[4]; //Strenght in Numbers
            }
        }


        //PErk and special action CHECK - Determines if the computer will use a special perk
        if (HumanShieldList.Count <= 0 && Random.Range(0, 7) == 0 && AttackingUnit.PerksActionsAvailable.Count != 0) //Final check for Regular and prep for Specials
        {
            // On a one-in-seven roll with no shields present, a random perk action replaces the
            // earlier pick, but only if it is off cooldown and not yet used.
            int actionChoice = Random.Range(0, AttackingUnit.PerksActionsAvailable.Count);
            if (AttackingUnit.PerksActionsAvailable[actionChoice].actionCooldown <= 0 && !AttackingUnit.PerksActionsAvailable[actionChoice].actionOneTimeWasUsed)
            {
                SelectedAction = AttackingUnit.PerksActionsAvailable[actionChoice];
            }

            //Action Ignore list
            if (SelectedAction != null && SelectedAction.actionNumber == 311) //Reaping
            {
                // Perk actions 311, 301, 321 and 323 are never kept from this random pick; 321 and
                // 323 can still come from the healer stage below.
                SelectedAction = null;
            }

            if (SelectedAction != null)
            {
                if (SelectedAction.actionNumber == 312 || SelectedAction.actionNumber == 313) //Head Shot and Death Blossom
                {
                    // Actions 312 and 313 are dropped for ranged units with an empty weapon, since
                    // CheckAmmo(1) fails below one round.
                    if (AttackingUnit.isRanged && !CheckAmmo(1))
                    {
                        SelectedAction = null;
                    }
                }
            }

            if (SelectedAction != null && SelectedAction.actionNumber == 331 && AttackingUnit.storedHitPoints <= 10 || AttackingUnit.isPlayerOwned) //Butchers smile - unless low health and no one selected to bleed
            {
                SelectedAction = null;
            }

            if (SelectedAction != null && SelectedAction.actionNumber == 301) //Hunker Down
            {
                SelectedAction = null;
            }

            if (SelectedAction != null && SelectedAction.actionNumber == 321) //Pass The Tape
            {
                SelectedAction = null;
            }

            if (SelectedAction != null && SelectedAction.actionNumber == 323) //Pass The Mop
            {
                SelectedAction = null;
            }

            if (SelectedAction != null && SelectedAction.actionNumber == 322 && rollTheDiceActivated) //Roll The Dice
            {
                SelectedAction = null;
            }

            if (SelectedAction != null && SelectedAction.actionOneTimeWasUsed)
            {
                SelectedAction = null;
            }

            if (SelectedAction != null && SelectedAction.actionRequiresTarget)
            {
                // Computer-assumed player units aim at EnemyList and computer-owned units at
                // PlayerList. Ranged attackers with ammo pick the weakest target, everyone else a
                // random one that a taunt may redirect.
                List<Unit> TargetList;
                if (AttackingUnit.isComputerAssumed)
                {
                    TargetList = EnemyList;
                }
                else
                {
                    TargetList = PlayerList;
                }
                if (AttackingUnit.isRanged && AttackingUnit.WeaponEquipped[0].ammo != 0)
                {
                    ChooseWeakestUnit(TargetList);
                }
                else
                {
                    DetermineDefendingUnit(TargetList[Random.Range(0, TargetList.Count)]);
                }

            }
        }

        if (AttackingUnit.classNumber == 2)
        {
            // Player-controlled class 2 units always check for healing; computer ones check on a 1
            // in 4 roll.
            if (AttackingUnit.isPlayerOwned || !AttackingUnit.isPlayerOwned && Random.Range(0, 4) == 0)
            {
                List<Unit> _ownSideList = PlayerList;
                if (!AttackingUnit.isPlayerOwned)
                {
                    _ownSideList = EnemyList;
                }

                foreach (Action _action in AttackingUnit.PerksActionsAvailable)
                {
                    // Each check sets DefendingUnit to the first ally in list order at or below
                    // the threshold. Action 321 needs an ally at a third of maximum or less (20 of
                    // 60), action 323 at half or less (30 of 60). Whichever comes first in the
                    // perk list wins, replacing any earlier pick.
                    if (_action.actionNumber == 321 && _action.actionCooldown == 0 && FindEnemyUnitThatNeedsHealing(3, _ownSideList))
                    {//pass the tape
                        SelectedAction = _action;
                        break;
                    }
                    if (_action.actionNumber == 323 && _action.actionCooldown == 0 && FindEnemyUnitThatNeedsHealing(2, _ownSideList))
                    {//pass the mop
                        SelectedAction = _action;
                        break;
                    }
                }
            }
        }

        repeatCounter = 0;
        // Each pass draws a fresh target and a random attack action, then runs filters that null
        // the action when rules forbid it. Some filters force an action instead, such as reloads,
        // traps and artillery, which ends the loop.
        while (SelectedAction == null)
        {
            repeatCounter += 1;
            if (HumanShieldList.Count != 0 && !AttackingUnit.isPlayerOwned)
            {
                // With shields present, computer attackers always target a random shield.
                DetermineDefendingUnit(HumanShieldList[Random.Range(0, HumanShieldList.Count)]);
            }
            else
            {
                List<Unit> TargetList;
                if (AttackingUnit.isComputerAssumed)
                {
                    TargetList = EnemyList;
                }
                else
                {
                    TargetList = PlayerList;
                }
                if (AttackingUnit.isRanged && AttackingUnit.WeaponEquipped[0].ammo != 0)
                {
                    ChooseWeakestUnit(TargetList);
                }
                else
                {
                    DetermineDefendingUnit(TargetList[Random.Range(0, TargetList.Count)]);
                }

            }

            // AttackActionsAvailable must not be empty for this draw.
            int randomAttack = Random.Range(0, AttackingUnit.AttackActionsAvailable.Count);
            SelectedAction = AttackingUnit.AttackActionsAvailable[randomAttack];

            if (HumanShieldList.Count != 0 && !AttackingUnit.isPlayerOwned && SelectedAction != null) //You cannot attack when human shields are near
            {
                // With shields present, computer attackers may not use these listed action numbers
                // or any scatter attack.
                if (SelectedAction.actionNumber == 101 || SelectedAction.actionNumber == 102 || SelectedAction.actionNumber == 103
                    || SelectedAction.actionNumber == 121 || SelectedAction.actionNumber == 142 || SelectedAction.actionNumber == 143
                    || SelectedAction.actionNumber == 181 || SelectedAction.actionNumber == 182 || SelectedAction.actionNumber == 183
                    || SelectedAction.actionNumber == 202 || SelectedAction.actionNumber == 600 || SelectedAction.actionScatterAttack)
                {
                    SelectedAction = null;
                }
            }

            if (SelectedAction != null)
            {
                // Action 240 is only kept when the unit is wounded by more than 20.
                if (SelectedAction.actionNumber == 240 && AttackingUnit.storedHitPoints > AttackingUnit.GetHitPoints() - 20) //First Aid Kit
                {
                    SelectedAction = null;
                }
            }

            if (SelectedAction != null)
            {
                // Stamina buffs are only kept when stamina is below 2.
                if (AttackingUnit.storedStamina >= 2 && SelectedAction.actionStaminaBuff)
                {
                    SelectedAction = null;
                }
            }

            if (SelectedAction != null)
            {
                if (SelectedAction.actionNumber == 400)
                {
                    // Action 400 needs stamina of 1 or less, and a ranged unit must still have
                    // rounds loaded.
                    if (AttackingUnit.storedStamina > 1)
                    {
                        SelectedAction = null;
                    }
                    if (AttackingUnit.WeaponEquipped.Count != 0)
                    {
                        if (AttackingUnit.WeaponEquipped[0].ammo == 0 && AttackingUnit.isRanged)
                        {
                            SelectedAction = null;
                        }
                    }
                }
            }

            if (SelectedAction != null)
            {
                // Action 244 is only kept when EnemyList holds two or fewer units.
                if (SelectedAction.actionNumber == 244 && EnemyList.Count > 2) //bomb vest
                {
                    SelectedAction = null;
                }
            }

            if (SelectedAction != null)
            {
                if (SelectedAction.actionNumber == 184 || SelectedAction.actionNumber == 601) //melee gunner or whack job
                {
                    if (AttackingUnit.WeaponEquipped.Count != 0)
                    {
                        // Actions 184 and 601 are left for ranged units that have run dry; with
                        // rounds loaded they are dropped.
                        if (AttackingUnit.isRanged && AttackingUnit.WeaponEquipped[0].ammo != 0)
                        {
                            SelectedAction = null;
                        }
                    }


                }
            }

            if (SelectedAction != null)
            {
                // Action 181 needs a target with more than 4 armor and at least three rounds
                // loaded.
                if (SelectedAction.actionNumber == 181 && (DefendingUnit.GetArmorPoints() <= 4 || !CheckAmmo(3))) //wreck armor
                {
                    SelectedAction = null;
                }
            }

            if (SelectedAction != null)
            {
                if (SelectedAction.actionNumber == 312 && !AttackingUnit.isRanged && DefendingUnit.isRanged) //Melee can't use head shot on Ranged Units
                {
                    SelectedAction = null;
                }
            }

            if (SelectedAction != null)
            {
                // CheckIfTargetValid reads the current AttackingUnit, DefendingUnit and
                // SelectedAction, so target and action must both be set by this point.
                if (!CheckIfTargetValid() || SelectedAction.actionCooldown != 0 || SelectedAction.actionOneTimeWasUsed)
                {
                    SelectedAction = null;
                }
            }

            if (SelectedAction != null)
            {
                if (SelectedAction.actionNumber == 500 && AttackingUnit.WeaponEquipped.Count != 0)
                {
                    // Action 500 is only kept when the attacker is ranged and its weapon is empty.
                    if (AttackingUnit.WeaponEquipped[0].ammo >= 1 || !AttackingUnit.isRanged)//reload
                    {
                        SelectedAction = null;
                    }
                }
            }

            if (SelectedAction != null)
            {
                // Any surviving action of a dry ranged unit becomes ActionsAvailable[9]; the block
                // below runs next and replaces it with index 7 when a reload is possible.
                if (AttackingUnit.isRanged && AttackingUnit.WeaponEquipped.Count != 0 && AttackingUnit.WeaponEquipped[0].ammo <= 0)
                {
                    SelectedAction = AttackingUnit.ActionsAvailable[9];
                }
            }

            // Runs even when SelectedAction is null, so an empty computer weapon always ends the
            // loop on index 7. Player-owned units only get it while the inventory holds ammo.
            if (AttackingUnit.isRanged && AttackingUnit.WeaponEquipped.Count != 0 && AttackingUnit.WeaponEquipped[0].ammo == 0)
            {
                if (!AttackingUnit.isPlayerOwned)
                {
                    SelectedAction = AttackingUnit.ActionsAvailable[7]; //reload if no ammo
                }
                else
                {
                    if (CheckAvailableAmmo() != 0)
                    {
                        SelectedAction = AttackingUnit.ActionsAvailable[7]; //reload if no ammo
                    }

                }
            }

            if (SelectedAction != null)
            {
                if (SelectedAction.actionNumber == 1000)//explosive trap
                {
                    // The trap action is player-only and fires once per battle.
                    if (!AttackingUnit.isPlayerOwned || trapDetonated)
                    {
                        SelectedAction = null;
                    }
                }
            }

            if (SelectedAction != null)
            {
                if (SelectedAction.actionNumber == 1001)//mortar strike
                {
                    if (!AttackingUnit.isPlayerOwned || !Raiders.PlayerOperation.artilleryBuilt || artilleryCalled)
                    {
                        SelectedAction = null;
                    }
                }
            }

            if (AttackingUnit.isPlayerOwned)
            {
                // A player-side unit holding the trap action is forced to use it while it has not
                // gone off, overriding anything chosen above.
                if (AttackingUnit.ActionsAvailable.Any(Action => Action.actionNumber == 1000) && !trapDetonated)
                {
                    foreach (Action u in AttackingUnit.ActionsAvailable)
                    {
                        if (u.actionNumber == 1000)
                        {
                            SelectedAction = u;
                        }
                    }
                }
            }

            if (AttackingUnit.isPlayerOwned)
            {
                // The artillery check runs after the trap check, so artillery wins when both are
                // available. It needs artillery built, no earlier call this battle, and a combat
                // type other than 20 to 22.
                if (AttackingUnit.ActionsAvailable.Any(Action => Action.actionNumber == 1001) && Raiders.PlayerOperation.artilleryBuilt && !artilleryCalled && combatType != 20 && combatType != 21 && combatType != 22)
                {
                    foreach (Action u in AttackingUnit.ActionsAvailable)
                    {
                        if (u.actionNumber == 1001)
                        {
                            SelectedAction = u;
                        }
                    }
                }
            }

            // After 40 rejected passes, slot 1 of RegularActionsAvailable is used without any
            // validity check.
            if (repeatCounter == 40)
            {
                Debug.Log("LAST RESORT: " + repeatCounter + " -----------------------------------------");
                SelectedAction = AttackingUnit.RegularActionsAvailable[1];
                break;
            }
        }
        // Always executes, whichever stage produced the action.
        ExecuteAction();
    }
    public static bool CheckIfTargetValid()
    {
        //null out what cannot be attacked
        bool validTarget = true;

        List<Unit> AttackerRow, DefenderRow;
        // Each side's row is picked by ownership and the ranged flag; the attacker's row is where
        // its reach position is read.
        if (AttackingUnit.isPlayerOwned)
        {
            if (!AttackingUnit.isRanged)
            {
                AttackerRow = PlayerFrontRow;
            }
            else
            {
                AttackerRow = PlayerBackRow;
            }

            if (!DefendingUnit.isRanged)
            {
                DefenderRow = EnemyFrontRow;
            }
            else
            {
                DefenderRow = EnemyBackRow;
            }
        }
        else
        {
            if (!AttackingUnit.isRanged)
            {
                AttackerRow = EnemyFrontRow;
            }
            else
            {
                AttackerRow = EnemyBackRow;
            }

            if (!DefendingUnit.isRanged)
            {
                DefenderRow = PlayerFrontRow;
            }
            else
            {
                DefenderRow = PlayerBackRow;
            }
        }

        // While shields are present, computer attackers measure reach against the human shield
        // row.
        if (!AttackingUnit.isPlayerOwned && HumanShieldRow.Count != 0)
        {
            DefenderRow = HumanShieldRow;
        }

        // Units not assigned to combat, such as reserves, cannot be targeted.
        if(!DefendingUnit.isAssignedToCombat)
        {
            CombatUI.instance.ShowActionMessage(102, CombatUI.instance.CombatUnitList, DefendingUnit);
            return false;
        }

        // Melee attackers cannot hit ranged units while the defender's front row still has anyone
        // in it. Actions 241 and 311 are exempt. Message 101 is shown only to human-controlled
        // attackers.
        if (!AttackingUnit.isRanged && DefendingUnit.isRanged)
        {
            if (SelectedAction.actionNumber == 241) //Defibrillator
            {
                return true;
            }

            if (SelectedAction.actionNumber == 311) //Reaping
            {
                return true;
            }

            if (AttackingUnit.isPlayerOwned && EnemyFrontRow.Count != 0)
            {
                if (!AttackingUnit.isComputerAssumed)
                {
                    CombatUI.instance.ShowActionMessage(101, CombatUI.instance.CombatUnitList, DefendingUnit);
                }
                validTarget = false;
            }
            if (!AttackingUnit.isPlayerOwned && PlayerFrontRow.Count != 0)
            {
                validTarget = false;
            }

            if (!validTarget)
            {
                return false;
            }
        }

        if (AttackingUnit.isRanged)
        {
            // Actions 184, 204 and 220 are barred for ranged units while their own front row is
            // occupied, and against ranged targets while the enemy front row is occupied.
            if (SelectedAction.actionNumber == 184 || SelectedAction.actionNumber == 204 || SelectedAction.actionNumber == 220)//Melee Gunner or Gunner Lance Gun or Gunner Shield Satchel
            {
                if (AttackingUnit.isPlayerOwned && PlayerFrontRow.Count != 0)
                {
                    if (!AttackingUnit.isComputerAssumed)
                    {
                        CombatUI.instance.ShowActionMessage(100, CombatUI.instance.CombatUnitList, AttackingUnit);
                    }
                    return false;
                }
                if (!AttackingUnit.isPlayerOwned && EnemyFrontRow.Count != 0)
                {
                    return false;
                }

                if (AttackingUnit.isPlayerOwned && DefendingUnit.isRanged && EnemyFrontRow.Count != 0)
                {
                    if (!AttackingUnit.isComputerAssumed)
                    {
                        CombatUI.instance.ShowActionMessage(101, CombatUI.instance.CombatUnitList, DefendingUnit);
                    }
                    return false;
                }
                if (!AttackingUnit.isPlayerOwned && DefendingUnit.isRanged && PlayerFrontRow.Count != 0)
                {
                    return false;
                }
            }

        }
        // Reach is checked for melee attackers and for ranged units using 184 or 204; action 220
        // and ranged attacks skip it, keeping validTarget true.
        if (!AttackingUnit.isRanged || SelectedAction.actionNumber == 184 || SelectedAction.actionNumber == 204) //If Melee or Melee Gunner Check
        {
            validTarget = CheckIfCanReachUnitInRow(AttackerRow, DefenderRow);
        }

        if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed && !validTarget)
        {
            CombatUI.instance.ShowActionMessage(100, CombatUI.instance.CombatUnitList, DefendingUnit);
        }

        if (!validTarget) //cannot reach for missing people.  
        {
            return false;
        }

        // Scatter attacks need at least three opposing units, so with two left they are refused.
        if (SelectedAction.actionScatterAttack) // scatter fire not allowed if less than 3 targets
        {
            if (AttackingUnit.isPlayerOwned)
            {
                if (EnemyList.Count < 3)
                {
                    return false;
                }
            }
            else
            {
                if (PlayerList.Count < 3)
                {
                    return false;
                }
            }
        }

        switch (SelectedAction.actionNumber)
        {
            case 101: //Barrage Fire
                // Barrage Fire is refused on a target that is already suppressed.
                if(DefendingUnit.wasSuppressed)
                {
                    validTarget = false;
                    if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
                    {
                        CombatUI.instance.ShowActionMessage(20, CombatUI.instance.CombatUnitList, DefendingUnit);
                    }
                }
                break;

            case 103://Ventilate
                // wasBled stays set until ResetAllUnits, so each target can be bled by these
                // actions once per battle even after its bleeding stops.
                if(DefendingUnit.isBleeding || DefendingUnit.wasBled)
                {
                    validTarget = false;
                    if(AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
                    {
                        if (DefendingUnit.isBleeding)
                        {
                            CombatUI.instance.ShowActionMessage(19, CombatUI.instance.CombatUnitList, DefendingUnit);
                        }
                        if (DefendingUnit.wasBled)
                        {
                            CombatUI.instance.ShowActionMessage(27, CombatUI.instance.CombatUnitList, DefendingUnit);
                        }
                    }                    
                }
                break;

            case 142://Skull crack
                // wasStunned also stays set, so each target can be stunned by these actions once
                // per battle.
                if (DefendingUnit.isStunned || DefendingUnit.wasStunned)
                {
                    validTarget = false;
                    if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
                    {
                        CombatUI.instance.ShowActionMessage(15, CombatUI.instance.CombatUnitList, DefendingUnit);
                    }
                    
                }
                break;

            case 143://Bang Cock
                // Bang Cock, Kneecap and Harsh Language use flags that only ResetAllUnits or
                // ShakeItOff clear, so each works once per target until then.
                if (DefendingUnit.wasBangCocked)
                {
                    validTarget = false;
                    if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
                    {
                        CombatUI.instance.ShowActionMessage(16, CombatUI.instance.CombatUnitList, DefendingUnit);
                    }
                }
                break;

            case 163://Shield Hook
                // Shield Hook needs a shield on the target.
                if (DefendingUnit.ShieldEquipped.Count == 0)
                {
                    validTarget = false;
                    if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
                    {
                        CombatUI.instance.ShowActionMessage(17, CombatUI.instance.CombatUnitList, DefendingUnit);
                    }
                }
                break;

            case 182://Kneecap
                if (DefendingUnit.wasKneeCapped)
                {
                    validTarget = false;
                    if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
                    {
                        CombatUI.instance.ShowActionMessage(18, CombatUI.instance.CombatUnitList, DefendingUnit);
                    }
                }
                break;
            case 183://Drill Sergeant Special
                if (DefendingUnit.isBleeding || DefendingUnit.wasBled)
                {
                    validTarget = false;
                    if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
                    {
                        if (DefendingUnit.isBleeding)
                        {
                            CombatUI.instance.ShowActionMessage(19, CombatUI.instance.CombatUnitList, DefendingUnit);
                        }
                        if (DefendingUnit.wasBled)
                        {
                            CombatUI.instance.ShowActionMessage(27, CombatUI.instance.CombatUnitList, DefendingUnit);
                        }
                    }
                }
                break;

            case 220://Shield Bash
                // Without a shield on the attacker, message 103 is shown for any attacker instead
                // of the stun message.
                if (DefendingUnit.isStunned || DefendingUnit.wasStunned)
                {
                    validTarget = false;
                    if (AttackingUnit.ShieldEquipped.Count != 0)
                    {
                        if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
                        {
                            CombatUI.instance.ShowActionMessage(15, CombatUI.instance.CombatUnitList, DefendingUnit);
                        }
                    }
                    else
                    {
                        CombatUI.instance.ShowActionMessage(103, CombatUI.instance.CombatUnitList, AttackingUnit);
                    }
                }
                break;

            case 221://Guards Up Special
                // Guards Up needs a shield on the acting unit.
                if (AttackingUnit.ShieldEquipped.Count == 0)
                {
                    validTarget = false;
                }
                break;

            case 241://Defibrillator
                if (DefendingUnit.isStunned || DefendingUnit.wasStunned)
                {
                    validTarget = false;
                    if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
                    {
                        CombatUI.instance.ShowActionMessage(15, CombatUI.instance.CombatUnitList, DefendingUnit);
                    }
                }
                break;

            case 243://bugle
                // The bugle works once per side per battle.
                if (AttackingUnit.isPlayerOwned && bugleUsedPlayer || !AttackingUnit.isPlayerOwned && bugleUsedEnemy)
                {
                    validTarget = false;
                }
                break;

            case 600://Harsh Language;
                if (DefendingUnit.wasHarshLanguaged)
                {
                    validTarget = false;
                    if (AttackingUnit.isPlayerOwned && !AttackingUnit.isComputerAssumed)
                    {
                        CombatUI.instance.ShowActionMessage(8, CombatUI.instance.CombatUnitList, DefendingUnit);
                    }
                }
                break;

        }

        return validTarget;
    }
    /// <summary>
    /// Decides melee reach from the two units' row positions and the difference in row sizes. With
    /// equal rows a unit reaches the slot opposite and its neighbours. When the attacker's row is
    /// larger it reaches the slots opposite and to its left; when smaller, those opposite and to
    /// its right. Differences of three reach anything; any other difference, or a position past 3,
    /// gives false.
    /// </summary>
    public static bool CheckIfCanReachUnitInRow(List<Unit> _AttackerListToCheck, List<Unit> _DefenderListToCheck)
    {
        bool _targetValid = false;
        int _AIndex = FindIndexOfUnit(AttackingUnit, _AttackerListToCheck);
        int _DIndex = FindIndexOfUnit(DefendingUnit, _DefenderListToCheck);
        // Positive when the attacker's row is longer: 4 attackers against 2 defenders gives 2.
        int _AMinusD = _AttackerListToCheck.Count - _DefenderListToCheck.Count;

        if (_AMinusD == 0)
        {
            // Equal rows: position 1 reaches 0, 1 or 2, while the end positions 0 and 3 reach one
            // neighbour each.
            switch (_AIndex)
            {
                case 0:
                    if (_DIndex == _AIndex || _DIndex == _AIndex + 1)
                    { _targetValid = true; }
                    break;
                case 1:
                    if (_DIndex == _AIndex - 1 || _DIndex == _AIndex || _DIndex == _AIndex + 1)
                    { _targetValid = true; }
                    break;
                case 2:
                    if (_DIndex == _AIndex - 1 || _DIndex == _AIndex || _DIndex == _AIndex + 1)
                    { _targetValid = true; }
                    break;
                case 3:
                    if (_DIndex == _AIndex || _DIndex == _AIndex - 1)
                    { _targetValid = true; }
                    break;

            }

        }

        if (_AMinusD == 1)
        {
            // Attacker row longer by one: position i reaches i-1 or i, so position 0 reaches only
            // 0 and position 3 only 2.
            switch (_AIndex)
            {
                case 0:
                    if (_DIndex == _AIndex)
                    { _targetValid = true; }
                    break;
                case 1:
                    if (_DIndex == _AIndex - 1 || _DIndex == _AIndex)
                    { _targetValid = true; }
                    break;
                case 2:
                    if (_DIndex == _AIndex - 1 || _DIndex == _AIndex)
                    { _targetValid = true; }
                    break;
                case 3:
                    if (_DIndex == _AIndex - 1)
                    { _targetValid = true; }
                    break;


            }

        }

        if (_AMinusD == 2)
        {
            // Longer by two: positions 0 and 1 reach up to their own slot, position 2 reaches 0 or
            // 1, and position 3 only 1.
            switch (_AIndex)
            {
                case 0:
                    if (_DIndex == _AIndex)
                    { _targetValid = true; }
                    break;
                case 1:
                    if (_DIndex == _AIndex - 1 || _DIndex == _AIndex)
                    { _targetValid = true; }
                    break;
                case 2:
                    if (_DIndex == _AIndex - 2 || _DIndex == _AIndex - 1)
                    { _targetValid = true; }
                    break;
                case 3:
                    if (_DIndex == _AIndex - 2)
                    { _targetValid = true; }
                    break;


            }

        }


        if (_AMinusD == 3)
        {
            _targetValid = true;
        }


        if (_AMinusD == -1)
        {
            // Defender row longer by one: positions 0 to 2 reach i or i+1.
            switch (_AIndex)
            {
                case 0:
                    if (_DIndex == _AIndex || _DIndex == _AIndex + 1)
                    { _targetValid = true; }
                    break;
                case 1:
                    if (_DIndex == _AIndex || _DIndex == _AIndex + 1)
                    { _targetValid = true; }
                    break;
                case 2:
                    if (_DIndex == _AIndex || _DIndex == _AIndex + 1)
                    { _targetValid = true; }
                    break;
                case 3:
                    break;

            }

        }

        if (_AMinusD == -2)
        {
            // Defender row longer by two: positions 0 and 1 reach i, i+1 or i+2. For example, the
            // second of two attackers facing four defenders reaches slots 1, 2 and 3.
            switch (_AIndex)
            {
                case 0:
                    if (_DIndex == _AIndex || _DIndex == _AIndex + 1 || _DIndex == _AIndex + 2)
                    { _targetValid = true; }
                    break;
                case 1:
                    if (_DIndex == _AIndex || _DIndex == _AIndex + 1 || _DIndex == _AIndex + 2)
                    { _targetValid = true; }
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
        }

        if (_AMinusD == -3)
        {
            _targetValid = true;
        }

        return _targetValid;
    }
    public static int FindIndexOfUnit(Unit _selectedUnit, List<Unit> _list) //Used to determine position
    {
        // Matches by unitNumber, not by reference. A unit missing from the list returns the list's
        // count: 3 for a three-unit list.
        int _retval = 0;
        foreach (Unit u in _list)
        {
            if (u.unitNumber == _selectedUnit.unitNumber)
            {
                break;
            }
            _retval += 1;
        }
        return _retval;
    }
    /// <summary>
    /// Callers use a true result to put a "\n\n" prefix on the message they show for DefendingUnit.
    /// </summary>
    public static bool CheckIfSameIndex()
    {
        bool _retval = false;
        // Always true in combat types 20, 21 and 22.
        if (combatType == 20 || combatType == 21 || combatType == 22)
        {
            return true;
        }

        List<Unit> _attackerList = new List<Unit>();
        List<Unit> _defenderList = new List<Unit>();

        // Mixed ranged and melee pairs return false. Matching pairs compare the sizes of the two
        // front rows whether the units are ranged or not, and equal sizes give true.
        if (AttackingUnit.isRanged && DefendingUnit.isRanged || !AttackingUnit.isRanged && !DefendingUnit.isRanged)
        {
            _attackerList = EnemyFrontRow;
            _defenderList = PlayerFrontRow;
        }
        else
        {
            return false; //Ignore Rules if Ranged and Melee
        }

        int _AMinusD = _attackerList.Count - _defenderList.Count;
        if (_AMinusD == 0)
        {
            _retval = true;
        }

        return _retval;
    }
    #endregion
    #region GENERAL ATTACK ACTIONS
    /// <summary>
    /// Carries out SelectedAction, which must be set. Each case plays a sound, pays stamina (and
    /// ammo where it applies), starts a cooldown or marks one-time use, applies its effect or sets
    /// attack modifiers, and hands the animation to a CombatUI movement. Modifiers set here stay on
    /// the unit until ResetAllUnitsAfterTurn clears them at the next Turn.
    /// </summary>
    public static void ExecuteAction()
    {
        // Key input is blocked for as long as the action resolves.
        CombatActionKeyPress.instance.keyPressAllowed = false;

        if (SelectedAction != null)
        {
            CombatUI.instance.CombatLogEntry(1000, null, 0);
            CombatUI.instance.CombatLogEntryAction(0, AttackingUnit, SelectedAction.GetName(), 0);
        }

        actionSelected = false;
        switch (SelectedAction.actionNumber) //Normal and Heavy Attacks, remove action if neede
        {
            #region BASIC ATTACKS
            case 0: ///Attack
                if (AttackingUnit.isRanged)
                {
                    CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                }
                else
                {
                    CombatSounds.instance.PlaySwing();
                }
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                // A basic ranged attack always spends one round, whatever the action's ammo cost
                // says.
                if(AttackingUnit.isRanged && AttackingUnit.WeaponEquipped.Count != 0)
                {
                    AttackingUnit.WeaponEquipped[0].UseAmmo(1);
                }
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 1://Hunker Down
                CombatSounds.instance.PlayActionNormal(1);
                // Hunker Down is marked used here and again inside HunkerDown.
                SelectedAction.actionOneTimeWasUsed = true;
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                HunkerDown();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 2://Breather
                CombatSounds.instance.PlayActionNormal(2);
                // Breather has no stamina cost and is limited only by its cooldown.
                ApplyCountdown(SelectedAction);
                Breather();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 3://Blood Plumber
                CombatSounds.instance.PlayActionNormal(3);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                BloodPlumber();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 4://Staunch Bleeding
                CombatSounds.instance.PlayActionNormal(3);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                StaunchBleeding();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 5: //Strenght in Numbers
                CombatSounds.instance.PlayActionNormal(2);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                StrengthInNumbers();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 6://Taunt
                CombatSounds.instance.PlayActionNormal(2);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                Taunt();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            #endregion
            #region - -- SPECIAL ATTACKS -- 
            case 100://Drill Sergeant
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                // The heavy-attack actions differ only in which GameData penalty and bonus pair
                // they pass.
                HeavyAttack(GameData.heavyAttackPenaltySmall, GameData.heavyAttackBonusSmall);
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 101://Barrage Fire
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                // Barrage Fire also has its damage halved in ApplyDamage.
                ApplyCountdown(SelectedAction);
                Suppression();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, true);
                break;
            case 102://Shank
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                ThroughTheSeams();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 103://Ventilate
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                ButcherSmile();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, true);
                break;
            case 120://Flat Blade
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                HeavyAttack(GameData.heavyAttackPenaltySmall, GameData.heavyAttackBonusMedium);
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 121://Shearing Swing
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                ShearingSwing();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 122://Guarded Stance
                CombatSounds.instance.PlayActionNormal(1);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                GuardedStance();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 123://Cleaveland
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                Cleaveland();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 140://Bull's-Eye
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                HeavyAttack(GameData.heavyAttackPenaltySmall, GameData.heavyAttackBonusSmall);
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 141://Heart Stopper
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                HeartStopper();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 142://Skull Crack
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                SkullCrack();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, true);
                break;
            case 143://Bang Cock
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                BangCock();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, true);
                break;
            case 160://Belly Basher
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                HeavyAttack(GameData.heavyAttackPenaltySmall, GameData.heavyAttackBonusMedium);
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 161://Swing for the Fences
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                SwingForFences();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 162://Grand Slam
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                GrandSlam();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 163://Shield Hook
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                ShieldHook();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, true);
                break;
            case 180:
                CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                AttackingUnit.WeaponEquipped[0].UseAmmo(SelectedAction.actionAmmoCost);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                HeavyAttack(GameData.heavyAttackPenaltySmall, GameData.heavyAttackBonusSmall);
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 181://Wreck Armor
                CombatSounds.instance.PlayGunfireSuccessive(AttackingUnit.WeaponEquipped[0].itemNumber);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                AttackingUnit.WeaponEquipped[0].UseAmmo(SelectedAction.actionAmmoCost);
                WreckArmor();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, true);
                break;
            case 182://Kneecap
                CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                AttackingUnit.WeaponEquipped[0].UseAmmo(SelectedAction.actionAmmoCost);
                KneeCap();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, true);
                break;
            case 183://Drill Sergeant Special
                CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                AttackingUnit.WeaponEquipped[0].UseAmmo(SelectedAction.actionAmmoCost);                
                Ventilate();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, true);
                break;
            // Actions 184, 204 and 601 spend no ammo and set no modifier; ApplyDamage rebuilds
            // their damage from hit damage minus weapon damage.
            case 184://Melee Gunner
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 200:
                CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                AttackingUnit.WeaponEquipped[0].UseAmmo(SelectedAction.actionAmmoCost);
                HeavyAttack(GameData.heavyAttackPenaltySmall, GameData.heavyAttackBonusMedium);
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 201://Death Blossom
                CombatSounds.instance.PlayGunfireSuccessive(AttackingUnit.WeaponEquipped[0].itemNumber);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                AttackingUnit.WeaponEquipped[0].UseAmmo(SelectedAction.actionAmmoCost);
                DeathBlossom();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 202://Pierce Armor
                CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                AttackingUnit.WeaponEquipped[0].UseAmmo(SelectedAction.actionAmmoCost);
                ArmorPiercing();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 203://Head Shot
                CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                AttackingUnit.WeaponEquipped[0].UseAmmo(SelectedAction.actionAmmoCost);
                HeadShot();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 204://Gunner Lance Gun
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 220://Shield Bash
                CombatSounds.instance.PlayActionShield(0);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                ShieldBash();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, false);
                break;
            case 221://Guards Up AKA Assassin Special
                CombatSounds.instance.PlayActionShield(1);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                ShieldsUp();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, false);
                break;
            #endregion
            #region --- ACCESSORY ACTIONS ---
            case 240://First Aid Kit
                CombatSounds.instance.PlayActionAccessories(0);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                AidKit();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 241://Shock Stick
                CombatSounds.instance.PlayActionAccessories(1);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                AncientTaser();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, false);
                break;
            case 242://Speed Ball
                CombatSounds.instance.PlayActionAccessories(2);
                SelectedAction.actionOneTimeWasUsed = true;
                SpeedBall();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 243://bugle
                CombatSounds.instance.PlayActionAccessories(3);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                if (AttackingUnit.isPlayerOwned)
                {
                    Bugle(PlayerList);
                }
                else
                {
                    Bugle(EnemyList);
                }
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 244://bomb vest
                CombatSounds.instance.PlayActionAccessories(4);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SuicideVest();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            #endregion
            #region --- PERK ACTIONS ---
            case 300://Idiot's Bellow
                CombatSounds.instance.PlayActionNormal(0);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                IdiotsBellow();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 301://Shake It Off
                CombatSounds.instance.PlayActionNormal(0);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                ShakeItOff();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 302://Walking Bunker
                CombatSounds.instance.PlayActionNormal(0);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                WalkingBunker();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 303://Strong Back
                CombatSounds.instance.PlayActionNormal(0);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                StrongBack();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 304://Wild Thing
            case 305://holdmybeer
            case 306://dickhead
            case 307://i spit at thee
            case 308://bornToKill
            case 309://doUntoOthers
                // Actions 304 to 309 fall through to an empty break: choosing one spends no
                // stamina and starts no movement.
                break;
            case 310://riskyBusiness
                CombatSounds.instance.PlayActionNormal(0);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                RiskyBusiness();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 311://reaping
                CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                // Case 311 plays gunfire, which needs an equipped weapon, and runs UpTheGut.
                UpTheGut();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 312: //head shot
                if (AttackingUnit.isRanged)
                {
                    CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                }
                else
                {
                    CombatSounds.instance.PlaySwing();
                }
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                // Case 312 sets the HoldMyBeer bonus, which also empties the unit's stamina.
                HoldMyBeer();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 313://iAintHereToReadYouMyRights
                if (AttackingUnit.isRanged)
                {
                    CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                }
                else
                {
                    CombatSounds.instance.PlaySwing();
                }
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                SeeYouInHell();
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            #endregion
            #region Leader Actions
            case 320://howsTheBreath
                CombatSounds.instance.PlayActionNormal(0);
                // HowsTheBreath has no stamina cost.
                SelectedAction.actionOneTimeWasUsed = true;
                HowsTheBreath();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 321://passTheTape
                GameSounds.instance.PlayCrafting(3);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                // The healing actions use the long cooldown, and DefendingUnit is the ally being
                // healed.
                ApplyLongCountdown(SelectedAction);
                PassTheTape();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 322://rollTheDice
                CombatSounds.instance.PlayActionNormal(0);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                SelectedAction.actionOneTimeWasUsed = true;
                RollTheDice();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 323://passTheMop
                CombatSounds.instance.PlayActionAccessories(0);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyLongCountdown(SelectedAction);
                PassTheMop();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            #endregion
            #region Human Shield Actions
            case 400://Harsh Language
                if (AttackingUnit.isRanged)
                {
                    CombatSounds.instance.PlayGunfire(AttackingUnit.WeaponEquipped[0].itemNumber);
                }
                else
                {
                    CombatSounds.instance.PlaySwing();
                }
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                if (AttackingUnit.isRanged && AttackingUnit.WeaponEquipped.Count != 0)
                {
                    AttackingUnit.WeaponEquipped[0].UseAmmo(1);
                }
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            #endregion
            #region Non-Combat Actions
            case 500: //Reload
                CombatSounds.instance.PlayActionReload();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                Reload(AttackingUnit);
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 501: //Lose Battle
                CombatSounds.instance.PlayActionNormal(0);
                // Retreat needs no stamina and marks the unit retreated; RemoveUnits takes it out
                // of the fight.
                LeaderRetreat(AttackingUnit);
                CombatUI.instance.RetreatMovement(AttackingUnit);
                break;
            case 600://Harsh Language;
                CombatSounds.instance.PlayActionNormal(0);
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                ApplyCountdown(SelectedAction);
                HarshLanguage();
                CombatUI.instance.SpecialAttackMovement(AttackingUnit, false);
                break;
            case 601: //Whack Job
                CombatSounds.instance.PlaySwing();
                AttackingUnit.storedStamina -= SelectedAction.actionStaminaCost;
                CombatUI.instance.AttackMovement(AttackingUnit);
                break;
            case 1000://explosive trap
                CombatSounds.instance.PlayActionAccessories(4);
                // The trap has no stamina cost or one-time flag here; trapDetonated keeps it from
                // being chosen again.
                DetonateExplosiveTrap();
                CombatUI.instance.NonAttackMovement(AttackingUnit);
                break;
            case 1001://mortar strike
                CombatSounds.instance.PlayIncoming();
                CombatUI.instance.ShowSpeechBubble(100, CombatUI.instance.CombatUnitList, AttackingUnit);
                // Only marks the strike used and starts its movement. The damage is in the public
                // ArtilleryStrike, which is not called here.
                SelectedAction.actionOneTimeWasUsed = true;
                CombatUI.instance.ArtilleryMovement(AttackingUnit);
                break;
                #endregion
        }
    }
    /// <summary>
    /// Resolves one hit for the current SelectedAction: attack roll, then miss or graze, then
    /// block, then ApplyDamage.
    /// </summary>
    public static void AttackRoll(Unit _attacker, Unit _defender)
    {

        CombatUI.instance.CombatLogEntryAttack(_attacker, _defender);

        bool _missed = false;
        bool _grazed = false;
        // Per-attack perk bonuses are set from the defender's stats before the roll they affect.
        DoUntoOthers();
        GrandpaSnuff();

        if (!_attacker.AttackRoll())
        {
            // A failed attack roll is a full miss on 50 of the 100 possible values and a graze on
            // the rest. Either outcome gives the defender a NoGumption stack if it has the perk.
            if (UnityEngine.Random.Range(0, 100) >= 50)
            {
                _missed = true;
                if (DefendingUnit.noGumptionPerkTaken)
                {
                    NoGumption();
                }
                CombatUI.instance.MissMovement(_defender);
                CombatUI.instance.AttackMiss(_attacker);
                CombatUI.instance.CombatLogEntry(3, _attacker, 0);
                // A miss returns before the block roll, so it deals no damage at all.
                return;
            }
            else
            {
                _grazed = true;
                if (DefendingUnit.noGumptionPerkTaken) //Empress No Gupmtion RIP
                {
                    NoGumption();
                }
            }
        }

        bool _blocked = false;

        // A graze can still be blocked, and a block stops all damage.
        if (_defender.BlockRoll())
        {
            CombatUI.instance.BlockMovement(_defender);
            _blocked = true;
            CombatUI.instance.BlockImpact(_defender);
            CombatUI.instance.CombatLogEntry(7, _defender, _defender.GetBlockChance());
        }
        else
        {
            if (!_missed && !_blocked && !_grazed)
            {
                // Clean unblocked hits with actions 102 or 202 also show message 32 and log entry
                // 8.
                if (SelectedAction.actionNumber == 102 || SelectedAction.actionNumber == 202)
                {
                    CombatUI.instance.ShowActionMessage(32, CombatUI.instance.CombatUnitList, DefendingUnit);
                    CombatUI.instance.CombatLogEntry(8, _attacker, 0);
                }
            }
        }

        if (!_missed && !_blocked)
        {
            ApplyDamage(_attacker, _defender, _grazed);
        }
    }
    /// <summary>
    /// Builds the damage step by step in a fixed order; later steps can replace earlier ones.
    /// Example: hit damage 15, grazed gives 7, a mouthguard worth 2 leaves 5, armor 3 leaves 2, and
    /// the floor keeps at least 1.
    /// </summary>
    public static void ApplyDamage(Unit _attacker, Unit _defender, bool _grazed)
    {
        int _damageAmount = _attacker.GetHitDamage();
        if (_grazed)
        {
            // Integer halving rounds down: 15 becomes 7.
            _damageAmount = _damageAmount / 2;
            CombatUI.instance.CombatLogEntry(4, _attacker, 0);
        }
        if (SelectedAction.actionScatterAttack)
        {
            _damageAmount = _damageAmount / 2;
        }
        // Actions 101, 141 and 181 always deal half damage, on top of any graze or scatter
        // halving.
        if (SelectedAction.actionNumber == 101 || SelectedAction.actionNumber == 141 || SelectedAction.actionNumber == 181)
        {
            _damageAmount = _damageAmount / 2;
        }

        if (_defender.hasMouthguard)
        {
            _damageAmount -= GameData.mouthGuardBonus;
            CombatUI.instance.CombatLogEntry(502, _defender, GameData.mouthGuardBonus);
        }
        if (_attacker.isRanged && _defender.gunningForYouPerkTaken)
        {
            _damageAmount -= GameData.gunningForYouBonus;
            CombatUI.instance.CombatLogEntry(207, _defender, GameData.gunningForYouBonus);
        }
        if (!_attacker.isRanged && _defender.shankersHoursPerkTaken)
        {
            _damageAmount -= GameData.shankersHoursBonus;
            CombatUI.instance.CombatLogEntry(203, _defender, GameData.shankersHoursBonus);
        }
        if (SelectedAction.actionNumber == 184 || SelectedAction.actionNumber == 204)
        {
            // Actions 184 and 204 replace everything computed so far with hit damage minus weapon
            // damage; action 601 deals half of that.
            _damageAmount = AttackingUnit.GetHitDamage() - AttackingUnit.WeaponEquipped[0].GetWeaponDamage(); //Melee Only
        }
        if (SelectedAction.actionNumber == 601)
        {
            _damageAmount = (AttackingUnit.GetHitDamage() - AttackingUnit.WeaponEquipped[0].GetWeaponDamage()) / 2; //Melee Only
        }
        if (_attacker.bloodScentPerkTaken && _defender.isBleeding)
        {
            _damageAmount += GameData.bloodScentBonus;
            CombatUI.instance.CombatLogEntry(220, _attacker, 5);
        }
        if (AttackingUnit.WeaponEquipped.Count != 0 && SelectedAction.actionScatterAttack)
        {
            _damageAmount += AttackingUnit.WeaponEquipped[0].modScatterBonus;
        }


        // Critical hits are only rolled for clean, single-target hits against defenders without a
        // sock monkey or the too-stupid-to-fall perk, and never for 184, 204 or 601.
        if (!_grazed && !SelectedAction.actionScatterAttack && !_defender.hasSockMonkey && !_defender.tooStupidToFallPerkTaken && SelectedAction.actionNumber != 184 && SelectedAction.actionNumber != 204 && SelectedAction.actionNumber != 601)
        {
            _damageAmount = CriticalDamageRoll(_attacker, _defender, _damageAmount);
        }
        if (SelectedAction.actionNumber == 244)
    	{
    	    // The bomb vest ignores everything above, critical bonus included. Targets on the same
    	    // side as the attacker take half.
    	    _damageAmount = GameData.bombVestDamage;
    		if(_attacker.isPlayerOwned && _defender.isPlayerOwned)
    		{
    			_damageAmount = GameData.bombVestDamage / 2;
    		}	
    		if(!_attacker.isPlayerOwned && !_defender.isPlayerOwned)
    		{
    			_damageAmount = GameData.bombVestDamage / 2;
    		}
            Debug.Log(_defender.isPlayerOwned + ": " + _damageAmount);
    	}
        if (SelectedAction.actionNumber == 1000)
        {
            // Trap and artillery damage is a fixed base plus the operation's shrewdness bonus,
            // replacing hit damage.
            _damageAmount = GameData.trapDamage + Raiders.PlayerOperation.GetShrewdnessBonus();
        }
        if (SelectedAction.actionNumber == 1001)
        {
            _damageAmount = GameData.artilleryDamage + Raiders.PlayerOperation.GetShrewdnessBonus();
        }
        // Armor is subtracted last unless the target was bypassed by action 102 or 202 this turn.
        if (!_defender.armorBypassed)
        {
            _damageAmount -= _defender.GetArmorPoints();
            CombatUI.instance.CombatLogEntry(9, _defender, _defender.GetArmorPoints());
        }
        if (_damageAmount <= 0)
        {
            _damageAmount = 1; //Minimum of 1 Damage
        }
        _defender.storedHitPoints -= _damageAmount;
        CombatUI.instance.ActualDamage = _damageAmount;
        CombatUI.instance.CombatLogEntry(1, _defender, _damageAmount);

        // The perk is checked only while the defender is still standing.
        if (_defender.iSpitAtTheePerkTaken && _defender.storedHitPoints > 0)
        {
            ISpitAtThee(_defender);
        }

        if (_defender.storedHitPoints <= 0)
        {
            // Human shields skip the kill roll, counters and reserve replacement; they are only
            // marked defeated and removed as hostages.
            if (!_defender.isHumanShield)
            {
                DefeatUnit(_attacker, _defender);
            }
            else
            {
                DefeatHumanShield(_defender);
            }
            CombatUI.instance.DefeatedMovement(_attacker, _defender);
        }
        else
        {
            CombatUI.instance.HitDamageMovement(_attacker, _defender, _grazed);
        }

        CombatUI.instance.AttackImpact(_attacker);
        CombatUI.instance.HurtGrunt(_defender);
    }
    /// <summary>
    /// Marks the defender defeated, updates counters and experience, rolls whether it dies, and
    /// pulls in a replacement. Removal from the lists waits for RemoveUnits.
    /// </summary>
    private static void DefeatUnit(Unit _attacker, Unit _defender)
    {
        _defender.wasDefeated = true;
        // Defeating the taunter ends the taunt for its side.
        if(tauntCalled && TauntingUnit != null)
        {
            if(_defender == TauntingUnit)
            {
                TauntingUnit = null;
                tauntCalled = false;
            }
        }

        if (!_defender.isPlayerOwned)
        {
            playerDefeatsForMatch++;
        }
        else
        {
            computerDefeatsForMatch++;
        }
        _attacker.AddExperiencePoints(GameData.experienceKill);
        _attacker.matchDefeats++;

        // Random.Range(0, 2) yields 0 or 1, so an ordinary defeat kills half the time.
        int ChanceToKill = UnityEngine.Random.Range(0, 2);
        if (combatType == 20 || combatType == 21) //duels always kill
        {
            // In duels (types 20 and 21) the defender is flipped to player-owned and always
            // killed. This also keeps FinalizeDefeatedFate from treating it as an enemy defector.
            _defender.isPlayerOwned = true;
            ChanceToKill = 0;
        }
        // Type 22 sets a value that can never be 0, so no one dies there, except through the
        // animal rule below, which is checked later and wins.
        if (combatType == 22) //fight pit, no kill
        {
            ChanceToKill = 5000;
        }
        if(_attacker.isAnimal && _attacker.portraitNumber == 0)
        {
            ChanceToKill = 0;
        }

        if (ChanceToKill == 0)
        {
            // Trap and artillery kills are not credited to the attacker.
            if (SelectedAction != null && SelectedAction.actionNumber != 1000 && SelectedAction.actionNumber != 1001)
            {
                _attacker.AddKill();
            }
            _defender.wasKilled = true;
            CombatUI.instance.CombatLogEntry(90, _defender, 0);
            // The player leader dying without succession ends the battle at once, even with units
            // left on both sides.
            if(_defender.isPlayerLeader && !Raiders.MiscGameData.successionAllowed)
            {
                combatOver = true;
                CheckEndCombat();
            }
        }
        else
        {
            CombatUI.instance.CombatLogEntry(91, _defender, 0);
        }
        // Runs whether the defender died or not, so a defeated unit is always replaced when a
        // matching reserve exists.
        ReplaceDeadUnitFromReserves(_defender);

        if(_attacker.WeaponEquipped.Count != 0)
        {
            if(_attacker.isPlayerOwned || _attacker.isPlayerLeader)
            {
                // Achievements are tied to certain weapon item numbers held by the player's units
                // or leader.
                if(_attacker.WeaponEquipped[0].itemNumber == 1400 || _attacker.WeaponEquipped[0].itemNumber == 1401 || _attacker.WeaponEquipped[0].itemNumber == 1402)
                {
                    SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_2_12");
                }
                if (_attacker.WeaponEquipped[0].itemNumber == 1300)
                {
                    SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_2_13");
                }
            }
        }
    }
    private static void DefeatHumanShield(Unit _defender)
    {
        _defender.wasDefeated = true;
        Raiders.PlayerOperation.RemoveHostageFromOrganization(_defender);
    }
    private static int CriticalDamageRoll(Unit _attacker, Unit _defender, int _damage)
    {
        // On a critical the attacker's critical damage is added before the defender's reductions
        // and bonuses.
        if (_attacker.CriticalRoll())
        {
            criticalHit = true;
            CombatUI.instance.CombatLogEntry(2, _attacker, 0);
            _damage += _attacker.GetCriticalDamage();
            CombatUI.instance.ShowActionMessage(7, CombatUI.instance.CombatUnitList, _defender);
            if (_defender.hasMonacle)
            {
                // A monocle quarters the whole total, base included: 12 base plus 8 critical
                // becomes 20, then 5. The shredder and wall-banger bonuses are added after and are
                // not quartered.
                _damage = _damage / 4;
                CombatUI.instance.CombatLogEntry(503, _defender, 4);
            }
            if (MasterShredder())
            {
                _damage += GameData.masterShredderBonus;
                CombatUI.instance.CombatLogEntry(223, _defender, 5);
            }
            if (WallBanger())
            {
                _damage += GameData.wallBangerBonus;
                CombatUI.instance.CombatLogEntry(224, _defender, 5);
            }

            var _weaponType = 0;
            if(_attacker.WeaponEquipped.Count != 0)
            {
                _weaponType = _attacker.WeaponEquipped[0].weaponType;
            }
            // Every critical hit also rolls an injury by weapon type, with 0 for unarmed
            // attackers.
            _defender.RollForInjury(_weaponType);
        }

        return _damage;
    }
    #endregion
    #region PERK ATTACK AND GENERAL ACTIONS
    private static void HealHitPoints(Unit _receivingUnit, int _amount)
    {
        _receivingUnit.storedHitPoints += _amount;
        // The heal is capped at GetHitPoints, but the log records the requested amount;
        // HealingReportAmount works out the amount actually restored.
        _receivingUnit.storedHitPoints = Mathf.Clamp(_receivingUnit.storedHitPoints, 0, _receivingUnit.GetHitPoints());
        CombatUI.instance.CombatLogEntry(53, _receivingUnit, _amount);
    }
    private static void HealStamina(Unit _receivingUnit, int _amount)
    {
        _receivingUnit.storedStamina += _amount;
        _receivingUnit.storedStamina = Mathf.Clamp(_receivingUnit.storedStamina, 0, _receivingUnit.GetStamina());
        CombatUI.instance.CombatLogEntry(31, _receivingUnit, _amount);
    }
    private static void ApplyCountdown(Action _action)
    {
        // Every use starts the same fixed cooldown, which CountdownCooldowns reduces once per
        // round.
        _action.actionCooldown = GameData.cooldownAmount;
    }
    private static void ApplyLongCountdown(Action _action)
    {
        _action.actionCooldown = GameData.cooldownLongAmount;
    }
    /// <summary>
    /// Damages the defender and up to two neighbours in the given side list, then ends the turn
    /// through a coroutine. Defeated units stay in the list until RemoveUnits, and replacements are
    /// appended at its end, so the precomputed indexes still point at the original units.
    /// </summary>
    private static void HitMultipleTargets(List<Unit> _list)
    {
        int _listNum = 0;
        int _adjListOne = 0;
        int _adjListTwo = 0;
        bool _ableToHit = false;
        _listNum = FindIndexOfUnit(DefendingUnit, _list);

        // Middle or end targets in lists of three or more take i-1, i and i+1. At the last
        // position, i+1 becomes i-2: in a four-unit list, target 3 hits 3, 2 and 1.
        if (_list.Count >= 3 && _listNum >= 1)
        {
            _adjListOne = _listNum - 1;
            _adjListTwo = _listNum + 1;
            if (_adjListTwo == _list.Count)
            {
                _adjListTwo = _listNum - 2;
            }
            ApplyDamage(AttackingUnit, _list[_listNum], false);
            ApplyDamage(AttackingUnit, _list[_adjListOne], false);
            ApplyDamage(AttackingUnit, _list[_adjListTwo], false);
            _ableToHit = true;
        }

        // The first unit of a list of three or more is hit along with units 1 and 2.
        if (_list.Count >= 3 && _listNum == 0 && !_ableToHit)
        {
            _adjListOne = 1;
            _adjListTwo = 2;
            ApplyDamage(AttackingUnit, _list[_listNum], false);
            ApplyDamage(AttackingUnit, _list[_adjListOne], false);
            ApplyDamage(AttackingUnit, _list[_adjListTwo], false);
            _ableToHit = true;
        }

        if (_list.Count <= 3 && _listNum == 2 && !_ableToHit)
        {
            _adjListOne = 1;
            _adjListTwo = 0;
            ApplyDamage(AttackingUnit, _list[_listNum], false);
            ApplyDamage(AttackingUnit, _list[_adjListOne], false);
            ApplyDamage(AttackingUnit, _list[_adjListTwo], false);
            _ableToHit = true;
        }
        // Two-unit lists hit both units; a single unit is hit alone.
        if (_list.Count == 2 && _listNum == 0 && !_ableToHit)
        {
            _adjListOne = 1;
            ApplyDamage(AttackingUnit, _list[_listNum], false);
            ApplyDamage(AttackingUnit, _list[_adjListOne], false);
            _ableToHit = true;
        }
        if (_list.Count == 2 && _listNum == 1 && !_ableToHit)
        {
            _adjListOne = 0;
            ApplyDamage(AttackingUnit, _list[_listNum], false);
            ApplyDamage(AttackingUnit, _list[_adjListOne], false);
            _ableToHit = true;
        }
        if (_list.Count == 1 && !_ableToHit)
        {
            ApplyDamage(AttackingUnit, _list[_listNum], false);
            _ableToHit = true;
        }

        // The turn ends through the UI coroutine after the hits.
        CombatUI.instance.StartCoroutine( CombatUI.instance.WaitToEndTurn());
    }
    /// <summary>
    /// Hits every unit on both sides, the attacker included since it stands in its own side's list,
    /// then marks the attacker defeated and killed whatever its remaining hit points. Backward
    /// loops keep replacements appended mid-loop from being hit.
    /// </summary>
    private static void HitAllTargets()
    {
        for (int i = EnemyList.Count - 1; i >= 0; i--)
        {
            ApplyDamage(AttackingUnit, EnemyList[i], false);
        }
        for (int i = PlayerList.Count - 1; i >= 0; i--)
        {
            ApplyDamage(AttackingUnit, PlayerList[i], false);
        }
        AttackingUnit.wasDefeated = true;
        AttackingUnit.wasKilled = true;
    }
    /// <summary>
    /// Only the computer side's list is hit, whoever set it off.
    /// </summary>
    private static void HitAllEnemyTargets()
    {
        for (int i = EnemyList.Count - 1; i >= 0; i--)
        {
            ApplyDamage(AttackingUnit, EnemyList[i], false);
        }
    }
    public static bool CheckAmmo(int _ammoRequired)
    {
        bool _retval = true;
        // Melee and unarmed units always pass; only a ranged unit with fewer rounds than required
        // fails.
        if (AttackingUnit.isRanged && AttackingUnit.WeaponEquipped.Count != 0 && AttackingUnit.WeaponEquipped[0].ammo < _ammoRequired)
        {
            _retval = false;
        }

        return _retval;
    }
    private static void HunkerDown()
    {
        CombatUI.instance.ShowActionMessage(GameText.action1, AttackingUnit);
        // Sets the guard bonus to a fixed value rather than adding to it.
        AttackingUnit.guardsUpBonus = GameData.hunkerDownBonus;

        SelectedAction.actionOneTimeWasUsed = true; //One time use perk
        CombatUI.instance.ShowPerkMessage(103, GameData.hunkerDownBonus, 0, AttackingUnit);
        CombatUI.instance.CombatLogEntry(25, AttackingUnit, GameData.hunkerDownBonus);
    }
    private static void Breather()
    {
        CombatUI.instance.ShowActionMessage(GameText.action2, AttackingUnit);
        // Refills stamina to full; each use also stacks another DoctorDeath bonus for perk
        // holders.
        AttackingUnit.storedStamina = AttackingUnit.GetStamina();
        if (AttackingUnit.doctorDeathPerkTaken)
        {
            AttackingUnit.doctorDeathBonus += GameData.doctorDeathBonus;
        }
        CombatUI.instance.ShowPerkMessage(100, 0, 0, AttackingUnit);
        CombatUI.instance.CombatLogEntry(40, AttackingUnit, 0);
    }
    private static void BloodPlumber()
    {
        CombatUI.instance.ShowActionMessage(GameText.action3, AttackingUnit);
        int _healing = GameData.bloodPlumberBonus;
        // The report comes first because it measures missing hit points before the heal changes
        // them.
        HealingReportAmount(AttackingUnit, _healing);
        HealHitPoints(AttackingUnit, _healing);
        if (AttackingUnit.doctorDeathPerkTaken)
        {
            AttackingUnit.doctorDeathBonus += GameData.doctorDeathBonus;
        }
    }
    private static void HeavyAttack(int _penalty, int _bonus)
    {
        // Overwrites any earlier heavy-attack values; ResetAllUnitsAfterTurn clears them at the
        // next Turn.
        AttackingUnit.heavyAttackPenalty = _penalty;
        AttackingUnit.heavyAttackDamageBonus = _bonus;
    }
    private static void BangCock()
    {
        int _statusPenalty = GameData.bangCockPenalty;
        // A weapon stamina mod adds to the penalty: a base of 2 with a mod of 1 gives 3.
        if (AttackingUnit.WeaponEquipped.Count != 0 && AttackingUnit.WeaponEquipped[0].modStaminaBonus != 0)
        {
            _statusPenalty += AttackingUnit.WeaponEquipped[0].modStaminaBonus;
        }
        DefendingUnit.wasBangCocked = true;
        DefendingUnit.storedStamina = 0;
        DefendingUnit.bangCockPenalty = _statusPenalty;
        DefendingUnit.storedStamina = Mathf.Clamp(DefendingUnit.storedStamina, 0, DefendingUnit.GetStamina());
        if (CheckIfSameIndex())
        {
            CombatUI.instance.ShowPerkMessage("\n\n", 120, DefendingUnit.bangCockPenalty, 0, DefendingUnit);
        }
        else
        {
            CombatUI.instance.ShowPerkMessage(120, _statusPenalty, 0, DefendingUnit);
        }
        CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
        CombatUI.instance.CombatLogEntry(27, DefendingUnit, _statusPenalty);
    }
    private static void KneeCap()
    {
        // The target loses all stored stamina, so its next turn is spent on ResetStamina.
        DefendingUnit.wasKneeCapped = true;
        DefendingUnit.storedStamina = 0;
        DefendingUnit.kneeCapPenalty = GameData.kneeCapPenalty;
        if (CheckIfSameIndex())
        {
            CombatUI.instance.ShowPerkMessage("\n\n", 120, DefendingUnit.kneeCapPenalty, 0, DefendingUnit);
        }
        else
        {
            CombatUI.instance.ShowPerkMessage(120, DefendingUnit.kneeCapPenalty, 0, DefendingUnit);
        }
        CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
        CombatUI.instance.CombatLogEntry(27, DefendingUnit, 1);
    }
    private static void ArmorPiercing()
    {
        AttackingUnit.armorPiercingPenalty = GameData.pierceArmorPenalty;
        // armorBypassed makes ApplyDamage skip the armor subtraction for this attack.
        DefendingUnit.armorBypassed = true;
    }
    private static void HeadShot()
    {
        AttackingUnit.headShotPenalty = GameData.heavyAttackPenaltyLarge;
        AttackingUnit.headShotDamageBonus = GameData.heavyAttackBonusLarge;
    }
    private static void Cleaveland()
    {
        AttackingUnit.cleavelandPenalty = GameData.heavyAttackPenaltyLarge;
        AttackingUnit.cleavelandBonus = GameData.cleavelandBonus;
    }
    private static void HeartStopper()
    {
        AttackingUnit.heartStopperBonus = GameData.heartStopperBonus;
    }
    private static void WreckArmor()
    {
        // The penalty equals the defender's current armor points, and it is applied only the first
        // time; later wrecks show message 31 and change nothing.
        int _armorPenalty = DefendingUnit.GetArmorPoints();
        if (!DefendingUnit.wasArmorWrecked)
        {
            if (CheckIfSameIndex())
            {
                CombatUI.instance.ShowPerkMessage("\n\n", 121, _armorPenalty, 0, DefendingUnit);
            }
            else
            {
                CombatUI.instance.ShowPerkMessage(121, _armorPenalty, 0, DefendingUnit);
            }
        }
        else
        {
            if (CheckIfSameIndex())
            {
                CombatUI.instance.ShowActionMessage("\n\n", 31, CombatUI.instance.CombatUnitList, DefendingUnit);
            }
            else
            {
                CombatUI.instance.ShowActionMessage(31, CombatUI.instance.CombatUnitList, DefendingUnit);
            }
        }
        if (!DefendingUnit.wasArmorWrecked)
        {
            DefendingUnit.wreckArmorPenalty = _armorPenalty;
            DefendingUnit.wasArmorWrecked = true;
            CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
            CombatUI.instance.CombatLogEntry(28, DefendingUnit, _armorPenalty);
        }
    }
    private static void ThroughTheSeams()
    {
        AttackingUnit.throughTheSeamsPenalty = GameData.heavyAttackPenaltySmall;
        DefendingUnit.armorBypassed = true;
    }
    private static void GrandSlam()
    {
        AttackingUnit.grandSlamPenalty = GameData.heavyAttackPenaltyLarge;
        AttackingUnit.grandSlamDamageBonus = GameData.heavyAttackBonusLarge;
    }
    private static void GuardedStance()
    {
        CombatUI.instance.ShowActionMessage(GameText.action122, AttackingUnit);
        AttackingUnit.guardedStanceCountdown = GameData.buffDuration;
        // Repeated uses add to the bonus while resetting the countdown, so the bonus stacks.
        AttackingUnit.guardedStanceCombatBonus += GameData.guardedStanceBonus;
        CombatUI.instance.ShowPerkMessage(104, GameData.guardedStanceBonus, 0, AttackingUnit);
        CombatUI.instance.CombatLogEntry(32, AttackingUnit, GameData.guardedStanceBonus);
    }
    private static void ShieldsUp()
    {
        CombatUI.instance.ShowActionMessage(GameText.action221, AttackingUnit);
        AttackingUnit.shieldsUpCountdown = GameData.buffDuration;
        AttackingUnit.shieldsUpCombatBonus += GameData.shieldsUpBonus;
        CombatUI.instance.ShowPerkMessage(104, AttackingUnit.shieldsUpCombatBonus, 0, AttackingUnit);
        CombatUI.instance.CombatLogEntry(32, AttackingUnit, AttackingUnit.shieldsUpCombatBonus);
    }
    private static void SkullCrack()
    {
        // Welding goggles block the stun but still play the hit and log it.
        if (!DefendingUnit.hasWeldingGoggles)
        {
            DefendingUnit.stunnedCountdown = GameData.buffDuration;
            DefendingUnit.isStunned = true;
            DefendingUnit.wasStunned = true;
            CombatUI.instance.HitSpecialAttack(10, DefendingUnit);
            CombatUI.instance.CombatLogEntry(5, DefendingUnit, 0);
        }
        else
        {
            CombatUI.instance.HitSpecialAttack(11, DefendingUnit);
            CombatUI.instance.CombatLogEntry(504, DefendingUnit, 0);
        }
    }
    private static void ShieldBash()
    {
        if (!DefendingUnit.hasWeldingGoggles)
        {
            CombatUI.instance.HitSpecialAttack(10, DefendingUnit);
            DefendingUnit.stunnedCountdown = GameData.buffDuration;
            DefendingUnit.isStunned = true;
            DefendingUnit.wasStunned = true;
            CombatSounds.instance.PlayHeavyMelee();
            CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
            CombatUI.instance.CombatLogEntry(5, DefendingUnit, 0);
        }
        else
        {
            CombatUI.instance.HitSpecialAttack(11, DefendingUnit);
            CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
            CombatUI.instance.CombatLogEntry(504, DefendingUnit, 0);
        }
    }
    private static void ShieldHook()
    {
        if (DefendingUnit.ShieldEquipped.Count != 0)
        {
            // Random.Range(0, 101) yields 0 to 100, so a chance of 30 succeeds on 31 of 101
            // values. A hooked shield comes back in ResetAllUnits.
            if (UnityEngine.Random.Range(0, 101) <= GameData.shieldHookChance)
            {
                DefendingUnit.RemoveShieldFromHook();
                CombatUI.instance.ShowActionMessage(26, CombatUI.instance.CombatUnitList, DefendingUnit);
                CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
                CombatUI.instance.CombatLogEntry(120, DefendingUnit, 0);
            }
            else
            {
                CombatUI.instance.ShowActionMessage(25, CombatUI.instance.CombatUnitList, DefendingUnit);
                CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
                CombatUI.instance.CombatLogEntry(121, AttackingUnit, 0);
            }
        }

    }
    private static void ButcherSmile()
    {
        DefendingUnit.isBleeding = true;
        DefendingUnit.wasBled = true;
        if (CheckIfSameIndex())
        {
            CombatUI.instance.ShowActionMessage("\n\n", GameText.bleeding, DefendingUnit);
        }
        else
        {
            CombatUI.instance.ShowActionMessage(GameText.bleeding, DefendingUnit);
        }
        // A weapon with a bleed mod makes the target bleed harder, which BleedUnits turns into the
        // extra modBleed per round.
        if (AttackingUnit.WeaponEquipped.Count != 0)
        {
            if (AttackingUnit.WeaponEquipped[0].modBleedBonus != 0)
            {
                DefendingUnit.isBleedingMore = true;
            }
        }
        CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
        CombatUI.instance.CombatLogEntry(10, DefendingUnit, 0);
    }
    private static void Ventilate()
    {
        DefendingUnit.isBleeding = true;
        DefendingUnit.wasBled = true;
        if (CheckIfSameIndex())
        {
            CombatUI.instance.ShowActionMessage("\n\n", GameText.bleeding, DefendingUnit);
        }
        else
        {
            CombatUI.instance.ShowActionMessage(GameText.bleeding, DefendingUnit);
        }
        CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
        CombatUI.instance.CombatLogEntry(10, DefendingUnit, 0);
    }
    private static void ShearingSwing()//Applies damage effect to other units
    {
        // All three area actions hit the side opposite the attacker's owner through
        // HitMultipleTargets.
        if (AttackingUnit.isPlayerOwned)
        {
            HitMultipleTargets(EnemyList);
        }
        else
        {
            HitMultipleTargets(PlayerList);
        }
    }
    private static void SwingForFences()
    {
        if (AttackingUnit.isPlayerOwned)
        {
            HitMultipleTargets(EnemyList);
        }
        else
        {
            HitMultipleTargets(PlayerList);
        }
    }
    private static void DeathBlossom()
    {
        if (AttackingUnit.isPlayerOwned)
        {
            HitMultipleTargets(EnemyList);
        }
        else
        {
            HitMultipleTargets(PlayerList);
        }
    }
    private static void Reload(Unit _unit)
    {
        CombatUI.instance.ShowActionMessage(2, CombatUI.instance.CombatUnitList, _unit);
        if (_unit.isPlayerOwned)
        {
            if(_unit.WeaponEquipped.Count == 0)
            {
                return;
            }
            // A partial reload takes whatever stock remains. Capacity 6 with 2 loaded needs 4;
            // with 3 in stock the weapon reaches 5 and the stock hits 0.
            int _neededAmmo = _unit.WeaponEquipped[0].GetWeaponAmmoCapacity() - _unit.WeaponEquipped[0].ammo;
            if (CheckAvailableAmmo() < _neededAmmo)
            {
                if (combatType == 10 || combatType == 15 || combatType == 30)
                {
                    _unit.WeaponEquipped[0].ammo += Lists.PlayerBaseList[0].inventoryAmmo;
                    Lists.PlayerBaseList[0].inventoryAmmo = 0;
                }
                else
                {
                    _unit.WeaponEquipped[0].ammo += SelectedPlayerParty.inventoryAmmo;
                    SelectedPlayerParty.inventoryAmmo = 0;
                }
            }
            else
            {
                if (combatType == 10 || combatType == 15 || combatType == 30)
                {
                    _unit.WeaponEquipped[0].ammo = _unit.WeaponEquipped[0].GetWeaponAmmoCapacity();
                    Lists.PlayerBaseList[0].inventoryAmmo -= _neededAmmo;
                }
                else
                {
                    _unit.WeaponEquipped[0].ammo = _unit.WeaponEquipped[0].GetWeaponAmmoCapacity();
                    // Type 22 fills the weapon without touching the party's stock.
                    if (combatType != 22)
                    {
                        SelectedPlayerParty.inventoryAmmo -= _neededAmmo;
                    }
                }
            }
        }
        // Computer-owned units refill for free and must carry a weapon.
        if (!_unit.isPlayerOwned)
        {
            _unit.WeaponEquipped[0].ammo = _unit.WeaponEquipped[0].GetWeaponAmmoCapacity();
        }
    }
    private static void LeaderRetreat(Unit _unit)
    {
        _unit.hasRetreated = true;
        foreach (Unit u in Lists.PlayerUnits)
        {
            // Morale is adjusted for every player unit, not only those in this battle.
            u.AdjustMorale(3, 0);
        }
        CombatUI.instance.ShowSpeechBubble(11, CombatUI.instance.CombatUnitList, AttackingUnit);
        foreach (Unit u in PlayerList)
        {
            if (!u.isPlayerLeader)
            {
                CombatUI.instance.ShowSpeechBubble(12, CombatUI.instance.CombatUnitList, u);
                CombatUI.instance.ShowActionMessage(130, CombatUI.instance.CombatUnitList, u);
            }
        }
        // The leaving unit is replaced from reserves like a fallen one.
        ReplaceDeadUnitFromReserves(_unit);
        CombatUI.instance.CombatLogEntry(92, AttackingUnit, 0);
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_2_11");
    }
    private static void Suppression()
    {
        DefendingUnit.wasSuppressed = true;
        DefendingUnit.suppressionPenalty = GameData.goForTheEyesPenalty;
        if (AttackingUnit.WeaponEquipped.Count != 0)
        {
            DefendingUnit.suppressionPenalty += AttackingUnit.WeaponEquipped[0].modSuppressionBonus;
        }
        if (CheckIfSameIndex())
        {
            CombatUI.instance.ShowPerkMessage("\n\n", 122, DefendingUnit.suppressionPenalty, 0, DefendingUnit);
        }
        else
        {
            CombatUI.instance.ShowPerkMessage(122, DefendingUnit.suppressionPenalty, 0, DefendingUnit);
        }
        CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
        CombatUI.instance.CombatLogEntry(34, DefendingUnit, DefendingUnit.suppressionPenalty);
    }
    private static void StrengthInNumbers()
    {
        CombatUI.instance.ShowActionMessage(GameText.action5, AttackingUnit);
        // The bonus equals the number of units currently on the actor's side.
        AttackingUnit.strenghtInNumbersBonus = AttackingUnit.isPlayerOwned ? PlayerList.Count : EnemyList.Count;
        AttackingUnit.isHitBonused = true;
        CombatUI.instance.ShowPerkMessage(105, AttackingUnit.strenghtInNumbersBonus, 0, AttackingUnit);
        CombatUI.instance.CombatLogEntry(33, AttackingUnit, AttackingUnit.strenghtInNumbersBonus);
    }
    private static void StaunchBleeding()
    {
        // Success when the roll of 0 to 100 is at or below the chance: 50 gives 51 of 101. Each
        // failure adds 10 up to 100, which always succeeds.
        if (UnityEngine.Random.Range(0, 101) <= AttackingUnit.chanceToStopBleeding)
        {
            CombatUI.instance.ShowActionMessage(26, CombatUI.instance.CombatUnitList, AttackingUnit);
            AttackingUnit.isBleeding = false;
            AttackingUnit.isBleedingMore = false;
            CombatUI.instance.CombatLogEntry(50, AttackingUnit, 0);
        }
        else
        {
            AttackingUnit.chanceToStopBleeding += 10;
            AttackingUnit.chanceToStopBleeding = Mathf.Clamp(AttackingUnit.chanceToStopBleeding, 50, 100);
            CombatUI.instance.ShowActionMessage(28, CombatUI.instance.CombatUnitList, AttackingUnit);
            CombatUI.instance.CombatLogEntry(51, AttackingUnit, 0);
        }
    }
    private static void HarshLanguage() //human shield
    {
        int _statusPenalty = GameData.harshLanguagePenalty;
        DefendingUnit.wasHarshLanguaged = true;
        DefendingUnit.harshLanguagedPenalty = _statusPenalty;
        
        CombatUI.instance.ShowSpeechBubble(13, CombatUI.instance.CombatUnitList, AttackingUnit);
        if (CheckIfSameIndex())
        {
            CombatUI.instance.ShowActionMessage("\n\n", 131, CombatUI.instance.CombatUnitList, DefendingUnit);
        }
        else
        {
            CombatUI.instance.ShowActionMessage(131, CombatUI.instance.CombatUnitList, DefendingUnit);
        }
        CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
        CombatUI.instance.CombatLogEntry(34, DefendingUnit, _statusPenalty);
    }
    private static void Taunt()
    {
        CombatUI.instance.ShowSpeechBubble(14, CombatUI.instance.CombatUnitList, AttackingUnit);
        // A new taunt replaces any earlier taunter.
        TauntingUnit = AttackingUnit;
        tauntCalled = true;
        CombatUI.instance.CombatLogEntry(54, AttackingUnit, 0);
    }
    private static void AidKit()
    {
        CombatUI.instance.ShowActionMessage(GameText.accessory0ca, AttackingUnit);
        int _healing = GameData.aidKitBonus;
        HealingReportAmount(AttackingUnit, _healing);
        HealHitPoints(AttackingUnit, _healing);
    }
    private static void AncientTaser()
    {
        if (!DefendingUnit.hasWeldingGoggles)
        {
            CombatUI.instance.HitSpecialAttack(10, DefendingUnit);
            DefendingUnit.stunnedCountdown = GameData.buffDuration;
            DefendingUnit.isStunned = true;
            DefendingUnit.wasStunned = true;            
            CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
            CombatUI.instance.CombatLogEntry(5, DefendingUnit, 0);
        }
        else
        {
            CombatUI.instance.HitSpecialAttack(11, DefendingUnit);
            CombatUI.instance.CombatLogEntryAttack(AttackingUnit, DefendingUnit);
            CombatUI.instance.CombatLogEntry(504, DefendingUnit, 0);
        }
    }
    private static void SpeedBall()
    {
        CombatUI.instance.ShowActionMessage(GameText.accessory2ca, AttackingUnit);
        AttackingUnit.inhalerBonus = GameData.inhalerBonus;

        // Stamina rises by the bonus with no clamp and no stamina cost, so it can pass the unit's
        // maximum.
        AttackingUnit.storedStamina += AttackingUnit.inhalerBonus;
        CombatUI.instance.ShowPerkMessage(100, AttackingUnit.inhalerBonus, 0, AttackingUnit);
        CombatUI.instance.CombatLogEntry(26, AttackingUnit, 0);
    }
    private static void Bugle(List<Unit> _list)
    {
        CombatUI.instance.ShowActionMessage(GameText.accessory3ca, AttackingUnit);
        if (AttackingUnit.isPlayerOwned)
        {
            bugleUsedPlayer = true;
        }
        else
        {
            bugleUsedEnemy = true;
        }
        foreach (Unit u in _list)
        {
            // Each unit on the bugler's side gets the bonus, and its perk totals are refreshed at
            // once.
            u.bugleBonus = GameData.bugleBonus;
            u.RefreshPerkBonuses();
            CombatUI.instance.ShowPerkMessage(105, u.bugleBonus, 0, u);
            CombatUI.instance.CombatLogEntry(33, u, u.bugleBonus);
        }
    }
    private static void SuicideVest()
    {
        CombatUI.instance.BombVestExplosion();
        if(AttackingUnit.isPlayerOwned)
        {
            Raiders.MiscGameData.suicideVestUsed = true;
        }
        CombatUI.instance.ShowSpeechBubble(15, CombatUI.instance.CombatUnitList, AttackingUnit);
        CombatUI.instance.DebrisLeft.gameObject.SetActive(true);
        CombatUI.instance.DebrisRight.gameObject.SetActive(true);
        CombatUI.instance.ShowActionMessage(GameText.accessory4ca, AttackingUnit);
        // Hits both sides and then removes the wearer.
        HitAllTargets();
        CombatUI.instance.CombatLogEntry(130, AttackingUnit, 0);
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_2_17");
    }
    public static void DetonateExplosiveTrap()
    {
        CombatUI.instance.LargeSideExplosionOn();
        trapDetonated = true;
        CombatUI.instance.DebrisRight.gameObject.SetActive(true);
        // Damage comes from the trap formula in ApplyDamage because SelectedAction is still the
        // trap action.
        HitAllEnemyTargets();
        CombatUI.instance.CombatLogEntry(131, AttackingUnit, 0);
    }
    public static void ArtilleryStrike()
    {
        CombatUI.instance.LargeSideExplosionOn();
        Raiders.MiscGameData.artilleryUsed = true;
        artilleryCalled = true;
        CombatUI.instance.DebrisRight.gameObject.SetActive(true);
        // Must run while SelectedAction is the mortar action; otherwise ApplyDamage uses ordinary
        // hit damage.
        HitAllEnemyTargets();
        CombatUI.instance.CombatLogEntry(132, AttackingUnit, 0);
    }
    public static void SniperShot()
    {
        // Needs AttackingUnit set. Targets the weakest enemy, or the taunter for a computer
        // attacker, and runs a basic attack through action 0.
        ChooseWeakestUnit(EnemyList);
        SelectedAction = new Action(0);
        ExecuteAction();
    }
    private static void IdiotsBellow()
    {
        // Hit points are raised with no clamp, so they can pass the maximum; the same holds for
        // StrongBack.
        AttackingUnit.storedHitPoints += GameData.idiotsBellowBonus;
        AttackingUnit.idiotsBellowBonus = GameData.idiotsBellowBonus;
        AttackingUnit.idiotsBellowPenalty = GameData.idiotsBellowPenalty;
        CombatUI.instance.ShowPerkMessage(0, AttackingUnit.idiotsBellowBonus, AttackingUnit.idiotsBellowPenalty, AttackingUnit);
        CombatUI.instance.CombatLogEntry(35, AttackingUnit, AttackingUnit.idiotsBellowBonus);
        CombatUI.instance.CombatLogEntry(34, AttackingUnit, AttackingUnit.idiotsBellowPenalty);
    }
    private static void ShakeItOff()
    {
        // Clears bleeding and the status penalties and refills stamina; wasBled and wasStunned
        // stay set.
        AttackingUnit.isBleeding = false;
        AttackingUnit.isBleedingMore = false;
        AttackingUnit.wasKneeCapped = false;
        AttackingUnit.kneeCapPenalty = 0;
        AttackingUnit.wasBangCocked = false;
        AttackingUnit.bangCockPenalty = 0;
        AttackingUnit.wasHarshLanguaged = false;
        AttackingUnit.harshLanguagedPenalty = 0;
        AttackingUnit.wasSuppressed = false;
        AttackingUnit.suppressionPenalty = 0;
        AttackingUnit.wasArmorWrecked = false;
        AttackingUnit.wreckArmorPenalty = 0;
        AttackingUnit.storedStamina = AttackingUnit.GetStamina();
        CombatUI.instance.ShowPerkMessage(2, 0, 0, AttackingUnit);
        CombatUI.instance.CombatLogEntry(52, AttackingUnit, 0);
    }
    private static void WalkingBunker()
    {
        AttackingUnit.walkingBunkerBonus = GameData.walkingBunkerBonus;
        CombatUI.instance.ShowPerkMessage(1, AttackingUnit.walkingBunkerBonus, 0, AttackingUnit);
        CombatUI.instance.CombatLogEntry(30, AttackingUnit, AttackingUnit.walkingBunkerBonus);
    }
    private static void StrongBack()
    {
        AttackingUnit.storedHitPoints += GameData.strongBackBonus;
        AttackingUnit.strongBackBonus = GameData.strongBackBonus;
        AttackingUnit.strongBackPenalty = GameData.strongBackPenalty;
        CombatUI.instance.ShowPerkMessage(3, AttackingUnit.strongBackBonus, AttackingUnit.strongBackPenalty, AttackingUnit);
        CombatUI.instance.CombatLogEntry(35, AttackingUnit, AttackingUnit.strongBackBonus);
        CombatUI.instance.CombatLogEntry(37, AttackingUnit, AttackingUnit.strongBackPenalty);
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_2_15");
    }
    private static void OppositesAttractMasochist(List<Unit> _list, List<Unit> _listTwo)
    {
        int _enemyTotal = 0;

        // Counts opponents whose hit damage reaches the target: three such opponents with a bonus
        // of 2 give 6 extra hit points.
        foreach (Unit u in _listTwo)
        {
            if (u.GetHitDamage() >= GameData.oppositesAttractMasochistTarget)
            {
                _enemyTotal += 1;
            }
        }

        foreach (Unit j in _list)
        {
            if (j.oppositesAttractMasochistPerkTaken)
            {
                j.oppositesAttractMasochistBonus = _enemyTotal * GameData.oppositesAttractMasochistBonus;
                j.storedHitPoints = j.storedHitPoints + j.oppositesAttractMasochistBonus;
                if (j.oppositesAttractMasochistBonus != 0)
                {
                    CombatUI.instance.ShowPerkMessage(31, j.oppositesAttractMasochistBonus, 0, j);
                    CombatUI.instance.CombatLogEntry(201, j, j.oppositesAttractMasochistBonus);
                }
            }
        }
    }
    private static void StubbornBastard(List<Unit> _list)
    {
        foreach (Unit u in _list)
        {
            if (!u.stubbornBastardPerkTaken)
            {
                continue;
            }
            // Only wounded perk holders roll; the heal is capped at maximum by HealHitPoints.
            if (u.storedHitPoints >= u.GetHitPoints())
            {
                continue;
            }
            var _randomRoll = UnityEngine.Random.Range(0, 101);
            CombatUI.instance.CombatLogEntry(205, u, 0);
            if (_randomRoll <= GameData.stubbornBastardTrigger)
            {
                HealHitPoints(u, GameData.stubbornBastardBonus);
                CombatUI.instance.ShowPerkMessage(30, GameData.stubbornBastardBonus, 0, u);
                CombatUI.instance.CombatLogEntry(206, u, 0);
            }
        }
    }
    private static void RiskyBusiness()
    {
        AttackingUnit.riskyBusinessBonus = GameData.riskyBusinessBonus;
        AttackingUnit.riskyBusinessPenalty = GameData.riskyBusinessPenalty;
        CombatUI.instance.ShowPerkMessage(4, AttackingUnit.riskyBusinessBonus, AttackingUnit.riskyBusinessPenalty, AttackingUnit);
        CombatUI.instance.CombatLogEntry(33, AttackingUnit, AttackingUnit.riskyBusinessBonus);
        CombatUI.instance.CombatLogEntry(28, AttackingUnit, AttackingUnit.riskyBusinessPenalty);
    }
    private static void UpTheGut()
    {
        allowAttackingSecondRow = false;

        CombatUI.instance.ShowPerkMessage(5, AttackingUnit.strongBackBonus, AttackingUnit.strongBackPenalty, AttackingUnit);
    }    
    private static void SeeYouInHell()
    {
        // _penalty is the hit points lost when they are set to the fixed value: 40 down to 5 gives
        // 35. A unit already below that value gains hit points instead.
        int _penalty = AttackingUnit.storedHitPoints - GameData.seeYouInHellPenalty;
        AttackingUnit.seeYouInHellBonus = GameData.seeYouInHellBonus;
        AttackingUnit.storedHitPoints = GameData.seeYouInHellPenalty;
        CombatUI.instance.ShowPerkMessage(7, AttackingUnit.seeYouInHellBonus, _penalty, AttackingUnit);
        CombatUI.instance.CombatLogEntry(227, AttackingUnit, AttackingUnit.seeYouInHellBonus);
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_2_14");
    }
    private static void HoldMyBeer()
    {

        AttackingUnit.holdMyBeerBonus = GameData.holdMyBeerBonus;
        // Zero stamina makes the unit's next turn a ResetStamina turn.
        AttackingUnit.storedStamina = 0;
        CombatUI.instance.ShowPerkMessage(6, AttackingUnit.holdMyBeerBonus, 0, AttackingUnit);
        CombatUI.instance.CombatLogEntry(24, AttackingUnit, 0);
        CombatUI.instance.CombatLogEntry(38, AttackingUnit, AttackingUnit.holdMyBeerBonus);
    }
    private static void OppositesAttractHellion(List<Unit> _list, List<Unit> _listTwo)
    {
        int _enemyTotal = 0;

        foreach (Unit u in _listTwo)
        {
            // Counts opponents whose maximum hit points reach the target; unlike the masochist
            // perk, the bonus is only stored and not added to hit points.
            if (u.GetHitPoints() >= GameData.oppositesAttractHellionTarget)
            {
                _enemyTotal += 1;
            }
        }

        foreach (Unit j in _list)
        {
            if (j.oppositesAttractHellionPerkTaken)
            {
                j.oppositesAttractHellionBonus = _enemyTotal * GameData.oppositesAttractHellionBonus;
                if (j.oppositesAttractHellionBonus != 0)
                {
                    CombatUI.instance.ShowPerkMessage(32, j.oppositesAttractHellionBonus, 0, j);
                    CombatUI.instance.CombatLogEntry(228, j, j.oppositesAttractHellionBonus);
                }
            }
        }
    }
    private static void Dickhead(Unit _unit, bool _report)
    {
        if (!_unit.dickheadPerkTaken)
        {
            return;
        }

        _unit.dickheadBonus = 0;

        // Recounted from zero on each RemoveUnits pass; each defeated player-owned unit adds one
        // bonus step. The computer version counts defeated computer units.
        foreach (Unit u in MasterList)
        {
            if (u.isPlayerOwned && u.wasDefeated)
            {
                _unit.dickheadBonus += GameData.dickHeadBonus;
            }
        }
        if (_unit.dickheadBonus != 0 & _report)
        {
            CombatUI.instance.CombatLogEntry(221, _unit, _unit.dickheadBonus);
        }
    }
    private static void DickheadComputer(Unit _unit, bool _report)
    {
        if (!_unit.dickheadPerkTaken)
        {
            return;
        }

        _unit.dickheadBonus = 0;

        foreach (Unit u in MasterList)
        {
            if (!u.isPlayerOwned && u.wasDefeated)
            {
                _unit.dickheadBonus += GameData.dickHeadBonus;
            }
        }
        if (_unit.dickheadBonus != 0 & _report)
        {
            CombatUI.instance.CombatLogEntry(221, _unit, _unit.dickheadBonus);
        }
    }
    private static void ISpitAtThee(Unit _unit)
    {
        if (_unit.storedHitPoints <= 0)
        {
            return;
        }

        _unit.iSpitAtTheeBonus = 0;

        // The bonus is set only at or below the trigger and is cleared again on each check above
        // it.
        if (_unit.storedHitPoints <= GameData.iSpitAtTheeTrigger)
        {
            _unit.iSpitAtTheeBonus = GameData.iSpitAtTheeBonus;
            if (_unit.iSpitAtTheeBonus != 0)
            {
                CombatUI.instance.CombatLogEntry(222, _unit, _unit.iSpitAtTheeBonus);
            }
        }
    }
    private static bool MasterShredder()
    {
        if(AttackingUnit == null)
        {
            return false;
        }
        bool _bonus = false;
        if (AttackingUnit.masterShredderPerkTaken && DefendingUnit.ArmorEquipped.Count != 0)
        {
            // The bonus depends on the item category of the defender's first armor piece.
            if (DefendingUnit.ArmorEquipped[0].itemCategory == 4 || DefendingUnit.ArmorEquipped[0].itemCategory == 5)
            {
                _bonus = true;
            }
        }

        return _bonus;
    }
    private static bool WallBanger()
    {
        if (AttackingUnit == null)
        {
            return false;
        }
        bool _bonus = false;
        if (AttackingUnit.wallBangerPerkTaken && DefendingUnit.ArmorEquipped.Count != 0)
        {
            if (DefendingUnit.ArmorEquipped[0].itemCategory == 6 || DefendingUnit.ArmorEquipped[0].itemCategory == 7)
            {
                _bonus = true;
            }
        }

        return _bonus;
    }
    private static void DoUntoOthers()
    {
        if(AttackingUnit == null)
        {
            return;
        }
        AttackingUnit.doUntoOthersBonus = 0;
        // Cleared and rechecked each attack from the defender's critical chance.
        if (AttackingUnit.doUntoOthersPerkTaken && DefendingUnit.GetCriticalChance() >= GameData.doUntoOtherTrigger)
        {
            AttackingUnit.doUntoOthersBonus = GameData.doUntoOtherBonus;
            CombatUI.instance.CombatLogEntry(225, AttackingUnit, GameData.doUntoOtherBonus);
        }
    }
    private static void Ganker(Unit _unit, int _killsForMatch, bool _report)
    {
        _unit.gankerBonus = 0;
        if (_unit.gankerPerkTaken)
        {
            // The bonus is defeats so far times the GameData step, recalculated on each
            // RemoveUnits pass.
            _unit.gankerBonus = _killsForMatch * GameData.gankerBonus;
            if (_unit.gankerBonus != 0 & _report)
            {
                CombatUI.instance.CombatLogEntry(226, _unit, _unit.gankerBonus);
            }
        }
    }
    private static void HowsTheBreath()
    {
        CombatUI.instance.ShowPerkMessage(8, 0, 0, AttackingUnit);
        AttackingUnit.howsTheBreathBonus = GameData.howsTheBreathBonus;
        // Refills stamina to full and costs no stamina.
        AttackingUnit.storedStamina = AttackingUnit.GetStamina();
        CombatUI.instance.CombatLogEntry(26, AttackingUnit, AttackingUnit.howsTheBreathBonus);
        if (AttackingUnit.doctorDeathPerkTaken)
        {
            AttackingUnit.doctorDeathBonus += GameData.doctorDeathBonus;
            CombatUI.instance.CombatLogEntry(245, AttackingUnit, AttackingUnit.doctorDeathBonus);
        }
    }
    private static void RollTheDice()
    {
        CombatUI.instance.ShowPerkMessage(10, 0, 0, AttackingUnit);
        CombatUI.instance.ShowPerkMessage(107, GameData.rollTheDiceBonus, 0, AttackingUnit);
        // Every unit on both sides gets the same bonus.
        foreach (Unit u in PlayerList)
        {
            u.rollTheDiceBonus = GameData.rollTheDiceBonus;
        }
        foreach (Unit u in EnemyList)
        {
            u.rollTheDiceBonus = GameData.rollTheDiceBonus;
        }

        rollTheDiceActivated = true;
        CombatUI.instance.CombatLogEntry(244, AttackingUnit, GameData.rollTheDiceBonus);
    }
    private static void PassTheTape()
    {
        int _healing = GameData.passTheTapeBonus;
        CombatUI.instance.ShowActionMessage(GameText.action321, DefendingUnit);
        // Heals DefendingUnit, which ChooseAction sets through FindEnemyUnitThatNeedsHealing or
        // the player picks as target.
        HealingReportAmount(DefendingUnit, _healing);

        HealHitPoints(DefendingUnit, _healing);
        if (AttackingUnit.doctorDeathPerkTaken)
        {
            AttackingUnit.doctorDeathBonus += GameData.doctorDeathBonus;
            CombatUI.instance.CombatLogEntry(245, AttackingUnit, AttackingUnit.doctorDeathBonus);
        }
    }
    private static void PassTheMop()
    {
        int _healing = GameData.passTheMopBonus;
        CombatUI.instance.ShowActionMessage(GameText.action323, DefendingUnit);
        HealingReportAmount(DefendingUnit, _healing);
        HealHitPoints(DefendingUnit, _healing);
        if (AttackingUnit.doctorDeathPerkTaken)
        {
            AttackingUnit.doctorDeathBonus += GameData.doctorDeathBonus;
            CombatUI.instance.CombatLogEntry(245, AttackingUnit, AttackingUnit.doctorDeathBonus);
        }
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_2_16");
    }
    private static void TheDeparted(Unit _unit, bool _report)
    {
        if (!_unit.theDepartedPerkTaken)
        {
            return;
        }

        int _departed = 0;

        // Counts all defeated player-owned units in MasterList; TheDepartedComputer counts
        // computer ones.
        foreach (Unit u in MasterList)
        {
            if (u.isPlayerOwned && u.wasDefeated)
            {
                _departed += 1;
            }
        }

        _unit.theDepartedBonus = _departed * GameData.theDepartedBonus;
        if (_unit.theDepartedBonus != 0 & _report)
        {
            CombatUI.instance.CombatLogEntry(242, _unit, _unit.theDepartedBonus);
        }
    }
    private static void TheDepartedComputer(Unit _unit, bool _report)
    {
        if (!_unit.theDepartedPerkTaken)
        {
            return;
        }

        int _departed = 0;

        foreach (Unit u in MasterList)
        {
            if (!u.isPlayerOwned && u.wasDefeated)
            {
                _departed += 1;
            }
        }

        _unit.theDepartedBonus = _departed * GameData.theDepartedBonus;
        if (_unit.theDepartedBonus != 0 & _report)
        {
            CombatUI.instance.CombatLogEntry(242, _unit, _unit.theDepartedBonus);
        }
    }
    private static void RockAndRoll(List<Unit> _list)
    {
        bool _hasPerk = false;
        // One perk holder is enough to give the bonus to every diseased unit on that side.
        foreach (Unit u in _list)
        {
            if(u.rockAndRollPerkTaken)
            {
                _hasPerk = true;
            }
        }
        if (_hasPerk)
        {
            foreach (Unit u in _list)
            {
                if(u.DiseaseList.Count != 0)
                {
                    u.rockAndRollBonus = GameData.rockAndRollBonus;
                    u.storedHitPoints += u.rockAndRollBonus;
                    CombatUI.instance.CombatLogEntry(246, u, u.rockAndRollBonus);
                }
            }
        }
    }
    private static void CorneredTiger(List<Unit> _list)
    {
        bool _hasPerk = false;
        // One perk holder gives every injured unit on the side extra hit points.
        foreach (Unit u in _list)
        {
            if (u.cornedTigerPerkTaken)
            {
                _hasPerk = true;
            }
        }
        if (_hasPerk)
        {
            foreach (Unit u in _list)
            {
                if (u.InjuryList.Count != 0)
                {
                    u.cornedTigerBonus = GameData.corneredTigerBonus;
                    u.storedHitPoints += u.cornedTigerBonus;
                    CombatUI.instance.CombatLogEntry(247, u, u.cornedTigerBonus);
                }
            }
        }
    }
    private static void WhatsWrong(List<Unit> _listOne, List<Unit> _listTwo)
    {
        bool _hasPerk = false;
        int _countAdjustment = 0;
        // Each holder on the first side adds a step to the penalty on every opponent, capped at 5:
        // two holders with a step of 3 give 6, clamped to 5.
        foreach (Unit u in _listOne)
        {
            if (u.whatsWrongPerkTaken)
            {
                _hasPerk = true;
                _countAdjustment++;
            }
        }
        if (_hasPerk)
        {
            foreach (Unit u in _listTwo)
            {
                u.whatsWrongPenalty = _countAdjustment * GameData.whatsWrongBonus;
                u.whatsWrongPenalty = Mathf.Clamp(u.whatsWrongPenalty, 0, 5);
                CombatUI.instance.CombatLogEntry(248, u, u.whatsWrongPenalty);
            }
        }
    }
    private static void NoGumption()
    {
        // Stacks each time the defender is missed or grazed.
        DefendingUnit.noGumptionBonus += GameData.noGumptionBonus;
        CombatUI.instance.CombatLogEntry(249, AttackingUnit, DefendingUnit.noGumptionBonus);
    }
    private static void ShitDisturber(List<Unit> _list)
    {
        bool _hasPerk = false;
        int _countAdjustment = 0;
        foreach (Unit u in _list)
        {
            if (u.shitDisturberPerkTaken)
            {
                _hasPerk = true;
                _countAdjustment++;
            }
        }
        if (_hasPerk)
        {
            foreach (Unit u in _list)
            {
                u.shitDisturberBonus = _countAdjustment * GameData.shitDisturberBonus;
                // Applied to the holder's own side, capped at five holders' worth.
                u.shitDisturberBonus = Mathf.Clamp(u.shitDisturberBonus, 0, 5 * GameData.shitDisturberBonus);
                CombatUI.instance.CombatLogEntry(250, u, u.shitDisturberBonus);
            }
        }
    }
    private static void OldSport(List<Unit> _list)
    {
        bool _hasPerk = false;
        foreach (Unit u in _list)
        {
            // One perk holder at or below the trigger gives the bonus to the whole side. It is
            // set, never cleared during battle, so it stays after the holder recovers.
            if (u.oldSportPerkTaken && u.storedHitPoints <= GameData.oldSportTrigger)
            {
                _hasPerk = true;
            }
        }
        if (_hasPerk)
        {
            foreach (Unit u in _list)
            {               
                u.oldSportBonus = GameData.oldSportBonus;
                CombatUI.instance.CombatLogEntry(240, u, u.oldSportBonus);
            }
        }
    }    
    private static void GrandpaSnuff()
    {
        if(AttackingUnit == null)
        {
            return;
        }
        if(AttackingUnit.grandpaSnuffPerkTaken)
        {
            AttackingUnit.grandpaSnuffBonus = 0;
            // Applies against defenders of level 20 or higher.
            if(DefendingUnit.level >= 20)
            {
                AttackingUnit.grandpaSnuffBonus = GameData.grandpaSnuffBonus;
                CombatUI.instance.CombatLogEntry(241, AttackingUnit, GameData.grandpaSnuffBonus);
            }
        }
    }
    private static void HeWasAnAsshole(Unit _unit, List<Unit> _list, bool _report)
    {
        // Each defeated perk holder sets the bonus on every unit still in its list; the value is
        // set, not added.
        if (_unit.heWasAnAssholePerkTaken && _unit.wasDefeated)
        {
            foreach(Unit u in _list)
            {
                u.heWasAnAssholeBonus = GameData.heWasAnAssholeBonus;
                if (_report)
                {
                    CombatUI.instance.CombatLogEntry(240, u, u.heWasAnAssholeBonus);
                }
            }
        }
    }
    private static void HealingReportAmount(Unit _unit, int _healing)
    {
        int _finalAmount = 0;
        // Reports the smaller of the heal and the missing hit points: maximum 50, stored 45 and a
        // heal of 10 report 5.
        if (_unit.GetHitPoints() - _unit.storedHitPoints > _healing)
        {
            _finalAmount = _healing;
        }
        else
        {
            _finalAmount = _unit.GetHitPoints() - _unit.storedHitPoints;
        }
        if (_unit.GetHitPoints() == _unit.storedHitPoints)
        {
            _finalAmount = 0;
        }
        if (_finalAmount != 0)
        {
            CombatUI.instance.ShowPerkMessage(101, _finalAmount, 0, _unit);
        }
    }
    private static void AddTrapActionIfAvailable(Unit _unit)
    {
        if (combatType == 10) //Rebel Raid
        {
            // Type 10 points SelectedLocation at the first player base only for this check and
            // sets it to null afterwards, so it ends null for that type.
            SelectedLocation = Lists.PlayerBaseList[0];
        }

        if (SelectedLocation != null)
        {

            if (combatType == 10 || combatType == 15 || combatType == 30)
            {
                // Only player units in base battles, at a trapped location with the trap unused,
                // get the trap action.
                if (_unit.isPlayerOwned && SelectedLocation.isTrapped && !trapDetonated)
                {
                    _unit.ActionsAvailable.Add(new Action(1000));
                }
            }
        }

        if (combatType == 10) //Rebel Raid
        {
            SelectedLocation = null;
        }
    }
    private static bool FindEnemyUnitThatNeedsHealing(int _amount, List<Unit> _list)
    {
        bool _enemyNeedsHealing = false;

        foreach (Unit _unit in _list)
        {
            // Integer division sets the threshold: maximum 61 over 2 gives 30. The first match in
            // list order becomes DefendingUnit as a side effect.
            if(_unit.storedHitPoints <= (_unit.GetHitPoints()/_amount))
            {
                DefendingUnit = _unit;
                _enemyNeedsHealing = true;
                break;
            }
        }
        return _enemyNeedsHealing;
    }
    #endregion
    #region SURREND
    public static void SurrenderCombat()
    {
        UIStatus.proceedBoxOpen = false;
        ProceedBox.instance.gameObject.SetActive(false);
        Tooltip.instance.HideToolTip();
        MusicSounds.instance.FadeOutMusic(2);
        // Every active and reserve player unit is marked defeated but not killed, so
        // FinalizeDefeatedFate may take them prisoner.
        foreach (Unit u in PlayerList)
        {
            u.wasDefeated = true;
        }
        foreach (Unit u in PlayerReserveList)
        {
            u.wasDefeated = true;
        }
        PlayerList.RemoveAll(item => item.wasDefeated == true);
        PlayerReserveList.RemoveAll(item => item.wasDefeated == true);

        // SkipTurn leads to Turn, where CheckEndCombat finds the player list empty and records the
        // loss.
        SkipTurn();
    }
    #endregion
}
