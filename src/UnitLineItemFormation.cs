/*
 * A formation row with move-up and move-down buttons. UpdateUnitStatus sets four status icons from
 * the unit each call, with no option to hide them.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnitLineItemFormation : MonoBehaviour
{
    public Portrait UnitPortrait;
    public Text UnitLabel;
    public Text LevelLabel;

    public Button UnitButton;
    public Button MoveUpButton;
    public Button MoveDownButton;

    public Image WeaponPortrait;
    public Image RadioPortrait;
    public Image ClassPortrait;

    /// <summary>
    /// Indexes 0 to 3 are, in order, the sick, injured, diseased and permanently injured icons.
    /// </summary>
    public Image[] Status;

    /// <summary>
    /// Each icon is explicitly set on or off, so no earlier state carries over. The unit's disease
    /// and permanent-injury lists must not be null.
    /// </summary>
    public void UpdateUnitStatus(Unit _unit)
    {
        if (_unit.isSick)
            Status[0].gameObject.SetActive(true);
        else
            Status[0].gameObject.SetActive(false);

        if (_unit.isInjured)
            Status[1].gameObject.SetActive(true);
        else
            Status[1].gameObject.SetActive(false);

        if (_unit.DiseaseList.Count != 0)
            Status[2].gameObject.SetActive(true);
        else
            Status[2].gameObject.SetActive(false);

        if (_unit.PermanentInjuryList.Count != 0)
            Status[3].gameObject.SetActive(true);
        else
            Status[3].gameObject.SetActive(false);

    }
}
