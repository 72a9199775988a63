/// <summary>
/// One perk of a class tree: masochist 0..15, hellion 50..65, brutician 100..115. Unit.CreateClass
/// adds the sixteen perks of the class in slot order, four to a tier. Each tier costs one point
/// more than the one before, and opens once the unit has spent the price of two perks on each
/// earlier tier.
/// </summary>
[System.Serializable]
public class Perk
{
    /// <summary>
    /// This is also the key of both switches below. A number that matches no case (16 to 49, 66 to
    /// 99, above 115) gets no texts and no effect.
    /// </summary>
    public int perkNumber;
    /// <summary>
    /// Position in the class list, 0..15. The tier is the slot divided by 4.
    /// </summary>
    public int perkSlot;
    public string perkName;
    public string perkDescription;
    public string perkFlavor;
    /// <summary>
    /// Perk points the perk takes: 1 on the first tier up to 4 on the last.
    /// </summary>
    public int perkCost;
    /// <summary>
    /// Perk points the unit must already have spent before this tier opens: 0, 2, 6 and 12.
    /// </summary>
    public int perkPointsRequired;
    /// <summary>
    /// The constructor leaves this false, and ActivatePerk sets it.
    /// </summary>
    public bool perkAcquired;

    /// <summary>
    /// The perk number tells the class too, so _classNumber is not kept.
    /// </summary>
    public Perk(int _classNumber, int _perkNumber, int _perkSlot)
    {
        perkNumber = _perkNumber;
        perkSlot = _perkSlot;

        // For example, slot 9 is tier 2, so the perk costs 3 and needs 6 points already spent. A
        // slot past 15 would make tier 4, with cost 5 and 20 required.
        int _tier = perkSlot / 4;
        perkCost = _tier + 1;
        // Two perks of each earlier tier: 2 x 1, then + 2 x 2, then + 2 x 3.
        perkPointsRequired = _tier * (_tier + 1);

        // The switch runs on perkNumber, not the slot, so the same slot holds a different perk in
        // each class. An unknown number leaves name, description and flavor null.
        switch (perkNumber)
        {
            // Each perk reads three GameText strings named after its number, so a new perk needs
            // all three.
            case 0:
                perkName = GameText.perk0;
                perkDescription = GameText.perkDesc0;
                perkFlavor = GameText.perkFlavor0;
                break;
            case 1:
                perkName = GameText.perk1;
                perkDescription = GameText.perkDesc1;
                perkFlavor = GameText.perkFlavor1;
                break;
            case 2:
                perkName = GameText.perk2;
                perkDescription = GameText.perkDesc2;
                perkFlavor = GameText.perkFlavor2;
                break;
            case 3:
                perkName = GameText.perk3;
                perkDescription = GameText.perkDesc3;
                perkFlavor = GameText.perkFlavor3;
                break;
            case 4:
                perkName = GameText.perk4;
                perkDescription = GameText.perkDesc4;
                perkFlavor = GameText.perkFlavor4;
                break;
            case 5:
                perkName = GameText.perk5;
                perkDescription = GameText.perkDesc5;
                perkFlavor = GameText.perkFlavor5;
                break;
            case 6:
                perkName = GameText.perk6;
                perkDescription = GameText.perkDesc6;
                perkFlavor = GameText.perkFlavor6;
                break;
            case 7:
                perkName = GameText.perk7;
                perkDescription = GameText.perkDesc7;
                perkFlavor = GameText.perkFlavor7;
                break;
            case 8:
                perkName = GameText.perk8;
                perkDescription = GameText.perkDesc8;
                perkFlavor = GameText.perkFlavor8;
                break;
            case 9:
                perkName = GameText.perk9;
                perkDescription = GameText.perkDesc9;
                perkFlavor = GameText.perkFlavor9;
                break;
            case 10:
                perkName = GameText.perk10;
                perkDescription = GameText.perkDesc10;
                perkFlavor = GameText.perkFlavor10;
                break;
            case 11:
                perkName = GameText.perk11;
                perkDescription = GameText.perkDesc11;
                perkFlavor = GameText.perkFlavor11;
                break;
            case 12:
                perkName = GameText.perk12;
                perkDescription = GameText.perkDesc12;
                perkFlavor = GameText.perkFlavor12;
                break;
            case 13:
                perkName = GameText.perk13;
                perkDescription = GameText.perkDesc13;
                perkFlavor = GameText.perkFlavor13;
                break;
            case 14:
                perkName = GameText.perk14;
                perkDescription = GameText.perkDesc14;
                perkFlavor = GameText.perkFlavor14;
                break;
            case 15:
                perkName = GameText.perk15;
                perkDescription = GameText.perkDesc15;
                perkFlavor = GameText.perkFlavor15;
                break;

            case 50:
                perkName = GameText.perk50;
                perkDescription = GameText.perkDesc50;
                perkFlavor = GameText.perkFlavor50;
                break;
            case 51:
                perkName = GameText.perk51;
                perkDescription = GameText.perkDesc51;
                perkFlavor = GameText.perkFlavor51;
                break;
            case 52:
                perkName = GameText.perk52;
                perkDescription = GameText.perkDesc52;
                perkFlavor = GameText.perkFlavor52;
                break;
            case 53:
                perkName = GameText.perk53;
                perkDescription = GameText.perkDesc53;
                perkFlavor = GameText.perkFlavor53;
                break;
            case 54:
                perkName = GameText.perk54;
                perkDescription = GameText.perkDesc54;
                perkFlavor = GameText.perkFlavor54;
                break;
            case 55:
                perkName = GameText.perk55;
                perkDescription = GameText.perkDesc55;
                perkFlavor = GameText.perkFlavor55;
                break;
            case 56:
                perkName = GameText.perk56;
                perkDescription = GameText.perkDesc56;
                perkFlavor = GameText.perkFlavor56;
                break;
            case 57:
                perkName = GameText.perk57;
                perkDescription = GameText.perkDesc57;
                perkFlavor = GameText.perkFlavor57;
                break;
            case 58:
                perkName = GameText.perk58;
                perkDescription = GameText.perkDesc58;
                perkFlavor = GameText.perkFlavor58;
                break;
            case 59:
                perkName = GameText.perk59;
                perkDescription = GameText.perkDesc59;
                perkFlavor = GameText.perkFlavor59;
                break;
            case 60:
                perkName = GameText.perk60;
                perkDescription = GameText.perkDesc60;
                perkFlavor = GameText.perkFlavor60;
                break;
            case 61:
                perkName = GameText.perk61;
                perkDescription = GameText.perkDesc61;
                perkFlavor = GameText.perkFlavor61;
                break;
            case 62:
                perkName = GameText.perk62;
                perkDescription = GameText.perkDesc62;
                perkFlavor = GameText.perkFlavor62;
                break;
            case 63:
                perkName = GameText.perk63;
                perkDescription = GameText.perkDesc63;
                perkFlavor = GameText.perkFlavor63;
                break;
            case 64:
                perkName = GameText.perk64;
                perkDescription = GameText.perkDesc64;
                perkFlavor = GameText.perkFlavor64;
                break;
            case 65:
                perkName = GameText.perk65;
                perkDescription = GameText.perkDesc65;
                perkFlavor = GameText.perkFlavor65;
                break;

            case 100:
                perkName = GameText.perk100;
                perkDescription = GameText.perkDesc100;
                perkFlavor = GameText.perkFlavor100;
                break;
            case 101:
                perkName = GameText.perk101;
                perkDescription = GameText.perkDesc101;
                perkFlavor = GameText.perkFlavor101;
                break;
            case 102:
                perkName = GameText.perk102;
                perkDescription = GameText.perkDesc102;
                perkFlavor = GameText.perkFlavor102;
                break;
            case 103:
                perkName = GameText.perk103;
                perkDescription = GameText.perkDesc103;
                perkFlavor = GameText.perkFlavor103;
                break;
            case 104:
                perkName = GameText.perk104;
                perkDescription = GameText.perkDesc104;
                perkFlavor = GameText.perkFlavor104;
                break;
            case 105:
                perkName = GameText.perk105;
                perkDescription = GameText.perkDesc105;
                perkFlavor = GameText.perkFlavor105;
                break;
            case 106:
                perkName = GameText.perk106;
                perkDescription = GameText.perkDesc106;
                perkFlavor = GameText.perkFlavor106;
                break;
            case 107:
                perkName = GameText.perk107;
                perkDescription = GameText.perkDesc107;
                perkFlavor = GameText.perkFlavor107;
                break;
            case 108:
                perkName = GameText.perk108;
                perkDescription = GameText.perkDesc108;
                perkFlavor = GameText.perkFlavor108;
                break;
            case 109:
                perkName = GameText.perk109;
                perkDescription = GameText.perkDesc109;
                perkFlavor = GameText.perkFlavor109;
                break;
            case 110:
                perkName = GameText.perk110;
                perkDescription = GameText.perkDesc110;
                perkFlavor = GameText.perkFlavor110;
                break;
            case 111:
                perkName = GameText.perk111;
                perkDescription = GameText.perkDesc111;
                perkFlavor = GameText.perkFlavor111;
                break;
            case 112:
                perkName = GameText.perk112;
                perkDescription = GameText.perkDesc112;
                perkFlavor = GameText.perkFlavor112;
                break;
            case 113:
                perkName = GameText.perk113;
                perkDescription = GameText.perkDesc113;
                perkFlavor = GameText.perkFlavor113;
                break;
            case 114:
                perkName = GameText.perk114;
                perkDescription = GameText.perkDesc114;
                perkFlavor = GameText.perkFlavor114;
                break;
            case 115:
                perkName = GameText.perk115;
                perkDescription = GameText.perkDesc115;
                perkFlavor = GameText.perkFlavor115;
                break;
        }
    }

    /// <summary>
    /// Pays for the perk and gives it to the unit. A perk is either an action (the first perk of
    /// each tier), a fixed stat bonus, or a flag that Unit and Combat read. Nothing here checks the
    /// points: the caller picks a perk the unit can pay for.
    /// </summary>
    public void ActivatePerk(Unit _unit)
    {
        // perkAcquired is not checked here, so each call pays perkCost again, and an action perk
        // adds another Action.
        perkAcquired = true;
        // There is no lower bound, so available can go negative. Spent grows by the same cost,
        // which keeps available plus spent constant. For example, cost 3 with 4 available and 6
        // spent leaves 1 and 9.
        _unit.perkPointsAvailable -= perkCost;
        // perkPointsSpent is the total that the tier rule compares with perkPointsRequired.
        _unit.perkPointsSpent += perkCost;

        // The points move before the switch, so the cost is paid even for a number with no case.
        switch (perkNumber)
        {
            //masochist
            case 0: //idiot's bellow
                // Action perks are the first of each tier. Their Action number is 300 plus the
                // tier for masochist, 310 plus the tier for hellion, and 320 plus the tier for
                // brutician.
                _unit.PerksActionsAvailable.Add(new Action(300));
                break;
            case 1: //leather skin
                // Bonus perks assign the GameData amount instead of adding it, so the field holds
                // that one amount however often the perk is activated.
                _unit.leatherSkinBonus = GameData.leatherSkinBonus;
                break;
            case 2: //shield master
                // Flag perks only set a bool; the effect lives where Unit and Combat read it.
                _unit.shieldExpertPerkTaken = true;
                break;
            case 3: //opposites attract
                // Opposites attract exists in two trees with one flag each (perks 3 and 53), so
                // the masochist and hellion versions are kept apart.
                _unit.oppositesAttractMasochistPerkTaken = true;
                break;
            case 4: //shake it off
                _unit.PerksActionsAvailable.Add(new Action(301));
                break;
            case 5: //head banger
                _unit.headBangerPerkTaken = true;
                break;
            case 6: //colossus
                _unit.colossusPerkTaken = true;
                break;
            case 7: //wild thing
                _unit.wildThingPerkTaken = true;
                break;
            case 8: //walking bunker
                _unit.PerksActionsAvailable.Add(new Action(302));
                break;
            case 9: //shankers hours
                _unit.shankersHoursPerkTaken = true;
                break;
            case 10: //gunning for you
                _unit.gunningForYouPerkTaken = true;
                break;
            case 11: //hit me again
                _unit.hitMeAgainPerkTaken = true;
                break;
            case 12: //strong back
                _unit.PerksActionsAvailable.Add(new Action(303));
                break;
            case 13: //stubborn bastard
                _unit.stubbornBastardPerkTaken = true;
                break;
            case 14: //too stupid to fall
                _unit.tooStupidToFallPerkTaken = true;
                break;
            case 15: //pack animal
                _unit.packAnimalPerkTaken = true;
                break;

            //hellion
            case 50: //risky business
                // Hellion actions are 310 to 313, one per tier.
                _unit.PerksActionsAvailable.Add(new Action(310));
                break;
            case 51: //digging death
                // Digging death, keen to kill, dog of war and can't touch this all work the same
                // way: the bonus is set, not added.
                _unit.diggingDeathBonus = GameData.diggingDeathBonus;
                break;
            case 52: //dickhead
                _unit.dickheadPerkTaken = true;
                break;
            case 53: //opposites attract
                _unit.oppositesAttractHellionPerkTaken = true;
                break;
            case 54: //up the gut
                _unit.PerksActionsAvailable.Add(new Action(311));
                break;
            case 55: //blood scent
                _unit.bloodScentPerkTaken = true;
                break;
            case 56: //agile mover
                _unit.agileMoverPerkTaken = true;
                break;
            case 57: //i spit at thee
                _unit.iSpitAtTheePerkTaken = true;
                break;
            case 58: //hold my beer
                _unit.PerksActionsAvailable.Add(new Action(312));
                break;
            case 59: //master shredder
                _unit.masterShredderPerkTaken = true;
                break;
            case 60: //wall banger
                _unit.wallBangerPerkTaken = true;
                break;
            case 61: //keen to kill
                _unit.keenToKillBonus = GameData.keenToKillBonus;
                break;
            case 62: //see you in hell
                _unit.PerksActionsAvailable.Add(new Action(313));
                break;
            case 63: //do unto others
                _unit.doUntoOthersPerkTaken = true;
                break;
            case 64: //ganker
                _unit.gankerPerkTaken = true;
                break;
            case 65: //born to kill
                _unit.bornToKillPerkTaken = true;
                break;

            //brutician
            case 100: //how's the breath
                // Brutician actions are 320 to 323, one per tier.
                _unit.PerksActionsAvailable.Add(new Action(320));
                break;
            case 101: //dog of war
                _unit.dogOfWarBonus = GameData.dogOfWarBonus;
                break;
            case 102: //can't touch this
                _unit.cantTouchThisBonus = GameData.cantTouchThisBonus;
                break;
            case 103: //the departed
                _unit.theDepartedPerkTaken = true;
                break;
            case 104: //pass the tape
                _unit.PerksActionsAvailable.Add(new Action(321));
                break;
            case 105: //rock n roll
                _unit.rockAndRollPerkTaken = true;
                break;
            case 106: //cornered tiger
                _unit.cornedTigerPerkTaken = true;
                break;
            case 107: //what's wrong
                _unit.whatsWrongPerkTaken = true;
                break;
            case 108: //roll the dice
                _unit.PerksActionsAvailable.Add(new Action(322));
                break;
            case 109: //no gumption
                _unit.noGumptionPerkTaken = true;
                break;
            case 110: //old sport
                _unit.oldSportPerkTaken = true;
                break;
            case 111: //shit disturber
                _unit.shitDisturberPerkTaken = true;
                break;
            case 112: //pass the mop
                _unit.PerksActionsAvailable.Add(new Action(323));
                break;
            case 113: //he was an asshole
                _unit.heWasAnAssholePerkTaken = true;
                break;
            case 114: //doctor death
                _unit.doctorDeathPerkTaken = true;
                break;
            case 115: //grandpa snuff
                _unit.grandpaSnuffPerkTaken = true;
                break;
        }

        // Gear-dependent perk bonuses count at once. The new action joins ActionsAvailable when
        // PopulateActions next runs (battle start or a gear change); running it here in a battle
        // would renew the regular actions and lose their cooldowns and one-time flags.
        _unit.RefreshPerkBonuses();
    }
}
