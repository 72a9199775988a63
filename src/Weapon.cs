/// <summary>
/// Weapons. Categories 10 to 15 are edged, blunt and projectile weapons, one- and two-handed in
/// turn, with item numbers 1000..1003, 1100..1102, 1200..1202, 1300..1302, 1400..1402 and
/// 1500..1502. Each category brings its own four or five attack actions, then Wild Attack, Reload,
/// Harsh Language and Throw Rocks, so a ranged weapon's Reload and Throw Rocks sit where Combat looks
/// for them (ActionsAvailable[7] and [9]).
/// </summary>
[System.Serializable]
public class Weapon : Item
{
    public bool isRanged;
    public bool isTwoHanded;
    /// <summary>
    /// The injury family a hit with this weapon can cause, in GameText's injury order: 0 blunt
    /// light, 1 blunt heavy, 2 edged light, 3 edged heavy, 4 projectile light, 5 projectile heavy.
    /// Combat passes 0 for an unarmed attacker.
    /// </summary>
    public int weaponType;
    public int ammo;
    public int ammoCapacity;

    //kill notch properties
    public int killNotches;
    public string nextLevelBlurb;

    private const int killNotchBonus = 1;

    /// <summary>
    /// Sets the base stats for the item number and marks the item as crafted when _crafted is set.
    /// One-handed weapons cost 1 stamina and two-handed weapons 2, as the weapons text says. The
    /// magazine starts empty; the reload at the start of a fight fills it.
    /// </summary>
    public void InitializeItem(int _category, int _number, bool _crafted)
    {
        itemMasterCategory = (int)ItemMasterCategoryEnum.Weapon;
        itemCategory = _category;
        itemNumber = _number;
        recipeCategory = _category;
        recipeNumber = _number;
        iconNumber = _number % 100;
        isCraftedItem = _crafted;

        isRanged = _category == 14 || _category == 15;
        isTwoHanded = _category == 11 || _category == 13 || _category == 15;
        staminaCost = isTwoHanded ? 2 : 1;

        ActionsAvailable.Clear();

        switch (_category)
        {
            //edged one handed
            case 10:
                weaponType = 2;
                itemCost = 400;
                AddActions(100, 103);
                break;
            //edged two handed
            case 11:
                weaponType = 3;
                itemCost = 600;
                AddActions(120, 123);
                break;
            //blunt one handed
            case 12:
                weaponType = 0;
                itemCost = 400;
                AddActions(140, 143);
                break;
            //blunt two handed
            case 13:
                weaponType = 1;
                itemCost = 600;
                AddActions(160, 163);
                break;
            //projectile one handed
            case 14:
                weaponType = 4;
                itemCost = 700;
                AddActions(180, 184);
                break;
            //projectile two handed
            case 15:
                weaponType = 5;
                itemCost = 900;
                AddActions(200, 204);
                break;
        }

        //every weapon also brings wild attack, reload, harsh language and throw rocks, in that order
        ActionsAvailable.Add(new Action(400));
        ActionsAvailable.Add(new Action(500));
        ActionsAvailable.Add(new Action(600));
        ActionsAvailable.Add(new Action(601));

        switch (_number)
        {
            //edged one handed
            case 1000: SetStats(10, 8, 0); break;
            case 1001: SetStats(11, 9, 0); break;
            case 1002: SetStats(12, 7, 0); break;
            case 1003: SetStats(13, 8, 0); break;

            //edged two handed
            case 1100: SetStats(16, 10, 0); break;
            case 1101: SetStats(18, 12, 0); break;
            case 1102: SetStats(20, 11, 0); break;

            //blunt one handed
            case 1200: SetStats(9, 10, 0); break;
            case 1201: SetStats(11, 10, 0); break;
            case 1202: SetStats(10, 11, 0); break;

            //blunt two handed
            case 1300: SetStats(15, 12, 0); break;
            case 1301: SetStats(17, 13, 0); break;
            case 1302: SetStats(21, 14, 0); break;

            //projectile one handed
            case 1400: SetStats(12, 8, 8); break;
            case 1401: SetStats(14, 9, 6); break;
            case 1402: SetStats(10, 6, 12); break;

            //projectile two handed
            case 1500: SetStats(16, 10, 10); break;
            case 1501: SetStats(18, 8, 6); break;
            case 1502: SetStats(20, 12, 10); break;
        }

        SetNextLevelBlurb();
        CalculateTotalBonuses();
    }

    private void SetStats(int _damage, int _criticalDamage, int _ammoCapacity)
    {
        weaponBaseDamage = _damage;
        weaponBaseCriticalDamage = _criticalDamage;
        ammoCapacity = _ammoCapacity;
    }

    private void AddActions(int _first, int _last)
    {
        for (int i = _first; i <= _last; i++)
        {
            ActionsAvailable.Add(new Action(i));
        }
    }

    /// <summary>
    /// Magazine size with the ammo capacity mods. Melee weapons have 0.
    /// </summary>
    public int GetWeaponAmmoCapacity()
    {
        return ammoCapacity + modAmmoCapacityBonus;
    }

    public void UseAmmo(int _amount)
    {
        ammo -= _amount;

        if (ammo < 0)
        {
            ammo = 0;
        }
    }

    /// <summary>
    /// Each kill notch raises one kill bonus by 1, in turn: hit chance, critical chance, hit damage,
    /// critical damage, then hit chance again. nextLevelBlurb names the bonus the next notch gives.
    /// </summary>
    public void AddKillNotch()
    {
        switch (killNotches % 4)
        {
            case 0:
                killHitChanceBonus += killNotchBonus;
                break;
            case 1:
                killCriticalChanceBonus += killNotchBonus;
                break;
            case 2:
                killHitDamageBonus += killNotchBonus;
                break;
            case 3:
                killCriticalDamageBonus += killNotchBonus;
                break;
        }

        killNotches++;
        SetNextLevelBlurb();
        CalculateTotalBonuses();
    }

    private void SetNextLevelBlurb()
    {
        switch (killNotches % 4)
        {
            case 0:
                nextLevelBlurb = GameText.nextKill + ": (+" + killNotchBonus + "%) " + GameText.hitChance;
                break;
            case 1:
                nextLevelBlurb = GameText.nextKill + ": (+" + killNotchBonus + "%) " + GameText.criticalChance;
                break;
            case 2:
                nextLevelBlurb = GameText.nextKill + ": (+" + killNotchBonus + ") " + GameText.hitDamage;
                break;
            case 3:
                nextLevelBlurb = GameText.nextKill + ": (+" + killNotchBonus + ") " + GameText.criticalDamage;
                break;
        }
    }

    /// <summary>
    /// The wielder's quote grows darker with the kill count: under 5, under 10, under 20, under 50,
    /// and 50 or more.
    /// </summary>
    public string GetKillNotchBlurb()
    {
        string _blurb = GameText.weapon5;

        if (killNotches < 5)
        {
            _blurb = GameText.weapon1;
        }
        else if (killNotches < 10)
        {
            _blurb = GameText.weapon2;
        }
        else if (killNotches < 20)
        {
            _blurb = GameText.weapon3;
        }
        else if (killNotches < 50)
        {
            _blurb = GameText.weapon4;
        }

        return _blurb;
    }
}
