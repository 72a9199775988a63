using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A unit's portrait, drawn in layers: the head (by portraitNumber from the set of the unit's kind)
/// and over it the wearable accessory the unit has on, if any.
/// </summary>
public class Portrait : MonoBehaviour
{
    [Header("Layers")]
    public Image Head;
    public Image Accessory;

    /// <summary>
    /// Animals get their animal portrait, as BuildPortraitAnimal draws it.
    /// </summary>
    public void BuildPortrait(Unit _unit)
    {
        if (_unit.isAnimal)
        {
            BuildPortraitAnimal(_unit);
            return;
        }

        BuildPortraitWeapon(_unit.isMale, _unit.isTribal, _unit.portraitNumber);

        // Only some accessories are worn on the face; AddAccessoryBonus set the icon of the one worn.
        if (_unit.CheckIfWearableAccessory())
        {
            Accessory.sprite = GameSprites.instance.WearableAccessories[_unit.wearableAccessoryIconNumber];
            Accessory.gameObject.SetActive(true);
        }
    }

    public void BuildPortraitAnimal(Unit _unit)
    {
        Head.sprite = GameSprites.instance.Animals[_unit.portraitNumber];
        Accessory.gameObject.SetActive(false);
    }

    /// <summary>
    /// The head alone, from the owner data an item keeps (its owner may be gone).
    /// </summary>
    public void BuildPortraitWeapon(bool _isMale, bool _isTribal, int _portraitNumber)
    {
        if (_isTribal)
            Head.sprite = GameSprites.instance.TribalPortraits[_portraitNumber];
        else if (_isMale)
            Head.sprite = GameSprites.instance.MalePortraits[_portraitNumber];
        else
            Head.sprite = GameSprites.instance.FemalePortraits[_portraitNumber];

        Accessory.gameObject.SetActive(false);
    }
}
