using System.Collections.Generic;

/// <summary>
/// The organization's records: the ledger transactions (Lists.Transactions, one row each on the
/// ledger screen) and the journal of what befalls its raiders.
/// </summary>
public static class News
{
    public static List<string> Journal = new List<string>();

    /// <summary>
    /// Logs chips moving in or out. Types below 50 are earnings (1 goods sold, 9 a dead raider's
    /// chips taken back), 50 and up expenses (50 goods purchased). For example (1, 40, "Water")
    /// logs "Goods Sold: Water (+40)".
    /// </summary>
    public static void AddTransactions(int _type, int _amount, string _name)
    {
        string _label = "";

        switch (_type)
        {
            default:
                break;
            case 1:
                _label = GameText.ledgerEarn2 + ": ";
                break;
            case 9:
                _label = GameText.chips + ": ";
                break;
            case 50:
                _label = GameText.ledgerExpense2 + ": ";
                break;
        }

        string _sign = "+";

        if (_type >= 50)
        {
            _sign = "-";
        }

        Lists.Transactions.Add(_label + _name + " (" + _sign + _amount.ToString("n0") + ")");
    }

    public static void AddOtherJournal(int _type, string _name, int _amount)
    {
        AddOtherJournal(_type, _name, "", _amount);
    }

    public static void AddOtherJournal(int _type, string _name, string _text)
    {
        AddOtherJournal(_type, _name, _text, 0);
    }

    /// <summary>
    /// Writes one journal line about _name. _text names what happened (a sickness, an injury, a
    /// spouse) and _amount gives its number (hours, a level, chips) where the type has one. Type 5
    /// is a wedding (_name the leader, _text the spouse), 60 and 61 a battle and a training or duel
    /// result (_name the outcome).
    /// </summary>
    public static void AddOtherJournal(int _type, string _name, string _text, int _amount)
    {
        string _entry = "";

        switch (_type)
        {
            default:
                _entry = _name;
                break;
            //sickness
            case 0:
                _entry = _name + ": " + GameText.sickness + " ■ " + _text + " (" + _amount + " " + GameText.hours + ")";
                break;
            //disease
            case 1:
                _entry = _name + ": " + GameText.diseases + " ■ " + _text;
                break;
            //injury
            case 2:
                _entry = _name + ": " + GameText.injuries + " ■ " + _text + " (" + _amount + " " + GameText.hours + ")";
                break;
            //permanent injury
            case 3:
                _entry = _name + ": " + GameText.permanentInjuries + " ■ " + _text;
                break;
            //wedding
            case 5:
                _entry = _text + ": " + GameText.marriedToLeader + " (" + _name + ")";
                break;
            //ran away
            case 9:
                _entry = _name + ": " + GameText.ranAway;
                break;
            //exiled
            case 11:
                _entry = _name + ": " + GameText.exiled;
                break;
            //butchered
            case 23:
                _entry = _name + ": " + GameText.wasButchered;
                break;
            //butchered after death
            case 24:
                _entry = _name + ": " + GameText.dead + " ■ " + GameText.wasButchered;
                break;
            //killed in the slaughterhouse, in combat or by a wmd
            case 10:
            case 26:
            case 28:
                _entry = _name + ": " + GameText.killedByDeath;
                break;
            //killed, executed or thrown to the beasts as a prisoner
            case 27:
            case 34:
            case 35:
                _entry = _name + ": " + GameText.prisoner + " ■ " + GameText.killedByDeath;
                break;
            //taken prisoner
            case 31:
                _entry = _name + ": " + GameText.prisoner;
                break;
            //new leader
            case 43:
                _entry = _name + ": " + GameText.tt617;
                break;
            //level up
            case 47:
                _entry = _name + ": " + GameText.level + " " + _amount;
                break;
            //injuries healed
            case 51:
                _entry = _name + ": " + GameText.injuries + " ■ " + GameText.none;
                break;
            //sickness over
            case 52:
                _entry = _name + ": " + GameText.sickness + " ■ " + GameText.none;
                break;
            //battle result
            case 60:
                _entry = _name;
                break;
            //training or duel result
            case 61:
                _entry = GameText.arena + ": " + _name;
                break;
            //a dead raider's chips go to the organization
            case 62:
                _entry = _name + ": " + GameText.chips + " (+" + _amount.ToString("n0") + ")";
                break;
            //killed in a duel
            case 67:
                _entry = _name + ": " + GameText.killedInDuel;
                break;
        }

        Journal.Add(_entry);
    }
}
