/*
 * Constructs a raider whose equipment and levelling depend on ownership. Player-owned raiders get
 * the starting kit or only a weapon and follow the global auto-level setting. All others get
 * standard equipment and always auto-level.
 */
using UnityEngine;

    [System.Serializable]
    public class Raider : Unit
    {

        public Raider(bool _humanOwned, bool _recruit)
        {
            isPlayerOwned = _humanOwned;
            AssignAge();
            AssignSex();
            AssignUnitNumber();
            AssignName();
            AssignHead();
            GenerateStats(10);
            AssignUpfrontCost();
            unitRank = 0;
            morale = 650;
            moraleType = 1;
            ChooseBio();

            if (isPlayerOwned)
            {
                // The full starting kit goes only to non-recruits, and only when the
                // start-equipment option is on. Recruits get a weapon only.
                if(Raiders.MiscGameData.equipOnStart && !_recruit)
                    AutoEquipRaiderStart();
                else
                    AutoEquipWeaponOnly();
            }
            else
                AutoEquipUnit();

            PopulateActions();            

            if (!isPlayerOwned)           
                autoLevel = true;
            else
                autoLevel = Raiders.MiscGameData.autoLevelAll;
        }        
    }
