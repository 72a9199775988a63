using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One fighter on the battlefield: portrait, name, hit points and stamina, the texts that float
/// over it during a turn, and a button. While the player chooses a target, a click makes this
/// unit the defender and runs the chosen action if Combat finds the target valid.
/// </summary>
public class CombatUnit : MonoBehaviour
{
    [HideInInspector]
    public Unit AssignedUnit;

    public Portrait UnitPortrait;

    [Header("Labels")]
    public Text NameLabel;
    public Text HitPointsLabel;
    public Text StaminaLabel;

    [Header("Floating Texts")]
    public Text ActionText;
    public Text SpeechBubble;

    [Header("Buttons")]
    public Button UnitButton;

    public void Populate(Unit _unit)
    {
        AssignedUnit = _unit;
        UnitPortrait.BuildPortrait(_unit);
        NameLabel.text = _unit.unitName;
        ActionText.text = "";
        SpeechBubble.gameObject.SetActive(false);
        UpdateStats();

        UnitButton.onClick.RemoveAllListeners();
        UnitButton.onClick.AddListener(SelectTarget);
    }

    public void UpdateStats()
    {
        HitPointsLabel.text = GameText.hitPoints + " " + AssignedUnit.storedHitPoints + "/" + AssignedUnit.GetHitPoints();
        StaminaLabel.text = GameText.stamina + " " + AssignedUnit.storedStamina + "/" + AssignedUnit.GetStamina();
    }

    /// <summary>
    /// Adds a line under what the unit already shows this turn; Combat clears the text when the
    /// turn ends.
    /// </summary>
    public void AddActionText(string _text)
    {
        if (ActionText.text.Length != 0)
        {
            ActionText.text += "\n";
        }
        ActionText.text += _text;
    }

    /// <summary>
    /// Pass The Tape and Pass The Mop are aimed at a wounded friend; every other action at an
    /// enemy, which Combat then checks for reach and repeat rules.
    /// </summary>
    public void SelectTarget()
    {
        if (!CombatUI.instance.choosingTarget || Combat.SelectedAction == null || Combat.combatOver)
        {
            return;
        }

        bool _healing = Combat.SelectedAction.actionNumber == 321 || Combat.SelectedAction.actionNumber == 323;
        if (_healing && !Combat.PlayerList.Contains(AssignedUnit))
        {
            return;
        }
        if (!_healing && !Combat.EnemyList.Contains(AssignedUnit))
        {
            return;
        }

        Combat.DetermineDefendingUnit(AssignedUnit);
        if (_healing || Combat.CheckIfTargetValid())
        {
            CombatUI.instance.RegularCursor();
            CombatUI.instance.ChooseTargetLabel.gameObject.SetActive(false);
            Combat.ExecuteAction();
        }
    }
}
