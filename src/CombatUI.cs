using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the battle screen. The Open methods set up a fight for Combat, which runs
/// it; this screen shows the fighters, the initiative order, the reserves, the command bar of a
/// player unit, the ammo stock, the combat log and the messages, and plays each turn as a short
/// movement on frames. Every movement ends by calling back into Combat: an attack in AttackRoll,
/// an artillery call in ArtilleryStrike, anything else in EndTurn, so a battle runs to its end
/// with the player choosing, or with auto-resolve on, the computer fighting for the player.
/// </summary>
public class CombatUI : MonoBehaviour
{
    public static CombatUI instance;

    [Header("Labels")]
    public Text ScreenLabel;
    public Text TurnLabel;
    public Text ChooseTargetLabel;
    public Text ResultLabel;

    [Header("Battlefield")]
    public GridLayoutGroup PlayerFrontGrid;
    public GridLayoutGroup PlayerBackGrid;
    public GridLayoutGroup EnemyFrontGrid;
    public GridLayoutGroup EnemyBackGrid;
    public GridLayoutGroup HumanShieldGrid;

    [HideInInspector]
    public List<CombatUnit> CombatUnitList = new List<CombatUnit>();

    [Header("Initiative")]
    public GridLayoutGroup InitiativeBar;

    [Header("Reserves")]
    public GridLayoutGroup PlayerReserves;
    public GridLayoutGroup EnemyReserves;
    public UnitLineItemSmall PlayerReserveArrival;
    public UnitLineItemSmall EnemyReserveArrival;

    [Header("Command Bar")]
    public GridLayoutGroup CommandBar;
    public Text CommandDescriptionBar;
    public Button SkipTurnButton;
    public Button SurrenderButton;
    public Toggle AutoResolveToggle;
    public Button EndCombatButton;

    [HideInInspector]
    public List<Button> CommandButtons = new List<Button>();

    [Header("Ammo")]
    public IconText PartyAmmoPanel;

    [Header("Profiles")]
    public CombatUnitProfilePanel UnitProfilePanelAttack;
    public CombatUnitProfilePanel UnitProfilePanelDefend;

    [Header("Combat Log")]
    public GridLayoutGroup CombatLog;
    public Button CombatLogButton;

    [Header("Results")]
    public GridLayoutGroup ResultsGrid;

    [Header("Effects")]
    public Image LargeSideExplosion;
    public Image BombVestBlast;
    public Image DebrisLeft;
    public Image DebrisRight;

    /// <summary>
    /// The damage Combat has just dealt, shown by the next hit or bleeding movement.
    /// </summary>
    [HideInInspector]
    public int ActualDamage;

    /// <summary>
    /// Set while the player picks the target of the chosen action; a click on a fighter only
    /// counts then.
    /// </summary>
    [HideInInspector]
    public bool choosingTarget;

    private const float stepTime = 0.3f;            //Seconds each step of a movement takes
    private const float endTurnDelay = 1.5f;        //Seconds a turn's result stays before the next unit acts
    private const float artilleryDelay = 1f;        //Seconds the shells take to land
    private const float messageTime = 2f;           //Seconds a speech bubble, a blast or an arriving reserve shows

    /// <summary>
    /// The turn whose end is already on its way. Several hits in one turn (a scatter attack, a
    /// blast) each ask for the end of the turn, and only the first one counts.
    /// </summary>
    private int turnEnding = -1;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        EndCombatButton.onClick.AddListener(EndCombat);
        SkipTurnButton.onClick.AddListener(SkipTurn);
        SurrenderButton.onClick.AddListener(Surrender);
        CombatLogButton.onClick.AddListener(ToggleCombatLog);
        AutoResolveToggle.onValueChanged.AddListener(AutoResolve);

        // The battle screen stays hidden until one of the Open methods starts a fight.
        gameObject.SetActive(false);
    }

    #region Open
    /// <summary>
    /// A captured location's garrison against an attacking party. The location's fortifications
    /// hit the attackers first; ammo and the location's trap come from the hideout's side
    /// (combat type 15).
    /// </summary>
    public void OpenLocationDefenseCombat(Location _location, NPCParty _enemyParty)
    {
        Combat.combatType = 15;
        Combat.SelectedLocation = _location;
        Combat.SelectedRaiderBase = null;
        Combat.SelectedPlayerParty = null;
        Combat.SelectedEnemyParty = _enemyParty;

        OpenCombat(_location.locationName, _location.UnitsAttached, _enemyParty.UnitsAttached, _enemyParty, _location);
    }

    /// <summary>
    /// The hideout's garrison against a raid (combat type 10): Combat takes the ammo and the trap
    /// of the player's hideout itself, so no location is selected.
    /// </summary>
    public void OpenBaseDefenseCombat(RaiderHideout _raiderBase, NPCParty _enemyParty)
    {
        Combat.combatType = 10;
        Combat.SelectedLocation = null;
        Combat.SelectedRaiderBase = _raiderBase;
        Combat.SelectedPlayerParty = null;
        Combat.SelectedEnemyParty = _enemyParty;

        OpenCombat(_raiderBase.locationName, _raiderBase.UnitsAttached, _enemyParty.UnitsAttached, _enemyParty, _raiderBase);
    }

    /// <summary>
    /// The player's party storms a hideout; the party's own ammo serves (an ordinary fight, combat
    /// type 0), and the hideout's fortifications hit the party first.
    /// </summary>
    public void OpenBaseAttackCombat(RaiderHideout _raiderBase, Party _playerParty)
    {
        Combat.combatType = 0;
        Combat.SelectedLocation = null;
        Combat.SelectedRaiderBase = _raiderBase;
        Combat.SelectedPlayerParty = _playerParty;
        Combat.SelectedEnemyParty = null;

        OpenCombat(_raiderBase.locationName, _playerParty.UnitsAttached, _raiderBase.UnitsAttached, _playerParty, _raiderBase);
    }

    /// <summary>
    /// Everyone comes to the fight unhurt, as Combat leaves them after the last one; then the
    /// fortified place's defences wound the attackers.
    /// </summary>
    private void OpenCombat(string _title, List<Unit> _playerUnits, List<Unit> _enemyUnits, Party _attackers, Location _fortified)
    {
        Combat.eventCombat = false;
        Combat.humanWon = false;
        Combat.SelectedCombatTile = null;
        Combat.autoResolve = AutoResolveToggle.isOn;
        Raiders.MiscGameData.combatMode = true;
        turnEnding = -1;

        gameObject.SetActive(true);
        ScreenLabel.text = _title;
        TurnLabel.text = "";
        ChooseTargetLabel.text = GameText.chooseTarget;
        SkipTurnButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tt562);
        SurrenderButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.tt567);
        EndCombatButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.endCombat);
        CombatLogButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.openCombatLog);
        CombatLog.gameObject.SetActive(false);

        ClearGrid(PlayerFrontGrid);
        ClearGrid(PlayerBackGrid);
        ClearGrid(EnemyFrontGrid);
        ClearGrid(EnemyBackGrid);
        ClearGrid(HumanShieldGrid);
        ClearGrid(CombatLog);
        ClearGrid(ResultsGrid);
        CombatUnitList.Clear();
        RegularCursor();

        EndCombatButton.gameObject.SetActive(false);
        ResultLabel.gameObject.SetActive(false);
        ResultsGrid.gameObject.SetActive(false);
        ChooseTargetLabel.gameObject.SetActive(false);
        CommandBar.gameObject.SetActive(false);
        CommandDescriptionBar.gameObject.SetActive(false);
        InitiativeBar.gameObject.SetActive(true);
        PartyAmmoPanel.gameObject.SetActive(true);
        PlayerReserveArrival.gameObject.SetActive(false);
        EnemyReserveArrival.gameObject.SetActive(false);
        LargeSideExplosion.gameObject.SetActive(false);
        BombVestBlast.gameObject.SetActive(false);
        DebrisLeft.gameObject.SetActive(false);
        DebrisRight.gameObject.SetActive(false);

        foreach (Unit u in _playerUnits)
        {
            u.storedHitPoints = u.GetHitPoints();
        }
        foreach (Unit u in _enemyUnits)
        {
            u.storedHitPoints = u.GetHitPoints();
        }
        Combat.InflictFortificationDamageOnAttackers(_attackers, _fortified);

        AssignToRows(_playerUnits);
        AssignToRows(_enemyUnits);

        Combat.BuildFightLists(_playerUnits, _enemyUnits);
        // The fighters are on the field before StartCombat, so its first messages (reloads,
        // start-of-battle perks) find them.
        PopulateUnitGrids(Combat.PlayerList, Combat.EnemyList);
        Combat.StartCombat();
        // A side that came with nobody has already lost.
        ShowResult();
    }

    /// <summary>
    /// The side's formation is its list order: the first melee units up to Combat.rowMax form the
    /// front row, the first ranged ones up to rowMax the back row, and everyone else waits in
    /// reserve.
    /// </summary>
    private void AssignToRows(List<Unit> _list)
    {
        int _front = 0;
        int _back = 0;
        foreach (Unit u in _list)
        {
            u.isAssignedToCombat = false;
            if (u.isRanged && _back < Combat.rowMax)
            {
                u.isAssignedToCombat = true;
                _back++;
            }
            if (!u.isRanged && _front < Combat.rowMax)
            {
                u.isAssignedToCombat = true;
                _front++;
            }
        }
    }

    /// <summary>
    /// The End Combat button, shown once Combat has settled the battle. After a win the fighters
    /// give up their loot: each enemy's dropped gear goes to the organization's stock (and
    /// Combat.LootedEquipment); defectors keep theirs.
    /// </summary>
    public void EndCombat()
    {
        if (!Combat.combatOver)
        {
            return;
        }

        if (Combat.humanWon)
        {
            foreach (Unit u in Combat.MasterList)
            {
                u.RemoveAllEquipmentForLoot();
            }
        }

        Raiders.MiscGameData.combatMode = false;
        MusicSounds.instance.FadeOutMusic(2);
        RegularCursor();
        gameObject.SetActive(false);

        // A raid's party goes with the battle.
        if (Combat.combatType == 10)
        {
            Destroy(Combat.SelectedEnemyParty.gameObject);
        }

        // A leader lost in the battle: a successor takes over, or the game is over.
        if (!Raiders.MiscGameData.leaderIsDead && !Raiders.MiscGameData.organizationHasLeader)
        {
            Raiders.PlayerOperation.SelectNextLeader();
        }
        if (Raiders.MiscGameData.leaderIsDead)
        {
            GameOverScreen.instance.Open(1);
        }
    }
    #endregion

    #region Player Commands
    /// <summary>
    /// One button for each of the acting unit's actions, in its action order; an action that is
    /// cooling down, used up, or beyond the unit's stamina or ammo cannot be pressed.
    /// </summary>
    public void PopulateCommandBar()
    {
        ClearGrid(CommandBar);
        CommandButtons.Clear();
        RegularCursor();
        ChooseTargetLabel.gameObject.SetActive(false);

        Unit _unit = Combat.AttackingUnit;
        foreach (Action a in _unit.ActionsAvailable)
        {
            Action _action = a;
            GameObject _object = Instantiate(Resources.Load("UI-CommandButton")) as GameObject;
            _object.transform.SetParent(CommandBar.transform, false);
            _object.transform.localPosition = Vector3.zero;

            Text _label = _object.GetComponent<Text>();
            _label.text = _action.GetName();
            if (_action.actionCooldown > 0)
            {
                _label.text += " (" + GameText.cooldown + " " + _action.actionCooldown + ")";
            }

            Button _button = _object.GetComponent<Button>();
            _button.interactable = CanUseAction(_unit, _action);
            _button.GetComponent<TooltipTrigger>().CustomTooltipMessage(_action.GetName() + " ■ " + GameText.stamina + " (" + _action.actionStaminaCost + ")");
            _button.onClick.AddListener(
                delegate ()
                {
                    SelectAction(_action);
                }
            );
            CommandButtons.Add(_button);
        }

        CommandDescriptionBar.text = _unit.unitName + " ■ " + GameText.stamina + " (" + _unit.storedStamina + ")";
    }

    /// <summary>
    /// The rules the computer's choice also keeps: the trap goes off once, artillery needs to be
    /// built and comes once, never in the fights of types 20 to 22, and the bomb vest is not for
    /// those fights either.
    /// </summary>
    private bool CanUseAction(Unit _unit, Action _action)
    {
        if (_action.actionCooldown != 0 || _action.actionOneTimeWasUsed || _action.actionStaminaCost > _unit.storedStamina)
        {
            return false;
        }
        if (_action.actionAmmoCost > 0 && !Combat.CheckAmmo(_action.actionAmmoCost))
        {
            return false;
        }

        bool _duel = Combat.combatType == 20 || Combat.combatType == 21 || Combat.combatType == 22;
        switch (_action.actionNumber)
        {
            case 244:
                return !_duel;
            case 500:
                return Combat.CheckAvailableAmmo() != 0;
            case 1000:
                return !Combat.trapDetonated;
            case 1001:
                return Raiders.PlayerOperation.artilleryBuilt && !Combat.artilleryCalled && !_duel;
        }
        return true;
    }

    /// <summary>
    /// A command button: an action that needs a target waits for a click on a fighter, any other
    /// runs at once.
    /// </summary>
    public void SelectAction(Action _action)
    {
        if (!CombatActionKeyPress.instance.keyPressAllowed || Combat.combatOver)
        {
            return;
        }

        GameSounds.instance.PlaySelect();
        Combat.SelectedAction = _action;
        Combat.actionSelected = true;
        CommandDescriptionBar.text = _action.GetName() + " ■ " + GameText.stamina + " (" + _action.actionStaminaCost + ")";

        if (_action.actionRequiresTarget)
        {
            choosingTarget = true;
            ChooseTargetLabel.gameObject.SetActive(true);
        }
        else
        {
            RegularCursor();
            ChooseTargetLabel.gameObject.SetActive(false);
            Combat.ExecuteAction();
        }
    }

    /// <summary>
    /// Ends target choosing.
    /// </summary>
    public void RegularCursor()
    {
        choosingTarget = false;
    }

    public void SkipTurn()
    {
        if (!CombatActionKeyPress.instance.keyPressAllowed || Combat.combatOver)
        {
            return;
        }

        CombatActionKeyPress.instance.keyPressAllowed = false;
        RegularCursor();
        Combat.SkipTurn();
        ShowResult();
    }

    /// <summary>
    /// Asks first; on Yes Combat gives the battle up.
    /// </summary>
    public void Surrender()
    {
        if (!CombatActionKeyPress.instance.keyPressAllowed || Combat.combatOver)
        {
            return;
        }

        ProceedBox.instance.YesButton.onClick.RemoveAllListeners();
        UIStatus.proceedBoxOpen = true;
        ProceedBox.instance.gameObject.SetActive(true);
        ProceedBox.instance.MessageLabel.text = GameText.proceedWithSurrenderBattle;
        ProceedBox.instance.YesLabel.text = GameText.yes;
        ProceedBox.instance.NoLabel.text = GameText.no;
        ProceedBox.instance.YesButton.onClick.AddListener(
            delegate ()
            {
                CombatActionKeyPress.instance.keyPressAllowed = false;
                RegularCursor();
                Combat.SurrenderCombat();
                ShowResult();
            }
        );
    }

    /// <summary>
    /// The auto-resolve toggle. It holds for the rest of the battle and the next ones; a player
    /// unit that is choosing right now hands its turn to the computer at once.
    /// </summary>
    public void AutoResolve(bool _on)
    {
        Combat.autoResolve = _on;
        foreach (Unit u in Combat.PlayerList)
        {
            u.isComputerAssumed = _on;
        }
        foreach (Unit u in Combat.PlayerReserveList)
        {
            u.isComputerAssumed = _on;
        }

        if (_on && CombatActionKeyPress.instance.keyPressAllowed && !Combat.combatOver)
        {
            CombatActionKeyPress.instance.keyPressAllowed = false;
            RegularCursor();
            ChooseTargetLabel.gameObject.SetActive(false);
            CommandBar.gameObject.SetActive(false);
            CommandDescriptionBar.gameObject.SetActive(false);
            Combat.humanTurn = false;
            Combat.SelectedAction = null;
            Combat.DefendingUnit = null;
            Combat.ChooseAction();
        }
    }

    public void ToggleCombatLog()
    {
        CombatLog.gameObject.SetActive(!CombatLog.gameObject.activeSelf);
        if (CombatLog.gameObject.activeSelf)
        {
            CombatLogButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.closeCombatLog);
        }
        else
        {
            CombatLogButton.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.openCombatLog);
        }
    }
    #endregion

    #region Grids
    /// <summary>
    /// Each fighter keeps its widget while it stays on the field, so what a turn shows survives
    /// the refresh; widgets of units that left go, newcomers get one. Melee units stand in the
    /// front grid and ranged ones in the back grid, in list order, as Combat's rows are.
    /// </summary>
    public void PopulateUnitGrids(List<Unit> _playerList, List<Unit> _enemyList)
    {
        List<CombatUnit> _previous = CombatUnitList;
        CombatUnitList = new List<CombatUnit>();

        foreach (Unit u in _playerList)
        {
            PlaceCombatUnit(u, u.isRanged ? PlayerBackGrid : PlayerFrontGrid, _previous);
        }
        foreach (Unit u in _enemyList)
        {
            PlaceCombatUnit(u, u.isRanged ? EnemyBackGrid : EnemyFrontGrid, _previous);
        }
        foreach (Unit u in Combat.HumanShieldRow)
        {
            PlaceCombatUnit(u, HumanShieldGrid, _previous);
        }

        foreach (CombatUnit c in _previous)
        {
            if (c != null && !CombatUnitList.Contains(c))
            {
                Destroy(c.gameObject);
            }
        }
    }

    private void PlaceCombatUnit(Unit _unit, GridLayoutGroup _grid, List<CombatUnit> _previous)
    {
        CombatUnit _combatUnit = _previous.Find(c => c != null && c.AssignedUnit == _unit);
        if (_combatUnit == null)
        {
            GameObject _object = Instantiate(Resources.Load("UI-CombatUnit")) as GameObject;
            _combatUnit = _object.GetComponent<CombatUnit>();
            _combatUnit.Populate(_unit);
        }
        // Setting the parent again puts the widget last, so each grid ends up in row order.
        _combatUnit.transform.SetParent(_grid.transform, false);
        _combatUnit.transform.localPosition = Vector3.zero;
        _combatUnit.UpdateStats();
        CombatUnitList.Add(_combatUnit);
    }

    /// <summary>
    /// The order in which the units still to act this round take their turns.
    /// </summary>
    public void PopulateInitiativeGrid()
    {
        ClearGrid(InitiativeBar);
        foreach (Unit u in Combat.InitiativeList)
        {
            AddUnitLine(InitiativeBar, u);
        }
    }

    public void PopulateUnitReserves()
    {
        ClearGrid(PlayerReserves);
        ClearGrid(EnemyReserves);
        foreach (Unit u in Combat.PlayerReserveList)
        {
            AddUnitLine(PlayerReserves, u);
        }
        foreach (Unit u in Combat.EnemyReserveList)
        {
            AddUnitLine(EnemyReserves, u);
        }
        PlayerReserves.gameObject.SetActive(Combat.PlayerReserveList.Count != 0);
        EnemyReserves.gameObject.SetActive(Combat.EnemyReserveList.Count != 0);
    }

    /// <summary>
    /// A reserve steps in for a fallen fighter of its side.
    /// </summary>
    public void ShowReservePortrait(Unit _unit)
    {
        UnitLineItemSmall _arrival = EnemyReserveArrival;
        if (_unit.isPlayerOwned)
        {
            _arrival = PlayerReserveArrival;
        }
        _arrival.UnitPortrait.BuildPortrait(_unit);
        _arrival.UnitLabel.text = _unit.unitName + " ■ " + GameText.reserves;
        _arrival.gameObject.SetActive(true);
    }

    public IEnumerator WaitToHideReservePortraits()
    {
        yield return new WaitForSeconds(messageTime);
        PlayerReserveArrival.gameObject.SetActive(false);
        EnemyReserveArrival.gameObject.SetActive(false);
    }

    /// <summary>
    /// The ammo the player side can reload from: the hideout's or the party's stock.
    /// </summary>
    public void PopulatePlayerAmmo()
    {
        PartyAmmoPanel.Portrait.sprite = GameSprites.instance.Consumables[3];
        PartyAmmoPanel.Label.text = GameText.ammo + " " + Combat.CheckAvailableAmmo();
        PartyAmmoPanel.ToolTrigger.CustomTooltipMessage(GameText.ammo);
    }

    public void PopulateUnitAttackProfilePanel()
    {
        PopulateProfilePanel(UnitProfilePanelAttack, Combat.AttackingUnit);
    }

    private void PopulateProfilePanel(CombatUnitProfilePanel _panel, Unit _unit)
    {
        _panel.gameObject.SetActive(true);
        _panel.UnitPortrait.BuildPortrait(_unit);
        _panel.NameLabel.text = _unit.unitName;
        _panel.LevelLabel.text = GameText.level + " " + _unit.level;
        // Units without a class show the sprite at index 3, as the unit rows do.
        if (_unit.classSelected)
        {
            _panel.ClassImage.sprite = GameSprites.instance.Classes[_unit.classNumber];
        }
        else
        {
            _panel.ClassImage.sprite = GameSprites.instance.Classes[3];
        }

        SetStat(_panel.Stats[0], GameText.hitPoints, _unit.storedHitPoints + "/" + _unit.GetHitPoints());
        SetStat(_panel.Stats[1], GameText.stamina, _unit.storedStamina + "/" + _unit.GetStamina());
        SetStat(_panel.Stats[2], GameText.hitChance, _unit.GetHitChance() + "%");
        SetStat(_panel.Stats[3], GameText.hitDamage, _unit.GetHitDamage().ToString());
        SetStat(_panel.Stats[4], GameText.criticalChance, _unit.GetCriticalChance() + "%");
        SetStat(_panel.Stats[5], GameText.armor, _unit.GetArmorPoints().ToString());
        SetStat(_panel.Stats[6], GameText.blockChance, _unit.GetBlockChance() + "%");
        _panel.Stats[7].gameObject.SetActive(_unit.isRanged && _unit.WeaponEquipped.Count != 0);
        if (_unit.isRanged && _unit.WeaponEquipped.Count != 0)
        {
            SetStat(_panel.Stats[7], GameText.ammo, _unit.WeaponEquipped[0].ammo + "/" + _unit.WeaponEquipped[0].GetWeaponAmmoCapacity());
        }

        _panel.UpdateStatusBar(_unit);
    }

    private void SetStat(IconText _stat, string _name, string _value)
    {
        _stat.Label.text = _name + " " + _value;
        _stat.ToolTrigger.CustomTooltipMessage(_name);
    }

    private void AddUnitLine(GridLayoutGroup _grid, Unit _unit)
    {
        GameObject _object = Instantiate(Resources.Load("UI-UnitLineItemSmall")) as GameObject;
        _object.transform.SetParent(_grid.transform, false);
        _object.transform.localPosition = Vector3.zero;
        UnitLineItemSmall _line = _object.GetComponent<UnitLineItemSmall>();
        _line.UnitPortrait.BuildPortrait(_unit);
        _line.UnitLabel.text = _unit.unitName;
    }

    /// <summary>
    /// The old children go at the end of the frame, so a grid can be cleared and refilled in one
    /// call.
    /// </summary>
    private void ClearGrid(GridLayoutGroup _grid)
    {
        for (int i = 0; i < _grid.transform.childCount; i++)
        {
            Destroy(_grid.transform.GetChild(i).gameObject);
        }
    }

    private CombatUnit FindCombatUnit(List<CombatUnit> _list, Unit _unit)
    {
        return _list.Find(c => c != null && c.AssignedUnit == _unit);
    }
    #endregion

    #region Movements
    /// <summary>
    /// A new turn: the acting unit steps forward, everyone else stands in place.
    /// </summary>
    public void PrepareToAttackMovement()
    {
        TurnLabel.text = GameText.turn + " " + Combat.turn;
        foreach (CombatUnit c in CombatUnitList)
        {
            c.transform.localPosition = Vector3.zero;
            if (c.AssignedUnit == Combat.AttackingUnit)
            {
                c.transform.localPosition = Forward(c.AssignedUnit);
            }
            c.UpdateStats();
        }
    }

    public void AttackMovement(Unit _attacker)
    {
        StartCoroutine(AttackSequence(_attacker));
    }

    /// <summary>
    /// With _attack the special lands with a weapon blow, rolled like an attack; without it (a
    /// shield, the taser, harsh words) only its effect, already applied, lands.
    /// </summary>
    public void SpecialAttackMovement(Unit _attacker, bool _attack)
    {
        if (_attack)
        {
            StartCoroutine(AttackSequence(_attacker));
        }
        else
        {
            ShowDefenderProfile();
            StartCoroutine(TurnEndingSequence(_attacker, Forward(_attacker) * 2f));
        }
    }

    /// <summary>
    /// The attacker lunges; at the end of the lunge Combat rolls the hit, and the roll's result
    /// plays the defender's part and ends the turn. Shearing Swing, Swing For The Fences and
    /// Death Blossom have already hit their targets in ExecuteAction, which started the end of
    /// the turn, so for them the lunge is all that is left.
    /// </summary>
    private IEnumerator AttackSequence(Unit _attacker)
    {
        bool _alreadyHit = turnEnding == Combat.turn;
        Unit _defender = Combat.DefendingUnit;
        ShowDefenderProfile();

        yield return Step(_attacker, Forward(_attacker) * 2f);
        if (!_alreadyHit)
        {
            Combat.AttackRoll(_attacker, _defender);
        }
        yield return Step(_attacker, Vector3.zero);
    }

    public void NonAttackMovement(Unit _unit)
    {
        StartCoroutine(TurnEndingSequence(_unit, new Vector3(0f, 20f, 0f)));
    }

    public void StunnedMovement(Unit _unit)
    {
        ShowText(_unit, GameText.stunned);
        StartCoroutine(TurnEndingSequence(_unit, Vector3.zero));
    }

    public void ExhaustedMovement(Unit _unit)
    {
        ShowText(_unit, GameText.exhausted);
        StartCoroutine(TurnEndingSequence(_unit, Vector3.zero));
    }

    public void RetreatMovement(Unit _unit)
    {
        ShowText(_unit, GameText.action501);
        StartCoroutine(TurnEndingSequence(_unit, Forward(_unit) * -10f));
    }

    /// <summary>
    /// Shells are called in; when they land, Combat strikes every enemy.
    /// </summary>
    public void ArtilleryMovement(Unit _unit)
    {
        StartCoroutine(ArtillerySequence());
    }

    private IEnumerator ArtillerySequence()
    {
        yield return new WaitForSeconds(artilleryDelay);
        Combat.ArtilleryStrike();
        StartCoroutine(WaitToEndTurn());
    }

    public void MissMovement(Unit _defender)
    {
        ShowText(_defender, "Miss");
        StartCoroutine(TurnEndingSequence(_defender, new Vector3(0f, -20f, 0f)));
    }

    public void BlockMovement(Unit _defender)
    {
        ShowText(_defender, "Block");
        StartCoroutine(TurnEndingSequence(_defender, Forward(_defender) * -0.5f));
    }

    public void HitDamageMovement(Unit _attacker, Unit _defender, bool _grazed)
    {
        string _text = "(-" + ActualDamage + ") " + GameText.hitPoints;
        if (_grazed)
        {
            _text += " ■ Graze";
        }
        ShowText(_defender, _text);
        StartCoroutine(TurnEndingSequence(_defender, Forward(_defender) * -1f));
    }

    /// <summary>
    /// The fallen unit sinks and stays down until Combat clears it from the field.
    /// </summary>
    public void DefeatedMovement(Unit _attacker, Unit _defender)
    {
        ShowText(_defender, "(-" + ActualDamage + ") " + GameText.hitPoints + " ■ " + GameText.defeated);
        StartCoroutine(WaitToEndTurn());
        StartCoroutine(Step(_defender, new Vector3(0f, -40f, 0f)));
    }

    /// <summary>
    /// A bleeding tick at the end of a round; the round goes on.
    /// </summary>
    public void BleedingMovement(Unit _unit)
    {
        ShowText(_unit, "(-" + ActualDamage + ") " + GameText.bleeding);
    }

    /// <summary>
    /// Asks for the end of the turn, then moves the unit out and back.
    /// </summary>
    private IEnumerator TurnEndingSequence(Unit _unit, Vector3 _offset)
    {
        StartCoroutine(WaitToEndTurn());
        yield return Step(_unit, _offset);
        yield return Step(_unit, Vector3.zero);
    }

    /// <summary>
    /// Ends the turn after its result has been on screen a while, once per turn; nothing is ended
    /// when the battle is already over or the turn was ended some other way.
    /// </summary>
    public IEnumerator WaitToEndTurn()
    {
        int _turn = Combat.turn;
        if (turnEnding == _turn)
        {
            yield break;
        }
        turnEnding = _turn;

        yield return new WaitForSeconds(endTurnDelay);
        if (!Combat.combatOver && Combat.turn == _turn)
        {
            Combat.EndTurn();
        }
        ShowResult();
    }

    /// <summary>
    /// Once Combat has settled the battle: the outcome, and a box for each player fighter still in
    /// the organization with the experience this battle brought, a new level if one came, and
    /// its defeats of the battle.
    /// </summary>
    private void ShowResult()
    {
        if (!Combat.combatOver || ResultLabel.gameObject.activeSelf)
        {
            return;
        }

        ResultLabel.text = Combat.humanWon ? GameText.victory : GameText.defeat;
        ResultLabel.gameObject.SetActive(true);
        ResultsGrid.gameObject.SetActive(true);
        foreach (Unit u in Combat.MasterList)
        {
            if (!u.isPlayerOwned || u.wasKilled || u.isPrisoner)
            {
                continue;
            }
            GameObject _object = Instantiate(Resources.Load("UI-UnitXPBox")) as GameObject;
            _object.transform.SetParent(ResultsGrid.transform, false);
            _object.transform.localPosition = Vector3.zero;
            UnitXPBox _box = _object.GetComponent<UnitXPBox>();
            _box.UnitPortrait.BuildPortrait(u);
            _box.NameLabel.text = u.unitName;
            _box.LevelLabel.text = GameText.level + " " + u.level;
            _box.XPLabel.text = Plus(u.experiencePointsStored) + " " + GameText.experience;
            _box.NewLevelLabel.text = GameText.newLevel;
            _box.NewLevelLabel.gameObject.SetActive(u.newLevelLoot);
            _box.DefeatsLabel.text = GameText.defeated + " (" + u.matchDefeats + ")";
        }
    }

    /// <summary>
    /// Puts the unit's widget at _position (relative to its place in the grid) and holds it there
    /// for a step.
    /// </summary>
    private IEnumerator Step(Unit _unit, Vector3 _position)
    {
        CombatUnit _combatUnit = FindCombatUnit(CombatUnitList, _unit);
        if (_combatUnit != null)
        {
            _combatUnit.transform.localPosition = _position;
        }
        yield return new WaitForSeconds(stepTime);
    }

    /// <summary>
    /// Toward the other side: the player's units face right, the enemy's left.
    /// </summary>
    private Vector3 Forward(Unit _unit)
    {
        if (_unit.isPlayerOwned || _unit.isHumanShield)
        {
            return new Vector3(20f, 0f, 0f);
        }
        return new Vector3(-20f, 0f, 0f);
    }

    private void ShowDefenderProfile()
    {
        if (Combat.DefendingUnit != null)
        {
            PopulateProfilePanel(UnitProfilePanelDefend, Combat.DefendingUnit);
        }
    }

    private void ShowText(Unit _unit, string _text)
    {
        CombatUnit _combatUnit = FindCombatUnit(CombatUnitList, _unit);
        if (_combatUnit != null)
        {
            _combatUnit.AddActionText(_text);
            _combatUnit.UpdateStats();
        }
    }
    #endregion

    #region Effects
    public void AttackMiss(Unit _attacker)
    {
        CombatSounds.instance.PlayMiss();
    }

    public void BlockImpact(Unit _defender)
    {
        CombatSounds.instance.PlayBlock();
    }

    public void AttackImpact(Unit _attacker)
    {
        CombatSounds.instance.PlayImpact(_attacker.isRanged);
    }

    public void HurtGrunt(Unit _defender)
    {
        CombatSounds.instance.PlayGrunt();
    }

    /// <summary>
    /// 10: the target is stunned; 11: its welding goggles kept the stun off.
    /// </summary>
    public void HitSpecialAttack(int _type, Unit _unit)
    {
        if (_type == 10)
        {
            ShowText(_unit, GameText.stunned);
        }
        if (_type == 11)
        {
            ShowText(_unit, GameText.accessory12cp);
        }
    }

    public void BombVestExplosion()
    {
        StartCoroutine(Flash(BombVestBlast));
    }

    public void LargeSideExplosionOn()
    {
        LargeSideExplosion.gameObject.SetActive(true);
    }

    public void LargeSideExplosionOff()
    {
        LargeSideExplosion.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the widget for a while; it may be gone by then, with its fighter.
    /// </summary>
    private IEnumerator Flash(Component _widget)
    {
        _widget.gameObject.SetActive(true);
        yield return new WaitForSeconds(messageTime);
        if (_widget != null)
        {
            _widget.gameObject.SetActive(false);
        }
    }
    #endregion

    #region Messages
    public void ShowActionMessage(int _code, List<CombatUnit> _list, Unit _unit)
    {
        ShowMessage(_list, _unit, ActionMessage(_code));
    }

    /// <summary>
    /// The prefix ("\n\n") pushes the text below what the other unit of the exchange shows.
    /// </summary>
    public void ShowActionMessage(string _prefix, int _code, List<CombatUnit> _list, Unit _unit)
    {
        ShowMessage(_list, _unit, _prefix + ActionMessage(_code));
    }

    public void ShowActionMessage(string _text, Unit _unit)
    {
        ShowMessage(CombatUnitList, _unit, _text);
    }

    public void ShowActionMessage(string _prefix, string _text, Unit _unit)
    {
        ShowMessage(CombatUnitList, _unit, _prefix + _text);
    }

    public void ShowPerkMessage(int _code, int _valueOne, int _valueTwo, Unit _unit)
    {
        ShowMessage(CombatUnitList, _unit, PerkMessage(_code, _valueOne, _valueTwo));
    }

    public void ShowPerkMessage(string _prefix, int _code, int _valueOne, int _valueTwo, Unit _unit)
    {
        ShowMessage(CombatUnitList, _unit, _prefix + PerkMessage(_code, _valueOne, _valueTwo));
    }

    /// <summary>
    /// The unit calls out over its head for a while.
    /// </summary>
    public void ShowSpeechBubble(int _code, List<CombatUnit> _list, Unit _unit)
    {
        CombatUnit _combatUnit = FindCombatUnit(_list, _unit);
        if (_combatUnit == null)
        {
            return;
        }

        string _text = "";
        switch (_code)
        {
            case 11:
                _text = GameText.action501;
                break;
            case 12:
                _text = GameText.moraleLost;
                break;
            case 13:
                _text = GameText.action600;
                break;
            case 14:
                _text = GameText.action6;
                break;
            case 15:
                _text = GameText.accessory4ca;
                break;
            case 100:
                _text = GameText.action1001;
                break;
        }
        _combatUnit.SpeechBubble.text = _text;
        StartCoroutine(Flash(_combatUnit.SpeechBubble));
    }

    /// <summary>
    /// A unit with no widget (none yet at the start, or gone) shows nothing.
    /// </summary>
    private void ShowMessage(List<CombatUnit> _list, Unit _unit, string _text)
    {
        CombatUnit _combatUnit = FindCombatUnit(_list, _unit);
        if (_combatUnit != null)
        {
            _combatUnit.AddActionText(_text);
        }
    }

    private string ActionMessage(int _code)
    {
        switch (_code)
        {
            case 2:
                return GameText.reloading;
            case 7:
                return GameText.criticalDamage;
            case 8:
                return GameText.statusHarshLanguage;
            case 15:
                return GameText.statusStun;
            case 16:
            case 18:
                return GameText.statusStamina;
            case 17:
            case 103:
                return GameText.shields + ": " + GameText.none;
            case 19:
                return GameText.statusBleed;
            case 20:
                return GameText.statusSuppressed;
            case 25:
                return GameText.action163 + " ■ Miss";
            case 26:
                return "Success";
            case 27:
                return GameText.bleeding + " (1)";
            case 28:
                return "Failed";
            case 31:
                return GameText.statusArmorWrecked;
            case 32:
                return GameText.armor + " (0)";
            case 100:
                return "Out Of Reach";
            case 101:
                return "Front Row First";
            case 102:
                return GameText.reserves;
            case 130:
                return GameText.moraleLost;
            case 131:
                return GameText.statusHarshLanguage;
        }
        return "";
    }

    private string PerkMessage(int _code, int _valueOne, int _valueTwo)
    {
        switch (_code)
        {
            case 0:
                return GameText.action300 + " " + Plus(_valueOne) + " " + GameText.hitPoints + " " + Minus(_valueTwo) + "% " + GameText.hitChance;
            case 1:
                return GameText.action302 + " " + Plus(_valueOne) + " " + GameText.armor;
            case 2:
                return GameText.action301;
            case 3:
                return GameText.action303 + " " + Plus(_valueOne) + " " + GameText.hitPoints + " " + Minus(_valueTwo) + "% " + GameText.criticalChance;
            case 4:
                return GameText.action310 + " " + Plus(_valueOne) + "% " + GameText.criticalChance + " " + Minus(_valueTwo) + " " + GameText.armor;
            case 5:
                return GameText.action311;
            case 6:
                return GameText.action312 + " " + Plus(_valueOne) + " " + GameText.damage;
            case 7:
                return GameText.action313 + " " + Plus(_valueOne) + " " + GameText.damage + " " + Minus(_valueTwo) + " " + GameText.hitPoints;
            case 8:
                return GameText.action320;
            case 10:
                return GameText.action322;
            case 30:
                return GameText.perk13 + " " + Plus(_valueOne) + " " + GameText.hitPoints;
            case 31:
                return GameText.perk3 + " " + Plus(_valueOne) + " " + GameText.hitPoints;
            case 32:
                return GameText.perk53 + " " + Plus(_valueOne) + "% " + GameText.hitChance;
            case 100:
                if (_valueOne == 0)
                {
                    return GameText.actionDesc2;
                }
                return Plus(_valueOne) + " " + GameText.stamina;
            case 101:
                return Plus(_valueOne) + " " + GameText.hitPoints;
            case 103:
                return Plus(_valueOne) + " " + GameText.armor;
            case 104:
                return Plus(_valueOne) + "% " + GameText.blockChance;
            case 105:
                return Plus(_valueOne) + "% " + GameText.hitChance;
            case 107:
                return Plus(_valueOne) + "% " + GameText.criticalChance;
            case 120:
                return Minus(_valueOne) + " " + GameText.stamina;
            case 121:
                return Minus(_valueOne) + " " + GameText.armor;
            case 122:
                return Minus(_valueOne) + "% " + GameText.hitChance;
        }
        return "";
    }

    private string Plus(int _value)
    {
        return "(+" + _value + ")";
    }

    private string Minus(int _value)
    {
        return "(-" + _value + ")";
    }
    #endregion

    #region Combat Log
    public void CombatLogEntry(int _code, Unit _unit, int _amount)
    {
        AddLogLine(LogLine(_code, _unit, _amount));
    }

    /// <summary>
    /// The action a unit takes (code 0).
    /// </summary>
    public void CombatLogEntryAction(int _code, Unit _unit, string _actionName, int _amount)
    {
        AddLogLine(_unit.unitName + ": " + _actionName);
    }

    /// <summary>
    /// A line written by a unit itself, such as its attack roll.
    /// </summary>
    public void CombatLogEntryAction(string _text)
    {
        AddLogLine(_text);
    }

    public void CombatLogEntryAttack(Unit _attacker, Unit _defender)
    {
        AddLogLine(_attacker.unitName + " ► " + _defender.unitName);
    }

    private void AddLogLine(string _text)
    {
        GameObject _object = Instantiate(Resources.Load("UI-CombatLogLine")) as GameObject;
        _object.transform.SetParent(CombatLog.transform, false);
        _object.transform.localPosition = Vector3.zero;
        _object.GetComponent<Text>().text = _text;
    }

    /// <summary>
    /// One line for each code Combat writes; 1000 is the blank line between entries.
    /// </summary>
    private string LogLine(int _code, Unit _unit, int _amount)
    {
        string _name = "";
        if (_unit != null)
        {
            _name = _unit.unitName + ": ";
        }

        switch (_code)
        {
            case 1:
                return _name + Minus(_amount) + " " + GameText.hitPoints;
            case 2:
                return _name + GameText.criticalDamage;
            case 3:
                return _name + "Miss";
            case 4:
                return _name + "Graze (1/2 " + GameText.damage + ")";
            case 5:
                return _name + GameText.stunned;
            case 7:
                return _name + "Block (" + _amount + "% " + GameText.blockChance + ")";
            case 8:
            case 32:
                return _name + GameText.armor + " (0)";
            case 9:
                return _name + GameText.armor + " " + Minus(_amount) + " " + GameText.damage;
            case 10:
                return _name + GameText.bleeding;
            case 23:
                return _name + GameText.bleeding + " " + Minus(_amount) + " " + GameText.hitPoints;
            case 24:
                return _name + GameText.stamina + " (0)";
            case 25:
            case 30:
                return _name + Plus(_amount) + " " + GameText.armor;
            case 26:
            case 31:
                return _name + Plus(_amount) + " " + GameText.stamina;
            case 27:
                return _name + Minus(_amount) + " " + GameText.stamina;
            case 28:
                return _name + Minus(_amount) + " " + GameText.armor;
            case 33:
                return _name + Plus(_amount) + "% " + GameText.hitChance;
            case 34:
                return _name + Minus(_amount) + "% " + GameText.hitChance;
            case 35:
            case 53:
                return _name + Plus(_amount) + " " + GameText.hitPoints;
            case 37:
                return _name + Minus(_amount) + "% " + GameText.criticalChance;
            case 38:
                return _name + Plus(_amount) + " " + GameText.damage;
            case 40:
                return _name + GameText.actionDesc2;
            case 50:
                return _name + GameText.action4 + " ■ Success";
            case 51:
                return _name + GameText.action4 + " ■ Failed";
            case 52:
                return _name + GameText.actionDesc301;
            case 54:
                return _name + GameText.action6;
            case 90:
                return _unit.unitName + " " + GameText.wasKilled;
            case 91:
                return _name + GameText.defeated;
            case 92:
                return _name + GameText.action501;
            case 93:
                return _name + GameText.bleeding + " ■ " + GameText.defeated;
            case 101:
                return "■ Round " + Combat.round + " ■";
            case 102:
                return _name + GameText.tt562;
            case 103:
                return GameText.combat + ": " + ScreenLabel.text;
            case 104:
                return _name + GameText.reserves;
            case 120:
                return _name + GameText.action163;
            case 121:
                return _name + GameText.action163 + " ■ Failed";
            case 130:
                return _name + GameText.accessory4ca;
            case 131:
                return _name + GameText.action1000;
            case 132:
                return _name + GameText.action1001;
            case 502:
                return _name + GameText.accessory9cp + " " + Minus(_amount) + " " + GameText.damage;
            case 503:
                return _name + GameText.accessory8cp + " (1/" + _amount + ") " + GameText.criticalDamage;
            case 504:
                return _name + GameText.accessory12cp;
            case 1000:
                return "";
        }

        if (PerkName(_code).Length != 0)
        {
            return _name + PerkName(_code) + " (" + _amount + ")";
        }
        return _name;
    }

    /// <summary>
    /// The perks that write their own log lines (codes 201 to 250).
    /// </summary>
    private string PerkName(int _code)
    {
        switch (_code)
        {
            case 201: return GameText.perk3;
            case 203: return GameText.perk9;
            case 205: return GameText.perk13 + " ■ " + GameText.diceRoll;
            case 206: return GameText.perk13;
            case 207: return GameText.perk10;
            case 220: return GameText.perk55;
            case 221: return GameText.perk52;
            case 222: return GameText.perk57;
            case 223: return GameText.perk59;
            case 224: return GameText.perk60;
            case 225: return GameText.perk63;
            case 226: return GameText.perk64;
            case 227: return GameText.perk62;
            case 228: return GameText.perk53;
            case 240: return GameText.perk110;
            case 241: return GameText.perk115;
            case 242: return GameText.perk103;
            case 244: return GameText.perk108;
            case 245: return GameText.perk114;
            case 246: return GameText.perk105;
            case 247: return GameText.perk106;
            case 248: return GameText.perk107;
            case 249: return GameText.perk109;
            case 250: return GameText.perk111;
        }
        return "";
    }
    #endregion
}
