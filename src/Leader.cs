/*
 * Sets up leader units of rank 3, with morale 1000 and morale type 2, through four alternative
 * initializers called on a fresh Leader. One builds the player's own character from the player
 * organization's choices and adds it to the player unit list and the party. The other three
 * generate leaders: a general one, a soldier leader and a regulator leader, which differ in flags,
 * bio, equipment routine and level boost.
 */
using UnityEngine;

    [System.Serializable]
    public class Leader : Unit
    {

        /// <summary>
        /// Builds the player's character. Stats come from MatchStats rather than GenerateStats,
        /// level is set to 1, and sex, name and portrait are copied from the organization's player
        /// character. Auto-levelling follows the global auto-level setting.
        /// </summary>
        public void InitializeLeaderHuman()
        {
            MatchStats();
            unitRank = 3;
            isPlayerLeader = true;
            wasPlayerLeader = true;
            morale = 1000;
            moraleType = 2;
            PopulateActions();
            level = 1;
            AssignSex(Raiders.PlayerOperation.OrganizationPlayerCharacter.playerMale);
            unitName = Raiders.PlayerOperation.OrganizationPlayerCharacter.playerName;
            Lists.PlayerUnits.Add(this);
            location = GameText.party;
            isInParty = true;
            autoLevel = Raiders.MiscGameData.autoLevelAll;
            portraitNumber = Raiders.PlayerOperation.OrganizationPlayerCharacter.playerPortraitNumber;

            // With the start-equipment option on, the leader gets the starting raider kit;
            // otherwise it gets only a weapon.
            if (Raiders.MiscGameData.equipOnStart)
                AutoEquipRaiderStart();
            else
                AutoEquipWeaponOnly();
        }

        /// <summary>
        /// Generates a leader whose level boost is the current vigilance boost amount. Unlike the
        /// soldier and regulator variants, it chooses no bio.
        /// </summary>
        public void InitializeLeader()
        {
            GenerateStats(4);
            unitRank = 3;
            morale = 1000;
            moraleType = 2;
            PopulateActions();
            AssignAge();
            AssignSex();
            AssignUnitNumber();
            AssignName();
            AssignHead();
            AutoChooseClass();
            BoostUnitLevel(Raiders.WastelandVigilance.GetBoostAmount());
            autoLevel = true;

            AutoEquipUnit();
        }

        /// <summary>
        /// Soldier leader: flagged as both soldier and soldier leader, with bio 5, a fixed level
        /// boost of 25 and soldier equipment.
        /// </summary>
        public void InitializeLeaderSoldier()
        {
            GenerateStats(4);
            unitRank = 3;
            morale = 1000;
            moraleType = 2;
            PopulateActions();
            AssignAge();
            AssignSex();            
            isSoldier = true;
            isSoldierLeader = true;
            AssignUnitNumber();
            AssignName();
            AssignHead();            
            ChooseBio(5);
            AutoChooseClass();
            autoLevel = true;
            BoostUnitLevel(25);

            AutoEquipSoldier();
        }

        /// <summary>
        /// Regulator leader: bio 2, the vigilance-based level boost and regulator equipment.
        /// </summary>
        public void InitializeLeaderRegulator()
        {
            GenerateStats(4);
            unitRank = 3;
            morale = 1000;
            moraleType = 2;
            PopulateActions();
            AssignAge();
            AssignSex();
            AssignUnitNumber();
            AssignName();
            AssignHead();            
            ChooseBio(2);
            AutoChooseClass();
            autoLevel = true;
            BoostUnitLevel(Raiders.WastelandVigilance.GetBoostAmount());

            AutoEquipRegulator();
        }
    }
