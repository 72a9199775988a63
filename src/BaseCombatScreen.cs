/*
 * Shows a combat preview window for a raider hideout in one of two modes, chosen by the
 * playerAttacking flag: the player's party attacking the hideout's garrison, or an NPC party
 * attacking a garrison the player defends. Open stores the hideout and both parties in fields. It
 * then fills the message panel and the two unit grids, and picks which of the Attack, Defend,
 * Destroy and Close buttons appear. Attack raises the shared ProceedBox and wires its Yes button
 * to ProceedWithAttack. Defend, ProceedWithAttack and DestroyEmptyBase close the BanditBaseWindow
 * and hand the stored hideout and party on. Open must run before any of these, since they read the
 * fields it sets.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class BaseCombatScreen : MonoBehaviour
{

    #region Shared Variables
    /// <summary>
    /// Set by Open and read by the button handlers; they stay null until Open first runs.
    /// </summary>
    RaiderHideout SelectedRaiderBase;
    Party SelectedPlayerParty;
    NPCParty SelectedEnemyParty;

    [Header("Labels")]
    public Text PlayerUnits;
    public Text EnemyUnits;
    public Text NoneLabel;
    public Text NoneLabelTwo;

    [Header("Message Panel")]
    public MessagePanel MessageSection;

    [Header("Buttons")]
    public Button AttackButton;
    public Button DefendButton;
    public Button DestroyButton;
    public Button CloseButton;

    [Header("Grids")]
    public GridLayoutGroup PlayerGrid;
    public GridLayoutGroup EnemyGrid;

    /// <summary>
    /// Copy of Open's mode flag; PopulateMessagePanel takes the same value as a parameter instead
    /// of reading this field.
    /// </summary>
    bool playerAttacking;
    #endregion

    #region Open
    public void Open(RaiderHideout _base, Party _playerParty, NPCParty _enemyParty, bool _playerAttacking)
    {
        SelectedRaiderBase = _base;
        SelectedPlayerParty = _playerParty;
        SelectedEnemyParty = _enemyParty;
        this.playerAttacking = _playerAttacking;
        BanditBaseWindow.instance.ScreenImage.gameObject.SetActive(true);
        PopulateMessagePanel(_playerAttacking);
        // Both "none" labels are reset to hidden on every Open so that one shown by an earlier
        // call does not linger.
        NoneLabel.text = GameText.none;
        NoneLabelTwo.text = GameText.none;
        NoneLabel.gameObject.SetActive(false);
        NoneLabelTwo.gameObject.SetActive(false);
        // For an empty garrison only one label shows: NoneLabel when defending, where the garrison
        // fills PlayerGrid, and NoneLabelTwo when attacking, where it fills EnemyGrid.
        if (SelectedRaiderBase.UnitsAttached.Count <= 0 && !playerAttacking) 
        {
            NoneLabel.gameObject.SetActive(true);
        }
        if (SelectedRaiderBase.UnitsAttached.Count <= 0 && playerAttacking) 
        {
            NoneLabelTwo.gameObject.SetActive(true);
        }
        // When attacking, the player's party takes the left grid with regular rows and the
        // garrison the right grid with reversed rows; when defending, the garrison moves to the
        // left grid and the NPC party to the right. Close is shown only when attacking.
        if (playerAttacking) 
        {
            GameSounds.instance.PlayOther(11);
            this.PlayerUnits.text = GameText.attackers + ":\n";
            this.PopulateGrid(this.PlayerGrid, this.SelectedPlayerParty.UnitsAttached, 0);
            this.EnemyUnits.text = GameText.garrison + ":\n";
            this.PopulateGrid(this.EnemyGrid, this.SelectedRaiderBase.UnitsAttached, 1);
            this.AttackButton.gameObject.SetActive(true);
            this.DefendButton.gameObject.SetActive(false);
            ToggleButtons.ShowButton(CloseButton);
        }
        else 
        {
            GameSounds.instance.PlayOther(12);
            GameSounds.instance.PlayOther(16);
            this.PlayerUnits.text = GameText.garrison + ":\n";
            this.PopulateGrid(this.PlayerGrid, this.SelectedRaiderBase.UnitsAttached, 0);
            this.EnemyUnits.text = GameText.attackers + ":\n";
            this.PopulateGrid(this.EnemyGrid, this.SelectedEnemyParty.UnitsAttached, 1);
            this.DefendButton.gameObject.SetActive(true);
            this.AttackButton.gameObject.SetActive(false);
            ToggleButtons.HideButton(CloseButton);
        }
        // This runs after the mode branch so it can override those buttons: attacking a hideout
        // with 0 garrison units leaves only Destroy among the three action buttons.
        DestroyButton.gameObject.SetActive(false);
        if (SelectedRaiderBase.UnitsAttached.Count <= 0 && playerAttacking) 
        {
            DestroyButton.gameObject.SetActive(true);
            AttackButton.gameObject.SetActive(false);
            DefendButton.gameObject.SetActive(false);
        }
    }
    #endregion

    #region PopulateGrid
    /// <summary>
    /// Clears the grid, then adds one row per unit in list order; _type 1 selects the reversed row
    /// prefab. Unity's Destroy takes effect at the end of the frame, so the children keep their
    /// indexes and childCount while this loop runs.
    /// </summary>
    void PopulateGrid(GridLayoutGroup _grid, List<Unit> _list, int _type)
    {
        for (int i = 0; i < _grid.transform.childCount; i++)
        {
            Destroy(_grid.transform.GetChild(i).gameObject);
        }
        foreach (Unit unit in _list)
        {
            GameObject itemObject;
            // Type 1 takes the reversed row, any other type the regular one.
            if (_type == 1)
            {
                itemObject = Instantiate(Resources.Load("UI-UnitLineItemReverse")) as GameObject;
            }
            else
            {
                itemObject = Instantiate(Resources.Load("UI-UnitLineItem")) as GameObject;
            }
            // Passing false to SetParent keeps the prefab's local layout, and the GridLayoutGroup
            // then positions the row.
            itemObject.transform.SetParent(_grid.transform, false);
            itemObject.transform.localPosition = Vector3.zero;
            UnitLineItem itemScript = itemObject.GetComponent<UnitLineItem>();
            itemScript.UnitPortrait.BuildPortrait(unit);
            itemScript.UnitLabel.text = unit.unitName;
            itemScript.LevelLabel.text = unit.level.ToString();
            // The unit button is hidden because these rows only display units.
            itemScript.UnitButton.gameObject.SetActive(false);
            itemScript.UpdateUnitStatus(unit, true);
            // The weapon icon starts hidden and appears only when a weapon is equipped. It shows
            // the first equipped weapon, with the tooltip built as "name ■ damage" followed by the
            // localized damage word.
            itemScript.WeaponPortrait.gameObject.SetActive(false);
            if (unit.WeaponEquipped.Count != 0)
            {
                itemScript.WeaponPortrait.gameObject.SetActive(true);
                GameSprites.instance.GetWeaponIcon(itemScript.WeaponPortrait, unit.WeaponEquipped[0]);
                itemScript.WeaponPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(unit.WeaponEquipped[0].GetName() + " ■ " + unit.WeaponEquipped[0].GetWeaponDamage() + " " + GameText.damage);
            }
            // The radio icon is set on or off explicitly for every row rather than left at its
            // prefab state.
            if (unit.AccessoryEquipped.Any(Accessory => Accessory.itemNumber == 5025))        // CB Radio
            {
                itemScript.RadioPortrait.gameObject.SetActive(true);
                itemScript.RadioPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.accessory5caDesc);
            }
            else
            {
                itemScript.RadioPortrait.gameObject.SetActive(false);
            }
            // A unit with no class selected gets the class sprite at index 3 and the localized
            // "none" tooltip.
            if (unit.classSelected)
            {
                itemScript.ClassPortrait.sprite = GameSprites.instance.Classes[unit.classNumber];
                itemScript.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(unit.classLabel);
            }
            else 
            {
                itemScript.ClassPortrait.sprite = GameSprites.instance.Classes[3];
                itemScript.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.none);
            }
        }
    }
    #endregion

    #region PopulateMessagePanel
    /// <summary>
    /// Chooses the greeting line by mode, with a separate line when defending against a party whose
    /// partyType is 6, then builds both portraits. When attacking, the enemy portrait shows the
    /// garrison's first unit and the player portrait shows the unit that UnitIndexToShow picks from
    /// the party. When defending, the sides swap. If the garrison is empty, its portrait is
    /// activated but not rebuilt.
    /// </summary>
    public void PopulateMessagePanel(bool _playerAttacking)
    {
        if (!_playerAttacking) 
        {
            if (SelectedEnemyParty.partyType == 6) 
            {
                MessageSection.MessageLabel.text = MessageOutput.GetLocationGreetingDialogue(104);
            }
            else 
            {
                MessageSection.MessageLabel.text = MessageOutput.GetLocationGreetingDialogue(101);
            }
        }
        else 
        {
            MessageSection.MessageLabel.text = MessageOutput.GetLocationGreetingDialogue(102);
        }
        MessageSection.PlayerPortrait.gameObject.SetActive(true);
        MessageSection.EnemyPortrait.gameObject.SetActive(true);
        if (_playerAttacking) 
        {
            if (SelectedRaiderBase.UnitsAttached.Count != 0) 
            {
                MessageSection.EnemyPortrait.BuildPortrait(SelectedRaiderBase.UnitsAttached[0]);
            }
            int _unitIndex = Raiders.PlayerOperation.UnitIndexToShow(SelectedPlayerParty.UnitsAttached);
            MessageSection.PlayerPortrait.BuildPortrait(SelectedPlayerParty.UnitsAttached[_unitIndex]);
        }
        else 
        {
            if (SelectedRaiderBase.UnitsAttached.Count != 0)
            {
                int _unitIndex = Raiders.PlayerOperation.UnitIndexToShow(SelectedRaiderBase.UnitsAttached);
                MessageSection.PlayerPortrait.BuildPortrait(SelectedRaiderBase.UnitsAttached[_unitIndex]);
            }
            MessageSection.EnemyPortrait.BuildPortrait(SelectedEnemyParty.UnitsAttached[0]);
        }
    }
    #endregion

    #region Defend
    /// <summary>
    /// Clears the proceed-box flag and hides ProceedBox before closing the window, then starts
    /// defense combat with the stored hideout and NPC party.
    /// </summary>
    public void Defend()
    {
        UIStatus.proceedBoxOpen = false;
        ProceedBox.instance.gameObject.SetActive(false);
        BanditBaseWindow.instance.Close();
        CombatUI.instance.OpenBaseDefenseCombat(this.SelectedRaiderBase, this.SelectedEnemyParty);
    }
    #endregion

    #region Attack
    public void Attack()
    {
        // ProceedBox is a shared instance, so listeners from earlier calls are removed first;
        // without this a single Yes click would fire every listener that had piled up.
        ProceedBox.instance.YesButton.onClick.RemoveAllListeners();
        UIStatus.proceedBoxOpen = true;
        ProceedBox.instance.gameObject.SetActive(true);
        ProceedBox.instance.PopulateAttackBox(SelectedPlayerParty.UnitsAttached, SelectedRaiderBase.UnitsAttached);
        ProceedBox.instance.YesButton.onClick.AddListener(
            delegate()
            {
                ProceedWithAttack();
            }
        );
    }
    #endregion

    #region Destroy Empty Base
    /// <summary>
    /// Reached from the Destroy button, which Open shows only when attacking an empty garrison.
    /// DestroyBase is called before the window closes.
    /// </summary>
    public void DestroyEmptyBase()
    {
        GameSounds.instance.PlayOther(12);
        GameSounds.instance.PlayOther(13);
        BanditBaseWindow.instance.DestroyBase();
        BanditBaseWindow.instance.Close();
    }
    #endregion

    #region ProceedWithAttack
    /// <summary>
    /// Runs only from the Yes listener that Attack installs. It mirrors Defend, then starts attack
    /// combat with the stored party, plays the horn and stops movement sounds.
    /// </summary>
    public void ProceedWithAttack()
    {
        UIStatus.proceedBoxOpen = false;
        ProceedBox.instance.gameObject.SetActive(false);
        BanditBaseWindow.instance.Close();
        CombatUI.instance.OpenBaseAttackCombat(this.SelectedRaiderBase, this.SelectedPlayerParty);
        GameSounds.instance.PlayHorn();
        MovementSounds.instance.StopMovement();
    }
    #endregion
}
