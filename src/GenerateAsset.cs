using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns the player's parties and the units of the wasteland.
/// </summary>
public class GenerateAsset : MonoBehaviour
{
    public static GenerateAsset instance;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    /// <summary>
    /// A new, empty player party at the given position. It joins Lists.PlayerPartyList, which a new
    /// party is only made for when the list is empty, so it is PlayerPartyList[0].
    /// </summary>
    public void GenerateRaiderParty(Vector3 _position)
    {
        GameObject _partyObject = Instantiate(Resources.Load("Party")) as GameObject;
        _partyObject.transform.position = _position;

        Party _party = _partyObject.GetComponent<Party>();
        _party.partyName = GameText.raiders;

        Lists.PlayerPartyList.Add(_party);
    }

    /// <summary>
    /// Rival raiders come to raid the player's hideout: a raider leader and raiders, as a rival
    /// hideout's garrison (location type 6). The party walks nowhere; it goes with the battle.
    /// </summary>
    public NPCParty GenerateRaidParty()
    {
        NPCParty _party = new GameObject(GameText.raiders).AddComponent<NPCParty>();

        foreach (int _id in WorldMapHex.garrisonUnits[6])
        {
            GenerateMilitaryUnit(_id, _party.UnitsAttached);
        }

        return _party;
    }

    /// <summary>
    /// Adds one hostile unit of the given kind to the list. The ids follow the unit kinds of
    /// Unit.GenerateStats where a class exists (0 militia, 1 mercenary, 2 regulator, 3 raider, 4
    /// raider leader, 5 slaver, 7 soldier, 9 renegade) and the animals' stat templates (20 hippo);
    /// the other kinds take 11 guard, 13 soldier leader and 15 savage. Any other id adds nothing.
    /// </summary>
    public void GenerateMilitaryUnit(int _id, List<Unit> _list)
    {
        Unit _unit;

        switch (_id)
        {
            case 0:
                _unit = new Militia();
                break;
            case 1:
                _unit = new Mercenary();
                break;
            case 2:
                _unit = new Regulator();
                break;
            case 3:
                _unit = new Raider(false, false);
                break;
            case 4:
                {
                    Leader _leader = new Leader();
                    _leader.InitializeLeader();
                    _unit = _leader;
                }
                break;
            case 5:
                _unit = new Slaver();
                break;
            case 7:
                _unit = new Soldier();
                break;
            case 9:
                _unit = new Renegade();
                break;
            case 11:
                _unit = new Guard();
                break;
            case 13:
                {
                    Leader _leader = new Leader();
                    _leader.InitializeLeaderSoldier();
                    _unit = _leader;
                }
                break;
            case 15:
                _unit = new Savage(false);
                break;
            case 20:
                _unit = new Hippo();
                break;
            default:
                return;
        }

        _list.Add(_unit);
    }
}
