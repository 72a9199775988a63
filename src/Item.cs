/*
 * Represents one piece of game equipment (helmet, armor, shield, weapon, accessory or machine,
 * told apart by itemCategory and itemNumber) with its stats, bonus totals and the operations that
 * change them. BreakDownItem may pay out materials through ReturnResources into the first player
 * base, then adds a recipe to one of four static recipe lists when CheckIfAlreadyOwnRecipe finds
 * no match. CalculateModBonuses sums ModificationsAttached into the mod fields and then calls
 * CalculateTotalBonuses, which rebuilds the totals that getters such as GetWeaponDamage read. The
 * text getters map itemNumber or itemCategory to GameText strings and return an empty string for
 * unlisted numbers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static Raiders;

/// <summary>
/// The Serializable attribute lets Unity's serializer store the public fields below when an Item
/// sits in a serialized field or list, so these fields are the item's persisted state.
/// </summary>
[System.Serializable]
public class Item
{
    //basic item properties
    public int itemNumber;
    /// <summary>
    /// itemMasterCategory drives the upgrade logic only: CalculateTotalBonuses and UpgradeItem have
    /// cases for 0 and 2 (hit points and armor) and 3 (hit chance and damage); any other value
    /// gives an upgrade no cost and no bonus.
    /// </summary>
    public int itemMasterCategory;
    /// <summary>
    /// itemCategory picks the branch in most methods. In the switches, 0 to 3 are helmets, 4 to 7
    /// armor, 8 and 9 shields, and 10 to 15 weapons (edged, blunt and ranged, one and two handed).
    /// RollSuccess also handles 16 and ReturnResources also handles 20.
    /// </summary>
    public int itemCategory;
    public bool isBrokenDown;

    //item modification properties
    public bool isUpgraded;
    public bool isCrown;

    //item recipe properties
    public int recipeNumber;
    /// <summary>
    /// recipeCategory, recipeNumber and iconNumber are handed unchanged to Recipe.InitializeRecipe
    /// when BreakDownItem creates a recipe.
    /// </summary>
    public int recipeCategory;
    public int iconNumber;

    //item equipped status
    public bool isEquipped;

    //crafting properties
    public bool isCraftedItem;

    //resource returns from break down
    public double steelReturned;
    /// <summary>
    /// These doubles are written by ReturnResources: first the raw ResourcesForItem amount, then
    /// that amount divided by the breakdown divisor plus the law 16 bonus. They stay fractional and
    /// are rounded only when added to the base inventory. A category's switch case writes only the
    /// resources that category yields.
    /// </summary>
    public double clothReturned;
    public double leatherReturned;
    public double plasticReturned;

    //weapon damage values
    public int weaponBaseDamage;
    /// <summary>
    /// GetWeaponCriticalDamage adds criticalDamageBonus to this base value. CalculateTotalBonuses
    /// fills that bonus from the kill bonus alone.
    /// </summary>
    public int weaponBaseCriticalDamage;


    //special weapon properties
    public bool weaponSpecial;
    /// <summary>
    /// When weaponSpecial is true, GetName returns this string in place of the looked-up name,
    /// whatever kind of item this is.
    /// </summary>
    public string weaponSpecialName;

    /// <summary>
    /// GetPenalty shows this raw cost for weapon categories 10 to 15. No bonus or mod is subtracted
    /// from it there.
    /// </summary>
    public int staminaCost;

    //points given by armor type
    public int armorPoints;
    /// <summary>
    /// GetHitCritPenalty returns this value minus hitCritBonus. It is the number shown by
    /// GetPenalty for helmets, armor and shields.
    /// </summary>
    public int hitCritPenalty;

    //points given by helmet type
    public int staminaPenalty;

    //points given by shield type
    public int hitPoints;
    public int blockBonus;

    //basic item bonus properties
    public int hitChanceBonus;
    /// <summary>
    /// CalculateTotalBonuses resets hit chance, hit damage, critical chance, critical damage,
    /// armor, hit points, initiative and hit/crit to zero and rebuilds them, so direct writes to
    /// those fields last only until the next recalculation. staminaBonus is neither reset nor set
    /// by it.
    /// </summary>
    public int hitDamageBonus;
    public int criticalChanceBonus;
    public int criticalDamageBonus;
    public int armorBonus;
    public int hitPointsBonus;
    public int initiativeBonus;
    public int staminaBonus;
    public int hitCritBonus;

    //item modification bonus properties
    public int modHitChanceBonus;
    /// <summary>
    /// CalculateModBonuses rebuilds these sums from ModificationsAttached. Only hit chance, hit
    /// damage, armor, hit points, initiative and hit/crit feed into the totals in
    /// CalculateTotalBonuses. Bleed, stamina, scatter, suppression and ammo capacity stay here for
    /// other code to read.
    /// </summary>
    public int modHitDamageBonus;
    public int modBleedBonus;
    public int modStaminaBonus;
    public int modScatterBonus;
    public int modSuppressionBonus;
    public int modAmmoCapacityBonus;
    public int modHitPointBonus;
    public int modArmorBonus;
    public int modInitiativeBonus;
    public int modHitCritBonus;

    //character kill bonus properties
    public int killHitChanceBonus;
    /// <summary>
    /// The kill bonuses are added every time CalculateTotalBonuses runs and are never reset in this
    /// class, so they survive recalculation. They are the only source of criticalChanceBonus and
    /// criticalDamageBonus.
    /// </summary>
    public int killCriticalChanceBonus;
    public int killHitDamageBonus;
    public int killCriticalDamageBonus;

    //character previous owner properties
    public string ownerName;
    public int ownerPortraitNumber;
    public bool ownerIsMale;
    public bool ownerIsTribal;

    //item cost
    public int itemCost = 500;

    //list of actions available to this item only (not Player Character--may have more if using items with special actions)
    public List<Action> ActionsAvailable = new List<Action>();

    //list of modifciations attached to this item
    public List<Modification> ModificationsAttached = new List<Modification>();

    //ITEM FUNCTIONS
    //move this item to the list of recipes if not already there
    public void BreakDownItem()
    {
        //return materials
        if(PlayerOperation.CheckLawAdopted(16) == true &&
               UnityEngine.Random.Range(0, 101) >= GameData.lp16)
        {
            // Under law 16, Random.Range(0, 101) returns an integer from 0 to 100 inclusive, and
            // resources come back only when it is at least GameData.lp16. For example, with lp16 =
            // 30, rolls 30 to 100 succeed, which is 71 of the 101 outcomes.
            ReturnResources();
        }else if(PlayerOperation.CheckLawAdopted(16) == false)
        {
            // Without law 16 the resources always come back. The recipe step below runs either
            // way, so a failed law 16 roll still unlocks the recipe.
            ReturnResources();
        }

        //see if recipe is already unlocked
        bool alreadyOwnRecipe = CheckIfAlreadyOwnRecipe();

        //add recipe if not already own it
        if(alreadyOwnRecipe == false)
        {
            // CheckIfAlreadyOwnRecipe matches stored recipe numbers against this item's
            // itemNumber, while the new recipe is built from recipeNumber. The recipe is created
            // before the switch. A category outside 0 to 15 matches no case, so nothing is added,
            // but SortRecipesLists still runs.
            Recipe newRecipe = new Recipe();

            // Each case initializes the recipe the same way; only the target list differs.
            // Categories 0 to 3 go to HelmetRecipes, 4 to 7 to ArmorRecipes, 8 and 9 to
            // ShieldRecipes, and 10 to 15 to WeaponRecipes.
            switch(itemCategory)
            {
                case 0:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.HelmetRecipes.Add(newRecipe);
                    break;
                case 1:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.HelmetRecipes.Add(newRecipe);
                    break;
                case 2:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.HelmetRecipes.Add(newRecipe);
                    break;
                case 3:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.HelmetRecipes.Add(newRecipe);
                    break;

                case 4:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.ArmorRecipes.Add(newRecipe);
                    break;
                case 5:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.ArmorRecipes.Add(newRecipe);
                    break;
                case 6:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.ArmorRecipes.Add(newRecipe);
                    break;
                case 7:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.ArmorRecipes.Add(newRecipe);
                    break;

                case 8:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.ShieldRecipes.Add(newRecipe);
                    break;
                case 9:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.ShieldRecipes.Add(newRecipe);
                    break;

                case 10:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.WeaponRecipes.Add(newRecipe);
                    break;
                case 11:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.WeaponRecipes.Add(newRecipe);
                    break;
                case 12:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.WeaponRecipes.Add(newRecipe);
                    break;
                case 13:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.WeaponRecipes.Add(newRecipe);
                    break;
                case 14:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.WeaponRecipes.Add(newRecipe);
                    break;
                case 15:
                    newRecipe.InitializeRecipe(recipeCategory,recipeNumber,iconNumber);
                    Lists.WeaponRecipes.Add(newRecipe);
                    break;
            }

            //Sort Lists
            Lists.SortRecipesLists();
        }
    }

    /// <summary>
    /// Looks up this item's amounts in the static ResourcesForItem and copies the resources its
    /// category yields into the Returned fields. It then scales each nonzero amount by the
    /// breakdown divisor, adds the law 16 bonus, and adds the rounded results to the first player
    /// base, clamped to capacity. AssignResourceAmount must run first because the switch reads the
    /// static amounts it sets.
    /// </summary>
    private void ReturnResources()
    {
        //assign resource amount
        ResourcesForItem.AssignResourceAmount(itemCategory,itemNumber);

        //give proper resources to appropriate lists
        switch(itemCategory)
        {
            // Category 0 takes cloth and plastic, 1 adds leather, and 2 to 7 and 20 take all four.
            // Category 8 takes leather and steel, and 9 to 15 take leather, plastic and steel. Any
            // other category writes no field, so the Returned values keep whatever they held
            // before.
            case 0:
                clothReturned = ResourcesForItem.clothAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                break;
            case 1:
                clothReturned = ResourcesForItem.clothAmount;
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                break;
            case 2:
                clothReturned = ResourcesForItem.clothAmount;
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
            case 3:
                clothReturned = ResourcesForItem.clothAmount;
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;

            case 4:
                clothReturned = ResourcesForItem.clothAmount;
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
            case 5:
                clothReturned = ResourcesForItem.clothAmount;
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
            case 6:
                clothReturned = ResourcesForItem.clothAmount;
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
            case 7:
                clothReturned = ResourcesForItem.clothAmount;
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;

            case 8:
                leatherReturned = ResourcesForItem.leatherAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
            case 9:
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;

            case 10:
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
            case 11:
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
            case 12:
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
            case 13:
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
            case 14:
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
            case 15:
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;

            case 20:
                clothReturned = ResourcesForItem.clothAmount;
                leatherReturned = ResourcesForItem.leatherAmount;
                plasticReturned = ResourcesForItem.plasticAmount;
                steelReturned = ResourcesForItem.steelAmount;
                break;
        }

        //account for division threshold
        int thisDivisor = ResourcesForItem.breakdownDivisor;
        // Only nonzero amounts are scaled, so a resource the category does not yield gets no
        // law16Bonus. Dividing the double by the int divisor keeps the fraction. For example, a
        // leather amount of 9 with a divisor of 2 and a bonus of 1 gives 9 / 2 = 4.5, plus 1 =
        // 5.5.
        if(leatherReturned != 0)
        {
            leatherReturned = leatherReturned / thisDivisor;
            leatherReturned += PlayerOperation.law16Bonus;
        }
        if(plasticReturned != 0)
        {
            plasticReturned = plasticReturned / thisDivisor;
            plasticReturned += PlayerOperation.law16Bonus;
        }
        if(steelReturned != 0)
        {
            steelReturned = steelReturned / thisDivisor;
            steelReturned += PlayerOperation.law16Bonus;
        }
        if(clothReturned != 0)
        {
            clothReturned = clothReturned / thisDivisor;
            clothReturned += PlayerOperation.law16Bonus;
        }

        //update base inventory
        RaiderHideout thisBase = Lists.PlayerBaseList[0];
        // Math.Round with no mode uses banker's rounding, so 5.5 becomes 6 but 4.5 becomes 4. The
        // cast to int happens after rounding, so fractions are never simply truncated.
        thisBase.inventoryLeather += (int)System.Math.Round(leatherReturned);
        thisBase.inventoryPlastic += (int)System.Math.Round(plasticReturned);
        thisBase.inventorySteel += (int)System.Math.Round(steelReturned);
        thisBase.inventoryCloth += (int)System.Math.Round(clothReturned);

        //check against inventory capacity
        thisBase.inventoryLeather = Mathf.Clamp(thisBase.inventoryLeather,0,PlayerOperation.CalculateResourceCapacity());
        // Because the clamp comes after the addition, any amount above CalculateResourceCapacity
        // is discarded rather than kept. The lower bound of 0 also lifts any negative count to
        // zero. Capacity is recomputed for each of the four resources.
        thisBase.inventoryPlastic = Mathf.Clamp(thisBase.inventoryPlastic,0,PlayerOperation.CalculateResourceCapacity());
        thisBase.inventorySteel = Mathf.Clamp(thisBase.inventorySteel,0,PlayerOperation.CalculateResourceCapacity());
        thisBase.inventoryCloth = Mathf.Clamp(thisBase.inventoryCloth,0,PlayerOperation.CalculateResourceCapacity());
    }

    //does player have recipe for this kind of item already
    public bool CheckIfAlreadyOwnRecipe()
    {
        // The result stays false unless some recipe in any of the four lists has a recipeNumber
        // equal to this itemNumber. An empty list simply contributes no match.
        bool alreadyOwnRecipe = false;

        // Each break leaves only the current loop, so the later lists are still scanned after a
        // match. This costs time but cannot turn a true result back to false.
        foreach(Recipe thisRecipe in Lists.HelmetRecipes)
        {
            if(thisRecipe.recipeNumber == itemNumber)
            {
                alreadyOwnRecipe = true;
                break;
            }
        }
        foreach(Recipe thisRecipe in Lists.ArmorRecipes)
        {
            if(thisRecipe.recipeNumber == itemNumber)
            {
                alreadyOwnRecipe = true;
                break;
            }
        }
        foreach(Recipe thisRecipe in Lists.ShieldRecipes)
        {
            if(thisRecipe.recipeNumber == itemNumber)
            {
                alreadyOwnRecipe = true;
                break;
            }
        }
        foreach(Recipe thisRecipe in Lists.WeaponRecipes)
        {
            if(thisRecipe.recipeNumber == itemNumber)
            {
                alreadyOwnRecipe = true;
                break;
            }
        }
        return alreadyOwnRecipe;
    }

    //roll for success action
    public bool RollSuccess(int _rollMinimum)
    {
        //assign result
        bool exceedMinimumRoll = false;

        //get roll
        int thisRoll = UnityEngine.Random.Range(0,100);

        //get bonuses
        switch(itemCategory)
        {
            // Categories 0 to 9 (helmets, armor and shields) all add the armor success bonus, 10
            // to 13 the melee bonus, 14 and 15 the ranged bonus, and 16 the machine bonus. Any
            // other category rolls with no bonus.
            case 0:
                thisRoll = thisRoll + PlayerOperation.CalculateArmorSuccessBonus();
                break;
            case 1:
                thisRoll = thisRoll + PlayerOperation.CalculateArmorSuccessBonus();
                break;
            case 2:
                thisRoll = thisRoll + PlayerOperation.CalculateArmorSuccessBonus();
                break;
            case 3:
                thisRoll = thisRoll + PlayerOperation.CalculateArmorSuccessBonus();
                break;

            case 4:
                thisRoll = thisRoll + PlayerOperation.CalculateArmorSuccessBonus();
                break;
            case 5:
                thisRoll = thisRoll + PlayerOperation.CalculateArmorSuccessBonus();
                break;
            case 6:
                thisRoll = thisRoll + PlayerOperation.CalculateArmorSuccessBonus();
                break;
            case 7:
                thisRoll = thisRoll + PlayerOperation.CalculateArmorSuccessBonus();
                break;

            case 8:
                thisRoll = thisRoll + PlayerOperation.CalculateArmorSuccessBonus();
                break;
            case 9:
                thisRoll = thisRoll + PlayerOperation.CalculateArmorSuccessBonus();
                break;

            case 10:
                thisRoll = thisRoll + PlayerOperation.CalculateMeleeWeaponSuccessBonus();
                break;
            case 11:
                thisRoll = thisRoll + PlayerOperation.CalculateMeleeWeaponSuccessBonus();
                break;
            case 12:
                thisRoll = thisRoll + PlayerOperation.CalculateMeleeWeaponSuccessBonus();
                break;
            case 13:
                thisRoll = thisRoll + PlayerOperation.CalculateMeleeWeaponSuccessBonus();
                break;

            case 14:
                thisRoll = thisRoll + PlayerOperation.CalculateRangedWeaponSuccessBonus();
                break;
            case 15:
                thisRoll = thisRoll + PlayerOperation.CalculateRangedWeaponSuccessBonus();
                break;

            case 16:
                thisRoll = thisRoll + PlayerOperation.CalculateMachineSuccessBonus();
                break;
        }

        //see if exceeds minimum success roll
        if(thisRoll >= _rollMinimum)
        {
            // The raw roll is 0 to 99 because the integer Random.Range excludes its upper bound,
            // and the test is inclusive. With _rollMinimum 70 and a bonus of 10, raw rolls 60 to
            // 99 succeed, which is 40 of 100 outcomes. A minimum at or below the bonus always
            // succeeds.
            exceedMinimumRoll = true;
        }

        return exceedMinimumRoll;
    }

    //damage formulas
    public int GetWeaponDamage()
    {
        // hitDamageBonus is the value from the last CalculateTotalBonuses call. Changing the
        // upgrade flag, mods or kill bonuses does not show up here until that method (or
        // CalculateModBonuses) runs again.
        return weaponBaseDamage + hitDamageBonus;
    }

    public int GetWeaponCriticalDamage()
    {
        // The critical bonus comes only from killCriticalDamageBonus, so an upgrade or mod never
        // changes this result.
        return weaponBaseCriticalDamage + criticalDamageBonus;
    }

    //description functions
    //get item name
    public string GetName()
    {
        // An itemNumber with no case leaves this empty string as the name, unless the special name
        // below overrides it.
        string thisName = "";
        // Keys are grouped by hundreds: 0 to 10, 100 to 110, 200 to 206 and 300 to 304 are
        // helmets; 400 to 701 armor; 800, 801, 900 and 901 shields; 1000 to 1502 weapons; 5000 to
        // 5025 and 5500 to 5505 accessories; and 6000 the machine. For example, 1101 is the second
        // edged two-handed weapon.
        switch(itemNumber)
        {
            //low tech helmet
            case 0:
                thisName = GameText.lHelmet0;
                break;
            case 1:
                thisName = GameText.lHelmet1;
                break;
            case 2:
                thisName = GameText.lHelmet2;
                break;
            case 3:
                thisName = GameText.lHelmet3;
                break;
            case 4:
                thisName = GameText.lHelmet4;
                break;
            case 5:
                thisName = GameText.lHelmet5;
                break;
            case 6:
                thisName = GameText.lHelmet6;
                break;
            case 7:
                thisName = GameText.lHelmet7;
                break;
            case 8:
                thisName = GameText.lHelmet8;
                break;
            case 9:
                thisName = GameText.lHelmet9;
                break;
            case 10:
                thisName = GameText.lHelmet10;
                break;

            //medium tech helmet
            case 100:
                thisName = GameText.mHelmet0;
                break;
            case 101:
                thisName = GameText.mHelmet1;
                break;
            case 102:
                thisName = GameText.mHelmet2;
                break;
            case 103:
                thisName = GameText.mHelmet3;
                break;
            case 104:
                thisName = GameText.mHelmet4;
                break;
            case 105:
                thisName = GameText.mHelmet5;
                break;
            case 106:
                thisName = GameText.mHelmet6;
                break;
            case 107:
                thisName = GameText.mHelmet7;
                break;
            case 108:
                thisName = GameText.mHelmet8;
                break;
            case 109:
                thisName = GameText.mHelmet9;
                break;
            case 110:
                thisName = GameText.mHelmet10;
                break;

            //high tech helmet
            case 200:
                thisName = GameText.hHelmet0;
                break;
            case 201:
                thisName = GameText.hHelmet1;
                break;
            case 202:
                thisName = GameText.hHelmet2;
                break;
            case 203:
                thisName = GameText.hHelmet3;
                break;
            case 204:
                thisName = GameText.hHelmet4;
                break;
            case 205:
                thisName = GameText.hHelmet5;
                break;
            case 206:
                thisName = GameText.hHelmet6;
                break;

            //full tech helmet
            case 300:
                thisName = GameText.fHelmet0;
                break;
            case 301:
                thisName = GameText.fHelmet1;
                break;
            case 302:
                thisName = GameText.fHelmet2;
                break;
            case 303:
                thisName = GameText.fHelmet3;
                break;
            case 304:
                thisName = GameText.fHelmet4;
                break;

            //low tech armor
            case 400:
                thisName = GameText.lArmor0;
                break;
            case 401:
                thisName = GameText.lArmor1;
                break;
            case 402:
                thisName = GameText.lArmor2;
                break;

            //medium tech armor
            case 500:
                thisName = GameText.mArmor0;
                break;
            case 501:
                thisName = GameText.mArmor1;
                break;
            case 502:
                thisName = GameText.mArmor2;
                break;

            //high tech armor
            case 600:
                thisName = GameText.hArmor0;
                break;
            case 601:
                thisName = GameText.hArmor1;
                break;
            case 602:
                thisName = GameText.hArmor2;
                break;

            //full tech armor
            case 700:
                thisName = GameText.fArmor0;
                break;
            case 701:
                thisName = GameText.fArmor1;
                break;

            //shield
            case 800:
                thisName = GameText.shield0;
                break;
            case 801:
                thisName = GameText.shield1;
                break;
            case 900:
                thisName = GameText.shield10;
                break;
            case 901:
                thisName = GameText.shield11;
                break;

            //edged one handed
            case 1000:
                thisName = GameText.edgedOneHanded0;
                break;
            case 1001:
                thisName = GameText.edgedOneHanded1;
                break;
            case 1002:
                thisName = GameText.edgedOneHanded2;
                break;
            case 1003:
                thisName = GameText.edgedOneHanded3;
                break;

            //edged two handed
            case 1100:
                thisName = GameText.edgedTwoHanded0;
                break;
            case 1101:
                thisName = GameText.edgedTwoHanded1;
                break;
            case 1102:
                thisName = GameText.edgedTwoHanded2;
                break;

            //blunt one handed
            case 1200:
                thisName = GameText.bluntOneHanded0;
                break;
            case 1201:
                thisName = GameText.bluntOneHanded1;
                break;
            case 1202:
                thisName = GameText.bluntOneHanded2;
                break;

            //blunt two handed
            case 1300:
                thisName = GameText.bluntTwoHanded0;
                break;
            case 1301:
                thisName = GameText.bluntTwoHanded1;
                break;
            case 1302:
                thisName = GameText.bluntTwoHanded2;
                break;

            //projectile one handed
            case 1400:
                thisName = GameText.projectileOneHanded0;
                break;
            case 1401:
                thisName = GameText.projectileOneHanded1;
                break;
            case 1402:
                thisName = GameText.projectileOneHanded2;
                break;

            //projectile two handed
            case 1500:
                thisName = GameText.projectileTwoHanded0;
                break;
            case 1501:
                thisName = GameText.projectileTwoHanded1;
                break;
            case 1502:
                thisName = GameText.projectileTwoHanded2;
                break;

            //accessory chest piece names
            case 5000:
                thisName = GameText.accessory0cp;
                break;
            case 5001:
                thisName = GameText.accessory1cp;
                break;
            case 5002:
                thisName = GameText.accessory2cp;
                break;
            case 5003:
                thisName = GameText.accessory3cp;
                break;
            case 5004:
                thisName = GameText.accessory4cp;
                break;
            case 5005:
                thisName = GameText.accessory5cp;
                break;
            case 5006:
                thisName = GameText.accessory6cp;
                break;
            case 5007:
                thisName = GameText.accessory7cp;
                break;
            case 5008:
                thisName = GameText.accessory8cp;
                break;
            case 5009:
                thisName = GameText.accessory9cp;
                break;
            case 5010:
                thisName = GameText.accessory10cp;
                break;
            case 5011:
                thisName = GameText.accessory11cp;
                break;
            case 5012:
                thisName = GameText.accessory12cp;
                break;
            case 5013:
                thisName = GameText.accessory13cp;
                break;
            case 5014:
                thisName = GameText.accessory14cp;
                break;
            case 5015:
                thisName = GameText.accessory15cp;
                break;

            //accessory armpit names
            case 5020:
                thisName = GameText.accessory0ca;
                break;
            case 5021:
                thisName = GameText.accessory1ca;
                break;
            case 5022:
                thisName = GameText.accessory2ca;
                break;
            case 5023:
                thisName = GameText.accessory3ca;
                break;
            case 5024:
                thisName = GameText.accessory4ca;
                break;
            case 5025:
                thisName = GameText.accessory5ca;
                break;

            //accessory body names
            case 5500:
                thisName = GameText.accessory0oc;
                break;
            case 5501:
                thisName = GameText.accessory1oc;
                break;
            case 5502:
                thisName = GameText.accessory2oc;
                break;
            case 5503:
                thisName = GameText.accessory3oc;
                break;
            case 5504:
                thisName = GameText.accessory4oc;
                break;
            case 5505:
                thisName = GameText.accessory5oc;
                break;

            //machine name
            case 6000:
                thisName = GameText.siegeMachine;
                break;
        }

        //see if special item name exists
        if(weaponSpecial == true)
        {
            // The override applies whenever weaponSpecial is true, so a null weaponSpecialName
            // makes this method return null instead of a looked-up name.
            thisName = weaponSpecialName;
        }

        return thisName;
    }

    //get item description
    public string GetDescription()
    {
        // Uses the same itemNumber keys as GetName except that 206 and every accessory number have
        // no case here and return an empty string. Accessory numbers 5000 to 5025 are described by
        // GetAccessoryBonusDescriptionForLoot instead. The weaponSpecial flag does not affect the
        // description.
        string itemDescription = "";
        switch(itemNumber)
        {
            //low tech helmet
            case 0:
                itemDescription = GameText.lHelmet0Desc;
                break;
            case 1:
                itemDescription = GameText.lHelmet1Desc;
                break;
            case 2:
                itemDescription = GameText.lHelmet2Desc;
                break;
            case 3:
                itemDescription = GameText.lHelmet3Desc;
                break;
            case 4:
                itemDescription = GameText.lHelmet4Desc;
                break;
            case 5:
                itemDescription = GameText.lHelmet5Desc;
                break;
            case 6:
                itemDescription = GameText.lHelmet6Desc;
                break;
            case 7:
                itemDescription = GameText.lHelmet7Desc;
                break;
            case 8:
                itemDescription = GameText.lHelmet8Desc;
                break;
            case 9:
                itemDescription = GameText.lHelmet9Desc;
                break;
            case 10:
                itemDescription = GameText.lHelmet10Desc;
                break;

            //medium tech helmet
            case 100:
                itemDescription = GameText.mHelmet0Desc;
                break;
            case 101:
                itemDescription = GameText.mHelmet1Desc;
                break;
            case 102:
                itemDescription = GameText.mHelmet2Desc;
                break;
            case 103:
                itemDescription = GameText.mHelmet3Desc;
                break;
            case 104:
                itemDescription = GameText.mHelmet4Desc;
                break;
            case 105:
                itemDescription = GameText.mHelmet5Desc;
                break;
            case 106:
                itemDescription = GameText.mHelmet6Desc;
                break;
            case 107:
                itemDescription = GameText.mHelmet7Desc;
                break;
            case 108:
                itemDescription = GameText.mHelmet8Desc;
                break;
            case 109:
                itemDescription = GameText.mHelmet9Desc;
                break;
            case 110:
                itemDescription = GameText.mHelmet10Desc;
                break;

            //high tech helmet
            case 200:
                itemDescription = GameText.hHelmet0Desc;
                break;
            case 201:
                itemDescription = GameText.hHelmet1Desc;
                break;
            case 202:
                itemDescription = GameText.hHelmet2Desc;
                break;
            case 203:
                itemDescription = GameText.hHelmet3Desc;
                break;
            case 204:
                itemDescription = GameText.hHelmet4Desc;
                break;
            case 205:
                itemDescription = GameText.hHelmet5Desc;
                break;

            //full tech helmet
            case 300:
                itemDescription = GameText.fHelmet0Desc;
                break;
            case 301:
                itemDescription = GameText.fHelmet1Desc;
                break;
            case 302:
                itemDescription = GameText.fHelmet2Desc;
                break;
            case 303:
                itemDescription = GameText.fHelmet3Desc;
                break;
            case 304:
                itemDescription = GameText.fHelmet4Desc;
                break;

            //low tech armor
            case 400:
                itemDescription = GameText.lArmor0Desc;
                break;
            case 401:
                itemDescription = GameText.lArmor1Desc;
                break;
            case 402:
                itemDescription = GameText.lArmor2Desc;
                break;

            //medium tech armor
            case 500:
                itemDescription = GameText.mArmor0Desc;
                break;
            case 501:
                itemDescription = GameText.mArmor1Desc;
                break;
            case 502:
                itemDescription = GameText.mArmor2Desc;
                break;

            //high tech armor
            case 600:
                itemDescription = GameText.hArmor0Desc;
                break;
            case 601:
                itemDescription = GameText.hArmor1Desc;
                break;
            case 602:
                itemDescription = GameText.hArmor2Desc;
                break;

            //full tech armor
            case 700:
                itemDescription = GameText.fArmor0Desc;
                break;
            case 701:
                itemDescription = GameText.fArmor1Desc;
                break;

            //shield
            case 800:
                itemDescription = GameText.shield1Desc;
                break;
            case 801:
                itemDescription = GameText.shield0Desc;
                break;
            case 900:
                itemDescription = GameText.shield11Desc;
                break;
            case 901:
                itemDescription = GameText.shield10Desc;
                break;

            //edged one handed
            case 1000:
                itemDescription = GameText.edgedOneHanded0Desc;
                break;
            case 1001:
                itemDescription = GameText.edgedOneHanded1Desc;
                break;
            case 1002:
                itemDescription = GameText.edgedOneHanded2Desc;
                break;
            case 1003:
                itemDescription = GameText.edgedOneHanded3Desc;
                break;

            //edged two handed
            case 1100:
                itemDescription = GameText.edgedTwoHanded0Desc;
                break;
            case 1101:
                itemDescription = GameText.edgedTwoHanded1Desc;
                break;
            case 1102:
                itemDescription = GameText.edgedTwoHanded2Desc;
                break;

            //blunt one handed
            case 1200:
                itemDescription = GameText.bluntOneHanded0Desc;
                break;
            case 1201:
                itemDescription = GameText.bluntOneHanded1Desc;
                break;
            case 1202:
                itemDescription = GameText.bluntOneHanded2Desc;
                break;

            //blunt two handed
            case 1300:
                itemDescription = GameText.bluntTwoHanded0Desc;
                break;
            case 1301:
                itemDescription = GameText.bluntTwoHanded1Desc;
                break;
            case 1302:
                itemDescription = GameText.bluntTwoHanded2Desc;
                break;

            //projectile one handed
            case 1400:
                itemDescription = GameText.projectileOneHanded0Desc;
                break;
            case 1401:
                itemDescription = GameText.projectileOneHanded1Desc;
                break;
            case 1402:
                itemDescription = GameText.projectileOneHanded2Desc;
                break;

            //projectile two handed
            case 1500:
                itemDescription = GameText.projectileTwoHanded0Desc;
                break;
            case 1501:
                itemDescription = GameText.projectileTwoHanded1Desc;
                break;
            case 1502:
                itemDescription = GameText.projectileTwoHanded2Desc;
                break;

            //machine
            case 6000:
                itemDescription = GameText.siegeMachineDesc;
                break;


        }
        return itemDescription;
    }

    //get item penalty
    public string GetPenalty()
    {
        string itemPenalty = "";
        // Categories 0 and 1 show only the hit/crit penalty. Categories 2, 3 and 5 to 9 add the
        // stamina penalty. Category 4 shows the "none" text, and 10 to 15 show the stamina cost.
        // Any other category returns an empty string.
        switch(itemCategory)
        {
            //helmet (item category number)
            case 0:
                // For example, hitCritPenalty 5 and hitCritBonus 2 give GetHitCritPenalty 3, so
                // the text is "(-3) " followed by GameText.itemPenalty. A bonus larger than the
                // penalty makes the number negative, and it is printed after the minus sign as is.
                itemPenalty = "(-" + GetHitCritPenalty() + ") " + GameText.itemPenalty;
                break;
            case 1:
                itemPenalty = "(-" + GetHitCritPenalty() + ") " + GameText.itemPenalty;
                break;
            case 2:
                // staminaPenalty is printed as stored, with no stamina bonus or mod subtracted.
                itemPenalty = "(-" + GetHitCritPenalty() + ") " + GameText.itemPenalty + ", (-" + staminaPenalty + ") " + GameText.stamina;
                break;
            case 3:
                itemPenalty = "(-" + GetHitCritPenalty() + ") " + GameText.itemPenalty + ", (-" + staminaPenalty + ") " + GameText.stamina;
                break;

            //armor
            case 4:
                itemPenalty = GameText.none;
                break;
            case 5:
                itemPenalty = "(-" + GetHitCritPenalty() + ") " + GameText.itemPenalty + ", (-" + staminaPenalty + ") " + GameText.stamina;
                break;
            case 6:
                itemPenalty = "(-" + GetHitCritPenalty() + ") " + GameText.itemPenalty + ", (-" + staminaPenalty + ") " + GameText.stamina;
                break;
            case 7:
                itemPenalty = "(-" + GetHitCritPenalty() + ") " + GameText.itemPenalty + ", (-" + staminaPenalty + ") " + GameText.stamina;
                break;

            //shield
            case 8:
            case 9:
                itemPenalty = "(-" + GetHitCritPenalty() + ") " + GameText.itemPenalty + ", (-" + staminaPenalty + ") " + GameText.stamina;
                break;

            //weapon
            case 10:
                // For a cost of 4 the text is GameText.staminaCost followed by " (4)". The number
                // is shown without a minus sign, unlike the penalties above.
                itemPenalty = GameText.staminaCost + " (" + staminaCost + ")";
                break;
            case 11:
                itemPenalty = GameText.staminaCost + " (" + staminaCost + ")";
                break;
            case 12:
                itemPenalty = GameText.staminaCost + " (" + staminaCost + ")";
                break;
            case 13:
                itemPenalty = GameText.staminaCost + " (" + staminaCost + ")";
                break;
            case 14:
                itemPenalty = GameText.staminaCost + " (" + staminaCost + ")";
                break;
            case 15:
                itemPenalty = GameText.staminaCost + " (" + staminaCost + ")";
                break;
        }
        return itemPenalty;
    }

    //get armor type
    public string GetArmorType()
    {
        string thisArmorType = "";
        // Categories 6 and 7 both report heavy. Helmet, shield and weapon categories fall through
        // and return an empty string.
        switch(itemCategory)
        {
            //armor
            case 4:
                thisArmorType = GameText.light;
                break;
            case 5:
                thisArmorType = GameText.medium;
                break;
            case 6:
                thisArmorType = GameText.heavy;
                break;
            case 7:
                thisArmorType = GameText.heavy;
                break;
        }
        return thisArmorType;
    }

    //get helmet type
    public string GetHelmetType()
    {
        string thisHelmetType = "";
        // Only categories 0 to 3 have cases, with 3 mapping to full. This is the one getter that
        // uses GameText.full.
        switch(itemCategory)
        {
            //helmet
            case 0:
                thisHelmetType = GameText.light;
                break;
            case 1:
                thisHelmetType = GameText.medium;
                break;
            case 2:
                thisHelmetType = GameText.heavy;
                break;
            case 3:
                thisHelmetType = GameText.full;
                break;
        }
        return thisHelmetType;
    }

    //get weapon category type
    public string GetWeaponType()
    {
        string thisWeaponType = "";
        // Covers categories 10 to 15 only. Every other category, shields included, returns an
        // empty string.
        switch(itemCategory)
        {
            //weapon
            case 10:
                thisWeaponType = GameText.edged1H;
                break;
            case 11:
                thisWeaponType = GameText.edged2H;
                break;
            case 12:
                thisWeaponType = GameText.blunt1H;
                break;
            case 13:
                thisWeaponType = GameText.blunt2H;
                break;
            case 14:
                thisWeaponType = GameText.ranged1H;
                break;
            case 15:
                thisWeaponType = GameText.ranged2H;
                break;
        }
        return thisWeaponType;
    }

    //modification matching
    public bool CheckModificationMatch(Modification _mod)
    {
        // Each test is independent and can only set the result to true, so the order of the tests
        // does not matter. The ranges are inclusive: weapons use 0 to 2, 10 to 13, 20 to 22, 30 to
        // 33, 40 to 43 and 50 to 54 by category, helmets 100 to 104, and armor 200 to 204. For
        // example, mod 12 fits category 11 but mod 14 does not, and shields match nothing.
        bool modMatchesItem = false;
        // The parameter is dereferenced immediately, so passing null throws a
        // NullReferenceException.
        int modNumber = _mod.modificationNumber;

        //edged 1 handed mods
        if(itemCategory == 10 && modNumber >= 0 && modNumber <= 2)
        {
            modMatchesItem = true;
        }

        //edged 2 handed mods
        if(itemCategory == 11 && modNumber >= 10 && modNumber <= 13)
        {
            modMatchesItem = true;
        }

        //blunt 1 handed mods
        if(itemCategory == 12 && modNumber >= 20 && modNumber <= 22)
        {
            modMatchesItem = true;
        }

        //blunt 2 handed mods
        if(itemCategory == 13 && modNumber >= 30 && modNumber <= 33)
        {
            modMatchesItem = true;
        }

        //projectile 1 handed mods
        if(itemCategory == 14 && modNumber >= 40 && modNumber <= 43)
        {
            modMatchesItem = true;
        }

        //projectile 2 handed mods
        if(itemCategory == 15 && modNumber >= 50 && modNumber <= 54)
        {
            modMatchesItem = true;
        }

        //helmet mods
        if(itemCategory == 0 || itemCategory == 1 || itemCategory == 2 || itemCategory == 3)
        {
            if(modNumber >= 100 && modNumber <= 104)
            {
                modMatchesItem = true;
            }
        }

        //armor mods
        if(itemCategory == 4 || itemCategory == 5 || itemCategory == 6 || itemCategory == 7)
        {
            if(modNumber >= 200 && modNumber <= 204)
            {
                modMatchesItem = true;
            }
        }

        return modMatchesItem;
    }

    //calculate modification bonues
    public void CalculateModBonuses()
    {
        //reset values
        modHitChanceBonus = 0;
        modHitDamageBonus = 0;
        modBleedBonus = 0;
        modStaminaBonus = 0;
        modScatterBonus = 0;
        modSuppressionBonus = 0;
        modAmmoCapacityBonus = 0;
        modHitPointBonus = 0;
        modArmorBonus = 0;
        modInitiativeBonus = 0;
        modHitCritBonus = 0;

        //get total
        foreach(Modification thisMod in ModificationsAttached)
        {
            // Every attached modification adds each of its fields once, so attaching the same
            // modification twice counts it twice. An empty list leaves all sums at zero. The
            // scatter total is taken from the modification's multipleBonus.
            modHitChanceBonus += thisMod.hitBonus;
            modHitDamageBonus += thisMod.damageBonus;
            modBleedBonus += thisMod.bleedBonus;
            modStaminaBonus += thisMod.staminaBonus;
            modScatterBonus += thisMod.multipleBonus;
            modSuppressionBonus += thisMod.suppressionBonus;
            modAmmoCapacityBonus += thisMod.ammoBonus;
            modHitPointBonus += thisMod.hitPointBonus;
            modArmorBonus += thisMod.armorBonus;
            modInitiativeBonus += thisMod.initiativeBonus;
            modHitCritBonus += thisMod.hitCritBonus;
        }

        // The totals are rebuilt right after the sums so they include the new mod values. Calling
        // CalculateTotalBonuses alone uses whatever mod sums were stored last.
        CalculateTotalBonuses();
    }

    //calculate all bonuses
    public void CalculateTotalBonuses()
    {
        //reset values
        hitChanceBonus = 0;
        // Zeroing first makes the method repeatable: every source it adds is a field it does not
        // write, so calling it twice gives the same totals instead of doubling them.
        hitDamageBonus = 0;
        criticalChanceBonus = 0;
        criticalDamageBonus = 0;
        hitPointsBonus = 0;
        armorBonus = 0;
        hitCritBonus = 0;
        initiativeBonus = 0;

        //add basic upgrades
        if(isUpgraded == true)
        {
            // The upgrade bonus applies only when isUpgraded is set and the master category is 0
            // or 2 (hit points and armor) or 3 (hit chance and hit damage). Other master
            // categories gain nothing from an upgrade.
            switch(itemMasterCategory)
            {
                //upgraded headgear
                case 0:
                    hitPointsBonus += GameData.upgradeHitPointBonus;
                    armorBonus += GameData.upgradeArmorBonus;
                    break;
                case 2:
                    hitPointsBonus += GameData.upgradeHitPointBonus;
                    armorBonus += GameData.upgradeArmorBonus;
                    break;

                //upgraded weapon
                case 3:
                    hitChanceBonus += GameData.upgradeHitChanceBonus;
                    hitDamageBonus += GameData.upgradeHitDamageBonus;
                    break;
            }
        }

        //add mod upgrades
        hitChanceBonus += modHitChanceBonus;
        // Only these six mod sums reach the totals; the other mod fields are left as they are.
        hitDamageBonus += modHitDamageBonus;
        armorBonus += modArmorBonus;
        hitPointsBonus += modHitPointBonus;
        initiativeBonus += modInitiativeBonus;
        hitCritBonus += modHitCritBonus;

        //add character kill bonus
        hitChanceBonus += killHitChanceBonus;
        // Kill bonuses are added last. For example, an upgraded weapon with an
        // upgradeHitDamageBonus of 5, a mod hit damage of 3 and a kill hit damage of 2 gets a
        // hitDamageBonus of 10, so with a base damage of 12, GetWeaponDamage returns 22.
        hitDamageBonus += killHitDamageBonus;
        criticalChanceBonus += killCriticalChanceBonus;
        criticalDamageBonus += killCriticalDamageBonus;
    }

    //upgrade item
    public void UpgradeItem()
    {
        //remove player materials
        switch(itemMasterCategory)
        {
            // Master category 0 pays the helmet costs and 2 the armor costs (plastic, leather and
            // cloth), while 3 pays the weapon costs (plastic, leather and steel). No stock check
            // happens here, so a shortfall drives the counts below zero. Any other master category
            // pays nothing but is still marked upgraded.
            case 0:
                Lists.PlayerBaseList[0].inventoryPlastic -= GameData.helmetUpgradePlastic;
                Lists.PlayerBaseList[0].inventoryLeather -= GameData.helmetUpgradeLeather;
                Lists.PlayerBaseList[0].inventoryCloth -= GameData.helmetUpgradeCloth;
                break;
            case 2:
                Lists.PlayerBaseList[0].inventoryPlastic -= GameData.armorUpgradePlastic;
                Lists.PlayerBaseList[0].inventoryLeather -= GameData.armorUpgradeLeather;
                Lists.PlayerBaseList[0].inventoryCloth -= GameData.armorUpgradeCloth;
                break;
            case 3:
                Lists.PlayerBaseList[0].inventoryPlastic -= GameData.weaponUpgradePlastic;
                Lists.PlayerBaseList[0].inventoryLeather -= GameData.weaponUpgradeLeather;
                Lists.PlayerBaseList[0].inventorySteel -= GameData.weaponUpgradeSteel;
                break;
        }

        //set value
        isUpgraded = true;

        //calculate bonues
        CalculateTotalBonuses();
    }

    //upgrade item
    public void UpgradeHostileItem()
    {
        // Sets the same flag and recalculates as UpgradeItem does, but takes no materials from any
        // base.
        isUpgraded = true;
        CalculateTotalBonuses();
    }

    //get stats
    public int GetArmorPoints()
    {
        // armorBonus includes upgrade and mod armor only after a recalculation. For example, 10
        // armor points with a bonus of 3 returns 13.
        return armorPoints + armorBonus;
    }
    public int GetHitPoints()
    {
        // hitPointsBonus is rebuilt by CalculateTotalBonuses from the upgrade bonus and the mod
        // hit points.
        return hitPoints + hitPointsBonus;
    }
    public int GetHitCritPenalty()
    {
        // The bonus reduces the penalty. For example, a penalty of 6 with a hit/crit bonus of 2
        // returns 4, and a bonus above the penalty gives a negative result.
        return hitCritPenalty - hitCritBonus;
    }

    //get item bonus descriptions
    public string GetAccessoryBonusDescriptionForLoot()
    {
        // Keyed by itemNumber 5000 to 5025; any other number, including 5500 to 5505, returns an
        // empty string. For example, with shadesBonus 5, item 5000 yields "(+5) " followed by its
        // text.
        var thisDesc = "";

        switch(itemNumber)
        {
            //  CHEST PIECE
            //  Shades
            case 5000:
                thisDesc = "(+" + GameData.shadesBonus + ") " + GameText.accessory0cpDesc;
                break;

            //  Eye Patch
            case 5001:
                thisDesc = "(+" + GameData.eyePatchBonus + ") " + GameText.accessory1cpDesc;
                break;

            //  Dice Necklace
            case 5002:
                thisDesc = "(+" + GameData.diceBonus + ") " + GameText.accessory2cpDesc;
                break;

            //  Drum Necklace
            case 5003:
                thisDesc = "(+" + GameData.drumBonus + ") " + GameText.accessory3cpDesc;
                break;

            //  Dust Mask
            case 5004:
                thisDesc = "(+" + GameData.dustMaskBonus + ") " + GameText.accessory4cpDesc;
                break;

            //  Brass Knuckles
            case 5005:
                thisDesc = "(+" + GameData.brassKnucklesBonus + ") " + GameText.accessory5cpDesc;
                break;

            //  Filtration Mask
            case 5006:
                thisDesc = "(+" + GameData.filtrationMaskBonus + ") " + GameText.accessory6cpDesc;
                break;

            //  Bone Bracelet
            case 5007:
                thisDesc = "(+" + GameData.boneBraceletBonus + ") " + GameText.accessory7cpDesc;
                break;

            //  Monacle
            case 5008:
                // Unlike the other chest pieces, this one shows its value as a negative
                // percentage, and the next case as a negative number.
                thisDesc = "(-" + GameData.monacleBonus + "%) " + GameText.accessory8cpDesc;
                break;

            //  Mouth Guard
            case 5009:
                thisDesc = "(-" + GameData.mouthGuardBonus + ") " + GameText.accessory9cpDesc;
                break;

            //  Lucky Charm
            case 5010:
                thisDesc = "(+" + GameData.luckyCharmBonus + ") " + GameText.accessory10cpDesc;
                break;

            //  Eye Patcch 2
            case 5011:
                thisDesc = "(+" + GameData.eyePatchTwoBonus + ") " + GameText.accessory11cpDesc;
                break;

            //  Brass Pistons
            case 5012:
                // Items 5012 and 5013, and every arm piece below, return only their GameText
                // description with no numeric prefix.
                thisDesc = GameText.accessory12cpDesc;
                break;

            //  Sphere Bomb
            case 5013:
                thisDesc = GameText.accessory13cpDesc;
                break;

            //  Groin Plate
            case 5014:
                thisDesc = "(+" + GameData.groinPlateBonus + ") " + GameText.accessory14cpDesc;
                break;

            //  Skull Cup
            case 5015:
                thisDesc = "(+" + GameData.skullCupBonus + ") " + GameText.accessory15cpDesc;
                break;


            //  ARM PIECE
            //  Metal Plate
            case 5020:
                thisDesc = GameText.accessory0caDesc;
                break;

            //  Bone Plate
            case 5021:
                thisDesc = GameText.accessory1caDesc;
                break;

            //  Wristband
            case 5022:
                thisDesc = GameText.accessory2caDesc;
                break;

            //  Handcuffs
            case 5023:
                thisDesc = GameText.accessory3caDesc;
                break;

            //  Vambrace
            case 5024:
                thisDesc = GameText.accessory4caDesc;
                break;

            //  Gauntlet
            case 5025:
                thisDesc = GameText.accessory5caDesc;
                break;
        }

        return thisDesc;
    }
}
