/*
 * Fills the static text fields of GameText with English strings, one plain assignment per label,
 * tooltip, description, prompt or help page. Most fields get a literal. The rest are built by
 * string concatenation from GameData values, from Raiders.PlayerOperation.GetShrewdnessBonus(), or
 * from GameText fields set earlier in the same call, so the numbers and names inside them are
 * fixed at the moment English() runs. The order of assignments therefore matters. Nothing is
 * returned: callers read the fields afterwards, and calling English() again rewrites every field
 * listed here and reads the numbers afresh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Populates the game's display text.
/// </summary>
public static partial class GameText
{
    /// <summary>
    /// Populate the game text with English TXT.
    /// </summary>
    public static void English()
    {
        // The method has no branches or loops, so every call writes every field named below, top
        // to bottom, replacing what each held before. Literal-only lines can be moved freely. A
        // line that reads another GameText field must stay below the line that sets that field;
        // examples are the ones built from newGovernmentalAuthority, expeditionOptionsThree, fear
        // and the tradesman names. Otherwise it would copy that field's previous value instead of
        // the English text.
        close = "Close";
        leave = "Leave";
        scout = "Scout";
        trade = "Trade";
        recruit = "Recruit";
        demand = "Demand";
        attack = "Attack";
        defend = "Defend";
        manage = "Manage";
        transfer = "Transfer";
        alreadyCompleted = "Already Done";
        enter = "Enter";
        back = "Back";
        mayor = "Mayor";
        loot = "Loot";
        capture = "Capture";
        add = "Add";
        remove = "Remove";
        confirm = "Confirm";
        buy = "Buy";
        purchase = "Purchase";
        sell = "Sell";
        parlay = "Parlay";
        bribe = "Bribe";
        threaten = "Threaten";
        duel = "Duel";
        accept = "Accept";
        resources = "Resources";
        resourcesLedger = "Resources Ledger";
        ledger = "Ledger";
        build = "Build";
        built = "Built";
        notBuilt = "Not Built";
        building = "Building";
        hours = "Hours";
        assign = "Assign";
        unassign = "Unassign";
        workers = "Workers";
        produce = "Produce";
        leader = "Leader";
        raiders = "Raiders";
        // Lower-case text, like refugeeParty, regulatorParty, mercenaryParty and caravan further
        // down, while most labels here are title case. Changing the case changes how the words
        // read wherever the field's text is placed.
        rivalRaiders = "rival raider party";
        laws = "Laws";
        hostages = "Hostages";
        diplomacy = "Diplomacy";
        news = "News";
        theArrival = "The Arrival";
        current = "Current";
        previous = "Previous";
        yes = "Yes";
        no = "No";
        endCombat = "End Combat";
        resume = "Resume";
        save = "Save";
        load = "Load";
        options = "Options";
        exitToMenu = "Exit To Menu";
        exitGame = "Exit Game";
        menu = "Menu";
        operations = "Operations";
        paused = "Paused";
        // The three speed labels are runs of the '>' character rather than words: one, two and
        // three characters for slow, normal and fast. The label grows longer as the speed rises.
        slow = ">";
        normal = ">>";
        fast = ">>>";
        fight = "Fight";
        release = "Release";
        retire = "Retire";
        // The '■' character serves throughout these strings as an inline separator between two
        // parts of one text; here it divides the caption from the rule about party size. The glyph
        // has to exist in whatever font draws the string, as do the other special characters used
        // further down.
        exile = "Exile ■ Cannot Exile From Party If Party Has Less Than Two Members";
        mount = "Mount";
        dismount = "Dismount";
        mountAll = "Mount raiders in party with camels available in party";
        dismountAll = "Dismount all raiders in party (limited by allowable livestock space in party)";
        properBuildingRequired = "Building Required";
        onlyOneSiegeMachine = "Note: Party Can Only Hold One Siege Machine At A Time";
        // The day range is written into the literal rather than read from GameData, so the shown
        // text changes only by editing this string.
        blackMarketOpen = "Black Market Caravans Arrive Between 1st - 5th Days Of Month";
        industryLeader = "Industry Leader";
        // Holds the same text as mayor above. The two are separate fields, so editing one leaves
        // the other unchanged.
        settlementLeader = "Mayor";
        governor = "Governor";
        governorship = "Governorship";
        beatExpedition = "Defeated Expedition";
        regulatorLeader = "Regulator Leader";
        mercenaryLeader = "Mercenary Leader";
        caravanLeader = "Caravan Leader";
        raiderLeader = "Raider Leader";
        tribeLeader = "Tribal Leader";
        roster = "Roster";
        killedByDeath = "Killed";
        killedInDuel = "Killed In Duel";
        dead = "Dead";
        ranAway = "Ran Away";
        exiled = "Exiled";
        wasButchered = "Was Butchered";
        breakdownItem = "Break down item to learn schematic";
        hostageMisc = "Some of the more civilized settlements in the wasteland might have a use for these people... but you sure don't.";
        tradesmenMisc = "Captured wastelanders with actual tangible skills that have been put to work inside your organization.";
        capturedMisc = "Click to manage your hideout as well as any settlements and industries in the wasteland that you have captured.";
        noWorkersRequired = "No workers required";
        schematic = "Schematic";
        schematicsLocated = "Schematics Located";
        // GameData.landSailCarryWeight is converted to text and spliced in once, when this line
        // runs. For example, a value of 500 ends the sentence with 'carry weight by (500)'. A
        // later change to that GameData value shows only after English() runs again.
        schematicDescription = "A schematic used for building a landsail part. The landsail is the fastest means of transportation in the wasteland and also increases carry weight by (" + GameData.landSailCarryWeight + ")";
        // Unlike schematicDescription above, no GameData value is spliced into this one, so it is
        // a fixed sentence.
        artillerySchematicDescription = "A schematic used for building an artillery part. The artillery is one of the most powerful weapons in the wasteland.";
        landSailStatus = "Land Sail Status";
        artilleryStatus = "Artillery Status";
        hasBeenCaptured = "has been captured and put to work.";
        isBeingHeldHostage = "is being held hostage.";
        nothingToReport = "Nothing To Report";
        takeBackToBase = "Transport back to hideout for use in building and crafting";
        treasureRoomBlurb = "When the world started to crumble, museums and other civilized institutions were the first to be raided of their priceless artifacts. Having since made their way through the wasteland, changing hands many times along the way, these rarities would of course make a fine addition to your personal treasure room...";
        allowButcheringOfCamels = "Allow butchering of camels.";
        cannotAddToRanged = "(Cannot add to ranged raider)";
        reloading = "Reloading";
        autoLevel = "Auto-Level";
        showTutorials = "Show Tutorials?";
        betting = "Betting";
        oneFightPerDay = "Only one arena fight allowed per day (resets at midnight)";
        cooldown = "Cooldown";
        theCitadel = "The Citadel";
        history = "History";
        // The \" pairs put literal double quotes around the spoken line. The \n starts a new line
        // before the bracketed hint, so the string shows as two lines.
        thoughtsOnTheMatter = "\"The bastards are coming, there's no doubt about it - but I might have some thoughts on the matter.\"\n(Roll over your portrait to learn more)";
        thoughtsOnTheMatterTwo = "\"They're here now. I've done all I can and it's game time now. Let's fight these soldier-boy shitheads to the very last breath.\"";
        thoughtsOnTheMatterThree = "\"That'll teach those tin-headed shitbrains not to come here again. This is my territory.";
        // Fields assigned after this line that embed it (thoughtsOnTheMatterFour, expeditionCheckBack,
        // gs9, proceedWithIssueChallenge, t17, soldierBio) take this text.
        newGovernmentalAuthority = "New Governmental Authority";
        // The concatenation copies newGovernmentalAuthority's current text into a new string. If
        // newGovernmentalAuthority were reassigned later, this field would keep the old name until
        // English() ran again.
        thoughtsOnTheMatterFour = "\"Seeing as I'm legal Governor now of this part of the wasteland, the " + newGovernmentalAuthority + " will stay far away now.\"";
        expeditionCheckBack = "Check back here after you have made contact with the expeditionary messenger from the " + newGovernmentalAuthority + ".";
        // Ends with \n, so whatever text is shown after it begins on the next line.
        expeditionOptions = "\"To my way of thinking, these are our two best options:\"\n";
        // ToString("n0") formats the chip requirement with group separators and no decimal places,
        // using the current culture. For example, 250000 becomes '250,000' under an English
        // culture. locationsRequiredForGovernorship is concatenated without a format string, so it
        // shows in its default string form, such as '6'.
        expeditionOptionsTwo = "1) Conquer the Citadel and \"legally\" declare governorship over the entire region (after capturing the citadel, this also will require " + GameData.chipsRequiredForGovernorship.ToString("n0") + " Chips and " + GameData.locationsRequiredForGovernorship + " captured locations),\n2) Or prepare our defenses, secure any supplies we can, and take our chances fighting the bastards.  ";
        // Same two options as expeditionOptionsTwo, but worded for 'you' instead of 'we', with
        // \n\n blank lines between the parts and a closing sentence. t17 near the end of the
        // method embeds this field, so this line has to stay above t17.
        expeditionOptionsThree = "1) Conquer the Citadel and \"legally\" declare governorship over the entire region (after capturing the citadel, this also will require " + GameData.chipsRequiredForGovernorship.ToString("n0") + " Chips and " + GameData.locationsRequiredForGovernorship + " captured locations),\n\n2) Or prepare your defenses, secure any supplies you can, and take your chances fighting the bastards.\n\nEither way, it will be a tough battle.";
        bleeding = "Bleeding";
        sniperShot = "Sniper Shot!";
        trapSet = "Claymores set.";
        partyDestroyed = "Your party has been destroyed. Go back to your hideout garrison to create a new one.";
        returnHideout = "Return To Hideout";
        tribeOne = "The Black Ashes";
        tribeTwo = "The Lizard Killers";
        him = "him";
        his = "his";
        her = "her";
        he = "he";
        she = "she";
        numberOfOpponents = "Opponents based on your raider's level";
        surrenderLocation = "Abandon captured location - if there is room in another garrison, units will be transferred there.";
        clickToViewTwo = "Click to view location";
        attackRoll = "Attack Roll";
        baseStatCannotBeRaised = "Base stat (before bonues and penalties) cannot be raised above";
        noRoomInParty = "No room for recruits in your party.";
        noRoomInLocation = "No room for recruits in garrison.";
        noRoomForResource = "No more room in party for this resource.";
        noRoomForDefector = "No more room in party for defectors.";
        noRoomForPrisoner = "No more room in party for captives.";
        // The label and the number are joined with a colon and a space from the literal. With
        // GameData.maximumLevel at 30 this reads 'Maximum Level: 30'.
        maximumLevel = "Maximum Level: " + GameData.maximumLevel;
        cannotResetPerks = "Cannot reset perks if raiders is auto-leveling.";
        hospitalToRemove = "Requires Built Hospital To Remove";

        //classes
        units = "Units";
        // Unit type names. dog and boar hold 'Battle Dog' and 'War Pig', so the display text does
        // not match the field names.
        militia = "Militia";
        villager = "Villager";
        soldier = "Soldier";
        raider = "Raider";
        mercenary = "Mercenary";
        savage = "Savage";
        regulator = "Regulator";
        hippo = "Hippo";
        dog = "Battle Dog";
        boar = "War Pig";
        slaver = "Slaver";
        humanShield = "Human Shield";
        // banner0 and banner1 have their percentage written into the literal. Only banner2 reads a
        // GameData value, so changing a banner bonus in GameData updates banner2's text alone.
        banner0 = "(+100%) Fear for all actions.";
        banner1 = "(+100%) XP for all owned units.";
        // With GameData.bannerHitChance at 5 this reads '(+5%) Hit Chance for all owned raiders.'
        // The plus sign and percent sign come from the literals around the number.
        banner2 = "(+" + GameData.bannerHitChance + "%) Hit Chance for all owned raiders.";
        refugees = "Refugees";
        // The party descriptors are lower case, unlike the capitalised refugees and slavers labels
        // around them.
        refugeeParty = "refugee party";
        expeditionaryParty = "Expeditionary Party";
        regulatorParty = "regulator party";
        mercenaryParty = "mercenary company";
        caravan = "caravan";
        slavers = "Slavers";

        //carry types
        light = "Light";
        medium = "Medium";
        heavy = "Heavy";
        full = "Full";

        //attack types
        blunt1H = "Blunt 1h";
        // Short type labels, each pairing a damage family with '1h' or '2h' for one- or
        // two-handed. They are independent of the longer weapon names in the blocks below.
        blunt2H = "Blunt 2h";
        edged1H = "Edged 1h";
        edged2H = "Edged 2h";
        ranged1H = "Ranged 1h";
        ranged2H = "Ranged 2h";

        //equipment
        penalty = "Penalty";
        // Both penalty fragments begin with a space and the '■' separator and carry no number. The
        // shape suits appending them after other text.
        itemPenalty = " ■ Hit % ■ Critical %";
        staminaCost = " ■ Stamina Cost";
        weapon = "Weapon";
        armor = "Armor";
        shield = "Shield";
        helmet = "Helmet";

        //edgedOneHanded
        edgedOneHanded0 = "Machete";
        // Each weapon name here has a matching description further down with the same stem and
        // number plus 'Desc'; for example, edgedOneHanded1 'Ice Axe' pairs with
        // edgedOneHanded1Desc. Adding an item means adding both fields.
        edgedOneHanded1 = "Ice Axe";
        edgedOneHanded2 = "Meat Cleaver";
        edgedOneHanded3 = "Falchion";

        //edgedTwoHanded
        edgedTwoHanded0 = "Trench Shovel";
        edgedTwoHanded1 = "Katana";
        edgedTwoHanded2 = "Fire Axe";

        //bluntOneHanded
        bluntOneHanded0 = "Pipe Wrench";
        bluntOneHanded1 = "War Club";
        bluntOneHanded2 = "Night Stick";

        //bluntTwoHanded
        bluntTwoHanded0 = "Hockey Stick";
        bluntTwoHanded1 = "Baseball Bat";
        bluntTwoHanded2 = "Sledgehammer";

        //projectileOneHanded
        projectileOneHanded0 = "1911";
        // '1911' is assigned as a string, so it is shown exactly as written and never formatted as
        // a number.
        projectileOneHanded1 = "Big Iron";
        projectileOneHanded2 = "Spray 'N' Pray";

        //projectileTwoHanded
        projectileTwoHanded0 = "Carbine";
        projectileTwoHanded1 = "Scatter Blast";
        projectileTwoHanded2 = "Enfield";

        //edgedOneHanded
        s0e = "Gutter";
        s1e = "Tooth";
        s2e = "Slitter";
        s3e = "Gash";
        s4e = "Ocular Penetrator";
        s5e = "Gut Spiller";
        s6e = "";
        s7e = "";
        s8e = "";
        s9e = "";
        s10e = "";

        //edgedOneHanded2
        s0e2 = "Slasher";
        s1e2 = "Bone Cleave";
        s2e2 = "Bloodsplash";
        s3e2 = "Tyranny";
        s4e2 = "Old Suzie";
        s5e2 = "Oh Shit";
        s6e2 = "";
        s7e2 = "";
        s8e2 = "";
        s9e2 = "";
        s10e2 = "";

        //bluntOneHanded
        s0b = "Face Breaker";
        s1b = "Deliverer";
        s2b = "Cleaner";
        s3b = "Reba";
        s4b = "Crunch";
        s5b = "Decapitator";
        s6b = "";
        s7b = "";
        s8b = "";
        s9b = "";
        s10b = "";

        //bluntOneHanded2
        s0b2 = "Basher";
        s1b2 = "War Cry";
        s2b2 = "Lucille";
        s3b2 = "Brain Spiller";
        s4b2 = "Bonesplinter";
        s5b2 = "Day Wrecker";
        s6b2 = "";
        s7b2 = "";
        s8b2 = "";
        s9b2 = "";
        s10b2 = "";

        //projectileOneHanded
        s0p = "Bigger Iron";
        s1p = "Lightning";
        s2p = "Goodbye";
        s3p = "Old Glory";
        s4p = "Lucky";
        s5p = "Cindy";
        s6p = "";
        s7p = "";
        s8p = "";
        s9p = "";
        s10p = "";

        //projectileOneHanded2
        s0p2 = "Boom Stick";
        s1p2 = "Hellfire";
        s2p2 = "Dinner Bell";
        s3p2 = "Perforator";
        s4p2 = "Ventilator";
        s5p2 = "Flash";
        s6p2 = "";
        s7p2 = "";
        s8p2 = "";
        s9p2 = "";
        s10p2 = "";

        //shields
        shield0 = "Road Shield";
        // Shield fields are numbered 0, 1, 10 and 11 rather than 0 to 3. The shield descriptions
        // further down use the same four numbers.
        shield1 = "Hubcap Shield";
        shield10 = "Manhole Shield";
        shield11 = "Riot Shield";

        //lightHelmets
        lHelmet0 = "Potato Sack";
        // Light, medium, heavy and full helmets each use their own prefix (lHelmet, mHelmet,
        // hHelmet, fHelmet) with numbers from 0. Each has a description field of the same name
        // plus 'Desc'. The light and medium series run to 10, heavy to 6 and full to 4.
        lHelmet1 = "Newsboy Cap";
        lHelmet2 = "Golf Cap";
        lHelmet3 = "Knit Cap";
        lHelmet4 = "Top Hat";
        lHelmet5 = "Cowboy Hat";
        lHelmet6 = "Bandana";
        lHelmet7 = "Desert Hat";
        lHelmet8 = "Fry Cap";
        lHelmet9 = "Chef Hat";
        lHelmet10 = "Sun Visor";

        //mediumHelemts
        mHelmet0 = "Pith Helmet";
        mHelmet1 = "Gas Mask Helmet";
        mHelmet2 = "Tanker Helmet";
        mHelmet3 = "Bull Head";
        mHelmet4 = "Leather Hat";
        mHelmet5 = "Catcher Mask";
        mHelmet6 = "Plague Mask";
        mHelmet7 = "Skull Hat";
        mHelmet8 = "Jester Hood";
        mHelmet9 = "Bone Hat";
        mHelmet10 = "Hockey Mask";

        //heavyHelmets
        hHelmet0 = "Welding Helmet";
        hHelmet1 = "GI Helmet";
        hHelmet2 = "Hockey Helmet";
        hHelmet3 = "Brodie Helmet";
        hHelmet4 = "Hardhat";
        hHelmet5 = "Football Helmet";
        hHelmet6 = "The Crown";

        //fullHelmets
        fHelmet0 = "Deep Sea Helmet";
        fHelmet1 = "Ned Kelly Helmet";
        fHelmet2 = "Skull Helmet";
        fHelmet3 = "Riot Helmet";
        fHelmet4 = "Elite Helmet";

        //lightArmor
        lArmor0 = "Wrapped Armor";
        // Armor follows the same prefix scheme as helmets (lArmor, mArmor, hArmor, fArmor), with
        // three numbered entries per weight class and matching Desc fields further down.
        lArmor1 = "Patch Armor";
        lArmor2 = "Duster Armor";

        //mediumArmor
        mArmor0 = "Bomber Armor";
        mArmor1 = "Bone Armor";
        mArmor2 = "Crusader Armor";

        //heavyArmor
        hArmor0 = "Plated Armor";
        hArmor1 = "Tire Armor";
        hArmor2 = "Porcupine Armor";

        //fullArmor
        fArmor0 = "Elite Armor";
        fArmor1 = "";
        fArmor2 = "";

        //lightArmor
        lArmor0Desc = "More cloth than armor, but the multiple layers offer some mitigation.";
        // The armor descriptions reuse the exact names of the armor fields above plus 'Desc'.
        // Renumbering one series means renumbering the other.
        lArmor1Desc = "A fine light armor for any wastelander.";
        lArmor2Desc = "Laying down the law (or chaos) with a duster and boots.";

        //mediumArmor
        mArmor0Desc = "A jacket found in an ancient flying machine formed the inspiration for this armor set.";
        mArmor1Desc = "An armor set made from the bones of wasteland animals (as well as maybe the odd person.)";
        mArmor2Desc = "Many cows were harmed in the making of this armor.";

        //heavyArmor
        hArmor0Desc = "A heavier set of armor made from scavenged and manufactured metal plates.";
        hArmor1Desc = "All those tires found in the wasteland had to come in handy sometime.";
        hArmor2Desc = "Float like a tank, sting like a porcupine...";

        //fullArmor
        fArmor0Desc = "";
        fArmor1Desc = "";
        fArmor2Desc = "";

        //edgedOneHanded
        edgedOneHanded0Desc = "A staple of savage battles. Reliable and easy to maintain.";
        // The weapon descriptions below follow the order and numbering of the weapon names set
        // earlier, block by block.
        edgedOneHanded1Desc = "Cuts through something called ice. Also cuts through flesh and bone.";
        edgedOneHanded2Desc = "Made originally for cutting up slaughtered meat, it works surprisingly well on people as well.";
        edgedOneHanded3Desc = "Somebody somewhere decided that maybe using an actual sword in the wasteland wouldn't be such a bad idea.";

        //edgedTwoHanded
        edgedTwoHanded0Desc = "Dig a hole. Kill a fool. Bury them after.";
        edgedTwoHanded1Desc = "You're a deadly samurai, roaming the wasteland. That's what you tell yourself.";
        edgedTwoHanded2Desc = "Exceptional for splitting heads and cleaving limbs.";

        //bluntOneHanded
        bluntOneHanded0Desc = "Tighten leaky pipes. Fix clogged toilets. Cave heads in.";
        bluntOneHanded1Desc = "The newest advance in sophisticated, brain-spilling technology.";
        bluntOneHanded2Desc = "Look really cool while spinning it under your arm. Requires some skill to use.";

        //bluntTwoHanded
        bluntTwoHanded0Desc = "There was once a sport played on something called ice. People would fight and occasionally score goals.";
        bluntTwoHanded1Desc = "A weapon from a bygone era where a man could wave a stick at another man and not get killed for it.";
        bluntTwoHanded2Desc = "Let's get hammered.";

        //projectileOneHanded
        projectileOneHanded0Desc = "Small firearm. Reliable.";
        projectileOneHanded1Desc = "A revolving chamber of death.";
        projectileOneHanded2Desc = "Sprays death all over the battlefield.";

        //projectileTwoHanded
        projectileTwoHanded0Desc = "The choice doesn't have to be a pistol or rifle - a carbine is also an attractive option.";
        projectileTwoHanded1Desc = "Makes a loud noise. Emits a cone of death.";
        projectileTwoHanded2Desc = "A firearm for the more civilized raider.";

        //shields
        shield0Desc = "A small shield made out of ancient wheel coverings.";
        // Descriptions for the shields numbered 0, 1, 10 and 11, matching the names assigned in
        // the shields block above.
        shield1Desc = "A small shield made out of an ancient highway sign.";
        shield10Desc = "An exceptionally-designed shield used by rioters during ancient times.";
        shield11Desc = "A heavy shield made out of an ancient manhole cover.";

        //lightHelmets
        lHelmet0Desc = "Exceptional for those wanting to look extra creepy.";
        // The helmet descriptions mirror the helmet names above, prefix and number for prefix and
        // number.
        lHelmet1Desc = "Wear while spreading news of death and destruction.";
        lHelmet2Desc = "Score a hole in one (in the head of your enemies.)";
        lHelmet3Desc = "A knitted cap to keep the sun off the head. Offers little protection.";
        lHelmet4Desc = "For the classy and sophisticated look.";
        lHelmet5Desc = "A cowboy hat is one of the common staples in the wasteland.";
        lHelmet6Desc = "Keeps the sweat off your face.";
        lHelmet7Desc = "Offers your face perpetual shade while roaming the wasteland.";
        lHelmet8Desc = "Fry some fools with this hat on.";
        lHelmet9Desc = "Cook up some pain with this hat on.";
        lHelmet10Desc = "Offers protection from the sun. Not much else.";

        //mediumHelmets
        mHelmet0Desc = "Wreak havoc on the wasteland while enjoying old school class and style.";
        mHelmet1Desc = "It's the wasteland: coming across somebody wearing a gas mask is almost guaranteed.";
        mHelmet2Desc = "Light and offers good protection against most kinetic impacts.";
        mHelmet3Desc = "It's a cow skull. Wear with pride.";
        mHelmet4Desc = "If you want to look like a medieval executioner or leather fetishist, this mask is for you.";
        mHelmet5Desc = "It'll protect your face from any large impacts.";
        mHelmet6Desc = "Killin' like penicillin...";
        mHelmet7Desc = "You've got part of a face on your hat. If that doesn't scare people, nothing will.";
        mHelmet8Desc = "You make people laugh and sometimes make them die.";
        mHelmet9Desc = "A hat with some rat skulls on it to mitigate incoming attacks.";
        mHelmet10Desc = "It'll stop a puck, but it won't stop a bullet. Looks cool though.";

        //heavyHelmets
        hHelmet0Desc = "Good protection from weapon impacts and UV rays.";
        hHelmet1Desc = "It'll look even cooler if you draw a peace symbol on the side. Something about the duality of man...";
        hHelmet2Desc = "In the wasteland, there's no penalty for killing.";
        hHelmet3Desc = "Offers protection against shrapnel and falling objects.";
        hHelmet4Desc = "Offers supreme protection from falling metal and swinging weapons. At least for the top of your head.";
        hHelmet5Desc = "Padded for impact. Not bad visibility. Good round surface to paint things on.";

        //fullHelmets
        fHelmet0Desc = "Not the most comfortable thing in the world - and the visibility is for shit. But few hits are getting through it.";
        fHelmet1Desc = "Some might mistake it for a knight's helmet, but it's actually the kind worn by Ned Kelly during his last stand.";
        fHelmet2Desc = "Extremely sturdy. It's like having two skulls instead of one.";
        fHelmet3Desc = "A hard surface to protect the head and the visor offers only a small sacrifice in visibility.";
        fHelmet4Desc = "The utmost in military-grade protection. Only worn by the most elite killers in the wasteland.";

        //siege
        siegeMachineDesc = "The biggest and baddest in wasteland technology, marvel as its quad-50s shred fortifications to pieces.";

        //accessories
        common = "Common";
        // Rarity labels and the three accessory kinds are plain words; the accessory series below
        // are separate from them.
        rare = "Rare";
        legendary = "Legendary";
        effect = "Effect";
        passiveAccessory = "Passive";
        uniqueAccessory = "Unique";
        activatedAccessory = "Activated";
        // Accessories come in three numbered series sharing the suffixes cp, ca and oc, each
        // starting at 0. Every name has a description field with the same suffix and number plus
        // 'Desc'; for example, accessory3ca 'Bugle' pairs with accessory3caDesc.
        accessory0cp = "Shades";
        accessory1cp = "Eye Patch (Right)";
        accessory2cp = "Car Dice";
        accessory3cp = "Drum";
        accessory4cp = "Dust Mask";
        accessory5cp = "Brass Knuckles";
        accessory6cp = "Filtration Mask";
        accessory7cp = "Bone Bracelet";
        accessory8cp = "Monocle";
        accessory9cp = "Mouthguard";
        accessory10cp = "Lucky Charm";
        accessory11cp = "Eye Patch (Left)";
        accessory12cp = "Welding Goggles";
        accessory13cp = "Sock Monkey";
        accessory14cp = "Groin Plate";
        accessory15cp = "Skull Cup";
        accessory0ca = "Aid Kit";
        accessory1ca = "Taser";
        accessory2ca = "Inhaler";
        accessory3ca = "Bugle";
        accessory4ca = "Suicide Vest";
        accessory5ca = "Radio";
        accessory0oc = "Water Purifier";
        accessory1oc = "Camping Lantern";
        accessory2oc = "Metal Detector";
        accessory3oc = "Wood Saw";
        accessory4oc = "Compass";
        accessory5oc = "Toothbrush";
        // These cp descriptions hold only a stat name, with no number spliced in. Several repeat
        // the same stat, such as 'Stamina', 'Initiative', 'Damage' and 'Hit Points' each appearing
        // more than once.
        accessory0cpDesc = "Damage";
        accessory1cpDesc = "Critical Damage";
        accessory2cpDesc = "Hit %";
        accessory3cpDesc = "Initiative";
        accessory4cpDesc = "Stamina";
        accessory5cpDesc = "Melee Damage";
        accessory6cpDesc = "Stamina";
        accessory7cpDesc = "Initiative";
        accessory8cpDesc = "Critical Damage (Incoming)";
        accessory9cpDesc = "Damage (Incoming)";
        accessory10cpDesc = "Hit Points";
        accessory11cpDesc = "Damage";
        accessory12cpDesc = "Immune To Stun";
        accessory13cpDesc = "Immune To Critical Hits";
        accessory14cpDesc = "Hit Points";
        accessory15cpDesc = "Hit Points";
        // accessory0caDesc, accessory2caDesc and accessory3caDesc are built exactly like
        // actionDesc240, actionDesc242 and actionDesc243 further down, from the same GameData
        // fields. They are assembled independently, so a wording change has to be made in both
        // places. With aidKitBonus at 20 both read 'Heals (+20) Hit Points'.
        accessory0caDesc = "Heals (+" + GameData.aidKitBonus + ") Hit Points";
        accessory1caDesc = "Stuns Opponent For (1 Turn)";
        accessory2caDesc = "(+" + GameData.inhalerBonus + ") Stamina For Duration Of Combat";
        accessory3caDesc = "(+" + GameData.bugleBonus + ") Hit % For All Team Members";
        // Reads the same GameData.bombVestDamage as actionDesc244 but wraps it differently. Here
        // it is '(+N) Damage To All On Map'; there it is '(N) Damage To All Units ■ Cannot Use In
        // Duel'. The '+' is part of the literal, so it appears whatever the value's sign.
        accessory4caDesc = "(+" + GameData.bombVestDamage + ") Damage To All On Map";
        accessory5caDesc = "Artillery Strike (Artillery Must Also Be Built)";
        // Each oc description puts '(Equip To Raider)' on a second line through the \n.
        // accessory1ocDesc and accessory5ocDesc hold identical text.
        accessory0ocDesc = "Water Per Day \n(Equip To Raider)";
        accessory1ocDesc = "Morale Per Day \n(Equip To Raider)";
        accessory2ocDesc = "Scrap Per Day \n(Equip To Raider)";
        accessory3ocDesc = "Wood Per Day \n(Equip To Raider)";
        accessory4ocDesc = "Increases Party Speed \n(Equip To Raider)";
        accessory5ocDesc = "Morale Per Day \n(Equip To Raider)";

        //edgedOneHanded
        e1Mod0 = "Taped Grip";
        // Weapon modifications use the prefixes e1, e2, b1, b2, r1 and r2, matching the edged,
        // blunt and projectile one- and two-handed headers. Armor uses aMod and helmets hMod. Each
        // numbered mod has a Desc field set further down with the same name plus 'Desc'.
        e1Mod1 = "Balanced Handle";
        e1Mod2 = "Serrated Edges";

        //edgedTwoHanded
        e2Mod0 = "Reinforced Hilt";
        e2Mod1 = "Spiked Guard";
        e2Mod2 = "Pommel";
        e2Mod3 = "";

        //bluntOneHanded
        b1Mod0 = "Molded Handle";
        b1Mod1 = "Hard Casing";
        b1Mod2 = "Chain Wrap";

        //bluntTwoHanded
        b2Mod0 = "Handle Straps";
        b2Mod1 = "Embedded Shards";
        b2Mod2 = "Spikes";
        b2Mod3 = "";

        //projectileOneHanded
        r1Mod0 = "Iron Sights";
        r1Mod1 = "Long Barrel";
        r1Mod2 = "Custom Action";
        r1Mod3 = "Extended Magazine";

        //projectileTwoHanded
        r2Mod0 = "Scope";
        r2Mod1 = "Folding Stock";
        r2Mod2 = "Choke";
        r2Mod3 = "Long Tube";
        r2Mod4 = "";

        //armor
        aMod0 = "Chest Padding";
        aMod1 = "Secure Straps";
        aMod2 = "Light Material";

        //helmets
        hMod0 = "Hidden Padding";
        hMod1 = "Small Plate";
        hMod2 = "Light Straps";

        //edgedOneHanded
        e1Mod0Desc = "Hit %";
        // Some mod descriptions name an action in plain text: e1Mod2Desc 'Butcher's Smile',
        // e2Mod2Desc 'Shearing Swing', b1Mod2Desc 'Bang-Cock', b2Mod2Desc 'Swing For The Fences'
        // and r2Mod2Desc 'Death Blossom'. The same names are assigned separately as action103,
        // action121, action143, action161 and action201. Renaming an action therefore means
        // editing both literals.
        e1Mod1Desc = "Damage";
        e1Mod2Desc = "Damage From Butcher's Smile";

        //edgedTwoHanded
        e2Mod0Desc = "Hit %";
        e2Mod1Desc = "Damage";
        e2Mod2Desc = "Damage From Shearing Swing";
        e2Mod3Desc = "Poison Damage";

        //bluntOneHanded
        b1Mod0Desc = "Hit %";
        b1Mod1Desc = "Damage";
        b1Mod2Desc = "Stamina Reduction From Bang-Cock";

        //bluntTwoHanded
        b2Mod0Desc = "Hit %";
        b2Mod1Desc = "Damage";
        b2Mod2Desc = "Damage From Swing For The Fences";
        b2Mod3Desc = "Poison Damage";

        //projectileOneHanded
        r1Mod0Desc = "Hit %";
        r1Mod1Desc = "Damage";
        r1Mod2Desc = "Target Suppression Penalty";
        r1Mod3Desc = "Extra Ammo Capacity";

        //projectileTwoHanded
        r2Mod0Desc = "Hit %";
        r2Mod1Desc = "Damage";
        r2Mod2Desc = "Damage From Death Blossom";
        r2Mod3Desc = "Extra Ammo Capacity";
        r2Mod4Desc = "Fire Damage";

        //armor
        aMod0Desc = "Hit Points";
        // The armor and helmet mod descriptions hold identical text pairwise (aMod0Desc with
        // hMod0Desc, and so on). They are still separate fields.
        aMod1Desc = "Armor";
        aMod2Desc = "Hit/Crit Penalty";

        //helmets
        hMod0Desc = "Hit Points";
        hMod1Desc = "Armor";
        hMod2Desc = "Hit/Crit Penalty";

        //crafting and misc
        craft = "Craft";
        // Three outcome labels for crafting, numbered 1 to 3 from regular to critical. They carry
        // no percentages.
        craftChance1 = "Regular Success";
        craftChance2 = "Exceptional Success";
        craftChance3 = "Critical Success";
        noBuildingsConstructed = "No Buildings Constructed";

        //land sail
        landSail = "Land Sail";
        // Seven land sail parts, each paired with a field of the same name plus 'Description' at
        // the end of this block. The description fields are assigned after all the names.
        hull = "Hull";
        steering = "Steering";
        sails = "Sails";
        skids = "Skids";
        navigation = "Navigation";
        cabin = "Cabin";
        rigging = "Rigging";
        hullDescription = "Bottom portion of a landsail. Raiders and prisoners can be carried below-deck.";
        steeringDescription = "";
        sailsDescription = "Harness the power of the wind and cruise at speeds unheard of in the wasteland.";
        skidsDescription = "Why use wheels that can breakdown when you can use skids instead?";
        navigationDescription = "Embrace innovation. Navigate the sandy wasteland like the mariners of old.";
        cabinDescription = "The ancients had wonderful machines. This one looked like a bug of some kind.";
        riggingDescription = "Sail the high sands, pirating, raiding, and murdering anyone in your path.";

        //artillery
        barrel = "Barrel";
        // Six artillery parts, named and then described in the same order as the land sail block,
        // with matching 'Description' fields.
        recoil = "Recoil System";
        trail = "Trail Assembly";
        platform = "Platform";
        suspension = "Suspension";
        sighting = "Sighting";
        barrelDescription = "The long thing that the shell comes flying out of. Reap destruction.";
        recoilDescription = "Keeps the barrel from flying off the chassis. Pretty important. ";
        trailDescription = "The part camels attach to when hauling this heavy hunk of metal around.";
        platformDescription = "Keeps the artillery placed firmly on the ground. Can also cook off of it.";
        suspensionDescription = "The wheels on the artillery go round and round.";
        sightingDescription = "Look through the sights, pray to the gods, and fire. That should do it.";

        //combat actions
        commitAtrocity = "Commit Atrocity";
        atrocityMessage = "Committing an atrocity against this settlement will reduce the number of defenders inside.";
        atrocityMessageTwo = "Good effect on target. The garrison has been significantly reduced.";
        casualties = "Casualties";
        tacticalNuke = "Nuke";
        // The three percentages (50%, 40%, 30%) are written into the description literals, not
        // read from GameData. Changing a weapon's effect leaves this text as it is until it is
        // edited here.
        tacticalNukeDescription = "Deploying a tactical nuke will reduce up to (50%) of the defenders inside this settlement.";
        mustardGas = "Gas";
        mustardGasDescription = "Deploying mustard gas will reduce up to (40%) of the defenders inside this settlement.";
        napalm = "Napalm";
        napalmDescription = "Deploying napalm will reduce up to (30%) of the defenders inside this settlement.";
        roadsideTrap = "Road Mine";
        roadsideTrapDesc = "Deploying a roadside mine will destroy any party that triggers it and also any within range (including you).";

        //actions
        action0 = "Standard Attack";
        // Action names are numbered in blocks: 0 to 10, then groups starting at 100, 120, 140,
        // 160, 180, 200, 220, 240, 300, 310, 320, 400, 500, 600 and 1000. Every actionN has an
        // actionDescN with the same number in the descriptions section below.
        action1 = "Hunker Down";
        action2 = "Breather";
        action3 = "Blood Plumber";
        action4 = "Staunch Bleeding";
        action5 = "Strength In Numbers";
        action6 = "Taunt";
        action7 = "";
        action8 = "";
        action9 = "";
        action10 = "";

        //action100
        action100 = "Heavy Swipe";
        action101 = "Go For The Eyes!";
        action102 = "Through The Seams";
        action103 = "Butcher's Smile";

        //action120
        action120 = "Heavy Chop";
        action121 = "Shearing Swing";
        action122 = "Guarded Stance";
        action123 = "Cleaveland";

        //action140
        action140 = "Heavy Bash";
        action141 = "Heart Stopper";
        action142 = "Skull Crack";
        action143 = "Bang-Cock";

        //action160
        action160 = "Heavy Swing";
        action161 = "Swing For The Fences";
        action162 = "Grand Slam";
        action163 = "Shield Hook";

        //action180
        action180 = "Heart Shot";
        action181 = "Wreck Armor";
        action182 = "Knee Cap";
        action183 = "Ventilate";
        action184 = "Pistol Whip";

        //action200
        action200 = "Heart Shot";
        // action200 holds the same name, 'Heart Shot', as action180 above. The two numbers are
        // separate fields with the same text.
        action201 = "Death Blossom";
        action202 = "Armor Piercing";
        action203 = "Head Shot";
        action204 = "Rifle Bash";

        //action220
        action220 = "Shield Bash";
        action221 = "Shields Up";

        //action240
        action240 = "Aid Kit";
        // The names action240 to action243 match the activated accessories accessory0ca to
        // accessory3ca ('Aid Kit', 'Taser', 'Inhaler', 'Bugle'). action244 is 'Bomb Vest', while
        // accessory4ca is 'Suicide Vest'.
        action241 = "Taser";
        action242 = "Inhaler";
        action243 = "Bugle";
        action244 = "Bomb Vest";

        //action300
        action300 = "Idiot's Bellow";
        // The twelve actions in the 300, 310 and 320 blocks share their names with perks:
        // action300 to action303 with perk0, perk4, perk8 and perk12; action310 to 313 with
        // perk50, 54, 58 and 62; action320 to 323 with perk100, 104, 108 and 112. Each text is a
        // separate literal.
        action301 = "Shake It Off";
        action302 = "Walking Bunker";
        action303 = "Strong Back";

        //action310
        action310 = "Risky Business";
        action311 = "Up The Gut";
        action312 = "Hold My Beer";
        action313 = "See You In Hell";

        //action320
        action320 = "How's The Breath?";
        action321 = "Pass The Tape";
        action322 = "Roll The Dice";
        action323 = "Pass The Mop";

        //action400
        action400 = "Wild Attack";

        //action500
        action500 = "Reload";
        action501 = "Retreat";

        //action600
        action600 = "Harsh Language";
        action601 = "Throw Rocks";

        //action1000
        action1000 = "Detonate Trap";
        // The action1000 and action1001 names have descriptions further down that are the only
        // strings in this method calling Raiders.PlayerOperation.GetShrewdnessBonus().
        action1001 = "Artillery Strike";

        //action descriptions
        actionDesc0 = "Standard Attack";
        // With GameData.hunkerDownBonus at 3 this reads '(+3) Armor For Duration Of Combat (1
        // Use)'. The plus sign, brackets and the '(1 Use)' note come from the literals.
        actionDesc1 = "(+" + GameData.hunkerDownBonus + ") Armor For Duration Of Combat (1 Use)";
        actionDesc2 = "Recovers Stamina";
        actionDesc3 = "Heals (" + GameData.bloodPlumberBonus + ") Hit Points";
        // The '+10%' step and the '1%' in actionDesc5 below are literal text, not GameData values.
        actionDesc4 = "Chance Of Stopping Bleeding (+10% With Each Failed Attempt)";
        actionDesc5 = "Hit Buff (1% x Number Of Surviving Friendlies) (1 Use)";
        actionDesc6 = "Taunts Enemies That Can Reach To Attack (1 Use)";
        actionDesc7 = "";
        actionDesc8 = "";
        actionDesc9 = "";
        actionDesc10 = "";

        //actionDec100
        actionDesc100 = "(-" + GameData.heavyAttackPenaltySmall + "%) Hit %" + "  ■ (+" + GameData.heavyAttackBonusSmall + ") Damage";
        // With goForTheEyesPenalty at 15 this reads '(-15%) Target Hit % For Combat Duration'. The
        // minus and percent signs come from the literals.
        actionDesc101 = "(-" + GameData.goForTheEyesPenalty + "%) Target Hit % For Combat Duration";
        actionDesc102 = "(-" + GameData.heavyAttackPenaltySmall + "%) Hit % ■ Ignores Armor Points";
        actionDesc103 = "Apply Bleeding (-" + GameData.bleedAmount + ") Hit Points Per Turn) ■ Bypass Attack Roll";

        //actionDec120
        actionDesc120 = "(-" + GameData.heavyAttackPenaltySmall + "%) Hit %" + " ■ (+" + GameData.heavyAttackBonusMedium + ") Damage";
        // actionDesc121, actionDesc161 and actionDesc201 are identical literals, including the
        // '(3)' target count written into the text.
        actionDesc121 = "Requires (3) Targets ■ No Critical Hits";
        actionDesc122 = "(+" + GameData.guardedStanceBonus + "%) Block Chance (1 Turn)";
        // Joins a hit penalty and a critical bonus. With heavyAttackPenaltyLarge at 20 and
        // cleavelandBonus at 25: '(-20%) Hit % ■ (+25%) Critical Chance'.
        actionDesc123 = "(-" + GameData.heavyAttackPenaltyLarge + "%) Hit %" + " ■ (+" + GameData.cleavelandBonus + "%) Critical Chance";

        //actionDec140
        actionDesc140 = "(-" + GameData.heavyAttackPenaltySmall + "%) Hit %" + " ■ (+" + GameData.heavyAttackBonusSmall + ") Damage";
        // With heartStopperBonus at 20 this reads '(+20%) Critical Chance'.
        actionDesc141 = "(+" + GameData.heartStopperBonus + "%) Critical Chance";
        actionDesc142 = "Stuns Target For (1 Turn) ■ Bypass Attack Roll";
        actionDesc143 = "(-" + GameData.bangCockPenalty + ") Stamina On Target For Combat Duration ■ Target Stamina Exhausted";

        //actionDec160
        actionDesc160 = "(-" + GameData.heavyAttackPenaltySmall + "%) Hit %" + " ■ (+" + GameData.heavyAttackBonusMedium + ") Damage";
        actionDesc161 = "Requires (3) Targets ■ No Critical Hits";
        // Built from the large heavy-attack penalty and bonus. actionDesc203 further down reads
        // the same two GameData fields but wraps them in different literals.
        actionDesc162 = "(-" + GameData.heavyAttackPenaltyLarge + "%) Hit %" + " ■ (+" + GameData.heavyAttackBonusLarge + ") Weapon Damage";
        // No sign is written before the number, only the brackets and '%'. With shieldHookChance
        // at 30 it reads '(30%) Chance Of Removing Shield From Target'.
        actionDesc163 = "(" + GameData.shieldHookChance + "%) Chance Of Removing Shield From Target";

        //actionDec180
        actionDesc180 = "(-" + GameData.heavyAttackPenaltySmall + "%) Hit %" + " ■ (+" + GameData.heavyAttackBonusSmall + ") Damage";
        actionDesc181 = "Reduces Target Armor To (O) ■ Bypass Attack Roll";
        actionDesc182 = "(-" + GameData.bangCockPenalty + ") Stamina On Target For Combat Duration ■ Target Stamina Exhausted";
        actionDesc183 = "Apply Bleeding (-" + GameData.bleedAmount + ") Hit Points Per Turn) ■ Bypass Attack Roll";
        actionDesc184 = "Weak Melee Attack. Useful When Out Of Ammo.";

        //actionDec200
        actionDesc200 = "(-" + GameData.heavyAttackPenaltySmall + "%) Hit %" + " ■ (+" + GameData.heavyAttackBonusMedium + ") Damage";
        actionDesc201 = "Requires (3) Targets ■ No Critical Hits";
        // With pierceArmorPenalty at 10 the text is '(-10) Hit % ■ Ignores Armor Points'. The
        // percent sign belongs to the literal after the bracket, not to the number.
        actionDesc202 = "(-" + GameData.pierceArmorPenalty + ") Hit % ■ Ignores Armor Points";
        actionDesc203 = "(-" + GameData.heavyAttackPenaltyLarge + ") Hit % ■ (+" + GameData.heavyAttackBonusLarge + ") Weapon Damage";
        actionDesc204 = "Weak Melee Attack. Useful When Out Of Ammo.";

        //actionDec220
        actionDesc220 = "Stuns Target For (1 Turn) ■ Bypass Attack Roll";
        // Reads a different GameData field from actionDesc122 but uses the same '(+N%) Block
        // Chance (1 Turn)' shape.
        actionDesc221 = "(+" + GameData.shieldsUpBonus + "%) Block Chance (1 Turn)";

        //action240
        actionDesc240 = "Heals (+" + GameData.aidKitBonus + ") Hit Points";
        actionDesc241 = "Stuns Target For (1 Turn) ■ Bypass Attack Roll";
        actionDesc242 = "(+" + GameData.inhalerBonus + ") Stamina For Duration Of Combat";
        actionDesc243 = "(+" + GameData.bugleBonus + ") Hit % For All Team Members";
        // No sign before the number, so the value shows as-is in brackets. With bombVestDamage at
        // 25: '(25) Damage To All Units ■ Cannot Use In Duel'.
        actionDesc244 = "(" + GameData.bombVestDamage + ") Damage To All Units ■ Cannot Use In Duel";

        //action300
        actionDesc300 = "(+" + GameData.idiotsBellowBonus + ") Hit Points ■ (-" + GameData.idiotsBellowPenalty + "%) Hit Chance (Combat Duration)";
        actionDesc301 = "Removes All Negative Effects";
        actionDesc302 = "(+" + GameData.walkingBunkerBonus + ") Armor Points For Duration Of Combat";
        actionDesc303 = "(+" + GameData.strongBackBonus + ") Hit Points ■ (-" + GameData.strongBackPenalty + "%) Critical Chance (Combat Duration)";

        //action310
        actionDesc310 = "(+" + GameData.riskyBusinessBonus + "%) Critical % ■ (-" + GameData.riskyBusinessPenalty + ") Armor (Combat Duration)";
        actionDesc311 = "Ignore Row Restrictions When Attacking ■ Melee Only";
        actionDesc312 = "Deal (+" + GameData.holdMyBeerBonus + ") Damage ■ Reduce Stamina To (0)";
        // The penalty is shown as the hit-point value the user is reduced to, inside brackets.
        // With seeYouInHellBonus at 10 and seeYouInHellPenalty at 1: 'Deal (+10) Damage ■ Reduce
        // Hit Points To (1)'.
        actionDesc313 = "Deal (+" + GameData.seeYouInHellBonus + ") Damage ■ Reduce Hit Points To (" + GameData.seeYouInHellPenalty + ")";

        //actionDesc320
        actionDesc320 = "(+" + GameData.howsTheBreathBonus + ") Stamina ■ Restores All Stamina On Use";
        actionDesc321 = "Heals (" + GameData.passTheTapeBonus + ") Hit Points";
        // With rollTheDiceBonus at 10: '(+10%) Critical % For Both Friendly And Enemy Fighters For
        // (1 Turn)'.
        actionDesc322 = "(+" + GameData.rollTheDiceBonus + "%) Critical % For Both Friendly And Enemy Fighters For (1 Turn)";
        actionDesc323 = "Heals (" + GameData.passTheMopBonus + ") Hit Points";

        //actionDesc400
        actionDesc400 = "Requires Only (1) Stamina Point";

        //actionDec500
        actionDesc500 = "Reloads Weapon Ammunition";
        actionDesc501 = "Retire From The Field Of Battle";

        //actionEes600
        actionDesc600 = "Use Harsh Language At Opponent (-" + GameData.harshLanguagePenalty + ") Damage Penalty)";
        actionDesc601 = "";

        //actionDesc1000
        actionDesc1000 = "Detonate Claymore Mines ■ (" + (GameData.trapDamage + Raiders.PlayerOperation.GetShrewdnessBonus()) + ") Damage To Enemy Units";
        // Same arithmetic-then-concatenate pattern as actionDesc1000, using artilleryDamage. With
        // artilleryDamage 60 and a bonus of 6 the text is 'Once Per Combat ■ Artillery Required ■
        // (66) Damage To Enemy Units'.
        actionDesc1001 = "Once Per Combat ■ Artillery Required ■ (" + (GameData.artilleryDamage + Raiders.PlayerOperation.GetShrewdnessBonus()) + ") Damage To Enemy Units";

        //perks\
        perkPointsAvailable = "Points Available";
        // Plain labels for the perk screen; the counts they label are not part of these strings.
        perkPointsSpent = "Points Spent";
        perkPointsCost = "Points Cost";
        perkPointsRequired = "Points Required";
        // Short labels for the two kinds of perk. The 'Activated During Combat' text is separate
        // from the accessory kind label 'Activated' set earlier.
        activated = "Activated During Combat";
        passive = "Passive Ability";

        //brutician perks
        perk0 = "Idiot's Bellow";
        // The perk series are numbered by class: 0 to 15 under the brutician header, 50 to 65
        // under hellion, 100 to 115 under masochist. For each number there is a perkN name, a
        // perkFlavorN quote and a perkDescN effect, so one number ties the three fields together.
        perk1 = "Leather Skin";
        perk2 = "Shield Master";
        perk3 = "Opposites Attract";
        perk4 = "Shake It Off";
        perk5 = "Head Banger";
        perk6 = "Colossus";
        perk7 = "Wild Thing";
        perk8 = "Walking Bunker";
        perk9 = "Shankers Hours";
        perk10 = "Gunning For You";
        perk11 = "Hit Me Again";
        perk12 = "Strong Back";
        perk13 = "Stubborn Bastard";
        perk14 = "To Stupid To Fall";
        perk15 = "Pack Animal";

        //brutician perk flaver
        perkFlavor0 = "\"Bravery - or stupidity - in the face of danger...\"";
        // Flavor lines are wrapped in escaped double quotes so the quote marks appear in the shown
        // text.
        perkFlavor1 = "\"Now you wear your skin like iron, your breath as hard as kerosene...\"";
        perkFlavor2 = "\"For an impenetrable shield, stand inside yourself...\"";
        perkFlavor3 = "\"Waste the damage dealer first...\"";
        perkFlavor4 = "\"It's only a flesh wound, slick...\"";
        perkFlavor5 = "\"It's an empty vessel anyhow...\"";
        perkFlavor6 = "\"Can't feel a thing...\"";
        perkFlavor7 = "\"It's easier to bleed than sweat...\"";
        perkFlavor8 = "\"Hunker down and take the pain...\"";
        perkFlavor9 = "\"Never bring a knife to a gunfight...\"";
        perkFlavor10 = "\"Never bring a gun to a knifefight...\"";
        perkFlavor11 = "\"Jag-off. Hit me again!\"";
        perkFlavor12 = "\"Weak mind.\"";
        perkFlavor13 = "\"Too stubborn to lay down...\"";
        perkFlavor14 = "\"Too stupid to lay down...\"";
        perkFlavor15 = "\"Load 'em up, he won't care...\"";

        //brutician perk descriptions
        perkDesc0 = "(+" + GameData.idiotsBellowBonus + ") Hit Points ■ (-" + GameData.idiotsBellowPenalty + ") Hit % For Duration Of Combat";
        // With leatherSkinBonus at 5 this reads '(+5) Hit Points'. The following perk descriptions
        // add a condition after the same '(+N) Hit Points' shape.
        perkDesc1 = "(+" + GameData.leatherSkinBonus + ") Hit Points";
        perkDesc2 = "(+" + GameData.shieldMasterBonus + ") Hit Points If Equipped With Shield";
        // Two GameData values are spliced in. With oppositesAttractMasochistBonus at 2 and
        // oppositesAttractMasochistTarget at 10: '(+2) Hit Points For Each Opponent With Over (10)
        // Hit Damage'.
        perkDesc3 = "(+" + GameData.oppositesAttractMasochistBonus + ") Hit Points For Each Opponent With Over (" + GameData.oppositesAttractMasochistTarget + ") Hit Damage";
        perkDesc4 = "Removes All Negative Effects";
        perkDesc5 = "(+" + GameData.headBangerBonus + ") Hit Points If Equipped With Helmet";
        perkDesc6 = "(+" + GameData.colossusBonus + ") Hit Points If Equipped With Armor";
        perkDesc7 = "(+" + GameData.wildThingBonus + ") Armor Points if Bleeding";
        perkDesc8 = "(+" + GameData.walkingBunkerBonus + ") Armor Points";
        perkDesc9 = "(-" + GameData.gunningForYouBonus + ") Damage For All Melee Attacks Against";
        perkDesc10 = "(-" + GameData.shankersHoursBonus + ") Damage For All Ranged Attacks Against";
        perkDesc11 = "(+" + GameData.hitMeAgainBonus + ") Armor Points if Injured Coming Into Combat";
        perkDesc12 = "(+" + GameData.strongBackBonus + ") Hit Points ■ (-" + GameData.strongBackPenalty + "%) Critical % For Duration Of Combat";
        // A chance and an amount share one sentence. With stubbornBastardTrigger at 25 and
        // stubbornBastardBonus at 5: '(25%) Chance Of Gaining (+5) Hit Points After Each Round'.
        perkDesc13 = "(" + GameData.stubbornBastardTrigger + "%) Chance Of Gaining (+" + GameData.stubbornBastardBonus + ") Hit Points After Each Round";
        perkDesc14 = "No Critical Damage Against";
        perkDesc15 = "Negates Stamina Penalties From Helmets, Armor, And Shields";

        //hellion perks
        perk50 = "Risky Business";
        // perk53 has the same name as perk3 in the brutician series, while its description uses
        // the separate oppositesAttractHellion GameData fields.
        perk51 = "Digging Death";
        perk52 = "Dickhead";
        perk53 = "Opposites Attract";
        perk54 = "Up The Gut";
        perk55 = "Blood Scent";
        perk56 = "Agile Mover";
        perk57 = "I Spit At Thee";
        perk58 = "Hold My Beer";
        perk59 = "Master Shredder";
        perk60 = "Wall Banger";
        perk61 = "Keen To Kill";
        perk62 = "See You In Hell";
        perk63 = "Do Unto Others";
        perk64 = "Ganker";
        perk65 = "Born To Kill";

        //hellion perk flavor
        perkFlavor50 = "\"Livin' dangerously...\"";
        // perkFlavor53 repeats perkFlavor3's quote word for word. Each is still its own literal.
        perkFlavor51 = "\"No regard for human life...\"";
        perkFlavor52 = "\"I like death so much, I don't even care if it's my own guys dying...\"";
        perkFlavor53 = "\"Waste the damage dealer first...\"";
        perkFlavor54 = "\"Shooters are pussies...\"";
        perkFlavor55 = "\"Blood alone moves me...\"";
        perkFlavor56 = "\"I work better when I can actually move...\"";
        perkFlavor57 = "\"For hate's sake...\"";
        perkFlavor58 = "\"Yeah, check this out...\"";
        perkFlavor59 = "\"Aim for the chopping block...";
        perkFlavor60 = "\"Pretty armor doesn't make a warrior...\"";
        perkFlavor61 = "\"I sort of enjoy dealing death...\"";
        perkFlavor62 = "\"I'm taking you with me\"";
        perkFlavor63 = "\"Before they do unto you...\"";
        perkFlavor64 = "\"They say I'm a team player...\"";
        perkFlavor65 = "\"Something about the duality of man...\"";

        //hellion perk descriptions
        perkDesc50 = "(+" + GameData.riskyBusinessBonus + "%) Critical %, (-" + GameData.riskyBusinessPenalty + ") Armor For Duration Of Combat";
        // With diggingDeathBonus at 3 this reads '(+3) Damage'.
        perkDesc51 = "(+" + GameData.diggingDeathBonus + ") Damage";
        perkDesc52 = "(+" + GameData.dickHeadBonus + ") Critical Damage For Every Dead Team Member";
        // With oppositesAttractHellionBonus at 2 and oppositesAttractHellionTarget at 30: '(+2)
        // Hit % For Each Opponent With Over (30) Hit Points'.
        perkDesc53 = "(+" + GameData.oppositesAttractHellionBonus + ") Hit % For Each Opponent With Over (" + GameData.oppositesAttractHellionTarget + ") Hit Points";
        perkDesc54 = "Ignore Row Restrictions With This Attack (Melee Only)";
        perkDesc55 = "(+" + GameData.bloodScentBonus + ") Damage On Bleeding Target";
        perkDesc56 = "(+" + GameData.agileMoverBonus + ") Critical Damage If Wearing Light Or Medium Armor";
        // The trigger value is shown as a hit-point threshold. With iSpitAtTheeBonus at 10 and
        // iSpitAtTheeTrigger at 20: '(+10%) Hit % If At Or Below (20) Hit Points'.
        perkDesc57 = "(+" + GameData.iSpitAtTheeBonus + "%) Hit % If At Or Below (" + GameData.iSpitAtTheeTrigger + ") Hit Points";
        perkDesc58 = "Deal (+" + GameData.holdMyBeerBonus + ") Damage During Attack, Reduce Stamina To (0)";
        perkDesc59 = "(+" + GameData.masterShredderBonus + ") Critical Damage Vs All Light and Medium Armored Targets";
        perkDesc60 = "(+" + GameData.wallBangerBonus + ") Critical Damage Vs All Heavy and Full Armored Targets";
        perkDesc61 = "(+" + GameData.keenToKillBonus + ") Initiative";
        perkDesc62 = "Deal (+" + GameData.seeYouInHellBonus + ") Damage During Attack ■ Reduce Hit Points To (" + GameData.seeYouInHellPenalty + ")";
        // With doUntoOtherBonus at 5 and doUntoOtherTrigger at 20: '(+5) Hit % If Enemy Has Over
        // (20%) Critical %'. The percent sign sits after the trigger, not after the bonus.
        perkDesc63 = "(+" + GameData.doUntoOtherBonus + ") Hit % If Enemy Has Over (" + GameData.doUntoOtherTrigger + "%) Critical %";
        perkDesc64 = "(+" + GameData.gankerBonus + ") Critical Damage For Each Team Kill";
        // With bornToKillBonus at 4 and bornToKillTrigger at 50: '(+4) Damage If Initiative Over
        // (50)'.
        perkDesc65 = "(+" + GameData.bornToKillBonus + ") Damage If Initiative Over (" + GameData.bornToKillTrigger + ")";

        //masochist perks
        perk100 = "How's The Breath?";
        // Masochist perks 100 to 115 follow the same name, flavor and description numbering as the
        // other two classes.
        perk101 = "Dog Of War";
        perk102 = "Can't Touch This";
        perk103 = "The Departed";
        perk104 = "Pass The Tape";
        perk105 = "Rock N Roll";
        perk106 = "Cornered Tiger";
        perk107 = "What's Wrong?";
        perk108 = "Roll The Dice";
        perk109 = "No Gumption";
        perk110 = "Old Sport";
        perk111 = "Shit Disturber";
        perk112 = "Pass The Mop";
        perk113 = "He Was An Asshole";
        perk114 = "Doctor Death";
        perk115 = "Grandpa Snuff";

        //masochist perk flavor
        perkFlavor100 = "\"Pretty bad, eh?\"";
        // As in the other classes, each flavor is an escaped-quote line indexed by the perk
        // number.
        perkFlavor101 = "\"Cry havoc!\"";
        perkFlavor102 = "\"You really can't...\"";
        perkFlavor103 = "\"Do you want him to chop me up and feed me to the poor?\"";
        perkFlavor104 = "\"Nothing a little tape can't solve...\"";
        perkFlavor105 = "\"Something worth doing is worth overdoing...\"";
        perkFlavor106 = "\"Try me...\"";
        perkFlavor107 = "\"You're too weak...\"";
        perkFlavor108 = "\"Let's make things really interesting...\"";
        perkFlavor109 = "\"Can't hit the broadside of a barn...\"";
        perkFlavor110 = "\"I'll take one for the team...\"";
        perkFlavor111 = "\"Let's do some real damage...\"";
        perkFlavor112 = "\"I'm really making a mess here...\"";
        perkFlavor113 = "\"Everyone celebrated a bit inside when he died...\"";
        perkFlavor114 = "\"For every reaction...\"";
        perkFlavor115 = "\"Culling the ranks...\"";

        //masochist perk descriptions
        perkDesc100 = "(+" + GameData.howsTheBreathBonus + ") Stamina During Combat ■ Restores All Stamina On Use";
        // With dogOfWarBonus at 3 this reads '(+3) Stamina'.
        perkDesc101 = "(+" + GameData.dogOfWarBonus + ") Stamina";
        // With cantTouchThisBonus at 10: '(+10%) Block Chance (Effective Only If Non-Ranged Weapon
        // Is Equipped)'.
        perkDesc102 = "(+" + GameData.cantTouchThisBonus + "%) Block Chance (Effective Only If Non-Ranged Weapon Is Equipped)";
        perkDesc103 = "(+" + GameData.theDepartedBonus + ") Damage To Team For Every Dead Team Member (Does Not Stack)";
        perkDesc104 = "Heals (" + GameData.passTheTapeBonus + ") Hit Points";
        perkDesc105 = "(+" + GameData.rockAndRollBonus + ") Hit Points To Any Team Member Afflicted With A Disease (Does Not Stack)";
        perkDesc106 = "(+" + GameData.corneredTigerBonus + ")  Hit Points To Any Team Member Afflicted With An Injury (Does Not Stack)";
        // This bonus value is shown behind a minus sign from the literal. With whatsWrongBonus at
        // 2: '(-2) Damage All Opposing Units (Stacks With Up To 5 Other Bruticians)'.
        perkDesc107 = "(-" + GameData.whatsWrongBonus + ") Damage All Opposing Units (Stacks With Up To 5 Other Bruticians)";
        perkDesc108 = "(+" + GameData.rollTheDiceBonus + "%) Critical % For Both Friendly And Enemy Fighters (Does Not Stack)";
        perkDesc109 = "(+" + GameData.noGumptionBonus + ") Damage With Each Enemy Attack Against Missed Or Grazed";
        // The trigger comes first as a threshold, then the bonus. With oldSportTrigger at 10 and
        // oldSportBonus at 3: 'If Hit Points (10) Or Below ■ (+3) Damage To Team For Combat
        // Duration (Does Not Stack)'.
        perkDesc110 = "If Hit Points (" + GameData.oldSportTrigger + ") Or Below ■ (+" + GameData.oldSportBonus + ") Damage To Team For Combat Duration (Does Not Stack)";
        perkDesc111 = "(+" + GameData.shitDisturberBonus + ") Damage To Every Team Member (Stacks With Up To 5 Other Bruticians)";
        perkDesc112 = "Heals (" + GameData.passTheMopBonus + ") Hit Points";
        perkDesc113 = "(+" + GameData.heWasAnAssholeBonus + ") Hit % To Team If Dead";
        perkDesc114 = "(+" + GameData.doctorDeathBonus + ") Damage Increase With Each Heal Or Stamina Recovery Action Used";
        // The level threshold '(20)' is written in the literal; only the bonus comes from
        // GameData.
        perkDesc115 = "(+" + GameData.grandpaSnuffBonus + ") Hit % Against A Target Over Level (20)";

        //special traits
        produceHauler = "Produce Hauler";
        // tradesman holds 'Captive', not a singular form of the 'Tradesmen' text above it.
        tradesmen = "Tradesmen";
        tradesman = "Captive";
        hostage = "Hostage";
        specialists = "Specialists";

        //tradesmen
        carpenter = "Carpenter";
        // These tradesman names are read again by the building requirement strings further down,
        // such as stableReq and breweryReq. They must stay assigned before that block.
        madame = "Madame";
        brewer = "Brewer";
        surgeon = "Surgeon";
        engineer = "Engineer";
        preserver = "Preserver";
        weaponsmith = "Weaponsmith";
        stableHand = "Stablehand";
        stitcher = "Stitcher";
        chemist = "Chemist";
        gunsmith = "Gunsmith";
        butcher = "Butcher";
        counterfeiter = "Counterfeiter";
        lizardHunter = "Lizard Hunter";
        skinFiend = "Skin Fiend";
        scrapHauler = "Scrap Hauler";
        saltpeterDiviner = "Saltpeter Diviner";
        tireKicker = "Tire Kicker";
        jester = "Jester";
        scribe = "Scribe";
        garbageDiver = "Garbage Diver";
        ratCatcher = "Rat Catcher";
        falconer = "Falconer";
        cartographer = "Cartographer";
        porter = "Porter";
        herald = "Herald";
        diplomat = "Diplomat";
        spy = "Spy";
        plastician = "Plastician";
        armorsmith = "Armorsmith";
        tanner = "Tanner";
        scrapSmelter = "Smelter";

        //special descriptions
        sd0 = "Reduces building construction by (-" + GameData.carptenterBonus + ") hours (new buildings only)";
        sd1 = "";
        // The building names in these 'Required for …' sentences are typed into each literal. They
        // are not read from the building fields such as brewery or hospital, which are assigned
        // only further down.
        sd2 = "Required for building a Brewery";
        sd3 = "Required for crafting Armor";
        sd4 = "Required for building a Hospital";
        sd5 = "Required for building a Siege Factory";
        sd6 = "Required for building a Salt Shack";
        sd7 = "Required for crafting Weapons";
        sd8 = "Required for building a Stable";
        sd9 = "Required for building a Sweat Shop";
        sd10 = "Required for building an Ammo Press";
        sd11 = "Required for crafting Ranged Weapons";
        sd12 = "Required for building a Butcher";
        sd13 = "Required for building a Counterfeit Shop";
        sd14 = "Required for building a Brothel";
        // With fearFromScribe at 2 this reads 'Generates (2)  Fear daily', with two spaces from
        // the literal before 'Fear'.
        sd15 = "Generates (" + GameData.fearFromScribe + ")  Fear daily";
        sd16 = "Provides raiders with (" + GameData.moraleJester + ") Morale daily";
        sd17 = "Gathers (" + GameData.meatGatherAmount + ") Meat daily";
        sd18 = "Gathers (" + GameData.garbageGatherAmount + ") Garbage daily";
        sd19 = "Increases the sickness resistance of raiders";
        // 'Doubles' is fixed wording in the literal, not tied to a GameData multiplier.
        sd20 = "Doubles the ransom amount of captured hostages";
        sd21 = "";
        sd22 = "Provides information on settlement activity and  reveals all parties on map.";
        sd23 = "Required for building a Plastics Mold";
        sd24 = "Required for building a Tannery.";
        sd25 = "Required for building a Smelter.";
        sd26 = "Gathers (" + GameData.hideGatherAmount + ") Hides daily";
        sd27 = "Gathers (" + GameData.scrapGatherAmount + ") Scrap daily";
        sd28 = "Gathers (" + GameData.saltpeterGatherAmount + ") Saltpeter daily";
        sd29 = "Gathers (" + GameData.rubberGatherAmount + ") Rubber daily";
        // After sd29 the series continues at 100, 102, 103 and 104; no sd101 is assigned in this
        // method.
        sd100 = "Increases the visibility radius of party";
        // With porterWeightBonus at 50 this reads 'Increases weight capacity of party by (50)'.
        sd102 = "Increases weight capacity of party by (" + GameData.porterWeightBonus + ")";
        sd103 = "Unlocks scouting ability for enemy settlements and parties.";
        sd104 = "Increases maximum Fear  (+" + GameData.fearBonusFromHerald + ")";

        //buildings
        holdingPen = "Holding Pen";
        // Building display names. Several differ from their field names, such as arena ('Fight
        // Pit') and chopHouse ('Chophouse').
        stable = "Stable";
        wateringHole = "Watering Hole";
        brewery = "Brewery";
        hospital = "Hospital";
        vault = "Vault";
        sweatShop = "Sweat Shop";
        saltingShack = "Salting Shack";
        warehouse = "Warehouse";
        barracks = "Barracks";
        siege = "Siege";
        siegeFactory = "Siege Factory";
        chopHouse = "Chophouse";
        ammoPress = "Ammo Press";
        counterfeitShop = "Counterfeit Shop";
        brothel = "Brothel";
        longhouse = "Longhouse";
        well = "Well";
        waterWorks = "Water Works";
        plasticsRecycler = "Plastic Recycler";
        tannery = "Tannery";
        furnace = "Furnace";
        armorShop = "Armor Shop";
        blackSmith = "Blacksmith";
        metalPress = "Metal Press";
        gamblingDen = "Gambling Den";
        arena = "Fight Pit";
        buildingIsBeingBuilt = "A building is being constructed.";
        fortifications = "Fortifications";
        // The wording of this explanation is close to tt523 further down, but the two are separate
        // literals.
        fortificationsDefenseInfo = "Number of attackers that will be wounded when attacking";
        defense = "Defense";
        totalDefense = "Total Defense";
        // Two window-closing messages that differ only in 'Party' and 'Garrison'.
        tooManyInParty = "Cannot Close Window - Too Many Raiders In Party";
        tooManyInGarrison = "Cannot Close Window - Too Many Raiders In Garrison";

        //buildings descriptions
        holdingPenDesc = "\"The place isn't built for comfort...\"\n■ Increases captive capacity of hideout and prevents escape.";
        // Every building description here follows one shape: a quoted flavor line in escaped
        // quotes, then \n and a line opening with '■' that states the effect.
        stableDesc = "\"The place is covered in shit, but it keeps us fed...\"\n■ Increases cattle and camel holding capacity.";
        wateringHoleDesc = "\"Attracts all the scumbags.\"\n■ Allows for the recruitment of raiders from the region.";
        breweryDesc = "\"The most important building...\"\n■ Converts grain into beer necessary for survival.";
        sweatShopDesc = "\"Keep 'em spinning.\"\n■ Converts raw cotton into cloth bales needed for crafting.";
        chophouseDesc = "\"I think the butcher likes his job a bit too much...\"\n■ Converts cattle into consumable meat.";
        chemistDesc = "\"Avoid the chemist, he's an odd one...\"\n■ Converts saltpeter into weapon ammunition.";
        plasticRecyclerDesc = "\"Plastic is like gold out here...\"\n■ Converts garbage into plastic needed for crafting.";
        tanneryDesc = "\"The place stinks. Like really stinks.\"\n■ Converts animal hide into leather needed for crafting.";
        furnaceDesc = "\"As if it wasn't already hot enough out here...\"\n■ Converts scrap metal into ingots needed for crafting.";
        hospitalDesc = "\"Say, got any morphine?\"\n■ Decreases wound healing time as well as clearing/preventing all diseases.";
        vaultDesc = "\"Because raiders aren't the most trustworthy lot...\"\n■ Lowers the amount of chip loss stemming from daily graft.";
        saltingShackDesc = "\"Some raiders like raw meat. They get sick a lot.\"\n■ Preserved food increases sickness resistance.";
        warehouseDesc = "\"A place to put shit.\"\n■ Increases the resource storage capacity of hideout.";
        // The number is joined without a sign or brackets, directly after '■ '. With barracksBonus
        // at 5 the second line reads '■ 5 garrison capacity of hideout and captured locations.'
        barracksDesc = "\"A place to put the feet up.\"\n■ " + GameData.barracksBonus + " garrison capacity of hideout and captured locations.";
        siegeFactoryDesc = "\"Some really good stuff is built here.\"\n■ Allows for the building of siege weapons and roadside traps.";
        counterfeitShopDesc = "\"A chip made illicitly is always sweeter than a chip made honestly...\"\n■ Organization gains daily Chips from counterfeiting.";
        weaponsmithDesc = "\"Nothing like a good and savage weapon by your side.\"\n■ Allows for the crafting of melee weapons.";
        metalPressDesc = "\"Some people think projectile weapons are for wimps...\"\n■ Allows for the crafting of projectile weapons.";
        brothelDesc = "\"What goes on in here, stays in here.\"\n■ Raiders gain morale from whoring.";
        armorsmithDesc = "\"Those who don't wear armor, they die...\"\n■ Allows for the crafting of armor and helmets.";
        gamblingDenDesc = "\"All you need is a chip and a chair...\"\n■ Organization gains daily Chips from gambling.";
        arenaDesc = "\"A little harmless entertainment after a long day.\"\n■ All garrison and party raiders gain daily experience.";
        // With longHouseLeadershipPoints at 2 the effect line reads '■ Provides (2) leadership
        // points upon construction and bonus leader Hit Points.'
        longhouseDesc = "\"Admire the true seat of power...\"\n■ Provides (" + GameData.longHouseLeadershipPoints + ") leadership points upon construction and bonus leader Hit Points.";
        wellDesc = "\"Because even a raider has to drink water sometimes...\"\n■ Generates water from hideout at a faster rate.";
        waterWorksDesc = "\"It's better when water isn't brown...\"\n■ Potable water increases sickness resistance.";

        //building requirements
        holdingPenReq = "None";
        // Appends ' required.' to the stableHand text set in the tradesmen block, giving
        // 'Stablehand required.'. The same pattern builds the other requirement strings from
        // brewer, surgeon, stitcher and so on. If one of these lines were moved above its
        // tradesman line, it would copy that field's earlier value. A null there would be treated
        // as empty by C# concatenation, leaving only ' required.'.
        stableReq = stableHand + " required.";
        // 'None' is a fresh literal on each of these lines, not the none field assigned much
        // further down.
        wateringHoleReq = "None";
        breweryReq = brewer + " required.";
        hospitalReq = surgeon + " required.";
        vaultReq = "None";
        sweatShopReq = stitcher + " required.";
        saltingShackReq = preserver + " required.";
        warehouseReq = "None";
        barracksReq = "None";
        siegeFactoryReq = engineer + " required.";
        butchersReq = butcher + " required.";
        ammoPressReq = chemist + " required.";
        counterfeitShopReq = counterfeiter + " required.";
        weaponShopReq = weaponsmith + " required.";
        metalPressReq = gunsmith + " required.";
        brothelReq = madame + " required.";
        plasticsRecyclerReq = plastician + " required.";
        tanneryReq = tanner + " required.";
        smelterReq = scrapSmelter + " required.";
        armorShopReq = armorsmith + " required.";
        gamblingDenReq = "None";
        arenaReq = "None";
        longhouseReq = "None";
        wellReq = "None";
        waterWorksReq = "None";

        //building requirements
        holdingPenCraft = "None";
        // Despite the repeated header, these hold input resource names such as 'Barley', 'Cotton'
        // and 'Scrap', written as literals. The barley, cotton and scrap fields are assigned only
        // in the resource labels further down. Pointing these lines at those fields would need
        // that block moved above this one.
        stableCraft = "None";
        wateringHoleCraft = "None";
        breweryCraft = "Barley";
        hospitalCraft = "None";
        vaultCraft = "None";
        sweatShopCraft = "Cotton";
        saltingShackCraft = "None";
        warehouseCraft = "None";
        barracksCraft = "None";
        siegeFactoryCraft = "None";
        butchersCraft = "Cattle/Camels";
        ammoPressCraft = "Saltpeter";
        counterfeitShopCraft = "None";
        weaponsmithCraft = "None";
        gunsmithCraft = "None";
        brothelCraft = "None";
        plasticsRecyclerCraft = "Garbage";
        tanneryCraft = "Hide";
        smelterCraft = "Scrap";
        armorsmithCraft = "None";
        gamblingDenCraft = "None";
        arenaCraft = "None";
        longhouseCraft = "None";
        wellCraft = "None";
        waterWorksCraft = "None";

        //building outputs
        holdingPenCraft2 = "Capacity/Security";
        // Output labels, named with the same stems as the input labels above plus '2'. A few stems
        // differ from the requirement fields, such as butchers and weaponsmith.
        stableCraft2 = "Livestock Capacity";
        wateringHoleCraft2 = "Recruits Available";
        breweryCraft2 = "Beer Produced";
        hospitalCraft2 = "Healing";
        vaultCraft2 = "Theft Reduction";
        sweatShopCraft2 = "Cloth Produced";
        saltingShackCraft2 = "Sickness Reduction";
        warehouseCraft2 = "Resource Capacity";
        barracksCraft2 = "Garrison Capacity";
        siegeFactoryCraft2 = "Crafting Success";
        butchersCraft2 = "Meat Produced";
        ammoPressCraft2 = "Ammo Produced";
        counterfeitShopCraft2 = "Chips Produced";
        weaponsmithCraft2 = "Crafting Success ";
        gunsmithCraft2 = "Crafting Success";
        brothelCraft2 = "Morale Gained";
        plasticRecyclerCraft2 = "Plastic Produced";
        tanneryCraft2 = "Leather Produced";
        smelterCraft2 = "Steel Produced";
        armorsmithCraft2 = "Crafting Success";
        gamblingDenCraft2 = "Chips";
        arenaCraft2 = "Raider XP Gain";
        longhouseCraft2 = "Leader Hit Points";
        wellCraft2 = "Water Produced";
        waterWorksCraft2 = "Disease Reduction";

        //fortifications
        ditch = "Ditch";
        // Labels for the five fortification types, the construction notice and the siege machine
        // name 'Sieger'.
        pikes = "Pikes";
        walls = "Walls";
        mounds = "Mounds";
        gate = "Gate";
        bunker = "Bunker";
        fortificationBeingBuilt = "A fortification is being built";
        siegeMachine = "Sieger";

        //fortifications descriptions
        ditchDesc = "A treacherous dirt ditch beyond the perimeter.";
        // Descriptions for the fortifications above, plus citadelDesc, which has no matching label
        // in the fortifications list.
        pikesDesc = "Surrounding line of defensive pikes.";
        wallsDesc = "Sturdy defensive walls surrounding the area.";
        moundsDesc = "A dirt mound outside the perimeter.";
        gateDesc = "Solid gate and sandbags creating a chokepoint.";
        citadelDesc = "An inner structure to retreat into.";

        //fortification requirements
        ditchReq = "Need: None";
        // With pikesResources at 20 this reads 'Need: Wood (20)'.
        pikesReq = "Need: Wood (" + GameData.pikesResources + ")";
        moundsReq = "Need: None";
        // Two GameData values in one line. With gateWoodResources at 30 and gateMetalResources at
        // 10: 'Need: Wood (30), Scrap (10)'. wallsReq and citadelReq follow the same shape with
        // their own fields.
        gateReq = "Need: Wood (" + GameData.gateWoodResources + "), Scrap (" + GameData.gateMetalResources + ")";
        wallsReq = "Need: Wood (" + GameData.wallsWoodResources + "), Scrap (" + GameData.wallsMetalResources + ")";
        citadelReq = "Need: Wood (" + GameData.citadelWoodResources + "), Scrap (" + GameData.citadelMetalResources + ")";

        //other
        perks = "Perks";
        promote = "Promote";
        demote = "Demote";
        spouse = "Spouse";
        makeSpouse = "Make This Raider One Of Your Spouses";
        randomStatBonus = "Random Stat Bonus To Leader";
        marriedToLeader = "Married To Leader";
        level = "Level";
        levelling = "Levelling";
        experience = "Experience";
        newLevel = "New Level";
        skillPoints = "Skill Points";
        leadership = "Leadership";
        leadershipPoints = "Leadership Points";
        // Two-letter stat abbreviations, distinct from the full-word labels such as hitPoints and
        // movementPoints below.
        hp = "HP";
        mp = "MP";
        ap = "AP";
        diseases = "Diseases";
        sickness = "Sickness";
        injuries = "Injuries";
        permanentInjuries = "Permanent";
        initiative = "Initiative";
        hitPoints = "Hit Points";
        stamina = "Stamina";
        attackPoints = "Attack Points";
        movementPoints = "Movement";
        hitChance = "Hit Chance";
        hitDamage = "Hit Damage";
        damage = "Damage";
        melee = "Melee";
        ranged = "Ranged";
        reserves = "Reserves";
        criticalChance = "Critical Chance";
        criticalDamage = "Critical Damage";
        bravery = "Bravery";
        age = "Age";
        ethnicity = "Ethnicity";
        origin = "Origin";
        born = "Born";
        wasKilled = "was killed";
        blockChance = "Block Chance";
        stunned = "Stunned";
        chanceToBeHit = "Hit % Against";
        noActions = "No Actions";
        turn = "Turn";
        exhausted = "Exhausted";
        // The ten morale words are numbered from 1, not 0, and run from worst ('Suicidal') to best
        // ('Rhapsodic').
        morale1 = "Suicidal";
        morale2 = "Wretched";
        morale3 = "Melancholy";
        morale4 = "Disquieted";
        morale5 = "Unsatisfied";
        morale6 = "Satisfied";
        morale7 = "Appeased";
        morale8 = "Blithe";
        morale9 = "Sprightly";
        morale10 = "Rhapsodic";
        rank = "Rank";
        // Rank titles numbered 0 to 3 in ascending order. The 'Special' rank text and its rule
        // follow as separate fields.
        rank0 = "Dog Shit";
        rank1 = "Sergeant";
        rank2 = "Lieutenant";
        rank3 = "Generalissimo";
        animal = "Mangy Animal";
        special = "Special";
        rankSpecialDesc = "Will Never Run Away Due To Low Morale";
        rankAllStats = "All Other Stats";
        onFoot = "On Foot";
        mounted = "Mounted";
        unitClass = "Class";
        // Class names, each with a first-person description below in escaped quotes.
        brutician = "Brutician";
        hellion = "Hellion";
        masochist = "Masochist";
        bruticianDescription = "\"Some consider me a healer, others an inspirer. Whatever I am, you can't lose with me in your group.\"";
        hellionDescription = "\"I enjoy hurting others. Havoc will be wrought and blood shall be spilled when I wade into battle.\"";
        masochistDescription = "\"I don't mind a bit of pain. You could try and take me down, but you might hurt yourself.\"";
        // l0Name to l11Name give the twelve leadership area names. Each pairs by number with the
        // lN description that follows, so l11Name 'Shrewdness' goes with l11.
        l0Name = "Negotiation";
        l1Name = "Aggression";
        l2Name = "Determination";
        l3Name = "Organization";
        l4Name = "Logistics";
        l5Name = "Subterfuge";
        l6Name = "Mobilization";
        l7Name = "Charisma";
        l8Name = "Cruelty";
        l9Name = "Motivation";
        l10Name = "Greed";
        l11Name = "Shrewdness";
        // Each leadership description is a quoted flavor line, \n, then a '■' line with the
        // effect. l0 and l6 splice in no GameData value.
        l0 = "\"Born with a silver tongue...\"\n■ Lowers The Bribe Amount Required To Break Contact From Enemy Parties.";
        // With leadership1 at 2 the effect line reads '■ Increases Fear Gain (+2) From Wasteland
        // Attacks Per Point Spent.'
        l1 = "\"Tales of your exploits resound throughout the wasteland...\"\n■ Increases Fear Gain (+" + GameData.leadership1 + ") From Wasteland Attacks Per Point Spent.";
        l2 = "\"More guts than a slaughterhouse...\"\n■ Increases Weight Capacity (+" + GameData.leadership2 + ") Of Party Per Point Spent.";
        l3 = "\"Pay attention to the smallest detail...\"\n■ (-" + GameData.leadership3 + ") Hour Build Time Of Hideout Structures.";
        l4 = "\"The line between disorder and order lies in logistics...\"\n■ Increases Raiders Slots (+" + GameData.leadership4 + ") Of Party Per Point Spent.";
        // With leadership5 at 5 this reads '■ Lowers Wasteland Vigilance Gain (-5%) Per Point
        // Spent.'
        l5 = "\"Just keep your voice low...\"\n■ Lowers Wasteland Vigilance Gain (-" + GameData.leadership5 + "%) Per Point Spent.";
        l6 = "\"Speed is the essence of war...\"\n■ Increases Party Movement Speed Per Point Spent.";
        l7 = "\"Your followers would walk through hell in a gasoline suit for you...\"\n■ Increases Morale Gain (+" + GameData.leadership7 + ") For All Raiders Per Point Spent.";
        l8 = "\"Nature is mean, I'm meaner...\"\n■ Increases Maximum Fear (+" + GameData.leadership8 + ") Per Point Spent.";
        l9 = "\"Be better or I'll kick your ass...\"\n■ (+" + GameData.leadership9 + ") Experience Gain Of Raiders Per Point Spent.";
        l10 = "\"A chip looted is a chip earned...\"\n■ Increases Chips (+" + GameData.leadership10 + ") From Loot Per Point Spent.";
        // l11Name is 'Shrewdness', the same word as in the
        // Raiders.PlayerOperation.GetShrewdnessBonus() call that actionDesc1000 and actionDesc1001
        // add to their damage figures.
        l11 = "\"Inflict pain from a distance...\"\n■ (+" + GameData.leadership11 + ") Artillery And Trap Damage Per Point Spent.";
        // Game setup explanations, numbered gs0 to gs10. gs9 embeds newGovernmentalAuthority and
        // contains escaped quotes around 'Never'.
        gs0 = "Determines the amount of scavenge available from tiles.";
        gs1 = "Amount of Chips in your organization at game start.";
        gs2 = "Determines the amount of time required to build structures and fortifications in owned locations.";
        gs3 = "Determines how much your actions will raise the Wasteland Vigilance (lower Vigilance is easier).";
        gs4 = "Determines how much Fear will be gained from your actions (higher Fear is easier).";
        // The ten-digit length stated here is repeated in seedFailure further down. Both are
        // literals and have to be kept in step by hand.
        gs5 = "A random map will be generated, however you can enter your own 10-digit map seed instead.";
        gs6 = "Determines how much food, water, and beer raiders in your party will consume each day.";
        gs7 = "Determines if leadership succession will be allowed or not. If your character dies without succession on, the game is over.";
        gs8 = "Determines if your raiders will be fully equipped with armor, helmets, and accessories at game start.";
        gs9 = "How many days you have before the " + newGovernmentalAuthority + " deploys their forces to the wasteland to stop you (large invasion event).\nSelecting \"Never\" will disable this event for your playthrough. Note that this is just an event and that you can keep playing the game after - if you survive.";
        gs10 = "The quality of raider recruits based on starting stats - hardened raiders will have bonuses to starting stats.";
        food = "Food";
        // Resource labels. The matching descriptions follow as separate fields ending in 'Desc'.
        drink = "Drink";
        water = "Water";
        crafting = "Crafting";
        modifications = "Modifications";
        inventory = "Inventory";
        transport = "Transport";
        cotton = "Cotton";
        wood = "Wood";
        camels = "Camels";
        cattle = "Cattle";
        barley = "Barley";
        cloth = "Cloth";
        meat = "Meat";
        beer = "Beer";
        ammo = "Ammo";
        saltpeter = "Saltpeter";
        garbage = "Garbage";
        hide = "Hide";
        scrap = "Scrap";
        plastic = "Plastic";
        leather = "Leather";
        steel = "Steel";
        rubber = "Rubber";
        scavenge = "Scavenge";
        scavenging = "Scavenging";
        slaves = "Slaves";
        nothingMoreToScavenge = "Nothing more here to scavenge.";
        itemsToScavenge = "There are some items here you can scavenge.";
        notEnoughResources = "Not enough resources";
        // The consumable descriptions add a bracketed note on a second line through \n; the
        // crafting resources below are single lines.
        waterDesc = "Required for surviving in the harsh desert wasteland.\n(Only raiders in party require water)";
        beerDesc = "Because drinking just water is for pussies.\n(Only raiders in party require beer)";
        meatDesc = "Cows, lizards, buzzards, people - meat is meat, yeah?\n(Only raiders in party require meat)";
        cottonDesc = "Cotton grown in the desert to eventually be spun into cloth.";
        woodDesc = "Dead organic matter used to construct weapons and dwellings.";
        camelDesc = "Rider meet camel, camel meet rider.";
        cattleDesc = "Walking, shitting ration packs.";
        barleyDesc = "You can't eat the shit so you might as well make beer from it.";
        ammoDesc = "Boom-stick projectiles - will kill a man standing.\n(Party raiders will used party ammo while garrison raiders will use hideout ammo)";
        clothDesc = "Used for crafting armor, helmets and shields.";
        saltpeterDesc = "Used for crafting boom-stick projectiles.";
        garbageDesc = "Valuable plastics can be obtained from the refuse of the ancients.";
        hideDesc = "The hides for crafting armor come (mostly) from animals.";
        scrapDesc = "The machine refuse of the ancients can be reconstituted into steel.";
        plasticDesc = "Used for crafting weapons, armor, helmets, and other items.";
        leatherDesc = "Used for crafting armor, helmets, shields, and other items.";
        steelDesc = "Used for crafting weapons, armor, helmets, shields, and other items.";
        rubberDesc = "Supple materials from the old ones, used for crafting landsails and siege machines.";
        ransom = "Ransom";
        execute = "Execute";
        free = "Free";

        h1Name = "Lawyer";
        // The hostage occupation names start at h1Name, not h0Name, and run to h21Name.
        h2Name = "Dog Whisperer";
        h3Name = "Basket Weaver";
        h4Name = "Preacher";
        h5Name = "Snake Charmer";
        h6Name = "Philosopher";
        h7Name = "Gentleman";
        h8Name = "Monk";
        h9Name = "Shaman";
        h10Name = "Sculptor";
        h11Name = "Paper Pusher";
        h12Name = "Wedding Planner";
        h13Name = "Fortune Teller";
        h14Name = "Spoiled Son";
        h15Name = "Ballet Dancer";
        h16Name = "Nephew Of Mayor";
        h17Name = "Niece Of Mayor";
        h18Name = "Art Appraiser";
        h19Name = "Gossip";
        h20Name = "Poet";
        h21Name = "Dandy";

        //PROMPTS
        cautionWithAttack = "\"Are you sure you wanna do this? There sure looks like a lot of 'em...\"\n\nProceed with the fight?";
        // Each prompt ends with \n\n before the question, leaving a blank line between the quoted
        // remark and the yes/no question.
        proceedWithAttack = "\"Now you're talking! Let's waste these bastards!\"\n\nProceed with the fight?";
        proceedWithRaze = "\"It'll be my pleasure wiping this filthy abomination off the map forever.\"\n\nProceed With Destroying?";
        proceedWithDeclaration = "\"You have done it. You have the requirements to declare yourself governor of the wasteland. It'll be all yours after this.\"\n\nProceed With Declaration?";
        proceedWithLeak = "\"This will reveal the location of your hideout to the wasteland and open it up for potential attack.\"\n\nDo You Wish To Proceed?";
        proceedWithRetire = "\"Please don't go. The raiders need you. The raiders look up to you.\"\n\nProceed with retirement?";
        proceedWithButcher = "\"Looks like long pig's on the menu tonight, boys!\" \n\nProceed with butchering your raider?";
        // Asks about exiling, despite the Release in its name; the release and exile labels near
        // the top are separate fields.
        proceedWithRelease = "\"You don't know what it's like out there! Please don't exile me! Fucking shit, I'll do anything! Please!\" \n\nProceed with exiling your raider?";
        proceedWithButcherDog = "\"Looks like doggy's on the menu tonight, boys!\" \n\nProceed with butchering animal?";
        proceedWithReleaseDog = "\"Arf, arf arf? Arf! Arf?!\" \n\nProceed with exiling animal?";
        proceedWithButcherPig = "\"Looks like real pig's on the menu tonight, boys!\" \n\nProceed with butchering animal?";
        proceedWithReleasePig = "\"Oink? Oink, snort, oink?!\" \n\nProceed with exiling animal?";
        proceedWithMarry = "You fashion a ring and contemplate giving it to one of your raiders... \n\nProceed with adding raider to your stable of spouses?";
        // Both surrender prompts are plain sentences without quoted speech, unlike the prompts
        // above them.
        proceedWithSurrender = "Surrendering this location will transfer its garrison to your hideout or another captured location, if there is room.\n\nProceed with surrendering location?";
        proceedWithSurrenderBattle = "Surrendering this battle will subject your remaining raiders to capture or execution.\n\nProceed with surrendering battle?";
        proceedWithIssueChallenge = "You look to the west and contemplate challenging the " + newGovernmentalAuthority + " to begin their attacks early. It will be a hell of a battle though.\n\nProceed with the challenge?";
        allOverLawbreaker = "\"It's all over, lawbreaker! Your spree is at an end.\"";

        movementSpeedSlower = "Movement Speed Slower";
        spyRequired = "Spy required";
        wasFreed = "was liberated (hideout)";
        wantsToJoinYourOrganization = "wants to join";
        openCombatLog = "Open Combat Log";
        closeCombatLog = "Close Combat Log";
        and = "and";
        chips = "Chips";
        diceRoll = "Roll";
        // Two progress messages, each ending in '...'.
        savingGame = "Saving Game...";
        loadingGame = "Loading Game...";
        modsAttached = "Modifications Attached";
        homeBaseName = "Sunhorn Retreat";
        ammoCapacity = "Ammo Capacity";
        weight = "Weight";
        purchased = "Purchased";
        demanded = "Demanded";
        produced = "Produced";
        scavenged = "Scavenged";
        looted = "Looted";
        scoutingReport = "Scouting Report";
        partyEncounter = "Party Encounter";
        daily = "Daily";
        // upfront holds 'Hire'; the field name and the text differ.
        upfront = "Hire";
        warning = "Warning";
        attackInjuries = "One or more of your raiders was injured by";
        wmdExposure = "WMD exposure";
        cannotAfford = "Cannot Afford";
        recruited = "Recruited";
        unitLimit = "Unit Limit";
        captives = "Captives";
        personsOfInterest = "People Of Interest";
        party = "Party";
        general = "General";
        next = "Next";
        defectors = "Defectors";
        villages = "Locations";
        hideout = "Hideout";
        availableManpower = "Available Manpower";
        fullCapacity = "Full capacity";
        notEnoughManpower = "No manpower in hideout to assign";
        notEnoughResourceInput = "Not enough raw/input resources available";
        notEnoughCapacity = "Cannot reduce manpower without exceeding output capacity";
        available = "Available";
        productionPerDay = "Production";
        // Holds the same text as raiderLeader near the top; the two are independent fields.
        servedAsLeader = "Raider Leader";
        day = "day";
        // day, days and daysMenu are three separate forms: singular lower case, '(s)' plural, and
        // a capitalised menu label.
        days = "day(s)";
        daysMenu = "Days";
        never = "Never";
        month = "month";
        combat = "Combat";
        vigilance = "Vigilance";
        wastelandVigilance = "Wasteland Vigilance";
        // Six vigilance level names numbered One to Six in ascending order of alarm.
        vigilanceOne = "Relaxed";
        vigilanceTwo = "Cautious";
        vigilanceThree = "Alarmed";
        vigilanceFour = "Stirring";
        vigilanceFive = "Mobilized";
        vigilanceSix = "Militant";
        conquered = "Conquered";
        fear = "Fear";
        fearRequired = "Fear Required";
        fearCost = "Fear Cost";
        enemy = "Enemy";
        attackers = "Attackers";
        cost = "Cost";
        price = "Price";
        amount = "Amount";
        earnings = "Lifetime Earnings";
        expenses = "Lifetime Expenses";
        total = "Total";
        chooseTarget = "Choose Target";
        labor = "Labor";
        foodStocks = "Food Stocks";
        alcohol = "Alcohol";
        prisoners = "Prisoners";
        prisoner = "Prisoner";
        prison = "Prison";
        noble = "Nobles";
        none = "None";
        // The two 'Party Not At Or Close Enough' messages differ only in 'Hideout' versus
        // 'Location'.
        partyMustBeParkedHideout = "Party Not At Or Close Enough To Hideout";
        partyMustBeParkedLocation = "Party Not At Or Close Enough To Location";
        noSchematicsFound = "No Schematics Found";
        attachModOnCraftingScreen = "Attach Mod To Appropriate Item From Crafting Screen";
        canOnlyAddIfRoomInParty = "Can Only Be Added If Room In Party";
        each = "Each";
        // The minimum of 5 is written into the literal, not read from GameData.
        minimumManpower = "(Minimum 5 Unassigned Manpower Required For Construction)";
        nearStorageCapacity = "near or at storage capacity.";
        accessoryWood = "Gathers (20) Wood daily.";
        accessoryScrap = "Gathers (20) Scrap daily.";
        ammoStoresGood = "Hideout ammunition stores adequate";
        ammoStoresLow = "Hideout ammunition stores getting low";
        raidersAvailableForHire = "Raiders available for hire";
        roomInGarrison = "Room in garrison for more raiders";
        generatedPerDay = "generated per day.";
        newRecruitsIn = "New Recruits In";
        newRecruitsInTheWateringHole = "New raiders for recruit in the watering hole.";
        wateringHoleMustBeBuilt = "Watering Hole Must Be Built To Recruit";
        movementSpeed = "Speed";
        sightDistance = "Sight Distance";
        kilometersPerHour = "Kilometers Per Hour";
        totem = "Totem";
        // Built from the fear field set earlier in this method, which has to stay above this line.
        // It starts with a space and '■', so with fear set to 'Fear' the result is ' ■ Wasteland
        // Vigilance (100%) ■ Fear (100%)'.
        totemLabel1 = " ■ Wasteland Vigilance (100%) ■ " + fear + " (100%)";
        // Same construction as totemLabel1 with both percentages at 0%.
        totemLabel2 = " ■ Wasteland Vigilance (0%) ■ " + fear + " (0%)";
        profitShare = "Profit Share";
        chanceOfHideoutDiscovery = "Chance Of Hideout Discovery";
        moraleFromProfitShare = "Morale From Profit Share";
        morale = "Morale";
        moraleLost = "Party Morale Lost";
        fights = "Fights";
        kills = "Kills";
        killNotches = "Kill Notches";
        nextKill = "Next";
        allowOutsideTrade = "Allow Outside Trade";
        allowAlcoholConsumption = "Alcohol Consumption";
        chipsLooted = "Chips Looted";
        chipsAvailable = "Chips Available";
        debris = "Debris";
        razed = "Razed";
        drunk = "Drunk";
        people = "People";
        stats = "Stats";
        item = "Item";
        equipment = "Equipment";
        equipped = "Equipped";
        cannotEquipRangedToTribal = "Cannot equip ranged weapons to tribal warriors.";
        status = "Status";
        cannotRecruit = "You cannot recruit without first building the Watering Hole";
        gameOver = "Game Over";
        goOnWeAreListening = "\"Go on. We are listening.\"";
        actionsToAvoidCombat = "Succeeding in any of the actions below will negate party combat.";
        watchedAGoodFight = "Enjoyed a good fight.";
        defeated = "Defeated";
        victory = "Victory";
        defeat = "Defeat";
        youHaveDied = "You have died.";
        youHaveFailed = "You have failed.";
        youHaveDiedLong = "As you lay writhing under the desert sun, you wonder to yourself if you could have done things differently. There is a life to be made as a raider, others before you have most certainly done it... \n\nSo how did you fail? What did you do wrong? No sure answer comes to mind as your life fades and blackness envelopes your senses.\n\nYour bones, soon to be bleached white by the sun and scattered by scavengers, shall constitute just one more grim feature amongst debris and detritus of the wasteland...";
        youHaveSucceeded = "You have succeeded.";
        youHaveRetired = "You have retired.";
        youHaveNoMorePartyLong = "With your party destroyed and no more units in your hideout from which to create a new one, your assault on the wasteland has come to an end. Your name will quickly be forgotten as humanity continues its attempts at rebuilding its old legacy...";
        locations = "Locations";
        locationsCaptured = "Locations Captured";
        locationsDestroyed = "Locations Destroyed";
        caravansDestroyed = "Caravans Destroyed";
        mercenariesDestroyed = "Mercenaries Destroyed";
        regulatorsDestroyed = "Regulators Destroyed";
        raidersDestroyed = "Raiders Destroyed";
        duelsWon = "Duels Won";
        peopleCaptured = "People Captured";
        hideoutBuildings = "Hideout Buildings";
        youGained = "You gained ";
        loading = "Populating Wasteland...";
        camelRequired = "Camel Required";
        battleDefeats = "Opponents Defeated";
        consumables = "Consumables";
        weapons = "Weapons";
        shields = "Shields";
        helmets = "Helmets";
        parties = "Parties";
        caravans = "Caravans";
        hostiles = "Hostiles";
        mercenaries = "Mercenaries";
        regulators = "Regulators";
        map = "Map";
        cannibalism = "Cannibalism";
        sieges = "Sieges";
        capturedLocations = "Captured Locations";
        output = "Output";
        totems = "Totem";
        settlements = "Settlements";
        armsDealer = "Arms Dealer";
        industries = "Industries";
        mustDropOff = "must be taken back to hideout to deploy.";
        selectYourClass = "Select your raider's class:";
        noSpecialists = "No Specialists";
        expeditionaryForce = "Expeditionary Force";
        siegeMachines = "Siege Machines";
        weaponsOfMassDestruction = "Weapons Of Mass Destruction";
        wmd = "WMD";
        countdownUntilArrival = "Countdown until arrival";
        seedSuccess = "Success!";
        // Together with seedSuccess, the result text for entering a map seed.
        seedFailure = "Seed must be 10 numbers long.";
        mapSeed = "Map seed";
        clickToMoveParty = "Click Below To Move To (Non-Player) Party";
        clickToMoveLocation = "Click Below To Move To Location";
        clickToView = "Click Unit Below To View";
        clickOnLocations = "Click on locations below to open";
        revealLocation = "Leak the location of your hideout.";
        razeFlavor = "\"Let's destroy this place!\"";
        captureFlavor = "\"It's ours to keep!\"";
        leaveFlavor = "\"Leave the place as is!\"";
        // razeDecision and captureDecision pair with razeFlavor and captureFlavor above. The leave
        // pair has flavor text only.
        razeDecision = "Temporarily destroy the location and scavenge it of wood and scrap.";
        captureDecision = "Transfers all daily taxes and stored resources to your organization.";
        leaveDecision = "";
        // Short titles for the kinds of encounter.
        locationEncounter = "Location";
        tribalEncounter = "Tribe";
        industryEncounter = "Industry";
        citadelEncounter = "Citadel";
        hideoutEncounter = "Hideout";
        captured = "Captured";
        capturedTwo = "captured";
        population = "Population";
        chanceOfUprising = "Uprising";
        attitude = "Attitude";
        efficiency = "Efficiency";
        production = "Production";
        garrison = "Garrison";
        fortify = "Fortify";
        taxes = "Taxes";
        taxRate = "Taxe Rate";
        // workers is assigned for the second time in this method, with the same text as near the
        // top. This later assignment is the one that remains after English() returns, so a change
        // made only to the earlier line would be overwritten.
        workers = "Workers";
        cottonGrowers = "Cotton Growers";
        barleyGrowers = "Barley Growers";
        saltpeterMine = "Saltpeter Mine";
        plasticScavengers = "Garbage Scavengers";
        skinners = "Animal Skinners";
        woodScavengers = "Wood Scavengers";
        scrapScavengers = "Scrap Scavengers";
        quarry = "Quarry";
        camelBreeders = "Camel Breeders";
        cattleRanch = "Cattle Ranch";
        // The ledger labels are in three numbered series starting at 1: ledgerDaily, ledgerEarn
        // and ledgerExpense. ledgerEarn1 and ledgerDaily2 both hold 'Taxes Collected'.
        ledgerDaily1 = "Salaries";
        ledgerDaily2 = "Taxes Collected";
        ledgerDaily3 = "Buildings";
        ledgerDaily4 = "";
        ledgerDaily5 = "";
        ledgerDaily6 = "";
        ledgerEarn1 = "Taxes Collected";
        ledgerEarn2 = "Goods Sold";
        ledgerEarn3 = "Ransom Payments";
        ledgerEarn4 = "Looted Parties";
        ledgerEarn5 = "Looted Locations";
        ledgerEarn6 = "Events";
        ledgerEarn7 = "Extorted Parties";
        ledgerEarn8 = "Extorted Locations";
        ledgerEarn9 = "Extorted Industries";
        ledgerEarn10 = "Counterfeit Earnings";
        ledgerEarn11 = "Gambling Earnings";
        ledgerEarn12 = "Brothel Earnings";
        ledgerEarn13 = "Fight Pit Earnings";
        ledgerExpense1 = "Profit Sharing";
        ledgerExpense2 = "Goods Purchased";
        ledgerExpense3 = "Structures Built";
        ledgerExpense4 = "Graft";
        ledgerExpense5 = "Gambling Losses";
        ledgerExpense6 = "";
        // Sicknesses are numbered 0 to 6. Minor and major diseases follow, numbered 0 to 3 each.
        sickness0 = "Dysentery";
        sickness1 = "Measles";
        sickness2 = "Cholera";
        sickness3 = "Malaria";
        sickness4 = "Typhoid";
        sickness5 = "Piles";
        sickness6 = "Gallstones";
        diseaseMinor0 = "Gonorrhea";
        diseaseMinor1 = "Scrofula";
        diseaseMinor2 = "Gout";
        diseaseMinor3 = "Syphilis";
        diseaseMajor0 = "Tuberculosis";
        diseaseMajor1 = "Polio";
        diseaseMajor2 = "Arthritis";
        diseaseMajor3 = "Leprosy";
        // Temporary injuries are grouped by source (blunt, edged, arrow) and severity (light,
        // heavy), with six names numbered 0 to 5 in each group.
        bluntLightInjury0 = "Broken Nose";
        bluntLightInjury1 = "Crushed Finger";
        bluntLightInjury2 = "Fractured Arm";
        bluntLightInjury3 = "Fractured Cheek";
        bluntLightInjury4 = "Fractured Ribs";
        bluntLightInjury5 = "Minor Concussion";
        bluntHeavyInjury0 = "Testicular Trauma";
        bluntHeavyInjury1 = "Dislocated Shoulder";
        bluntHeavyInjury2 = "Broken Arm";
        bluntHeavyInjury3 = "Fractured Leg";
        bluntHeavyInjury4 = "Broken Ribs";
        bluntHeavyInjury5 = "Severe Concussion";
        edgedLightInjury0 = "Split Nose";
        edgedLightInjury1 = "Split Finger";
        edgedLightInjury2 = "Sliced Arm";
        edgedLightInjury3 = "Sliced Face";
        edgedLightInjury4 = "Sliced Chest";
        edgedLightInjury5 = "Slashed Eye";
        edgedHeavyInjury0 = "Slashed Face";
        edgedHeavyInjury1 = "Split Hand";
        edgedHeavyInjury2 = "Gouged Shoulder";
        edgedHeavyInjury3 = "Sliced Achilles";
        edgedHeavyInjury4 = "Split Abdomen";
        edgedHeavyInjury5 = "Sliced Jugular";
        arrowLightInjury0 = "Pierced Foot";
        arrowLightInjury1 = "Grazed Shoulder";
        arrowLightInjury2 = "Grazed Arm";
        arrowLightInjury3 = "Gouged Ear";
        arrowLightInjury4 = "Pierced Hand";
        arrowLightInjury5 = "Gouged Cheek";
        arrowHeavyInjury0 = "Punctured Scrotum";
        arrowHeavyInjury1 = "Pierced Shoulder";
        arrowHeavyInjury2 = "Pierced Arm";
        arrowHeavyInjury3 = "Pierced Leg";
        arrowHeavyInjury4 = "Punctured Lung";
        arrowHeavyInjury5 = "Pierced Stomach";
        // Permanent injury names run in one numbered series from 0 to 25.
        permanentInjury0 = "Broken Knee";
        permanentInjury1 = "Broken Elbow";
        permanentInjury2 = "Brain Trauma";
        permanentInjury3 = "Damaged Sinuses";
        permanentInjury4 = "Collapsed Lung";
        permanentInjury5 = "Mangled Hand";
        permanentInjury6 = "Crushed Nut";
        permanentInjury7 = "Hobbled Shoulder";
        permanetInjury8 = "Missing Finger";
        permanetInjury9 = "Hobbled Achilles";
        permanetInjury10 = "Missing Eye";
        permanetInjury11 = "Missing Nose";
        permanetInjury12 = "Missing Ear";
        permanetInjury13 = "Torso Scarring";
        permanetInjury14 = "Tendon Scarring";
        permanetInjury15 = "Gimped Jaw";
        permanetInjury16 = "Missing Nut";
        permanetInjury17 = "Damaged Windpipe";
        permanetInjury18 = "Missing Thumb";
        permanetInjury19 = "Missing Toe";
        permanetInjury20 = "Internal Scarring";
        permanetInjury21 = "Damaged Bicep";
        permanetInjury22 = "Hobbled Calf";
        permanetInjury23 = "Missing Ear";
        permanetInjury24 = "Occular Deformity";
        permanetInjury25 = "Scarred Intestine";
        injuryDesc0 = "";
        injuryDesc1 = "";
        injuryDesc2 = "";
        injuryDesc3 = "";
        injuryDesc4 = "";
        injuryDesc5 = "";
        injuryDesc6 = "";
        injuryDesc7 = "";
        // Town names numbered from 1 to 7.
        town1 = "Misery";
        town2 = "Starvation";
        town3 = "Horn";
        town4 = "Foolshope";
        town5 = "Devils Fork";
        town6 = "Purgatory";
        town7 = "Hackdirt";
        fearRequiredForNewLaw = "Required";
        // Prompts for the law wheel. adoptOrDeclineLaw breaks onto a second line with \n.
        spinTheWheel = "Spin The Wheel To Establish A New Law...";
        noMoreLaws = "You Have Adopted All Laws On The Wheel.";
        adoptOrDeclineLaw = "The Wheel Has Spoken! \nAdopt Or Decline This New Law:";
        // Thirty laws, numbered 0 to 29. Each lawN has a lawDescN slogan and a lawBonusN effect
        // with the same number below.
        law0 = "Proudly Cannibalistic";
        law1 = "Prohibition";
        law2 = "Embrace Primitivism";
        law3 = "Blessed Armor";
        law4 = "Merciful Occupiers";
        law5 = "Water Carriers";
        law6 = "Loose Lips Removed";
        law7 = "To The Death";
        law8 = "Punish Greed";
        law9 = "Through Extortion";
        law10 = "Animal Cruelty";
        law11 = "Blessed Weapons";
        law12 = "Burial Rituals";
        law13 = "No Honor In Bribes";
        law14 = "First Among Equals";
        law15 = "Brutal Enslavement";
        law16 = "Value Resources";
        law17 = "Headhunters";
        law18 = "No Prisoners";
        law19 = "Explosive Collars";
        law20 = "Bravado Culture";
        law21 = "Food Inspection";
        law22 = "Embrace Narcotics";
        law23 = "Medicine Men";
        law24 = "Corpse Desecration";
        law25 = "Siege Experts";
        law26 = "Rules Of Profit";
        law27 = "Blood Runes";
        law28 = "Rule The Sedentary";
        law29 = "Mob Rule";
        lawDesc0 = "Tastes Like Pork.";
        lawDesc1 = "Stay Frosty.";
        lawDesc2 = "See A Man's Face When You Kill Him.";
        lawDesc3 = "Bless My Armor.";
        lawDesc4 = "Total Pacification.";
        lawDesc5 = "Carry Our Water. And Our Food, Beer And Ammo.";
        lawDesc6 = "Don't Talk When Visiting Settlements.";
        lawDesc7 = "The Fight Pits Are Lovely Tonight.";
        lawDesc8 = "Greed Is The Third Deadly Sin.";
        lawDesc9 = "Send Money Or Die.";
        lawDesc10 = "Don't Spare The Camels.";
        lawDesc11 = "Bless Our AK-47s.";
        lawDesc12 = "A Body Belongs In The Wood Coat.";
        lawDesc13 = "Fight With Honor.";
        lawDesc14 = "Private Stash.";
        lawDesc15 = "Break Their Backs.";
        lawDesc16 = "Haste Makes Waste.";
        lawDesc17 = "Kill Kill Kill.";
        lawDesc18 = "Prisoners Only Slow Us Down.";
        lawDesc19 = "It's Simple: Wander Off And Your Head Explodes.";
        lawDesc20 = "It's All About Respect.";
        lawDesc21 = "You Are What You Eat.";
        lawDesc22 = "Just One Fix.";
        lawDesc23 = "Pass The Pipe.";
        lawDesc24 = "Let's Them know Who Did This.";
        lawDesc25 = "Rolling like its 1453.";
        lawDesc26 = "The First Rule Of Profit Is...";
        lawDesc27 = "Trespassers Will Be Killed.";
        lawDesc28 = "We Are The Mongols Of The Wasteland.";
        lawDesc29 = "Turn The Other Way...";
        // Every lawBonus string holds two lines joined by \n, each opening with '■'. lawBonus0
        // puts GameData.lb0 into both lines, so with lb0 at 5 it reads '■ (+5) Meat When
        // Butchering.' and '■ (+5) Wasteland Vigilance From Butchering Humans.'
        lawBonus0 = "■ (+" + GameData.lb0 + ") Meat When Butchering.\n■ (+" + GameData.lb0 + ") Wasteland Vigilance From Butchering Humans.";
        // No sign is written before the number, so the shown sign is whatever the value turns into
        // as text. With lb1 at -5 this reads '■ (-5) Initiative.'
        lawBonus1 = "■ No Morale Gain From Drinking.\n■ (" + GameData.lb1 + ") Initiative.";
        lawBonus2 = "■ (+" + GameData.lp2 + ") Melee Damage Bonus\n■ (-" + GameData.lp2 + ") Ranged Damage Bonus.";
        lawBonus3 = "■ (+" + GameData.lb3 + ") Hit Points When Wearing Armor.\n■ Armor Removed From Raiders For (" + GameData.lp3 + ") Morale Loss.";
        // The 30% cap is written into the literal, not read from GameData.
        lawBonus4 = "■ Settlements Cannot Be Razed Nor Taxed Beyond (30%).\n■ Settlements Will Not Uprise.";
        lawBonus5 = "■ (+" + GameData.lb5 + ") Party Consumable Capacity\n■ Party speed reduced slightly.";
        lawBonus6 = "■ Hideout Cannot Be Compromised\n■ (-1) Raiders For Hire In Watering Holes.";
        // With lb7 at 2 and lp7 at 5: '■ (+2) On All Experience Gained' and '■ (5%) Daily Chance
        // Of Losing A Raider To Death.'
        lawBonus7 = "■ (+" + GameData.lb7 + ") On All Experience Gained\n■ (" + GameData.lp7 + "%) Daily Chance Of Losing A Raider To Death.";
        lawBonus8 = "■ No Morale Loss Due To No Pay\n■ (-" + GameData.lp8 + ") Initiative For All Raiders.";
        // The '(+1)' on the second line is literal; only the chip figure on the first line comes
        // from GameData.
        lawBonus9 = "■ Towns Generate (+" + GameData.lb9 + ") Daily Chips\n■ Increased Hideout Detection (+1).";
        lawBonus10 = "■ Faster Travel Speed\n■ Camels Will Occasionally Perish.";
        lawBonus11 = "■ (" + GameData.lb11 + ") Weapon Damage\n■ Weapons Removed From Raiders For (" + GameData.lp11 + ") Morale Loss.";
        lawBonus12 = "■ Dead Bandits Can No Longer Be Butchered For Meat.\n■ (-" + GameData.lb12 + ") Morale Decrease For Dead Raiders.";
        lawBonus13 = "■ Can No Longer Bribe Enemy Leaders To Break Contact\n■ Leader Gains (+1) Skillpoint Each Level.";
        lawBonus14 = "■ Leader Can Never Die From Lack Of Food Or Water\n■ (+" + GameData.lp14 + ") Morale Loss For Raiders Without Food.";
        lawBonus15 = "■ (-" + GameData.lb15 + ") Hours Construction Time Of Buildings\n■ Manpower Occasionally Dies.";
        lawBonus16 = "■ (+" + GameData.lb16 + ") Resource Extraction For Broken Down Equipment\n■ (" + GameData.lp16 + "%) Chance Of Recovering No Resources.";
        lawBonus17 = "■ (+" + GameData.lb17 + ") Fear With Each Kill\n■ (+" + GameData.lp17 + ") Wasteland Vigilance With Each Kill.";
        lawBonus18 = "■ Can Only Execute Hostages\n■ (+" + GameData.lb18 + ") Fear When Executing.";
        lawBonus19 = "■ Raiders Will Not Run Away Due To Low Morale\n■ Initiative Dropped By (-" + GameData.lp19 + ").";
        lawBonus20 = "■ (+" + GameData.lb20 + ") Damage For All Raiders\n■ (-" + GameData.lp20 + ") Hit Points For All Raiders.";
        lawBonus21 = "■ Reduces Sickness Chance\n■ (-" + GameData.lp21 + "%) Less Food Looted.";
        lawBonus22 = "■ (+" + GameData.lb22 + ") Initiative For All Raiders\n■ (-" + GameData.lp22 + ") Hit Points For All Raiders.";
        lawBonus23 = "■ (-" + GameData.lb23 + ") Healing Time Reduction\n■ (-" + GameData.lp23 + ") Initiative For All Raiders.";
        lawBonus24 = "■ (+" + GameData.lb24 + ") Fear With Each Party Attacked\n■ (+" + GameData.lp24 + ") Wasteland Vigilance From Each Party Attacked.";
        // The '+1' siege roll bonus is literal; the resource figure comes from GameData.lp25.
        lawBonus25 = "■ (+1) Added To Roll On All Siege Attacks\n■ Siegers Require (+" + GameData.lp25 + ") Resources To Build.";
        // With lb26 at 3 and lp26 at 10: '■ (+3) Morale From Chip Share' and '■ Chip Share Amount
        // Locked At (10%).'
        lawBonus26 = "■ (+" + GameData.lb26 + ") Morale From Chip Share\n■ Chip Share Amount Locked At (" + GameData.lp26 + "%).";
        lawBonus27 = "■ (+" + GameData.lb27 + ") Fear With Each Kill\n■ (+" + GameData.lp27 + ") Wasteland Vigilance For Each Kill.";
        // Both numbers are spliced in, the second without a sign. With lb28 at 2 and lp28 at 5 the
        // second line reads '■ (5) Wasteland Vigilance From All Attacks Against Industries,
        // Settlements, And Citadels.'
        lawBonus28 = "■ (+" + GameData.lb28 + ") Critical Damage\n■ (" + GameData.lp28 + ") Wasteland Vigilance From All Attacks Against Industries, Settlements, And Citadels.";
        lawBonus29 = "■ (+" + GameData.lb29 + ") Fear Per Day\n■ Additional (" + GameData.lp29 + ") Morale Loss If Comrade Dies In Battle.";
        treasure = "Treasure";
        treasureRoom = "Treasure Room";
        // Twelve treasure names, numbered 0 to 11. Each pairs with the treasureDescN of the same
        // number below.
        treasureName0 = "Starry Night Painting";
        treasureName1 = "The Guennol Lioness Statue";
        treasureName2 = "Julius Caesar Bust";
        treasureName3 = "Scepter of Dagobert";
        treasureName4 = "Peking Man Skull";
        treasureName5 = "Malagana Gold Mask";
        treasureName6 = "Imperial Coronation Egg";
        treasureName7 = "Egyptian Canopic Jar";
        treasureName8 = "Venus of Hohle Fels";
        treasureName9 = "Euphronios Krater";
        treasureName10 = "Death Mask of Pharaoh";
        treasureName11 = "Sarcophagus Lid of Pakal the Great";
        // Each treasure description is a quoted remark, \n, then a '■' effect line using
        // GameData.treasureN with the same number. With treasure0 at 5 the effect line here reads
        // '■ (+5) Initiative For Leader'.
        treasureDesc0 = "\"Looks like it was done by six-year-old, but it holds a certain appeal.\"\n■ (+" + GameData.treasure0 + ") Initiative For Leader";
        treasureDesc1 = "\"It seems the ancients had to contend with some strange creatures...\"\n■ (+" + GameData.treasure1 + ") Stamina For Leader";
        treasureDesc2 = "\"He looks like an asshole. But a formidable one.\"\n■ (+" + GameData.treasure2 + ") Party Unit Size";
        treasureDesc3 = "\"Good for beating people to death?\"\n■ (+" + GameData.treasure3 + ") Critical Damage For Leader";
        treasureDesc4 = "\"The skull of a malformed mutant, maybe?\"\n■ (+" + GameData.treasure4 + ") Hit Damage For Leader";
        treasureDesc5 = "\"You wore it once while drunk.\"\n■ (+" + GameData.treasure5 + ") Fear With Each Kill";
        // With treasure6 at 10 the effect line reads '■ (-10%) Wasteland Vigilance For Each
        // Hostile Action'.
        treasureDesc6 = "\"It might be worth melting this thing down one day.\"\n■ (-" + GameData.treasure6 + "%) Wasteland Vigilance For Each Hostile Action";
        treasureDesc7 = "\"Perhaps they were children's toys at one time?\"\n■ (+" + GameData.treasure7 + ") Hideout Resource Capacity";
        treasureDesc8 = "\"A real conversation piece.\"\n■ (+" + GameData.treasure8 + "%) Crafting Success Bonus";
        treasureDesc9 = "\"It'll do when you don't feel like stumbling to the outhouse.\"\n■ (+" + GameData.treasure9 + ") Party Consumable Capacity";
        treasureDesc10 = "\"You might wear it into battle one day.\"\n■ (+" + GameData.treasure10 + ") Armor For Leader";
        treasureDesc11 = "\"Really ties the room together...\"\n■ (+" + GameData.treasure11 + ") Hit Points For Leader";

        //journal history
        january = "January";
        // Twelve month names in calendar order, followed by four times of day from morning to
        // night.
        february = "February";
        march = "March";
        april = "April";
        may = "May";
        june = "June";
        july = "July";
        august = "August";
        september = "September";
        october = "October";
        november = "November";
        december = "December";
        morning = "Morning";
        afternoon = "Afternoon";
        dusk = "Dusk";
        night = "Night";

        //tooltips
        tt1 = "Chips: The accepted currency of the wasteland.\nA more generous Chip split with your raiders will increase their morale.";
        // Uses \n to put the Vigilance level consequences on a second line of the tooltip.
        tt2 = "Each hostile action taken by raiders against civilized targets increases the Vigilance of the wasteland.\nWith each new Vigilance level, locations will build fortifications, increase garrisons, and hire regulators to hunt you.";
        tt3 = "Fear: Each hostile action taken by your raider party awards you with a variable amount of Fear.\nFear is used to extort wastelanders, create new laws, or avoid battles when outnumbered.";
        tt4 = "Weight: A party cannot carry more than its weight capacity.";
        tt5 = "Water: The most important consumable in your party.";
        tt6 = "Beer: Keeps party spirits lifted and increases morale.";
        tt7 = "Meat: Keeps your party raiders fed while out in the desert.";
        tt8 = "Ammo (Party): Used in combat by ranged raiders.";
        tt9 = "Only Raiders In Party Consume";
        tt10 = "Daily Requirments";
        // Roster tooltips, each a single sentence apart from tt24, which adds a second line
        // through \n.
        tt20 = "A raiders specific combat class.";
        tt21 = "From lowly dogshit to second in command - promote a raider to increase their rank.";
        tt22 = "How many scraps the raider has been in. Makes for some good campfire stories.";
        tt23 = "How many kills a raider has accumulated.";
        tt24 = "How happy (or unhappy) your raider is. A disgruntled raider won't stick around for long.\nMorale is increased by Chips, sex, gambling, and beer.";
        tt25 = "How many Chips your raider has earned - Chips earnings are determined by your profit sharing setting on the ledger screen.";
        tt26 = "Raider is riding mount.";
        tt27 = "Animal is so fast, its like it's riding a mount.";
        tt28 = "";
        tt29 = "Can only start a new game after all available leadership and stat points above have been assigned.";
        tt40 = "Camels increase your party speed if all of your units within the party are mounted.";
        tt41 = "Weight - your party can only carry cargo up to its weight capacity.";
        tt42 = "Amount of Wasteland Vigilance your actions will incur with the totem your party is currently displaying.";
        tt43 = "Amount of Fear your actions will incur with the totem your party is currently displaying.";
        tt44 = "Prisoners currently held captive by your party. Prisoners slow your movement.";
        tt45 = "Tradesmen currently held captive by your party.";
        tt46 = "Specialists currently in your party.";
        tt47 = "Hostages currently held by the party.";
        tt48 = "Chips in party inventory.";
        tt49 = "Manpower in party inventory.";
        tt50 = "Produce in party inventory.";
        tt51 = "Meat in party inventory.";
        tt52 = "Water in party inventory.";
        tt53 = "Your current weight available for carrying resources.";
        tt54 = "Your current Fear available for demands.";
        tt55 = "Your current prisoner capacity.";
        tt56 = "Your current Chips available for purchasing items.";
        tt57 = "Fear required to threaten enemy party.";
        tt58 = "Chips required to bribe enemy party.";
        tt59 = "Raiders would rather steal than scavenge.\nMorale lost from scavenging.";
        tt60 = "Lay a trap down for an enemy party to stumble across.";
        tt61 = "Explosive claymore mines that can be detonated during combat.";
        tt62 = "Claymore mines armed and deployed.";
        // Explanations for the combat stats, one per stat in the tt80 block.
        tt80 = "Initiative determines the combat order of units in battle.";
        tt81 = "Hit Points determine the health of a unit.";
        tt82 = "Armor value is the amount of damage mitigated during each attack.";
        tt83 = "All battle actions use stamina - when stamina reaches zero, a unit must rest for a turn.";
        tt84 = "Hit chance determines how likely an attacker will hit an opponent.";
        tt85 = "Hit damage is the amount of damage inflicted on a unit (minus armor mitigation).";
        tt86 = "Critical chance determines how likely an attacker will critically hit an opponent.";
        tt87 = "Critical damage is added to regular damage if a critical hit is successfully landed.";
        tt88 = "Stamina cost per attack.";
        tt89 = "Hit Points bonus when equipped.";
        tt90 = "Stamina penalty when equipped.";
        tt91 = "Hit %, Critical % penalty when equipped.";
        tt92 = "Armor bonus when equipped.";
        tt93 = "Perk points available. Perk points are awarded with each new level. \nAssign Perk points on the Perks screen.";
        tt94 = "Initiative Bonus from Promotion.";
        tt95 = "Combat Stat (All) Bonus from Promotion.";
        tt96 = "Ammo capacity of weapon.";
        tt97 = "Chance of blocking an attack with weapon or shield (weapon block cannot be used against ranged).";
        tt98 = "Skill Points are awarded when a raider levels up and can be assigned to stats.";
        tt120 = "Chip value per unit of resource.";
        tt121 = "Amount of resources stored in your hideout for sale.";
        tt122 = "Merchant cannot afford this or the resource amount is 0.";
        tt123 = "A Weapon of Mass Destruction that can be used against a location you wish to attack.\nCan also be used as a roadside trap, killing the party that triggers it as well as any other within the detonation radius.";
        tt124 = "Craftable schematic that can be used to assemble a fast land sail vehicle.";
        tt125 = "Produce for sale.";
        tt126 = "Currently building.";
        tt127 = "Recipe has been learned. You can craft this item.";
        tt128 = "Deploy road mines as traps, killing the party that triggers it as well as any other within the detonation radius.";
        tt130 = "Accumulated kills for selected weapon.";
        tt131 = "Item bonus after next kill with selected weapon.";
        tt132 = "Weapons Hit % bonus.";
        tt133 = "Weapons Critical % bonus.";
        tt134 = "Weapon Damage bonus.";
        tt135 = "Critical Damage bonus.";
        // Short status words. tt150 to tt158 each hold a single state name.
        tt150 = "Unhappy";
        tt151 = "Drunk";
        tt152 = "Hungry";
        tt153 = "Thirsty";
        tt154 = "Sick";
        tt155 = "Injured";
        tt156 = "Diseased";
        tt157 = "Permanently Injured";
        tt158 = "None";
        tt159 = "Perk Or Stat Points Available";
        // Stat headings. Several carry a bracketed note about the base value or the paired stat.
        tt160 = "Initiative";
        tt161 = "Hit Points (Armor Points)";
        tt162 = "Hit Chance (Base %)";
        tt163 = "Hit Damage (Base Damage)";
        tt164 = "Critical Chance (Base %)";
        tt165 = "Critical Damage (Base Damage)";
        tt166 = "Stamina (Stamina Cost Of Weapon Attacks)";
        tt167 = "Ammunition (In Weapon)";
        tt168 = "Block Chance";
        // Hostage action tooltips. tt206 to tt209 use '■' to separate the action from its result.
        tt200 = "Chip gain from ransoming hostage.";
        tt201 = "Fear gain from executing hostage.";
        tt202 = "Wasteland Vigilance gain from executing hostage.";
        tt203 = "Meat gain from butchering hostage.";
        tt204 = "Wasteland Vigilance gain from butchering hostage.";
        tt205 = "You would be freeing this hostage from the kindness of your heart...";
        tt206 = "Ransom Hostage ■ Gain Chips.";
        tt207 = "Execute Hostage ■ Gain Fear and Wasteland Vigilance.";
        tt208 = "Butcher Hostage ■ Gain Meat and Wasteland Vigilance.";
        tt209 = "Free Hostage ■ Lose Wasteland Vigilance.";
        tt210 = "Butcher Worker ■ Gain Meat.";
        tt211 = "Butcher■ Gain Meat ■ Cannot Butcher If Party Has Less Than Two Members";
        tt212 = "Butcher ■ Gain Meat.";
        // Location tooltips. The garrison figure is described as appearing in brackets next to the
        // population.
        tt250 = "Working population of location as well as the defending garrison (defending garrison in brackets).";
        tt251 = "The chance of this settlement violently revolting. This is affected by tax rate.";
        tt252 = "Chips at this location from taxes and market transactions.";
        tt253 = "Taxes collected per day. This is determined by tax rate and taxable population. \nCaptured settlements will send taxes directly to your organization.";
        tt254 = "Industry manpower amount determines the output of resources per day (defending garrison in brackets)";
        tt255 = "Resources created per day. This is determined by the amount of manpower working in an industry. \nCaptured industries will send resources directly to your organization.";
        tt256 = "Chips at this location from taxes and market transactions";
        tt257 = "Settlement tax rate. Increasing too high may lead to unrest.";
        tt258 = "Transfer manpower either to or from your party.";
        tt259 = "Transfer produce either to or from your party.";
        tt260 = "Increase or decrease tax rate. The higher the tax rate, the higher the chance of uprisings. \nTaxes will be directly sent to your organization.";
        tt261 = "Slaves available for purchase.";
        tt262 = "Chips earned here transfer directly to your organization.";
        tt263 = "Produce in party inventory.";
        tt264 = "Amount of Fear you will gain from this action (not including bonuses and penalties).";
        tt265 = "Amount of wasteland Vigilance that will occur from this action (not including bonuses and penalties).";
        // With razedDayLimit at 7 this ends '(7 days)'. It is the only tooltip in its block that
        // reads GameData.
        tt266 = "Amount of daily scavenged resources you will gain from this action (" + GameData.razedDayLimit + " days)";
        tt267 = "Amount of daily Chips currently generated by this location (will be delivered to your hideout).\nTaxes are determined by the population number of this settlement.";
        tt268 = "Amount of daily resources currently generated by this location (will be delivered to your hideout)\nProduction is determined by the number of workers at this location.";
        tt269 = "Type of resource produced by this industry.\nIf captured, these will be delivered directly to hideout.";
        tt270 = "Number or raiders in garrison.";
        tt271 = "Chips required to declare governorship of the region.";
        tt272 = "Captured locations required to declare governorship of region.\nCitadel and hideout do not count toward this number.";
        tt273 = "Current locations under control of the citadel";
        tt274 = "Expeditionary parties mobilized ■ Based on Wasteland Vigilance";
        tt275 = "Point cost of a Perk on this line";
        // Ledger tooltips, one per income or expense category.
        tt300 = "Daily amount of Chips collected from taxes.";
        tt301 = "Daily amount of Chips collected from hideout buildings.";
        tt302 = "Total amount of Chips collected from taxes.";
        tt303 = "Total amount of Chips collected from selling goods.";
        tt304 = "Total amount of Chips collected from ransoming hostages.";
        tt305 = "Total amount of Chips collected from your hideout's counterfeiting shack.";
        tt306 = "Total amount of Chips collected from your hideout's gambling den.";
        tt307 = "Total amount of Chips collected from your hideout's brothel.";
        tt308 = "Total amount of Chips collected from your hideout's fight pit.";
        tt309 = "Total amount of Chips collected from looting enemy parties.";
        tt310 = "Total amount of Chips collected from looting enemy settlements.";
        tt311 = "Total amount of Chips collected from looting enemy industries.";
        tt312 = "Total amount of Chips collected from extorting enemy parties.";
        tt313 = "Total amount of Chips collected from extorting enemy settlements.";
        tt314 = "Total amount of Chips collected from extorting enemy industries.";
        tt315 = "Total amount of Chips lost from profit sharing with your raiders.";
        tt316 = "Total amount of Chips lost from purchasing goods.";
        tt317 = "Total amount of Chips lost from building structures in your hideout.";
        tt318 = "Total amount of Chips lost from organizational graft.";
        tt500 = "Blackmarket Chips available to purchase your stuff with.";
        tt501 = "Profit share determines the percentage of earned Chips you wish to share with your raiders.\nThe higher the profit share, the higher the morale gain from each chip earned.";
        tt502 = "Resources salvaged after breaking down item.";
        tt503 = "Resources required to craft item.";
        tt504 = "Cost of item.";
        // The \n breaks are placed by hand mid-sentence, so changing the wording may require
        // moving them to keep the lines balanced.
        tt505 = "Chance of the location of your base being discovered.\nThis increases any time you come back with your party and \ndecreases by 5% each day.\nRight-clicking hideout does not increase discovery.";
        tt506 = "Inputs needed for building to produce.";
        tt507 = "Outputs that building produces.";
        tt508 = "Manpower assigned to building. Increased manpower means increased building output.";
        tt509 = "Transfer manpower between hideout and party.";
        tt510 = "Resources available for construction.";
        tt511 = "Resources required for construction.";
        tt512 = "Tradesman required for the construction of this building (can be found in caravans).";
        tt513 = "Ammunition in weapon.";
        tt514 = "Chips available by settlement for purchase of goods.";
        tt515 = "Resources required for this building to generate something.";
        tt516 = "Production output of this building.";
        tt517 = "Manpower Assigned to building. Building cannot produce anything without manpower assigned.\nMore manpower assigned means more production.";
        tt518 = "Cannot afford.";
        tt519 = "Settlement cannot afford.";
        tt520 = "Maximum amount of fortifications your siege machine will destroy (based on attack roll).";
        tt521 = "Number of units that will be injured by the fortifications in this location.";
        tt522 = "Dump your party inventory of this resource.";
        tt523 = "Number of attackers that will take damage from this fortification.";
        tt524 = "You have not demanded any of this resource.";
        // As in tt505, the line break inside the sentence is written into the literal. tt526 and
        // tt530 use the same hand-placed break.
        tt525 = "This location either has no more units of this resource to extort, your party does not have the \ncapacity to hold any more, or you do not have enough Fear available for extortion.";
        tt526 = "This location either has no more units of this resource to sell, your party does not have the \ncapacity to hold any more, or you cannot afford to purchase any more.";
        tt527 = "Your party either has no more of the resource to sell, or \nthe location you're selling to cannot afford any more units.";
        tt528 = "Damage amount each unit will take from this fortification.";
        tt529 = "The hit point damage that each unit will take from fortifications in this location.";
        tt530 = "This party either has no more units of this resource to extort, your party does not have the \ncapacity to hold any more units, or you do not have enough Fear available.";
        tt531 = "Speed - Movement speed of your party.";
        tt532 = "Temperature - Hourly temperature of the desert.";
        tt533 = "Siege Machines - Number of siege machines attached to your party.";
        tt534 = "Experience gained by party.";
        tt535 = "Infamy gained.";
        tt536 = "Fear gained.";
        tt537 = "Chips looted from battle.";
        tt538 = "Produce looted.";
        tt539 = "Treasure looted and shipped back to your treasure room.";
        tt540 = "Current totem.";
        tt541 = "Hostages currently held by the party.";
        tt542 = "Specialists captured - these will remain permanently in your party and provide bonuses.";
        tt543 = "Tradesmen captured.";
        tt544 = "Manpower - take manpower back to your hideout and assign them to constructed buildings.";
        tt545 = "Produce available to loot.";
        tt546 = "Combat action associated with this weapon.";
        tt547 = "Units in reserve.";
        tt548 = "Use as a human shield during combat. If killed in battle, you will lose this hostage.";
        tt549 = "Modification: Modifications can be added to weapons for increased bonuses.";
        // The limit of four is written into the text as a word.
        tt550 = "Cannot assign more than four captives at time to be human shields.";
        tt551 = "Landsail schematics can be found while scavenging in the wasteland.";
        tt552 = "Once all landsail schematics are crafted, an ultra-fast Landsail will be available for use in traveling the wasteland.";
        tt553 = "Chip amount of resources sold.";
        tt554 = "Can only generate a new party if your current one is destroyed.";
        tt555 = "Watering Hole not built.";
        tt556 = "You cannot fight in the arena without first building the Fight Pits.\nYou must also have two or more raiders to fight as well.";
        tt557 = "Place a bet on";
        tt558 = "Your party requires a scout (these can be captured during battle).";
        tt559 = "Weapon of mass destruction required (these can be scavenged in the wasteland).";
        tt560 = "Siege machine required (these can be crafted or purchased from Arms Dealers).";
        tt561 = "Wasteland Vigilance gained from this action.";
        tt562 = "Skip Turn";
        tt563 = "Artillery schematics can be found while scavenging in the wasteland.";
        tt564 = "Once all artillery schematics are crafted and you have located a radio, artillery will be available for use during combat.";
        tt565 = "Auto-levels selected raider.";
        tt566 = "Fight Pit not built.";
        tt567 = "Surrender Battle";
        tt568 = "Game Speed";

        //organization attention messages
        tt600 = "Two or less units in your party.";
        // Short notices, numbered tt600 to tt620.
        tt601 = "Maximum Fear.";
        tt602 = "Blackmarket available.";
        tt603 = "No buildings being built in hideout.";
        tt604 = "Consumable stores running low.";
        tt605 = "One or more raiders has low morale.";
        tt606 = "Your party is low on ammunition.";
        tt607 = "Your hideout has been discovered.";
        tt608 = "One or more raiders has unspent Perk or Stat Point(s).";
        tt609 = "Your hideout is undefended and vulnerable.";
        tt610 = "One or more raiders have run away.";
        tt611 = "A raider has died in the fight pits.";
        tt612 = "One or more promotions available for your raiders.";
        tt613 = "You have unspent leadership point(s).";
        tt614 = "Ammo Available (Hideout/Garrisons)";
        tt615 = "Ammo Available (Party)";
        tt616 = "Captive escaped from hideout building.";
        tt617 = "A new leader has taken command.";
        tt618 = "No fortifications being built in hideout.";
        tt619 = "One of your raiders has escaped imprisonment.";
        tt620 = "Hostage(s) awaiting their fate.";

        //openTabs
        tt900 = "Roster";
        // Tab titles. Most repeat labels assigned earlier, such as roster or laws, but each is its
        // own literal.
        tt901 = "Party";
        tt902 = "Resources";
        tt903 = "Laws";
        tt904 = "Hostages";
        tt905 = "Ledger";
        tt906 = "Crafting";
        tt907 = "Tradesmen";
        tt908 = "News";
        tt909 = "Locations";
        tt910 = "Treasure";
        tt911 = "Journal";
        tt912 = "Battle Formation";
        tt913 = "";
        tt914 = "";

        //rulesPanelButtonText
        rp0 = "<size=22><b>Something</b></size>\n\n";
        // Each rules page is a series of sections, each made of a sized bold heading, \n\n, then a
        // paragraph. Sections are joined by \n\n as well.
        rp1 = "<size=22><b>Wasteland Vigilance</b></size>\n\nRaiding actions cause wasteland settlements to increase their Vigilance. The higher the Vigilance level, the more the wasteland will arm themselves and become militant towards you and other raiding organizations.\n\n<size=22><b>Vigilance Levels</b></size>\n\nVigilance levels increase settlements and industry militancy toward you. With each level, they will begin building fortifications, increasing their garrisons, improving equipment, and hiring mercenaries and regulators to hunt you down.";
        rp2 = "<size=22><b>Fear</b></size>\n\nFear is used like a currency can be spent to demand items from settlements, industries, and parties. Fear is also used for creating new laws.\n\n<size=22><b>Fear Gain</b></size>\n\nFear is gained through various aggressive acts in the wasteland such as attacking caravans, raiding, settlements, winning duels, and committing other cruel acts in the wasteland.";
        // Here the heading tags are nested as <b><size=22> … </size></b>, the reverse of the order
        // used elsewhere. They still close in reverse order of opening, which the rich-text parser
        // requires.
        rp3 = "<size=22><b>Hideout</b></size>\n\nRaiders need a hideout to go back to after a hard days plunder in the wasteland. A hideout is just that: hidden from the view of the wasteland. This where you store resources, imprison hostages, construct fortifications, and hopefully rest in between your next score.\n\n<size=22><b>Chance Of Compromise</b></size>\n\nEach time you enter your hideout, you increase the chance of detection by (1%). Each month, the detection rate is rolled against - if the roll is successful, enemy parties may be sent to attack your base.\n\n<b><size=22>Fortifications</size></b>\n\nFortifications cause injuries to the attacking party before battle. The amount of injuries is determined by the total fortification rating.\n\n<b><size=22>Manpower</size></b>\n\nManpower is assigned to buildings that you have constructed. The higher the manpower amount assigned to a building, the higher the building output yield. Manpower can be obtained by making demands or looting after successful battles.";
        rp4 = "<size=22><b>Resources</b></size>\n\nResources are used to craft items and construct buildings. Some resources are raw resources which can be converted in crafting ingredients. One example would be animal hides, which can be converted into leather, or barley which can be converted into beer. Crafting ingredients can be obtained either by constructing the proper building in your hideout or through raiding or purchasing from settlements.";
        rp5 = "<size=22><b>Consumables</b></size>\n\nConsumables include items consumed daily including food, water, and beer. Ammo is also included as a consumable, as it is used during combat.\n\n<size=22><b>Consumable Effects</b></size>\n\nIf consumables are depleted, your raiders will start to starve or become dehydrated. Raiders also lose morale when their consumable needs are not being met. Beer, however, helps increase morale. Note that only your party uses consumables - raiders in garrisons are supplied without you having to worry.";
        // The longest rules page, with four sections, each under its own sized bold heading.
        rp6 = "<size=22><b>Weapons</b></size>\n\nWeapons are the tools of any raider worth their salt. Weapons come in a variety of different types: one-handed edged, one-handed blunt, two-handed edged, two-handed blunt, one-handed ranged, and two-handed ranged. Each weapon type also has its own attack types and abilities, as well as its own stamina penalties during use (see more on these below).\n\n<size=22><b>Attack Types</b></size>\n\nEach weapon type has its own set of attacks. These are specialized to the weapon class itself and offer a variety of fighting styles. Equip a weapon, take it into combat, and see the various attack abilities available to your raider.\n\n<size=22><b>Penalties & Bonuses</b></size>\n\nRegular weapons (one-handed) require 1 Stamina to use while heavier weapons (two-handed) require 2 Stamina to use. This is the same for both melee and ranged weapons.\n\n<size=22><b>Kill Notches</b></size>\n\nWhen a raider kills someone in the wasteland, if they are wielding a weapon, that weapon obtains a kill notch. Each kill notch makes the weapon more lethal by increasing either its Hit %, Critical %, Hit Damage or Critical Damage. You can view your kill notches by clicking on the view button beside the weapon your raider has equipped.";
        rp7 = "<size=22><b>Armor</b></size>\n\nIf you want your raiders to survive, they should be dressed in more than their birthday suit - so be sure to equip your soldiers accordingly.\n\n<size=22><b>Armor Points</b></size>\n\nEach set of armor provides an amount of Armor Points. Armor points deduct damage from all incoming attacks - for example, if an incoming attack has 10 Damage and the defender has 4 Armor Points, the total attack damage will be 6.\n\n<size=22><b>Armor Types</b></size>\n\nThere are light, medium, heavy, and full armor sets. The heavier the armor sets, the more protection (Armor Points) they offer - but their penalties toward wearer's stats are also higher.\n\n<size=22><b>Penalties & Bonuses</b></size>\n\nAll armor provides a bonus to a unit's Hit Points. However, medium, heavy, and very heavy armors also detract from a unit's Stamina, Hit % and Critical % stats.";
        rp8 = "<size=22><b>Shields</b></size>\n\nShields can be used by units for a chance to block incoming damage - but equipping a shield means that unit is restricted to using only one-handed weapons. All shields contribute to a unit's total Armor Points (see Armor)\n\n<size=22><b>Shield Types</b></size>\n\nThere are two types of shields: light and heavy. The heavier the shields, the more protection they offer - but their penalties toward stats are also higher.\n\n<size=22><b>Penalties & Bonuses</b></size>\n\nAll shields provide a bonus to a unit's Hit Points. However, wielding a shield also incurs stamina penalty as well as detract from a unit's Hit % and Critical % stats.";
        rp9 = "<size=22><b>Helmets</b></size>\n\nBesides looking mean and intimidating, helmets also contribute to a unit's total Armor Points (see Armor)\n\n<size=22><b>Helmet Types</b></size>\n\nThere are light, medium, heavy, and full types of helmets. The heavier the armor sets, the more protection they offer - but their penalties toward stats are also higher.\n\n<size=22><b>Penalties & Bonuses</b></size>\n\nAll helmets provide a bonus to a unit's Hit Points while detracting from a unit's Hit % and Critical % stats. As well, heavier helmets also come with a Stamina penalty as well.";
        rp10 = "<size=22><b>Parties</b></size>\n\nNot to be confused with celebrations, parties are the groups of units roaming the wasteland. From caravans to raiders, from mercenaries to regulators - the units comprising a wasteland party are usually armed.\n\n<size=22><b>Movement</b></size>\n\nCertain tiles cost more to move. A parties movement can be improved when all members have a camel, as well as by Specialists and Leadership bonuses.\n\n<size=22><b>Weight</b></size>\n\nA Party is limited in the resources it can carry. Porters and other bonuses can increase the carrying capacity of a party.\n\n<size=22><b>Prisoners</b></size>\n\nPrisoners will slow a party's movement down considerably. Releasing or butchering them will increase movement speeds.\n\n<size=22><b>Mounts</b></size>\n\nIf every single unit in a party is mounted on a camel, the entire party will move faster.";
        rp11 = "<size=22><b>Caravans</b></size>\n\nThe roaming goody-packs of the wasteland, most caravan parties are just begging to be raided. However, they also come with their own protection as well and will usually go down fighting when attacked. Caravans haul all sorts of cargo, including Chips, treasure, produce, potential hostages, and more.\n\n<size=22><b>Demands</b></size>\n\nDemands can be made of a caravan depending on the number of Fear points your party has to spend.";
        rp12 = "<size=22><b>Mercenaries</b></size>\n\nMercenaries are second tier parties sent out from settlements and citadels to hunt raiders in the region as their Vigilance level grows. Not as fearsome as Regulators, but still a force to be reckoned with.\n\n<size=22><b>Regulators</b></size>\n\nRegulators are third tier parties sent out from settlements and citadels to hunt raiders as the region's Vigilance level grows. The most fearsome folks in the wasteland, they are only called out to counter extreme threats.\n\n<size=22><b>Parlaying</b></size>\n\nEnemy parties sent out to hunt you will be open to parlaying. If you have enough Chips, they can be bribed to leave you alone. Conversely, dueling their leader and winning will also convince them to turn around. And finally Fear can be spent to intimidate them. So there are other options beside fighting an enemy party if you wish to use them. Each time bribery or Fear are used, the cost requirements will increment upwards.";
        rp13 = "<size=22><b>Leveling</b></size>\n\nWith each level, a unit receives (2) points to put into their Perks tree. Perks unlock new actions and passive abilities. This can be done from the character screen for raiders you own.\n\n<size=22><b>Perks</b></size>\n\nWith each level, a raider is awarded a Perk point. These points can be used to choose powerful abilities, both passive and activated. Each row of Perks has an increased cost of points. As well, two Perks from a previous row must be unlocked before being able to access the next tier.\n\n<size=22><b>Leadership</b></size>\n\nBeing the leader of the raider organization, your character is also granted Leadership Point when leveling, providing operational bonuses such as movement, intimidation increases, chip gains from loot, and more. This is done from the character screen.";
        rp14 = "<size=22><b>Units</b></size>\n\nAll units have the following stats: Hit % (the chance of landing an attack), Critical % (the chance of landing a critical attack), Hit Damage (the amount of damage a unit inflicts with a successful attack), Critical Damage (the amount of additional damage a unit inflicts with a successful critical attack), Stamina (all attacks use a certain amount of stamina - if a unit is out of stamina, he or she must rest a turn), Hit Points (a units health).\n\n<size=22><b>Morale</b></size>\n\nRaider morale is determined by the shared amount of loot each day. Beer and certain buildings can also increase morale each day. Lack of food and water, as well as certain actions such as butchering a fellow raider, will decrease morale each day. A raider with low morale will either challenge you to a duel if they are an officer, or will run away.\n\n<size=22><b>Alcohol</b></size>\n\nBeing drunk provides bonuses for Initiative and Bravery during combat.\n\n<size=22><b>Promotions</b></size>\n\nRaiders can be promoted at your discretion from their character screen. Promotions come with the following bonuses: \nSergeant (+20) Initiative, Bravery (+2) All Other Stats\nLieutenant (+40) Initiative, Bravery (+4) All Other Stats.\n\nOfficers will never run away when having low morale - but they may be more likely to challenge your leader to a duel for supremacy. Only one of each rank is available for promotion.";
        rp15 = "<size=22><b>Map</b></size>\n\nThe wasteland is a dreadful and dry place. The oceans of have receded due to extreme heat, leaving a dried out husk in its stead dotted with the occasional settlement or industry.\n\n<size=22><b>Movement</b></size>\n\nCertain tiles such as hills and rocky formations cost more to move. A parties movement can be improved when all members have a camel, as well as by Specialists and Leadership bonuses.\n\n<size=22><b>Settlements</b></size>\n\nSettlements are population centers scattered across the map that can be entered when arriving at them (if you are still welcome in them).\n\n<size=22><b>Industries</b></size>\n\nIndustries are resource producers scattered across the map and can be entered when arriving at them.\n\n<size=22><b>Oasis Tiles</b></size>\n\nA parties water supply can be replenished when arriving at an oasis.\n\n<size=22><b>Special Tiles</b></size>\n\nThese tiles offer random events and other encounters when arriving on them.";
        rp16 = "<size=22><b>Cannibalism</b></size>\n\nSometimes a person has to eat - and when meat stocks are low, your neighbour starts looking mighty tasty.\n\n<size=22><b>Butchering</b></size>\n\nCaptured manpower that are unassigned to buildings can be butchered for meat - this is done at the base manpower screen. Raiders, both dead and living, can also be butchered from their view screen for a significant loss of organizational morale.";
        rp17 = "<size=22><b>Laws</b></size>\n\nThe laws a raider organization adopts will determine how it carries itself in the wasteland. Each law has a bonus and a penalty, so be selective in the ones your group adopts.\n\n<size=22><b>The Wheel</b></size>\n\nSpin the wheel for a random new law when enough points are available. The option is available to adopt or decline the law after it is spun for.\n\n<size=22><b>Fear</b></size>\n\nFear is the currency through which to purchase new laws. When purchasing a law, it will deduct the Fear cost from your organization's Fear pool.";
        rp18 = "<size=22><b>Crafting</b></size>\n\nCrafting can provide better weapons and armor than what can be acquired from just looting. All craftable items require resources and also that their schematic has been learned.\n\n<size=22><b>Schematics</b></size>\n\nSchematics can be obtained by reverse-engineering items such as weapons, helmets, armor, and shields. Reverse-engineering an item destroys it, gaining both the schematic for crafting as well as some of raw resources comprising the item.\n\n<size=22><b>Reverse Engineering</b></size>\n\nReverse-engineering an item destroys it, but provides both a schematic for crafting as well as recovering a small amount of raw resources comprising the item.\n\n<size=22><b>Crafting Success</b></size>\n\nWith crafting, you have three different outcomes: Regular (100%), Exceptional (20%), and Critical (10%) successes. Achieving an Exceptional or Critical success increases the stats of the item being crafted. Crafting success can be influenced by the amount of manpower assigned to the proper crafting building.\n\n<size=22><b>Modifications</b></size>\n\nWeapons modifications can be looted from enemies and added to owned weapons for various bonuses.\n\n<size=22><b>Landsail</b></size>\n\nYou will occasionally find blueprints for landsail parts. A landsail is a large vehicle that can be crafted, able to use the desert winds to travel faster than on foot or mounts.";
        rp19 = "<size=22><b>Special People</b></size>\n\nMost people in the wasteland are useless sacks of shit. But the odd time while marauding, you will come across a person with exceptional skills.\n\n<size=22><b>Tradesmen</b></size>\n\nSpecialized tradesmen can be captured after winning a combat encounter. When arriving back at your base, these tradesmen will be put to work - unlocking buildings and bonuses.\n\n<size=22><b>Specialists</b></size>\n\nParty Specialists can be captured after winning a combat encounter. These party specialists confer permanent bonuses to your party such as speed, weight, and more.\n\n<size=22><b>Hostages</b></size>\n\nHostages will sometimes be captured after winning a combat encounter. They can be butchered for meat, released or a reduction of wasteland Vigilance, or ransomed for casino Chips. ";
        rp20 = "<size=22><b>Sieges</b></size>\n\nFortified settlements, industries, and hideouts inflict damage upon the attackers if they are not first destroyed. Fortifications can only be destroyed by siege weapons.\n\n<size=22><b>Equipment</b></size>\n\nSiege equipment can be crafted from a Siege Workshop. This equipment is important as attacking a fortified city will injure your raiders before the battle starts. A siege weapon can be used only once and is destroyed after the siege.\n\n<size=22><b>Mechanics</b></size>\n\nSiege equipment roll a dice with an upward range of its attack total. The dice roll determines how many fortifications are destroyed before your units are sent in to attack.";
        // Describes taxes, population and uprisings in five headed sections, in the same layout as
        // the other rules pages.
        rp21 = "<size=22><b>Captured Locations</b></size>\n\nSome locations can be captured after a successful attack, diverting all taxes to your coffers.\n\n<size=22><b>Taxes</b></size>\n\nBase taxes are calculated 1:1 based on settlement population - final yield is (%) tax rate of base tax amount.\n\n<size=22><b>Population</b></size>\n\nPopulation of a captured settlement will leave if tax rate too high, thus lowering overall tax base.\n\n<size=22><b>Uprisings</b></size>\n\nUprisings in captured settlements can occur if taxes are too high - typically unrest will begin when taxed over 30%.\n\n<size=22><b>Delivery</b></size>\n\nCaptured industries will automatically deliver their daily yield of resources to your hideout. Captured settlements will likewise deliver their daily yield of taxes to your vault.";
        rp22 = "<size=22><b>Treasure</b></size>\n\nAfter winning a combat encounter, you may occasionally stumble across an old world treasure being carried by your enemies. These are placed in your treasure room and provide your character with an additional Leadership Point.\n\n<size=22><b>Treasure Room</b></size>\n\nYour valuable old world trophies gained after combat can be viewed in your treasure room.";
        rp23 = "<size=22><b>Settlements</b></size>\n\nSettlements are the population centers of the wasteland, where the sick, hungry, and enterprising huddle and try to rip off one another.\n\n<size=22><b>Demands</b></size>\n\nDemands can be made of settlements depending on the number of fear points your party has to spend.\n\n<size=22><b>Markets</b></size>\n\nMarkets can be visited to purchase finished goods and consumables. Note that there are raw resources available for purchase at the markets.\n\n<size=22><b>Garrisons</b></size>\n\nGarrisons comprise of the defenders of a particular industry. When capturing a settlement, it will be up to you to guard it.\n\n<size=22><b>Razing</b></size>\n\nRazed settlements will deliver scavenged wood and scrap to your hideout for a time before being rebuilt.";
        rp24 = "<size=22><b>Industry</b></size>\n\nIndustries dot the wasteland, providing raw resources to the surrounding settlements in exchange for Chips via caravan. Resources can be acquired from an industry through trade, demands, or combat.\n\n<size=22><b>Demands</b></size>\n\nDemands can be made of industries depending on the number of Fear points your party has to spend.\n\n<size=22><b>Manpower</b></size>\n\nThe produce output of an industry is determined by the amount of manpower it has, up to a maximum of (5) workers for (100%) output.\n\n<size=22><b>Garrisons</b></size>\n\nGarrisons comprise of the defenders of a particular industry. When capturing an industry, it will be up to you to provide a garrison to guard it.\n\n<size=22><b>Razing</b></size>\n\nRazed industries will deliver scavenged wood and scrap to your hideout for a time before being rebuilt.";
        rp25 = "<size=22><b>Scavenging</b></size>\n\nCertain wasteland tiles can be scavenged for resources, as well as crafting schematics to build artillery and landsails. Be aware that your raiders dislike scavenging (being the lazy shits that they are) and will suffer a decrease in morale if they are ordered to do too much of it.\n\n<size=22><b>WMD</b></size>\n\nOccasionally, certain tiles will also yield a weapon of mass destruction which can be used to destroy a number of enemy garrisons defending a location.\n\n";
        rp26 = "<size=22><b>Weapons Of Mass Destruction</b></size>\n\nOccasionally, you will located a weapon of mass destruction such as napalm, mustard gas, or a tactical nuke. These can be found in rare tiles as well as purchased from a weapons dealer.\n\n<size=22><b>Location Attacks</b></size>\n\nUsing a weapon of mass destruction against a location will decrease the number of defending units in its garrison while also wounding the remaining survivors. Note that your raiders, if attacking, will also be wounded from the hostile environment.\n\n<size=22><b>Traps</b></size>\n\nIf you wish, you can also use a weapon of mass destruction as a trap. In your party screen next to the weapons of mass destruction in your inventory, there is a trap button. Using this will lay a weapon of mass destruction where your party currently is. Any caravan or hostile party that moves near will trigger the trap and destroy any party (including yours) in the radius. So be cautious!";

        //tabHelpInf
        th0 = "Hideout";
        // The thN titles line up by number with the tN help texts below; for example, th1 'Hideout
        // - Fortifications' heads t1, and th45 'Artillery' heads t45.
        th1 = "Hideout - Fortifications";
        th2 = "Hideout - Buildings";
        th3 = "Hideout - Resources";
        th4 = "Hideout - Garrison";
        th5 = "Hideout - Labor";
        th6 = "Scavenging";
        th7 = "Party - Management";
        th8 = "Party - Units";
        th9 = "Resources";
        th10 = "Laws";
        th11 = "Tradesmen";
        th12 = "Hostages";
        th13 = "Ledger";
        th14 = "News";
        th15 = "Treasure Room";
        th16 = "Captured Locations";
        th17 = "Journal";
        th18 = "Crafting";
        th19 = "Extraction";
        th20 = "Modifications";
        th21 = "Landsail";
        th22 = "Roster";
        th23 = "Raider Classes";
        th24 = "Class Perks";
        th25 = "Leadership Points";
        th26 = "Weapon Kills";
        th27 = "Promotions";
        th28 = "Locations";
        th29 = "Sieges";
        th30 = "Atrocity";
        th31 = "Demands";
        th32 = "Trading";
        th33 = "Fight Pit";
        th34 = "Recruit";
        th35 = "Scouting";
        th36 = "Captured Locations";
        th37 = "Fortify";
        th38 = "Weapons";
        th39 = "Armor";
        th40 = "Caravans";
        th41 = "Demands";
        th42 = "Trading";
        th43 = "Scouting";
        th44 = "Hostiles";
        th45 = "Artillery";
        th46 = "";
        th47 = "";
        th48 = "";
        th49 = "";
        th50 = "";

        //t-help
        t0 = "Your hideout is your main base of operations. From here you will build and prepare your organization to dominate the wasteland. \n\nNote that each time you visit your hideout with your party, this increases the chance of discovery. If your hideout is discovered and the wasteland Vigilance is high enough, regulators will eventually raid and (if successful in combat) destroy your hideout, leaving you with no home.\n\nIf your party is not in your hideout, you can still right-click to open it without the chance of discovery increasing.";
        t1 = "You build your fortifications here. Fortifications make it harder for enemies to attack your hideout. Each fortification damages a select number of units for a set amount of Hit Points. The more fortifications built, the more attacking units will be damaged before entering combat.\n\nIf you have enough saltpeter, you can also build explosive traps (claymore mines) that can be detonated by any one of your units during combat, severely hurting the opposition. These traps only need to be built once and are reusable.";
        t2 = "You build structures for your hideout here. Each structure requires resources to construct, and some also require a specialist to unlock them. Specialists can be captured by successfully attacking caravans and certain locations in the wasteland.";
        // Several help texts (t3, t7, t9, t22, t27, t30, t33, t45) and one biography contain the
        // typographic characters – and ’. Like '■', these need glyphs in the display font.
        t3 = "You are able to manage your resources here. Resources are used to craft equipment, as well as construct buildings and fortifications. Your hideout has a storage capacity for each resource – however, this can be expanded by building a warehouse. Resources can be transferred between your party and your hideout, and must be stored in your hideout in order to be used in construction and crafting.";
        t4 = "This is your hideout garrison. You can transfer units from your party to this location, and vice versa. Garrisons are required to defend locations from attackers. From here, if you build a watering hole, you can also recruit additional raiders.";
        t5 = "This is where you manage your labor. Once you construct a building, workers must be assigned to it in order for that building to generate resources or bonuses. \n\nWhen you capture workers in the wasteland, you must bring them back and transfer them to your labor pool. Workers in your labor pool can be assigned to buildings of your choice after they are constructed.";
        t6 = "The ancients may have destroyed the planet through war and gluttony, but they also left a bounty of metals, rubber, and plastic to scavenge and repurpose. \n\nWhen scavenging a tile, you clear it of debris, transferring it to your party. Note that all resources will need to be transferred from your party to your hideout in order to be used for crafting and construction.";
        t7 = "Your party is managed here. You can see information about your party's totem, its weight capacity for carrying resources, and how many captives your party has (captives slow down your party movement and should be deposited at your hideout as soon as possible). \n\nAs well, you can see how many party specialists you have present – these are captured, sometimes during combat, and will provide bonuses such as movement, extra carrying weight, and scouting capacity. Finally, you can see the resources your party is carrying and can dump any if you need to make room.";
        t8 = "Here you can see the units currently in your party. When visiting a location you own, you can assign units to your garrisons. Your party has a unit capacity that can be expanded through leadership points and other game bonuses. \n\nYou have the option of butchering one of your raiders if you feel the pangs of hunger creeping up and are out of food...";
        t9 = "This is where you can take quick inventory of your resources, as well as sell any you don't want on the black market. Note that the black market is only available on select days and holds a finite number of Chips each time they cycle around again. Once their Chips for the month are exhausted, they will not be able to purchase any additional resources until the next time they are available. \n\nThe resource ledger shows how you have obtained resources during your operations – either through looting, purchases, or demands.";
        t10 = "You are able to establish laws from this screen. If you have the required Fear to spend, you may spin the wheel and generate a random law. It will then be your choice to either accept or refuse the law. \n\nEach law comes with an upside and a downside for your entire organization – so be cautious choosing which laws to establish.";
        t11 = "When roaming the wasteland and attacking locations or caravans, they may have a specialist or tradesman that you are able to capture. Tradesmen are extremely valuable as they can either supply bonuses to your organization or unlock certain buildings for construction in your hideout. \n\nCapturing a skilled tradesmen is usually a cause for minor celebration.";
        t12 = "After combat, you will occasionally capture a person of importance in the wasteland and hold them hostage. From here you can determine their fate. They can either be ransomed (providing a generous quantity of Chips), executed (providing Fear for your organization), butchered (providing meat if you are low on food), released (assigning no Vigilance or Fear toward your organization), or assigned as a human shield. If a hostage is designated as a human shield, they are set in front of your units during combat, where the enemy must first kill them before they are able to attack any of your raiders.";
        t13 = "From here you can see the earning and spending history of your organization. Casino Chips serve as the universal currency of the wasteland. \n\nAs well, you can set the percentage of Chips you wish to share with your raiders, understanding that a higher percentage will mean a greater morale gain each time you earn Chips from looting, extortion, or selling wares. \n\nYou are also able to see here how many Chips you are losing to graft. Buildings can be constructed in your hideout to mitigate against graft and organizational theft.";
        t14 = "You are able to see news in the wasteland from this screen. You can also see your own logged actions as leader of your raiders, as well as additional wasteland info from your espionage network if you are able to capture a spy and press him into service.";
        t15 = "Caravans and locations will occasionally have in their possession a looted or stolen artifact from the old world after the museums fell. You will become the new owner of these incredibly rare items after succeeding in combat. Each treasure provides a leadership point that you can spend from the roster window, as well as a bonus for your entire organization.";
        t16 = "After successfully attacking a location like a settlement or industry, you have the option of capturing and claiming it as your own. Captured locations will provide valuable resources, taxes, and workers to your organization. You are able to manage all of your captured locations from here.";
        // Built from newGovernmentalAuthority and expeditionOptionsThree, both assigned earlier in
        // this method, so this line has to stay below both. The \n\n puts the two options as a
        // separate paragraph after the introduction.
        t17 = "Here you can see the status of the expeditionary force being gathered by the " + newGovernmentalAuthority + " to eradicate you. You currently have two options: \n\n" + expeditionOptionsThree;
        t18 = "This is where you are able to craft powerful weapons, armor, shields, helmets, and siege machines. \n\nYou will need the proper building in your hideout to craft certain items, as well as the required amount of resources and the recipe for that item. Recipes are learned by breaking down items you have looted or purchased – this is done from the extraction screen. \n\nCrafting can provide extra bonuses to equipment if you achieve a critical success on that item.";
        t19 = "Crafting recipes can be learned by breaking down equipment in your inventory. Breaking down a piece of equipment will also provide a small amount of resources extracted from its material. \n\nNote that the item will be destroyed once you have broken it down.";
        t20 = "Special modifications can be added to weapons from this screen, providing them with extra bonuses. Modifications can be acquired by looting enemy combatants after battle. \n\nYou can also provide your equipment with significant general upgrades if you have the resources to do so.";
        t21 = "The fastest vehicle in the wasteland is a landsail. However, this arcane piece of equipment can only be constructed after you have located the various blueprints. Special tiles such as downed aircraft, boats, containers, and other vehicles once used by the ancients will yield such blueprints. \n\nWhen all of the modules of the landsail are constructed, your party will immediately transition to that form of locomotion.";
        t22 = "The roster is where you manage your raiders. From here you can promote a raider to a higher rank (giving them a bonus in combat, but also increasing the potential for them to rebel if morale gets too low), level them up (both Skills and Perks can be assigned after selecting a class for your raider), or equip them.\n\nYou can also exile raiders or eat them if you are out of food and your other raiders are grumbling. Finally, if you have camels, you can assign them to each of your raiders – if each raider in your party has a mount, the entire party will be considered mounted and will move much faster.";
        t23 = "Each raider has a combat class that can be chosen. Once a class is chosen, you can assign Perks for class bonuses each time you level up. \n\nThe available classes are Hellion (focusing on damage), Masochists (focusing on durability) and Bruticians (focusing on group buffs and bonuses).";
        t24 = "Whenever your raider obtains a new level, a Perk point becomes available. Selecting a class Perk provides an extra ability or combat bonus. \n\nEach tier of Perks requires more points to spend as well as a number of previously spent points to unlock.";
        t25 = "Leadership points are available only to your leader and are assigned each time your leader character obtains a new level. You can decide which personality areas you wish to assign leadership points to, each one providing different bonuses to your organization and party.";
        t26 = "With each kill, a weapon becomes just a little bit stronger. From here you can see the kills of the particular weapon your raider is wielding as well as the combat bonuses obtained after each one.";
        t27 = "There are two organizational ranks available to each raider within your organization: sergeant and lieutenant. It is a great honor to be granted a rank, and your promoted raiders will perform better in combat – but also note that they may become more prone to challenging you to a leadership duel if morale drops too low. \n\nIf a raider is killed, captured, or exiled, the rank will become open again to grant to another within your organization.";
        t28 = "Locations generate taxes and provide habitats for people, while industries provide the raw resources which the denizens can live on. You can interact peacefully with locations or you can attack them. \n\nAfter successfully attacking a location, you can either leave it as is (after looting it of course), raze it (temporarily destroying the location and providing a daily amount of resources to your organization), or capture it. \n\nCapturing a location makes it your own, where you can manage tax rates, worker assignment, and collect all the yields in the process.";
        t29 = "Locations have a number of fortifications that they can build to mitigate against raider attacks. Fortifications can cause damage to your units, depending on how fortified a location is. \n\nSiege machines are the answer to this. If you have a siege machine in your party, you can attack a settlement with it. The amount of fortifications destroyed depends on the success of the siege roll.";
        t30 = "If you possess a weapon of mass destruction, you are able to use it to soften the defenses of a location you wish to attack. Deploying such a weapon will destroy a number of the location’s garrison. \n\nNote that attacking a location after using a weapon of mass destruction against it will also deal a small amount of damage to your units before the first combat round starts due to lingering radiation, fires, and gas.";
        t31 = "Here you can extort Chips, workers, or resources from a location if you have enough Fear built up to do so. Fear can be obtained by committing bad deeds in the wasteland. Each item you extort from a location will decrease your Fear. \n\nA location cannot be extorted if you do not have enough Fear to make a demand.";
        t32 = "Here you trade resources with the location you are visiting. Settlements will only trade in refined goods while various industries will trade in raw resources. \n\nLocations will only purchase goods if they have enough Chips to do so. \n\nNote that locations that you have attacked or committed atrocities against will not trade with you.";
        t33 = "The fight pit is where you can go to blow off a little steam. If you are visiting a location, you can send one of your raiders to face a local combatant – or, if you are in your hideout, you can have your raiders fight each other. \n\nTypically non-lethal, matches can be bet on, and can be a good source of income if successful.";
        t34 = "This is where you can recruit wastelanders looking for work to your organization. Note that your organization and party must have enough slots available to hire new raiders. Unit slots can be increased through leadership points on the roster screen, or through other organization bonuses.";
        t35 = "Scouting a location can provide intelligence on the number of units in its garrison, the amount of fortifications that have been erected, and any special tradesmen or hostages available for capture.";
        t36 = "This is where you manage your captured location. Captured settlements provide taxes - the tax rate can be set here, though note that if you raise the taxes too high the potential for uprising increases. A garrison is required to fight an uprising or the location will automatically no longer be captured. \n\nWorkers can also be transferred to your organization for labor, though this will mean a decrease in taxes and resource gathering, so be cautious.";
        t37 = "You build fortifications for your captured location here. Fortifications make it harder for enemies to attack as each fortification damages a select number of units for a set amount of Hit Points. The more fortifications you build, the more attacking units will be damaged before entering combat.";
        t38 = "Here you can purchase from or sell to the location your party is visiting. Armor, helmets, or shields accidentally sold can be repurchased again at no penalty. \n\nNote that locations that you have attacked or committed atrocities against will not trade with you.";
        t39 = "Here you can purchase from or sell to the location your party is visiting. Weapons accidentally sold can be repurchased again at no penalty. \n\nNote that locations that you have attacked or committed atrocities against will not trade with you.";
        t40 = "Caravans are the lifeblood of the wasteland, transporting cargoes to and from the various locations. Occasionally, a caravan will also be transporting a valuable hostage or tradesman that you can capture. \n\nSuccessfully attacking a caravan will destroy it, allowing you to loot it of its contents if you have enough carrying capacity to do so.";
        t41 = "Here you can extort Chips, workers, or resources from a caravan or location if you have enough Fear built up to do so. Fear can be obtained by committing raiding actions in the wasteland. Each item you make a demand, your Fear will decrease by the appropriate amount.";
        t42 = "Here you purchase resources from a caravan you are encountering. Caravans are assigned to different cargoes and will only have that particular resource available for trade. \n\nCaravans will only purchase goods if they have enough Chips to do so.";
        t43 = "Scouting an enemy party can provide intelligence on the number of defenders as well as any special tradesmen or hostages available for capture.";
        t44 = "You have encountered a hostile party sent to stop your rampage. You have the choice of either fighting the party or parlaying with its leader. \n\nParlaying options include bribing or intimidating the party if you have enough Chips or Fear to spend. Dueling the leader is also an option. Successfully doing any of these will convince the hostile party to leave you alone for the time being, though don't wander too close to them again or they might change their mind.";
        t45 = "One of the most deadly weapons in the wasteland – however, it can only be constructed after locating the various blueprints. Special tiles in the desert will yield such blueprints. \n\nWhen all of the modules of the artillery are constructed, you will have the ability to call in a fire mission during combat via radio. Fire missions can only be called in non-location combat.";
        t46 = "";
        t47 = "";
        t48 = "";
        t49 = "";
        t50 = "";

        //tool tip
        ts0 = "Your Journal Has Been Added - You Can Now Track The Expeditionary Forces (End Game Event) Here.";

        //tribal bios
        speech0 = ""; //survival
        speech1 = "";
        speech2 = "";
        speech3 = "";
        speech4 = "";
        speech5 = "";
        speech6 = "";
        speech7 = "";
        speech8 = "";
        speech9 = "";
        speech10 = "";
        speech11 = "";
        speech12 = "";
        speech13 = "";
        speech14 = "";
        speech15 = "";
        speech16 = "";
        speech17 = "";
        speech18 = "";
        speech19 = "";
        speech20 = "";
        speech21 = "";
        speech22 = "";
        speech23 = "";
        speech24 = "";
        speech25 = "";
        speech26 = "";
        speech27 = "";
        speech28 = "";
        speech29 = "";
        speech30 = "";
        speech31 = "";
        speech32 = "";
        speech33 = "";
        speech34 = "";
        speech35 = "";
        speech36 = "";
        speech37 = "";
        speech38 = "";
        speech39 = "";
        speech40 = "";
        speech41 = "";
        speech42 = "";
        speech43 = "";
        speech44 = "";
        speech45 = "";
        speech46 = "";
        speech47 = "";
        speech48 = "";
        speech49 = "";
        speech50 = "";
        speech51 = ""; //savage
        speech52 = "";
        speech53 = "";
        speech54 = "";
        speech55 = "";
        speech56 = "";
        speech57 = "";
        speech58 = "";
        speech59 = "";
        speech60 = "";
        speech61 = "";
        speech62 = "";
        speech63 = "";
        speech64 = "";
        speech65 = "";
        speech66 = "";
        speech67 = "";
        speech68 = "";
        speech69 = "";
        speech70 = "";
        speech71 = "";
        speech72 = "";
        speech73 = "";
        speech74 = "";
        speech75 = "";
        speech76 = "";
        speech77 = "";
        speech78 = "";
        speech79 = "";
        speech80 = "";

        //stamina
        staminaBio0 = "Previously delivered messages in the wasteland before getting lost one too many times.";
        staminaBio1 = "Was previously a cattle rustler, killing ranchers in the night and taking their livestock on foot to the nearest black marketer.";
        staminaBio2 = "Dug water wells for the various settlements in the region before growing tired of the back-breaking and ultimately unrewarding labor.";
        staminaBio3 = "Hauled containers of water on foot through the sweltering desert before deciding on a new career.";
        staminaBio4 = "Guarded caravans for years before deciding a better career might lay in robbing them instead.";
        staminaBio5 = "Scavenged the wasteland for wood and garbage, but was constantly ripped off when selling wares. Now harbors a hatred for any work that is legit.";
        staminaBio6 = "";

        //hitPoints
        hitPointBio0 = "Was a slave before breaking free and escaping. A wanderer looking for action of any kind.";
        hitPointBio1 = "Earned Chips as a brawler in the bloody fight pits before being ejected too many times for excess savagery.";
        hitPointBio2 = "Has imbibed every type of moonshine known to mankind and has both the body and brain to show for it.";
        hitPointBio3 = "Served as a weapons tester – meaning, someone people could test their weapons on. Looking for a new occupation.";
        hitPointBio4 = "Was a shit-shoveler for years before one day snapping and killing several outhouse occupants with a shovel. A real dim bulb.";
        hitPointBio5 = "Used to punch out camels and eat rocks by the dozen. Has a hard time making friends, but can take all sorts of abuse.";
        hitPointBio6 = "";

        //hitChance
        hitChanceBio0 = "Could shoot or slice the wings off a fly, or so the boasts go. Looking to make some bones in the wasteland.";
        hitChanceBio1 = "Held up caravans in the past and is willing to do anything for Chips. A real scumbag at heart.";
        hitChanceBio2 = "Ran slaves up and down the wasteland before nearly losing head in a bloody revolt. Opted for a new career.";
        hitChanceBio3 = "Claims to be an oracle with divine visions of the future. A complete and utter quack.";
        hitChanceBio4 = "A pickpocket and sneak thief that has frequented a number of unsuspecting settlements through the years. An untrustworthy sack of shit.";
        hitChanceBio5 = "Was a boozer and drug addict before wandering into the desert and finding god. Gave up the drugs but kept the booze.";
        hitChanceBio6 = "";

        //hitDamage
        hitDamageBio0 = "Spent years swinging a pickaxe in the eastern mines. Imagined rocks were people while hitting them.";
        hitDamageBio1 = "Trapped animals in the wasteland before selling their hides to the skin fiends. Enjoys wetwork.";
        hitDamageBio2 = "Ran wrecking crews up in the desert, smashing apart the machines of the ancients and selling the scrap metal.";
        hitDamageBio3 = "Served as an enforcer for various wasteland merchants before being caught embezzling Chips from them. Now on the run.";
        hitDamageBio4 = "Hatred of civilization and anything orderly fuels this wandering junkie. Feels that people of the wasteland could benefit from a bit more misery.";
        hitDamageBio5 = "Was famous for a show featuring ping-pong balls fired from orifices before the act eventually grew stale. Looking for new work.";
        hitDamageBio6 = "";

        //critChance
        critChanceBio0 = "Enjoyed previous work as a torturer, but opportunities were sparse. Now looking for more consistent ways of inflicting pain in the wasteland.";
        critChanceBio1 = "Spent years as a cultist, sacrificing prisoners to an ancient deity before being kicked out for drunkenness and other lewd acts.";
        critChanceBio2 = "Enjoyed a previous occupation as a taxidermist, killing and stuffing animals for rich wastelanders. Would prefer to kill and stuff humans instead.";
        critChanceBio3 = "Was a knife-maker, and lousy at it. Whenever angry customers came back to demand a refund, they were killed on the spot. Business eventually dried up.";
        critChanceBio4 = "Claims to be an amnesiac, possessing no memories of past actions. Possibly a coping mechanism concealing a dark and bloody past.";
        critChanceBio5 = "A hunter of the wasteland with an encyclopedic knowledge of anatomy, and the best way to bring down any living creature.";
        critChanceBio6 = "";

        //critDamage
        critDamageBio0 = "Used to juggle chainsaws as a traveling entertainer, but after accidentally killing one too many spectators, a new occupation was in order.";
        critDamageBio1 = "A true loner. Says nothing and expresses even less, but is reputed to be an expert in killing. Reluctantly looking to join a crew to earn a few Chips.";
        critDamageBio2 = "Used to skulk the wasteland and slay innocent people in their beds before one day deciding better sport could be found from armed opponents.";
        critDamageBio3 = "Stalked the dusty wasteland looking for prey to steal from or dispatch. Wanted in more than a few settlements back east. A true killer at heart.";
        critDamageBio4 = "Wandered the wasteland as a shepherd for years. Soon found a fascination with killing cattle and exploring their insides.";
        critDamageBio5 = "A brutish scumbag. Brushes teeth with motor oil and farts on people's faces while they are sleeping. A good knowledge of killing though.";
        critDamageBio6 = "";
        // One-line biographies for recruits taken from specific sources. soldierBio embeds
        // newGovernmentalAuthority.
        tribalBio = "A tribal warrior with limited knowledge of the world, but a fierce killer that could potentially be a fine asset to your squad of raiders.";
        mercenaryBio = "Was a mercenary hired to hunt down raiders before being defeated and choosing defection over death.";
        regulatorBio = "Was a highly-trained regulator sent to hunt down raiders before being defeated and choosing defection over death.";
        militiaBio = "Served as a militia member in the wasteland before being defeated in battle and choosing to defect to the other side.";
        slaverBio = "Was a slaver before being defeated in battle and choosing to become a raider instead.";
        villagerBio = "Was a villager in the wasteland before being defeated after an uprising and opting for defection over death.";
        soldierBio = "Was a soldier for the " + newGovernmentalAuthority + " expedition force before being defeated and opting for defection over death.";
        cultistBio = "Was a cultist who worshipped cars before defecting to your side after being beaten in combat. You are this person's new deity now...";
        renegadeBio = "Was a regulator before becoming a cannibal. For some reason, this one's life was spared after losing a battle.";
        animalBio = "Trained in the fight pits where its only meals were the other animals it managed to defeat, this critter is mighty deadly...";
        // Each weapon line is a quoted remark ending in \n, so any text shown after it starts on a
        // new line.
        weapon1 = "\"This is my weapon. There are many like it, but this one is mine.\"\n";
        weapon2 = "\"Someone once said blood makes the grass grow green. But there's no grass in the wasteland, so that someone was an asshole...\"\n";
        weapon3 = "\"I wield a murderous fucking weapon. Anything that feels or stands before me, you can be sure it'll give way to this piece of steel, this robber of lives.\"\n";
        weapon4 = "\"See this notch? This was your death. I don't remember your face or your name. I don't remember anything about you other than the fact that you were dispatched by my hand.\"\n";
        weapon5 = "\"I stopped counting...\"\n";

        //battle
        statusStun = "Is Stunned";
        // Combat status texts, set as plain phrases with no numbers spliced in.
        statusBleed = "Is Bleeding";
        statusStamina = "Lost Stamina";
        statusBlock = "Block Bonus";
        statusSuppressed = "Hit Chance Suppressed";
        statusArmorWrecked = "Armor Points Reduced To (0)";
        statusStrengthInNumbers = "Hit Chance Boosted";
        statusHarshLanguage = "Damage Reduced";

        //game manager
        returnToMainMenu = "Return To Main Menu?";
        // Confirmation questions for the game menu. Each is a single line ending in '?'.
        quitGame = "Quit Game?";
        deleteGame = "Delete Saved Game?";
        overWriteSavedGame = "Overwrite Save Game?";
    }
}
