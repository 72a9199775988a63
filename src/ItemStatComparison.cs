/*
 * Builds short signed strings that compare a candidate item with what a unit already has equipped,
 * one public method per displayed stat. Armor-type methods pick the helmet, shield or armor slot
 * from itemMasterCategory (0, 1 or 2). Weapon and accessory methods always use the weapon or
 * accessory slot. Each method reads only the first entry of that slot's list, and when the slot is
 * empty the candidate's own value is used as the difference. Every method ends in PlusMinus, or in
 * PlusMinusInvert for penalty stats where lower is better; both render a zero difference as "--".
 */
using UnityEngine;

public static class ItemStatComparison
{
    /// <summary>
    /// A positive result means the candidate gives more initiative than the equipped piece in the
    /// same slot. A category other than 0, 1 or 2 leaves the difference at 0, so the result is
    /// "--".
    /// </summary>
    public static string CompareInitiative(Unit _unit, Item _item)
    {
        int _comparison = 0;

        switch (_item.itemMasterCategory)
        {
            case 0:
                // Only index 0 is read, so each slot is treated as holding at most one item. An
                // empty list means the candidate's full value counts as the gain.
                if (_unit.HelmetEquipped.Count != 0)
                {
                    _comparison = (_item.initiativeBonus - _unit.HelmetEquipped[0].initiativeBonus);
                }
                else
                {
                    _comparison = (_item.initiativeBonus);
                }
                break;
            case 1:
                if (_unit.ShieldEquipped.Count != 0)
                {
                    _comparison = (_item.initiativeBonus - _unit.ShieldEquipped[0].initiativeBonus);
                }
                else
                {
                    _comparison = (_item.initiativeBonus);
                }
                break;
            case 2:
                if (_unit.ArmorEquipped.Count != 0)
                {
                    _comparison = (_item.initiativeBonus - _unit.ArmorEquipped[0].initiativeBonus);
                }
                else
                {
                    _comparison = (_item.initiativeBonus);
                }
                break;

        }

        return PlusMinus(_comparison);
    }

    /// <summary>
    /// Uses the same slot selection as CompareInitiative, but both sides come from GetArmorPoints,
    /// so whatever that method computes is applied to the candidate and the equipped item alike.
    /// </summary>
    public static string CompareArmorPoints(Unit _unit, Item _item)
    {
        int _comparison = 0;

        switch (_item.itemMasterCategory)
        {
            case 0:
                if (_unit.HelmetEquipped.Count != 0)
                {
                    _comparison = (_item.GetArmorPoints() - _unit.HelmetEquipped[0].GetArmorPoints());
                }
                else
                {
                    _comparison = (_item.GetArmorPoints());
                }
                break;
            case 1:
                if (_unit.ShieldEquipped.Count != 0)
                {
                    _comparison = (_item.GetArmorPoints() - _unit.ShieldEquipped[0].GetArmorPoints());
                }
                else
                {
                    _comparison = (_item.GetArmorPoints());
                }
                break;
            case 2:
                if (_unit.ArmorEquipped.Count != 0)
                {
                    _comparison = (_item.GetArmorPoints() - _unit.ArmorEquipped[0].GetArmorPoints());
                }
                else
                {
                    _comparison = (_item.GetArmorPoints());
                }
                break;

        }

        return PlusMinus(_comparison);
    }

    /// <summary>
    /// When the matching slot is empty, the perk bonus tied to that slot is added on top of the
    /// candidate's hit points. When the slot is filled, no perk bonus enters the difference.
    /// </summary>
    public static string CompareHitPoints(Unit _unit, Item _item)
    {
        int _comparison = 0;

        switch (_item.itemMasterCategory)
        {
            case 0:
                if (_unit.HelmetEquipped.Count != 0)
                {
                    _comparison = (_item.GetHitPoints() - _unit.HelmetEquipped[0].GetHitPoints());

                }
                else
                {
                    _comparison = (_item.GetHitPoints());

                    // Example: with an empty helmet slot, a candidate with 10 hit points and the
                    // perk taken, the result is 10 plus GameData.headBangerBonus.
                    if (_unit.headBangerPerkTaken == true)
                    {
                        _comparison += GameData.headBangerBonus;
                    }

                }
                break;
            case 1:
                if (_unit.ShieldEquipped.Count != 0)
                {
                    _comparison = (_item.GetHitPoints() - _unit.ShieldEquipped[0].GetHitPoints());
                }
                else
                {
                    _comparison = (_item.GetHitPoints());

                    if (_unit.shieldExpertPerkTaken == true)
                    {
                        _comparison += GameData.shieldMasterBonus;
                    }

                }
                break;
            case 2:
                if (_unit.ArmorEquipped.Count != 0)
                {
                    _comparison = (_item.GetHitPoints() - _unit.ArmorEquipped[0].GetHitPoints());
                }
                else
                {
                    _comparison = (_item.GetHitPoints());

                    if (_unit.colossusPerkTaken == true)
                    {
                        _comparison += GameData.colossusBonus;
                    }

                }
                break;

        }

        return PlusMinus(_comparison);
    }

   

    /// <summary>
    /// Stamina penalty is a cost, so the difference goes through PlusMinusInvert. A candidate whose
    /// penalty is 2 lower than the equipped one gives -2, which is shown as "+2".
    /// </summary>
    public static string CompareStaminaPenalty(Unit _unit, Item _item)
    {
        int _comparison = 0;

        switch (_item.itemMasterCategory)
        {
            case 0:
                if (_unit.HelmetEquipped.Count != 0)
                {
                    _comparison = (_item.staminaPenalty - _unit.HelmetEquipped[0].staminaPenalty);
                }
                else
                {
                    _comparison = (_item.staminaPenalty);
                }
                break;
            case 1:
                if (_unit.ShieldEquipped.Count != 0)
                {
                    _comparison = (_item.staminaPenalty - _unit.ShieldEquipped[0].staminaPenalty);
                }
                else
                {
                    _comparison = (_item.staminaPenalty);
                }
                break;
            case 2:
                if (_unit.ArmorEquipped.Count != 0)
                {
                    _comparison = (_item.staminaPenalty - _unit.ArmorEquipped[0].staminaPenalty);
                }
                else
                {
                    _comparison = (_item.staminaPenalty);
                }
                break;

        }

        return PlusMinusInvert(_comparison);
    }

    /// <summary>
    /// Uses GetHitCritPenalty on both items and the inverted format, so a larger penalty on the
    /// candidate is shown with a minus sign.
    /// </summary>
    public static string CompareHitCritPenalty(Unit _unit, Item _item)
    {
        int _comparison = 0;

        switch (_item.itemMasterCategory)
        {
            case 0:
                if (_unit.HelmetEquipped.Count != 0)
                {
                    _comparison = (_item.GetHitCritPenalty() - _unit.HelmetEquipped[0].GetHitCritPenalty());
                }
                else
                {
                    _comparison = (_item.GetHitCritPenalty());
                }
                break;
            case 1:
                if (_unit.ShieldEquipped.Count != 0)
                {
                    _comparison = (_item.GetHitCritPenalty() - _unit.ShieldEquipped[0].GetHitCritPenalty());
                }
                else
                {
                    _comparison = (_item.GetHitCritPenalty());
                }
                break;
            case 2:
                if (_unit.ArmorEquipped.Count != 0)
                {
                    _comparison = (_item.GetHitCritPenalty() - _unit.ArmorEquipped[0].GetHitCritPenalty());
                }
                else
                {
                    _comparison = (_item.GetHitCritPenalty());
                }
                break;

        }

        return PlusMinusInvert(_comparison);
    }

    /// <summary>
    /// Only the shield slot has a block comparison here; any other category yields "--".
    /// </summary>
    public static string CompareBlockChance(Unit _unit, Item _item)
    {
        int _comparison = 0;

        switch (_item.itemMasterCategory)
        {
            case 1:
                if (_unit.ShieldEquipped.Count != 0)
                {
                    _comparison = (_item.blockBonus - _unit.ShieldEquipped[0].blockBonus);
                }
                else
                {
                    _comparison = (_item.blockBonus);
                }
                break;

        }

        return PlusMinus(_comparison);
    }

    /// <summary>
    /// Compares membership in itemCategory 4 or 5 rather than a numeric stat. Moving into that
    /// group from outside shows +agileMoverBonus, moving out of it shows the negative, and staying
    /// inside or outside shows "--". itemMasterCategory is not checked, so the candidate is always
    /// compared against the armor slot.
    /// </summary>
    public static string CompareCriticalDamageArmor(Unit _unit, Item _item)
    {
        int _comparison = 0;

        if (_unit.ArmorEquipped.Count != 0)
        {
            // Case one: the equipped armor is outside categories 4 and 5. The candidate gains the
            // bonus only if it is in 4 or 5.
            if (_unit.ArmorEquipped[0].itemCategory != 4 && _unit.ArmorEquipped[0].itemCategory != 5)           
            {
                if (_item.itemCategory == 4 || _item.itemCategory == 5)
                {
                    _comparison = GameData.agileMoverBonus;
                }
            }

            // Case two: the equipped armor is in 4 or 5 and the candidate is in neither. This and
            // the check above cannot both be true, so at most one of them sets the value.
            if ((_unit.ArmorEquipped[0].itemCategory == 4 || _unit.ArmorEquipped[0].itemCategory == 5) && (_item.itemCategory != 4 && _item.itemCategory != 5))
            {
                _comparison = -GameData.agileMoverBonus;                    
            }

        } else
        {
            // With no armor equipped, a candidate in 4 or 5 counts as a full gain of the bonus.
            if (_item.itemCategory == 4 || _item.itemCategory == 5)
            {
                _comparison = GameData.agileMoverBonus;
            }
        }           

        return PlusMinus(_comparison);
    }

    /// <summary>
    /// Weapon comparisons ignore itemMasterCategory and always compare with the first equipped
    /// weapon, using the candidate's full value when none is equipped.
    /// </summary>
    public static string CompareHitChanceWeapon(Unit _unit, Item _item)
    {
        int _comparison = 0;

        if (_unit.WeaponEquipped.Count != 0)
        {
            _comparison = (_item.hitChanceBonus - _unit.WeaponEquipped[0].hitChanceBonus);
        } else
        {
            _comparison = (_item.hitChanceBonus);
        }

        return PlusMinus(_comparison);
    }

    public static string CompareCriticalChanceWeapon(Unit _unit, Item _item)
    {            
        int _comparison = 0;

        if (_unit.WeaponEquipped.Count != 0)
        {
            _comparison = (_item.criticalChanceBonus - _unit.WeaponEquipped[0].criticalChanceBonus);
        } else
        {
            _comparison = (_item.criticalChanceBonus);
        }

        return PlusMinus(_comparison);
    }

    /// <summary>
    /// Compares the results of GetWeaponDamage rather than a raw field, so the same calculation is
    /// applied to both weapons.
    /// </summary>
    public static string CompareHitDamageWeapon(Unit _unit, Item _item)
    {
        int _comparison = 0;

        if (_unit.WeaponEquipped.Count != 0)
        {
            _comparison = (_item.GetWeaponDamage() - _unit.WeaponEquipped[0].GetWeaponDamage());
        } else
        {
            _comparison = (_item.GetWeaponDamage());
        }

        return PlusMinus(_comparison);
    }

    public static string CompareCriticalDamageWeapon(Unit _unit, Item _item)
    {
       int _comparison = 0;

        if (_unit.WeaponEquipped.Count != 0)
        {
            _comparison = (_item.GetWeaponCriticalDamage() - _unit.WeaponEquipped[0].GetWeaponCriticalDamage());
        } else
        {
            _comparison = (_item.GetWeaponCriticalDamage());
        }

        return PlusMinus(_comparison);
    }

    /// <summary>
    /// Accessory comparisons follow the weapon pattern: they always use the first entry of
    /// AccessoryEquipped, and the candidate's full value when the list is empty.
    /// </summary>
    public static string CompareInitiativeBonusAccessory(Unit _unit, Item _item)
    {
        int _comparison = 0;

        if (_unit.AccessoryEquipped.Count != 0)
        {
            _comparison = (_item.initiativeBonus - _unit.AccessoryEquipped[0].initiativeBonus);
        } else
        {
            _comparison = (_item.initiativeBonus);
        }

        return PlusMinus(_comparison);
    }

    /// <summary>
    /// Uses GetHitPoints, like the armor hit point comparison, but adds no perk bonus when the slot
    /// is empty.
    /// </summary>
    public static string CompareHitPointBonusAccessory(Unit _unit, Item _item)
    {
        int _comparison = 0;

        if (_unit.AccessoryEquipped.Count != 0)
        {
            _comparison = (_item.GetHitPoints() - _unit.AccessoryEquipped[0].GetHitPoints());
        } else
        {
            _comparison = (_item.GetHitPoints());
        }

        return PlusMinus(_comparison);
    }

    public static string CompareStaminaBonusAccessory(Unit _unit, Item _item)
    {
        int _comparison = 0;

        if (_unit.AccessoryEquipped.Count != 0)
        {
            _comparison = (_item.staminaBonus - _unit.AccessoryEquipped[0].staminaBonus);
        } else
        {
            _comparison = (_item.staminaBonus);
        }

        return PlusMinus(_comparison);
    }

    public static string CompareHitBonusAccessory(Unit _unit, Item _item)
    {
        int _comparison = 0;

        if (_unit.AccessoryEquipped.Count != 0)
        {
            _comparison = (_item.hitChanceBonus - _unit.AccessoryEquipped[0].hitChanceBonus);
        } else
        {
            _comparison = (_item.hitChanceBonus);
        }

        return PlusMinus(_comparison);
    }

    public static string CompareHitDamageBonusAccessory(Unit _unit, Item _item)
    {
        int _comparison = 0;

        if (_unit.AccessoryEquipped.Count != 0)
        {
            _comparison = (_item.hitDamageBonus - _unit.AccessoryEquipped[0].hitDamageBonus);
        } else
        {
            _comparison = (_item.hitDamageBonus);
        }

        return PlusMinus(_comparison);
    }

    public static string CompareCriticalBonusAccessory(Unit _unit, Item _item)
    {
        int _comparison = 0;

        if (_unit.AccessoryEquipped.Count != 0)
        {
            _comparison = (_item.criticalChanceBonus - _unit.AccessoryEquipped[0].criticalChanceBonus);
        } else
        {
            _comparison = (_item.criticalChanceBonus);
        }

        return PlusMinus(_comparison);
    }

    public static string CompareCriticalDamageBonusAccessory(Unit _unit, Item _item)
    {
        int _comparison = 0;

        if (_unit.AccessoryEquipped.Count != 0)
        {
            _comparison = (_item.criticalDamageBonus - _unit.AccessoryEquipped[0].criticalDamageBonus);
        } else
        {
            _comparison = (_item.criticalDamageBonus);
        }

        return PlusMinus(_comparison);
    }

    /// <summary>
    /// Formats a higher-is-better difference: 5 gives "+5", -3 gives "-3" because ToString already
    /// supplies the minus, and 0 gives "--".
    /// </summary>
    static string PlusMinus(int _amount)
    {
        string _sign;

        if (_amount > 0)
        {
            _sign = "+";
        }
        else
        {
            _sign = "";
        }

        if (_amount != 0)
        {
            return _sign + _amount.ToString();
        }

        return "--";
    }

    /// <summary>
    /// Formats a lower-is-better difference by flipping the sign: 4 gives "-4", -4 gives "+4", and
    /// 0 gives "--".
    /// </summary>
    static string PlusMinusInvert(int _amount)
    {
        string _sign;

        if (_amount > 0)
        {
            _sign = "-";
        }
        else
        {
            _sign = "+";
        }

        // Abs removes the original minus; without it, -4 would print as "+-4".
        if (_amount < 0)
        {
            _amount = Mathf.Abs(_amount);
        }

        if (_amount != 0)
        {
            return _sign + _amount.ToString();
        }

        return "--";
    }

}
//end class
