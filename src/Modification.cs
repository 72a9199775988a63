/*
 * Builds one random modification and describes it. The constructor draws a number from
 * modificationNumbers and sets exactly one bonus field from it. GetModificationName and
 * GetModificationDescription then turn that number into text, and GetModificationPortrait picks an
 * icon from whichever bonus field is non-zero. Read a mod only after it is constructed, because
 * the number is what the text and the icon depend on.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An attachable modification. Numbers 0..2, 10..12, 20..22, 30..32, 40..43 and 50..53 fit the six
/// weapon categories in turn, 100..102 helmets and 200..202 armor (Item.CheckModificationMatch).
/// Each mod carries one bonus, which Item.CalculateModBonuses sums into the item.
/// </summary>
[System.Serializable]
public class Modification
{
    /// <summary>
    /// Drives the name, the description and the bonus together. The constructor sets it from
    /// modificationNumbers, and the other methods match on it with switches.
    /// </summary>
    public int modificationNumber;
    public bool addedToItem;

    //bonuses
    public int hitBonus;
    /// <summary>
    /// As set by the constructor, at most one of these bonus fields is non-zero. The other methods
    /// read them as they stand, so a field changed after construction shows up in the description
    /// and the icon.
    /// </summary>
    public int damageBonus;
    public int bleedBonus;
    public int staminaBonus;
    public int multipleBonus;
    public int suppressionBonus;
    public int ammoBonus;
    public int hitPointBonus;
    public int armorBonus;
    public int initiativeBonus;
    public int hitCritBonus;

    /// <summary>
    /// Holds 26 numbers, one for each case in the constructor's switch, grouped in three or four
    /// per weapon category, then helmets (100s) and armor (200s).
    /// </summary>
    private static readonly int[] modificationNumbers = { 0, 1, 2, 10, 11, 12, 20, 21, 22, 30, 31, 32, 40, 41, 42, 43, 50, 51, 52, 53, 100, 101, 102, 200, 201, 202 };

    /// <summary>
    /// A new modification is a random one of every kind that has a name, as looted after a fight.
    /// </summary>
    public Modification()
    {
        // The integer overload of Random.Range excludes its upper bound. That gives indexes 0 to
        // 25, so each of the 26 numbers comes up with the same 1-in-26 chance.
        modificationNumber = modificationNumbers[Random.Range(0, modificationNumbers.Length)];

        // Every number in the table matches one case here, so a new mod always gets exactly one
        // bonus. A number with no case would leave all bonuses at zero.
        switch (modificationNumber)
        {
            //grips, straps and sights
            case 0:
            case 10:
            case 20:
            case 30:
            case 40:
            case 50:
                // All six weapon categories share this case, which gives a +5 hit bonus whichever
                // category the mod fits.
                hitBonus = 5;
                break;

            //heavier heads, barrels and stocks
            case 1:
            case 11:
            case 21:
            case 31:
            case 41:
            case 51:
                damageBonus = 2;
                break;

            //serrated edges: the butcher's smile bleeds harder
            case 2:
                // Only category 0 has a bleed mod. Its description shows GameData.modBleed rather
                // than this field.
                bleedBonus = 1;
                break;

            //more damage from the scatter attacks
            case 12:
            case 32:
            case 52:
                // Only the categories with 12, 32 and 52 get a scatter mod. The other three
                // categories take the stamina, suppression and ammo mods in their third slot
                // instead.
                multipleBonus = 3;
                break;

            //chain wrap: the bang-cock takes more stamina
            case 22:
                staminaBonus = 1;
                break;

            //custom action: deeper suppression
            case 42:
                suppressionBonus = 5;
                break;

            //magazines and tubes
            case 43:
            case 53:
                // Only the two categories numbered 40 and 50 have a fourth mod.
                ammoBonus = 4;
                break;

            //padding, plates and straps for helmets and armor
            case 100:
            case 200:
                hitPointBonus = 5;
                break;
            case 101:
            case 201:
                armorBonus = 1;
                break;
            case 102:
            case 202:
                // The description shows this value with a minus sign, because it lowers a penalty.
                hitCritBonus = 2;
                break;
        }
    }

    public string GetModificationName()
    {
        // Stays empty when modificationNumber has no case below.
        string _name = "";

        switch (modificationNumber)
        {
            case 0: _name = GameText.e1Mod0; break;
            case 1: _name = GameText.e1Mod1; break;
            case 2: _name = GameText.e1Mod2; break;
            case 10: _name = GameText.e2Mod0; break;
            case 11: _name = GameText.e2Mod1; break;
            case 12: _name = GameText.e2Mod2; break;
            case 20: _name = GameText.b1Mod0; break;
            case 21: _name = GameText.b1Mod1; break;
            case 22: _name = GameText.b1Mod2; break;
            case 30: _name = GameText.b2Mod0; break;
            case 31: _name = GameText.b2Mod1; break;
            case 32: _name = GameText.b2Mod2; break;
            case 40: _name = GameText.r1Mod0; break;
            case 41: _name = GameText.r1Mod1; break;
            case 42: _name = GameText.r1Mod2; break;
            case 43: _name = GameText.r1Mod3; break;
            case 50: _name = GameText.r2Mod0; break;
            case 51: _name = GameText.r2Mod1; break;
            case 52: _name = GameText.r2Mod2; break;
            case 53: _name = GameText.r2Mod3; break;
            case 100: _name = GameText.hMod0; break;
            case 101: _name = GameText.hMod1; break;
            case 102: _name = GameText.hMod2; break;
            case 200: _name = GameText.aMod0; break;
            case 201: _name = GameText.aMod1; break;
            case 202: _name = GameText.aMod2; break;
        }

        return _name;
    }

    /// <summary>
    /// The bonus in brackets, then what it improves, for example "(+5) Hit %". The hit/crit mods
    /// lower a penalty, so theirs reads "(-2)".
    /// </summary>
    public string GetModificationDescription()
    {
        string _description = "";

        switch (modificationNumber)
        {
            case 0: _description = "(+" + hitBonus + ") " + GameText.e1Mod0Desc; break;
            case 1: _description = "(+" + damageBonus + ") " + GameText.e1Mod1Desc; break;
            // Takes its bracketed number from GameData.modBleed instead of bleedBonus.
            case 2: _description = "(+" + GameData.modBleed + ") " + GameText.e1Mod2Desc; break;
            case 10: _description = "(+" + hitBonus + ") " + GameText.e2Mod0Desc; break;
            case 11: _description = "(+" + damageBonus + ") " + GameText.e2Mod1Desc; break;
            case 12: _description = "(+" + multipleBonus + ") " + GameText.e2Mod2Desc; break;
            case 20: _description = "(+" + hitBonus + ") " + GameText.b1Mod0Desc; break;
            case 21: _description = "(+" + damageBonus + ") " + GameText.b1Mod1Desc; break;
            case 22: _description = "(+" + staminaBonus + ") " + GameText.b1Mod2Desc; break;
            case 30: _description = "(+" + hitBonus + ") " + GameText.b2Mod0Desc; break;
            case 31: _description = "(+" + damageBonus + ") " + GameText.b2Mod1Desc; break;
            case 32: _description = "(+" + multipleBonus + ") " + GameText.b2Mod2Desc; break;
            case 40: _description = "(+" + hitBonus + ") " + GameText.r1Mod0Desc; break;
            case 41: _description = "(+" + damageBonus + ") " + GameText.r1Mod1Desc; break;
            case 42: _description = "(+" + suppressionBonus + ") " + GameText.r1Mod2Desc; break;
            case 43: _description = "(+" + ammoBonus + ") " + GameText.r1Mod3Desc; break;
            case 50: _description = "(+" + hitBonus + ") " + GameText.r2Mod0Desc; break;
            case 51: _description = "(+" + damageBonus + ") " + GameText.r2Mod1Desc; break;
            case 52: _description = "(+" + multipleBonus + ") " + GameText.r2Mod2Desc; break;
            case 53: _description = "(+" + ammoBonus + ") " + GameText.r2Mod3Desc; break;
            case 100: _description = "(+" + hitPointBonus + ") " + GameText.hMod0Desc; break;
            case 101: _description = "(+" + armorBonus + ") " + GameText.hMod1Desc; break;
            case 102: _description = "(-" + hitCritBonus + ") " + GameText.hMod2Desc; break;
            case 200: _description = "(+" + hitPointBonus + ") " + GameText.aMod0Desc; break;
            case 201: _description = "(+" + armorBonus + ") " + GameText.aMod1Desc; break;
            case 202: _description = "(-" + hitCritBonus + ") " + GameText.aMod2Desc; break;
        }

        return _description;
    }

    /// <summary>
    /// Shows the stat icon of the bonus the mod gives: 3 damage, 4 stamina, 5 armor, 6 hit points,
    /// 7 hit chance and penalty, 12 ammo.
    /// </summary>
    public void GetModificationPortrait(Image _image)
    {
        // Starts at the damage icon, so damage, bleed and scatter mods (none of which is tested
        // below) keep icon 3.
        int _icon = 3;

        // These checks run in order and each match overwrites _icon, so the last one that matches
        // wins. With the single bonus the constructor sets, exactly one check or none matches. For
        // example, mod 42 sets suppressionBonus 5 and ends on icon 7.
        if (hitBonus != 0 || suppressionBonus != 0 || hitCritBonus != 0)
        {
            _icon = 7;
        }
        if (staminaBonus != 0)
        {
            _icon = 4;
        }
        if (armorBonus != 0)
        {
            _icon = 5;
        }
        if (hitPointBonus != 0)
        {
            _icon = 6;
        }
        if (ammoBonus != 0)
        {
            _icon = 12;
        }

        // Icons must hold at least 13 sprites, since index 12 is the highest one used here.
        _image.sprite = GameSprites.instance.Icons[_icon];
    }
}
