/*
 * Shows a pre-battle screen for a location under attack. Open stores the location and the
 * attacking party, fills a greeting with a portrait from each side, and lists the garrison and the
 * attackers as unit rows. Defend then passes the stored pair to CombatUI and hides this screen, so
 * Open must run before Defend. One shared instance is kept in the static instance field.
 */
using static Raiders;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class LocationDefense : MonoBehaviour
{
    public static LocationDefense instance;

    private Location SelectedLocation;
    private NPCParty SelectedEnemyParty;

    [Header("Labels")]
    public Text ScreenLabel;
    public Text PlayerUnits;
    public Text EnemyUnits;

    [Header("Message Panel")]
    public MessagePanel MessageSection;

    [Header("Buttons")]
    public Button DefendButton;

    [Header("Grids")]
    public GridLayoutGroup PlayerGrid;
    public GridLayoutGroup EnemyGrid;

    /// <summary>
    /// Only the first instance becomes the shared one; any later copy destroys its own GameObject.
    /// </summary>
    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    /// <summary>
    /// The stored location and party are the state that PopulateMessagePanel and Defend read later,
    /// and they are replaced on each call.
    /// </summary>
    public void Open(Location _location, NPCParty _enemyParty, bool _playerAttacking)
    {
        GameSounds.instance.PlayDrums();

        SelectedLocation = _location;
        SelectedEnemyParty = _enemyParty;

        ScreenLabel.text = SelectedLocation.locationName;

        PopulateMessagePanel();

        PlayerUnits.text = GameText.garrison + ":\n";
        PopulateGrid(PlayerGrid, SelectedLocation.UnitsAttached, 0);

        EnemyUnits.text = GameText.attackers + ":\n";
        PopulateGrid(EnemyGrid, SelectedEnemyParty.UnitsAttached, 1);

        DefendButton.gameObject.SetActive(true);
    }

    /// <summary>
    /// A _type of 1 selects the mirrored row prefab used for the attackers. Any other value, such
    /// as the 0 passed for the garrison, uses the normal prefab.
    /// </summary>
    private void PopulateGrid(GridLayoutGroup _grid, List<Unit> _list, int _type)
    {
        // Destroy is deferred to the end of the frame, so the children keep their indexes while
        // this loop walks them.
        for (int i = 0; i < _grid.transform.childCount; i++) //Wipes all listed items in Units grid
        {
            Destroy(_grid.transform.GetChild(i).gameObject);
        }

        foreach (Unit Unit in _list) //List Units grid with updated values
        {
            string PrefabName = "UI-UnitLineItem";

            if (_type == 1)
            {
                PrefabName = "UI-UnitLineItemReverse";
            }

            GameObject Line = Instantiate(Resources.Load(PrefabName)) as GameObject;

            Line.transform.SetParent(_grid.transform, false);
            Line.transform.localPosition = Vector3.zero;

            UnitLineItem Detail = Line.GetComponent<UnitLineItem>();

            Detail.UnitPortrait.BuildPortrait(Unit);
            Detail.UnitLabel.text = Unit.unitName;
            Detail.LevelLabel.text = Unit.level.ToString();

            Detail.UnitButton.gameObject.SetActive(false);

            //Health
            Detail.UpdateUnitStatus(Unit, true);

            //Weapons
            Detail.WeaponPortrait.gameObject.SetActive(false);

            // Only the first equipped weapon is shown. Its tooltip joins the weapon's name, its
            // damage value and the damage label.
            if (Unit.WeaponEquipped.Count != 0)
            {
                Detail.WeaponPortrait.gameObject.SetActive(true);
                GameSprites.instance.GetWeaponIcon(Detail.WeaponPortrait, Unit.WeaponEquipped[0]);
                Detail.WeaponPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(Unit.WeaponEquipped[0].GetName() + " ■ " + Unit.WeaponEquipped[0].GetWeaponDamage() + " " + GameText.damage);
            }

            //Accessories
            if (Unit.AccessoryEquipped.Any(Accessory => Accessory.itemNumber == 5025))
            {
                // The radio icon shows when any equipped accessory, at any position in the list,
                // has item number 5025.
                Detail.RadioPortrait.gameObject.SetActive(true);
                Detail.RadioPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.accessory5caDesc);
            }
            else
            {
                Detail.RadioPortrait.gameObject.SetActive(false);
            }

            //Class
            if (Unit.classSelected)
            {
                // classNumber must be a valid index into Classes. Units without a chosen class
                // fall back to the sprite at index 3 with a none tooltip.
                Detail.ClassPortrait.sprite = GameSprites.instance.Classes[Unit.classNumber];
                Detail.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(Unit.classLabel);
            }
            else
            {
                Detail.ClassPortrait.sprite = GameSprites.instance.Classes[3];
                Detail.ClassPortrait.GetComponent<TooltipTrigger>().CustomTooltipMessage(GameText.none);
            }
        }
    }

    public void PopulateMessagePanel()
    {
        MessageSection.MessageLabel.text = MessageOutput.GetLocationGreetingDialogue(SelectedLocation.locationType);

        // For a captured location, dialogue 100 replaces the greeting chosen by location type.
        if (SelectedLocation.isCaptured)
        {
            MessageSection.MessageLabel.text = MessageOutput.GetLocationGreetingDialogue(100);
        }

        MessageSection.PlayerPortrait.gameObject.SetActive(true);
        MessageSection.EnemyPortrait.gameObject.SetActive(true);

        // Both unit lists must be non-empty. The garrison portrait uses the index that
        // UnitIndexToShow returns, and the attacker portrait always uses the first unit.
        MessageSection.PlayerPortrait.BuildPortrait(SelectedLocation.UnitsAttached[PlayerOperation.UnitIndexToShow(SelectedLocation.UnitsAttached)]);
        MessageSection.EnemyPortrait.BuildPortrait(SelectedEnemyParty.UnitsAttached[0]);
    }

    public void Defend()
    {
        GameSounds.instance.PlayHorn();

        // The proceed box is closed and its flag cleared before combat opens.
        UIStatus.proceedBoxOpen = false;
        ProceedBox.instance.gameObject.SetActive(false);

        // Combat receives the location and party saved by Open, and this screen is deactivated
        // after the hand-off.
        CombatUI.instance.OpenLocationDefenseCombat(SelectedLocation, SelectedEnemyParty);
        this.gameObject.SetActive(false);
    }
}
