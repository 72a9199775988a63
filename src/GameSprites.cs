using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton holding every sprite set of the interface. Item sets are indexed by the item's
/// iconNumber, the others by the index their callers name (for example Classes by classNumber,
/// with 3 meaning no class).
/// </summary>
public class GameSprites : MonoBehaviour
{
    public static GameSprites instance;

    [Header("Interface")]
    public Sprite[] Icons;              //Stat and map icons (3 damage, 4 stamina, 5 armor, 6 hit points...)
    public Sprite[] IconsLocation;      //Location screen icons
    public Sprite[] Party;              //Sidebar party portraits (0 player, 1 player mounted, 6 land sail...)
    public Sprite[] Morale;             //By Unit.moraleType
    public Sprite[] Rank;               //By Unit.unitRank
    public Sprite[] Classes;            //By Unit.classNumber
    public Sprite[] Fortifications;     //By fortificationType

    [Header("Portraits")]
    public Sprite[] MalePortraits;      //Heads by Unit.portraitNumber
    public Sprite[] FemalePortraits;
    public Sprite[] TribalPortraits;
    public Sprite[] Animals;            //By portraitNumber: 0 hippo, 1 dog, 2 boar
    public Sprite[] WearableAccessories;    //By Unit.wearableAccessoryIconNumber

    [Header("Goods")]
    public Sprite[] Resources;          //0 cotton, 1 wood, 2 barley, 3 saltpeter, 4 garbage, 5 hide, 6 scrap...
    public Sprite[] Products;           //0 plastic, 1 steel, 2 leather, 3 cloth
    public Sprite[] Consumables;        //0 water, 1 meat, 2 beer, 3 ammo
    public Sprite[] Livestock;          //0 camel, 1 cattle

    [Header("Helmets")]
    public Sprite[] LightHelmets;       //Category 0
    public Sprite[] MediumHelmets;      //Category 1
    public Sprite[] HeavyHelmets;       //Category 2
    public Sprite[] VeryHeavyHelmets;   //Category 3

    [Header("Armor")]
    public Sprite[] LightArmor;         //Category 4
    public Sprite[] MediumArmor;        //Category 5
    public Sprite[] HeavyArmor;         //Category 6
    public Sprite[] SoldierArmor;       //Category 7

    [Header("Shields")]
    public Sprite[] ShieldsLight;       //Category 8
    public Sprite[] ShieldsHeavy;       //Category 9

    [Header("Weapons")]
    public Sprite[] EdgedOneHanded;     //Category 10
    public Sprite[] EdgedTwoHanded;     //Category 11
    public Sprite[] BluntOneHanded;     //Category 12
    public Sprite[] BluntTwoHanded;     //Category 13
    public Sprite[] RangedOneHanded;    //Category 14
    public Sprite[] RangedTwoHanded;    //Category 15

    [Header("Other Items")]
    public Sprite[] Accessories;
    public Sprite[] SiegeMachines;      //Categories 16 and 17
    public Sprite[] Schematics;         //Land sail schematics
    public Sprite[] ArtillerySchematics;

    void Awake()
    {
        // Same rule as GameSounds: the first instance wins and any later copy destroys its
        // GameObject.
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    public void GetWeaponIcon(Image _image, Weapon _weapon)
    {
        // The overload only picks which fields are read. The sprite set comes from the category
        // number alone, so an item with a helmet category gets a helmet sprite here.
        SetIcon(_image, _weapon.itemCategory, _weapon.iconNumber);
    }

    /// <summary>
    /// A weapon recipe shows the icon of the weapon it crafts.
    /// </summary>
    public void GetWeaponIcon(Image _image, Recipe _recipe)
    {
        // recipeCategory goes through the same category switch. It has to hold the weapon's item
        // category, 10 to 15, for the icon to change.
        SetIcon(_image, _recipe.recipeCategory, _recipe.iconNumber);
    }

    public void GetHelmetIcon(Image _image, Helmet _helmet)
    {
        SetIcon(_image, _helmet.itemCategory, _helmet.iconNumber);
    }

    public void GetArmorIcon(Image _image, Armor _armor)
    {
        SetIcon(_image, _armor.itemCategory, _armor.iconNumber);
    }

    /// <summary>
    /// Sets the sprite from the set of the item's category: helmets 0 to 3, armor 4 to 7, weapons
    /// 10 to 15. Any other category leaves the image as it was.
    /// </summary>
    void SetIcon(Image _image, int _category, int _iconNumber)
    {
        Sprite[] _set = GetItemSet(_category);
        if (_set != null)
            _image.sprite = _set[_iconNumber];
    }

    Sprite[] GetItemSet(int _category)
    {
        switch (_category)
        {
            case 0: return LightHelmets;
            case 1: return MediumHelmets;
            case 2: return HeavyHelmets;
            case 3: return VeryHeavyHelmets;
            case 4: return LightArmor;
            case 5: return MediumArmor;
            case 6: return HeavyArmor;
            case 7: return SoldierArmor;
            // Categories 8 and 9 (shields) and 16 and 17 (siege machines) have sets above but no
            // case here. They get null, and their images stay as they were.
            case 10: return EdgedOneHanded;
            case 11: return EdgedTwoHanded;
            case 12: return BluntOneHanded;
            case 13: return BluntTwoHanded;
            case 14: return RangedOneHanded;
            case 15: return RangedTwoHanded;
        }
        // Null means no item set, and SetIcon relies on it to leave the image alone.
        return null;
    }
}
