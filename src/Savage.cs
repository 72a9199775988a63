/*
 * Constructs a tribal savage, always male, with a portrait taken from the tribal portrait set. It
 * also provides a helper that overwrites an existing savage with fixed warrior stats.
 */
using UnityEngine;

    [System.Serializable]
    public class Savage : Unit
    {
        /// <summary>
        /// Recruits keep their starting level; other savages are boosted afterwards.
        /// </summary>
        public Savage(bool _recruit)
        {
            AssignAge();            
            isMale = true;
            isTribal = true;
            AssignUnitNumber();
            AssignName();
            AssignTribalHead();
            GenerateStats(5);
            AssignUpfrontCost();
            unitRank = 0;
            morale = 550;
            moraleType = 1;

            AutoEquipUnit();
            AutoChooseClass();
            PopulateActions();
            ChooseBio();
            autoLevel = true;            

            if(!_recruit)
                BoostUnitLevel(Random.Range(10, 15));
            
            // Falls back to a fixed name when AssignName left the name null or empty.
            if (string.IsNullOrEmpty(unitName))
                unitName = "Stone Eater";
        }

        public void AssignTribalHead()        
        {
            // Picks an index from 0 up to the tribal portrait count minus one.
            portraitNumber = Random.Range(0, GameSprites.instance.TribalPortraits.Length);
            
        }

        /// <summary>
        /// Overwrites the name and combat stats with fixed values and renames the owner of the
        /// first equipped weapon, so WeaponEquipped must already hold at least one weapon.
        /// </summary>
        public void GenerateTribalWarrior()
        {            
            unitName = "Kills Again";
            
            stamina = 9;
            hitPoints = 80;
            hitChance = 60;
            criticalChance = 30;
            hitDamage = 40;
            criticalDamage = 20;
            initiative = 90;
            armorPoints = 3;
            WeaponEquipped[0].ownerName = unitName;
        }
    }
