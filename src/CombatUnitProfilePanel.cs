/*
 * Drives the combat profile panel's status row for one unit. UpdateStatusBar first hides all eight
 * status icons. It then re-enables each icon whose condition holds on the given Unit, writing its
 * tooltip from GameText labels plus GameData or Unit values. Because every call starts from a
 * cleared row, it can be called again whenever the shown unit or its state changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class CombatUnitProfilePanel : MonoBehaviour
{
	public Portrait UnitPortrait;

	public Text NameLabel;

	public Image ClassImage;

	public IconText[] Stats;

	public Text LevelLabel;

	[Header("Status Icons")]
	public Image StunnedIcon;

	public Image BleedingIcon;

	public Image StaminaIcon;

	public Image BlockIcon;

	public Image SuppressedIcon;

	public Image ArmorWreckedIcon;

	public Image StrengthInNumbersIcon;

	public Image HarshLanguageIcon;

	public void UpdateStatusBar(Unit _unit)
	{
		// Hiding every icon first keeps icons from a previously shown unit, or from a status that
		// has ended, from staying visible. _unit is read with no null check, so it must not be
		// null.
		StunnedIcon.gameObject.SetActive(false);
		BleedingIcon.gameObject.SetActive(false);
		StaminaIcon.gameObject.SetActive(false);
		BlockIcon.gameObject.SetActive(false);
		SuppressedIcon.gameObject.SetActive(false);
		ArmorWreckedIcon.gameObject.SetActive(false);
		StrengthInNumbersIcon.gameObject.SetActive(false);
		HarshLanguageIcon.gameObject.SetActive(false);
		if (_unit.isStunned)
		{
			StunnedIcon.gameObject.SetActive(true);
			// Each icon's object is expected to carry a TooltipTrigger, because GetComponent
			// returns null otherwise and this call would then fail.
			StunnedIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.statusStun + "\n" + GameText.noActions + ", (+" + GameData.stunnedHitBonus + "%) " + GameText.chanceToBeHit);
		}
		if (_unit.isBleeding)
		{
			int _bleedAmount = GameData.bleedAmount;
			// Heavier bleeding adds modBleed to the base amount, so a base of 2 with a modBleed of
			// 1 shows (-3).
			if (_unit.isBleedingMore)
			{
				_bleedAmount = GameData.bleedAmount + GameData.modBleed;
			}
			BleedingIcon.gameObject.SetActive(true);
			BleedingIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.statusBleed + "\n(-" + _bleedAmount + ") " + GameText.hitPoints + "/" + GameText.turn);
		}
		// Either flag shows the same icon with the same kneeCapPenalty figure.
		if (_unit.wasBangCocked || _unit.wasKneeCapped)
		{
			StaminaIcon.gameObject.SetActive(true);
			StaminaIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.statusStamina + "\n(-" + GameData.kneeCapPenalty + ") " + GameText.stamina + ", " + GameText.exhausted);
		}
		if (_unit.wasSuppressed)
		{
			SuppressedIcon.gameObject.SetActive(true);
			SuppressedIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.statusSuppressed + "\n(-" + GameData.goForTheEyesPenalty + "%) " + GameText.hitChance);
		}
		if (_unit.wasArmorWrecked)
		{
			ArmorWreckedIcon.gameObject.SetActive(true);
			ArmorWreckedIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.statusArmorWrecked);
		}
		if (_unit.isHitBonused)
		{
			StrengthInNumbersIcon.gameObject.SetActive(true);
			StrengthInNumbersIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.statusStrengthInNumbers + "\n(+" + _unit.strenghtInNumbersBonus + "%) " + GameText.hitChance);
		}
		if (_unit.shieldsUpCombatBonus != 0 || _unit.guardedStanceCombatBonus != 0)
		{
			int _blockBonus = 0;
			if (_unit.shieldsUpCombatBonus != 0)
			{
				_blockBonus = _unit.shieldsUpCombatBonus;
			}
			// When both bonuses are nonzero, the guarded stance value replaces the shields-up
			// value rather than adding to it, so 10 and 15 show +15.
			if (_unit.guardedStanceCombatBonus != 0)
			{
				_blockBonus = _unit.guardedStanceCombatBonus;
			}
			BlockIcon.gameObject.SetActive(true);
			BlockIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.statusBlock + "\n(+" + _blockBonus + "%) " + GameText.blockChance);
		}
		if (_unit.wasHarshLanguaged)
		{
			HarshLanguageIcon.gameObject.SetActive(true);
			HarshLanguageIcon.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.statusHarshLanguage + "\n(-" + GameData.harshLanguagePenalty + ") " + GameText.damage);
		}
	}
}
