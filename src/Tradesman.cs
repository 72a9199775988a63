/// <summary>
/// A captured tradesman put to work at the hideout (PlayerOrganization.TradesmenCollected). The
/// numbers follow the special descriptions in GameText, skipping the two blank ones (sd1, sd21):
/// 0 carpenter (sd0), 1 brewer (sd2) ... 13 madame (sd14), 14 scribe (sd15) ... 19 diplomat
/// (sd20), 20 spy (sd22) ... 27 tire kicker (sd29).
/// </summary>
[System.Serializable]
public class Tradesman
{
    /// <summary>
    /// Selects the name GetName returns. Only 0 to 27 have one, so a tradesman with any other
    /// number, saved or new, gets an empty name rather than an error.
    /// </summary>
    public int tradesmanNumber;

    /// <summary>
    /// Looks the name up in GameText on every call instead of keeping it on the tradesman, so it
    /// always shows the text GameText holds at that moment. For example, number 13 returns
    /// GameText.madame.
    /// </summary>
    public string GetName()
    {
        // Starts empty and stays empty unless one of the cases below matches.
        string _name = "";

        // Each case is a plain lookup with no fall-through between names. To add a tradesman, add
        // a case here with the next number, 28, so that existing numbers keep their names.
        switch (tradesmanNumber)
        {
            // It is written first, but C# matches cases by value, not by position. It therefore
            // catches only numbers with no case of their own, such as 28 or -1, and leaves the
            // name empty.
            default:
                break;
            case 0:
                _name = GameText.carpenter;
                break;
            case 1:
                _name = GameText.brewer;
                break;
            case 2:
                _name = GameText.armorsmith;
                break;
            case 3:
                _name = GameText.surgeon;
                break;
            case 4:
                _name = GameText.engineer;
                break;
            case 5:
                _name = GameText.preserver;
                break;
            case 6:
                _name = GameText.weaponsmith;
                break;
            case 7:
                _name = GameText.stableHand;
                break;
            case 8:
                _name = GameText.stitcher;
                break;
            case 9:
                _name = GameText.chemist;
                break;
            case 10:
                _name = GameText.gunsmith;
                break;
            case 11:
                _name = GameText.butcher;
                break;
            case 12:
                _name = GameText.counterfeiter;
                break;
            case 13:
                _name = GameText.madame;
                break;
            case 14:
                _name = GameText.scribe;
                break;
            case 15:
                _name = GameText.jester;
                break;
            case 16:
                _name = GameText.lizardHunter;
                break;
            case 17:
                _name = GameText.garbageDiver;
                break;
            case 18:
                _name = GameText.ratCatcher;
                break;
            case 19:
                _name = GameText.diplomat;
                break;
            case 20:
                _name = GameText.spy;
                break;
            case 21:
                _name = GameText.plastician;
                break;
            case 22:
                _name = GameText.tanner;
                break;
            case 23:
                _name = GameText.scrapSmelter;
                break;
            case 24:
                _name = GameText.skinFiend;
                break;
            case 25:
                _name = GameText.scrapHauler;
                break;
            case 26:
                _name = GameText.saltpeterDiviner;
                break;
            case 27:
                _name = GameText.tireKicker;
                break;
        }

        return _name;
    }
}
