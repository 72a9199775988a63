using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One equipped slot on the raider screen. boxIndex is the slot, in the order of the inventory
/// toggles: 0 weapon, 1 armor, 2 helmet, 3 shield, 4 accessory. Clicking the slot lists the
/// stockpile of that kind, from which the raider is equipped; UnequipButton puts the worn item back
/// in the stockpile.
/// </summary>
public class ClickableEquippedBox : MonoBehaviour
{
    [Header("Slot")]
    public int boxIndex;
    public Unit RaiderToEquip;

    [Header("Item")]
    public Text ItemLabel;
    public Image ItemImage;
    public Button PanelButton;
    public Button UnequipButton;

    /// <summary>
    /// Shows the item RaiderToEquip wears in this slot, or "None" with no picture.
    /// </summary>
    public void Open(RaiderViewScreen _owner)
    {
        Item _item = null;

        switch (boxIndex)
        {
            case 0:
                if (RaiderToEquip.WeaponEquipped.Count != 0)
                {
                    _item = RaiderToEquip.WeaponEquipped[0];
                    GameSprites.instance.GetWeaponIcon(ItemImage, RaiderToEquip.WeaponEquipped[0]);
                }
                break;
            case 1:
                if (RaiderToEquip.ArmorEquipped.Count != 0)
                {
                    _item = RaiderToEquip.ArmorEquipped[0];
                    GameSprites.instance.GetArmorIcon(ItemImage, RaiderToEquip.ArmorEquipped[0]);
                }
                break;
            case 2:
                if (RaiderToEquip.HelmetEquipped.Count != 0)
                {
                    _item = RaiderToEquip.HelmetEquipped[0];
                    GameSprites.instance.GetHelmetIcon(ItemImage, RaiderToEquip.HelmetEquipped[0]);
                }
                break;
            case 3:
                if (RaiderToEquip.ShieldEquipped.Count != 0)
                {
                    _item = RaiderToEquip.ShieldEquipped[0];
                    // Shield category 8 is light, any other heavy, as on the inventory boxes.
                    if (_item.itemCategory == 8)
                    {
                        ItemImage.sprite = GameSprites.instance.ShieldsLight[_item.iconNumber];
                    }
                    else
                    {
                        ItemImage.sprite = GameSprites.instance.ShieldsHeavy[_item.iconNumber];
                    }
                }
                break;
            case 4:
                if (RaiderToEquip.AccessoryEquipped.Count != 0)
                {
                    _item = RaiderToEquip.AccessoryEquipped[0];
                    ItemImage.sprite = GameSprites.instance.Accessories[_item.iconNumber];
                }
                break;
        }

        if (_item != null)
        {
            ItemImage.gameObject.SetActive(true);
            ItemLabel.text = _item.GetName();
            ItemImage.GetComponent<TooltipTrigger>().CustomTooltipMessage(_item.GetName());
        }
        else
        {
            ItemImage.gameObject.SetActive(false);
            ItemLabel.text = GameText.none;
        }

        PanelButton.onClick.RemoveAllListeners();
        PanelButton.onClick.AddListener(() => _owner.SelectToggle(boxIndex));

        UnequipButton.gameObject.SetActive(_item != null);
        UnequipButton.onClick.RemoveAllListeners();
        UnequipButton.onClick.AddListener(() => Unequip(_owner));
    }

    /// <summary>
    /// The roster's portraits show the helmet and the wearable accessory, so those rows are
    /// rebuilt when one of them comes off.
    /// </summary>
    void Unequip(RaiderViewScreen _owner)
    {
        switch (boxIndex)
        {
            case 0:
                RaiderToEquip.RemoveWeapon(false);
                break;
            case 1:
                RaiderToEquip.RemoveArmor(false);
                break;
            case 2:
                RaiderToEquip.RemoveHelmet(false);
                OperationWindow.instance.RaidersSubScreen.UpdateHelmets();
                break;
            case 3:
                RaiderToEquip.RemoveShield(false);
                break;
            case 4:
                RaiderToEquip.RemoveAccessory(false);
                OperationWindow.instance.RaidersSubScreen.UpdateAccessories();
                break;
        }

        Tooltip.instance.HideToolTip();
        GameSounds.instance.PlayOther(2);
        _owner.Open(RaiderToEquip);
    }
}
