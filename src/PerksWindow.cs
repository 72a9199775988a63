using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panel of the raider screen for the raider's class and perks. A raider without a class first
/// picks one of the three. Then the sixteen perks of the class show in PerkLines by slot, four to
/// a tier; a perk is bought with perk points once its tier is open (Perk.perkPointsRequired spent
/// before) and the raider has its cost. A bought perk has no buy button.
/// </summary>
public class PerksWindow : MonoBehaviour
{
    Unit ManagedRaider;

    [Header("Labels")]
    public Text ClassLabel;
    public Text PointsAvailableLabel;
    public Text PointsSpentLabel;

    [Header("Lines")]
    public IconTextTwoColumnsButtons[] ClassLines;  //0 masochist, 1 hellion, 2 brutician
    public IconTextTwoColumnsButtons[] PerkLines;   //By Perk.perkSlot

    public void Open(Unit _unit)
    {
        ManagedRaider = _unit;

        PointsAvailableLabel.text = GameText.perkPointsAvailable + ": " + ManagedRaider.perkPointsAvailable;
        PointsSpentLabel.text = GameText.perkPointsSpent + ": " + ManagedRaider.perkPointsSpent;

        for (int i = 0; i < ClassLines.Length; i++)
        {
            ClassLines[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < PerkLines.Length; i++)
        {
            PerkLines[i].gameObject.SetActive(false);
        }

        if (ManagedRaider.classSelected == false)
        {
            ClassLabel.text = GameText.selectYourClass;

            PopulateClassLine(0, GameText.masochist, GameText.masochistDescription);
            PopulateClassLine(1, GameText.hellion, GameText.hellionDescription);
            PopulateClassLine(2, GameText.brutician, GameText.bruticianDescription);
            return;
        }

        ClassLabel.text = GameText.unitClass + ": " + ManagedRaider.classLabel;

        foreach (Perk _perk in ManagedRaider.PerksAvailable)
        {
            IconTextTwoColumnsButtons _line = PerkLines[_perk.perkSlot];
            _line.gameObject.SetActive(true);
            _line.Label.text = _perk.perkName;
            _line.LabelTwo.text = GameText.perkPointsCost + ": " + _perk.perkCost;
            _line.Portrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(_perk.perkName + " ■ " + _perk.perkDescription + "\n" + _perk.perkFlavor + "\n" + GameText.perkPointsRequired + ": " + _perk.perkPointsRequired);

            _line.ButtonOne.onClick.RemoveAllListeners();
            _line.ButtonOne.onClick.AddListener(() => BuyPerk(_perk));
            _line.ButtonOne.gameObject.SetActive(_perk.perkAcquired == false);
            if (ManagedRaider.perkPointsSpent >= _perk.perkPointsRequired && ManagedRaider.perkPointsAvailable >= _perk.perkCost)
            {
                ToggleButtons.ShowButton(_line.ButtonOne);
            }
            else
            {
                ToggleButtons.HideButton(_line.ButtonOne);
            }
        }
    }

    void PopulateClassLine(int _class, string _name, string _description)
    {
        IconTextTwoColumnsButtons _line = ClassLines[_class];
        _line.gameObject.SetActive(true);
        _line.Portrait.sprite = GameSprites.instance.Classes[_class];
        _line.Label.text = _name;
        _line.LabelTwo.text = _description;
        _line.ButtonOne.onClick.RemoveAllListeners();
        _line.ButtonOne.onClick.AddListener(() => ChooseClass(_class));
    }

    void ChooseClass(int _class)
    {
        ManagedRaider.CreateClass(_class);
        GameSounds.instance.PlaySubButton();
        Open(ManagedRaider);
    }

    void BuyPerk(Perk _perk)
    {
        _perk.ActivatePerk(ManagedRaider);
        GameSounds.instance.PlaySubButton();
        Open(ManagedRaider);
    }
}
