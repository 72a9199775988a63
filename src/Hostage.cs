/*
 * Models a randomly generated hostage. The constructor rolls a type from 1 to 21, and that type
 * drives everything else. SetHostageStats turns the type into a ransom band and a sex.
 * RandomizeHostageLocation gives types 16 and up a town suffix. GetName and
 * GetHostagePortraitNumber map the same type to display text and a portrait index. Each new
 * hostage also takes the next value of the shared MiscGameData.humanShieldNumberCounter.
 * GetHostageRansomAmount applies the diplomat multiplier only when the ransom is read, so the
 * stored amount stays unscaled.
 */
using UnityEngine;
using System;
using static Raiders;

[Serializable]
public class Hostage
{
    /// <summary>
    /// Left unassigned for types below 16. Otherwise it holds " - " followed by a town name,
    /// written only by RandomizeHostageLocation.
    /// </summary>
    public string hostageLocation;
    /// <summary>
    /// Base ransom before any diplomat multiplier. Read it through GetHostageRansomAmount to get
    /// the multiplied value.
    /// </summary>
    public int hostageRansomAmount;
    /// <summary>
    /// Valid values are 1 to 21. Any other value falls to the default branches, giving an empty
    /// name, portrait 0 and no ransom or location change.
    /// </summary>
    public int hostageType;
    /// <summary>
    /// A sequence number copied from the shared counter. It is not derived from the type.
    /// </summary>
    public int humanShieldNumber;
    public bool isHumanShield;
    public bool isMale;

    /// <summary>
    /// Creates a random hostage
    /// </summary>
    public Hostage()
    {
        // Unity's integer Range excludes its upper bound, so this yields 1 to 21, matching cases 1
        // to 21 in SetHostageStats, GetName and GetHostagePortraitNumber. The type must be set
        // before the three calls below, since each of them reads it.
        hostageType = UnityEngine.Random.Range(1, 22);
        // SetHostageStats only ever clears this flag (for types 3, 5, 9, 11, 13, 15, 17, 19 and
        // 21), so it must start as true before that call.
        isMale = true;
        AssignHumanShieldNumber();
        SetHostageStats();
        RandomizeHostageLocation();
    }

    /// <summary>
    /// Increments the shared static counter before copying it, so a counter at 0 gives this hostage
    /// 1 and the next hostage 2. Calling this again on the same hostage takes a fresh number and
    /// leaves the old one unused.
    /// </summary>
    public void AssignHumanShieldNumber()
    {
        MiscGameData.humanShieldNumberCounter++;
        humanShieldNumber = MiscGameData.humanShieldNumberCounter;
    }

    /// <summary>
    /// Sets the attributes of the hostage based on type.
    /// </summary>
    void SetHostageStats()
    {
        // Each case draws from a band that is a multiple of this base. Range excludes the upper
        // bound, so with a base of 100, type 2 draws 200 to 299. Bands rise with the type up to
        // 11x–12x for types 14 and 15. Types 9 to 11 share 9x–10x, and types 16 to 21 drop back to
        // bands between 5x and 8x.
        int ranMin = GameData.hostageRansomBaseAmount;

        switch (hostageType)
        {

            // An out-of-range type leaves the ransom at its current value (0 for a new object) and
            // keeps isMale as it was.
            default:
                break;
            case 1:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin, ranMin * 2);
                break;
            case 2:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 2, ranMin * 3);
                break;
            case 3:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 3, ranMin * 4);
                isMale = false;
                break;
            case 4:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 4, ranMin * 5);
                break;
            case 5:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 5, ranMin * 6);
                isMale = false;
                break;
            case 6:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 6, ranMin * 7);
                break;
            case 7:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 7, ranMin * 8);
                break;
            case 8:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 8, ranMin * 9);
                break;
            case 9:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 9, ranMin * 10);
                isMale = false;
                break;
            case 10:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 9, ranMin * 10);
                break;
            case 11:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 9, ranMin * 10);
                isMale = false;
                break;
            case 12:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 10, ranMin * 11);
                break;
            case 13:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 10, ranMin * 11);
                isMale = false;
                break;
            case 14:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 11, ranMin * 12);
                break;
            case 15:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 11, ranMin * 12);
                isMale = false;
                break;
            case 16:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 5, ranMin * 6);
                break;
            case 17:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 5, ranMin * 6);
                isMale = false;
                break;
            case 18:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 6, ranMin * 7);
                break;
            case 19:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 6, ranMin * 7);
                isMale = false;
                break;
            case 20:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 7, ranMin * 8);
                break;
            case 21:
                hostageRansomAmount = UnityEngine.Random.Range(ranMin * 7, ranMin * 8);
                isMale = false;
                break;

        }

    }

    public string GetName()
    {
        // Stays empty for any type outside 1 to 21.
        string getName = "";

        switch (hostageType)
        {
            default:
                break;
            case 1:
                getName = GameText.h1Name;
                break;
            case 2:
                getName = GameText.h2Name;
                break;
            case 3:
                getName = GameText.h3Name;
                break;
            case 4:
                getName = GameText.h4Name;
                break;
            case 5:
                getName = GameText.h5Name;
                break;
            case 6:
                getName = GameText.h6Name;
                break;
            case 7:
                getName = GameText.h7Name;
                break;
            case 8:
                getName = GameText.h8Name;
                break;
            case 9:
                getName = GameText.h9Name;
                break;
            case 10:
                getName = GameText.h10Name;
                break;
            case 11:
                getName = GameText.h11Name;
                break;
            case 12:
                getName = GameText.h12Name;
                break;
            case 13:
                getName = GameText.h13Name;
                break;
            case 14:
                getName = GameText.h14Name;
                break;
            case 15:
                getName = GameText.h15Name;
                break;
            case 16:
                getName = GameText.h16Name;
                break;
            case 17:
                getName = GameText.h17Name;
                break;
            case 18:
                getName = GameText.h18Name;
                break;
            case 19:
                getName = GameText.h19Name;
                break;
            case 20:
                getName = GameText.h20Name;
                break;
            case 21:
                getName = GameText.h21Name;
                break;
        }

        return getName;
    }

    public int GetHostagePortraitNumber()
    {
        // Portrait indices run from 0 to 6 and are shared between types; for example, types 8 and
        // 9 both map to 6. The 0 returned for an unknown type is the same index that type 3 uses.
        int number = 0;

        switch (hostageType)
        {
            default:
                break;
            case 1:
                number = 1;
                break;
            case 2:
                number = 3;
                break;
            case 3:
                number = 0;
                break;
            case 4:
                number = 5;
                break;
            case 5:
                number = 4;
                break;
            case 6:
                number = 3;
                break;
            case 7:
                number = 1;
                break;
            case 8:
                number = 6;
                break;
            case 9:
                number = 6;
                break;
            case 10:
                number = 1;
                break;
            case 11:
                number = 1;
                break;
            case 12:
                number = 1;
                break;
            case 13:
                number = 2;
                break;
            case 14:
                number = 1;
                break;
            case 15:
                number = 2;
                break;
            case 16:
                number = 1;
                break;
            case 17:
                number = 2;
                break;
            case 18:
                number = 1;
                break;
            case 19:
                number = 2;
                break;
            case 20:
                number = 1;
                break;
            case 21:
                number = 2;
                break;
        }

        return number;
    }

    public void RandomizeHostageLocation()
    {
        string _hostageLocation = "";

        // Types 1 to 15 return here, so hostageLocation keeps whatever value it already had. Only
        // types 16 to 21 get a town.
        if (hostageType < 16)
        {
            return;
        }

        // Range(0, 7) yields 0 to 6, one value per case below, so the default branch is not
        // reached.
        var _rand = UnityEngine.Random.Range(0, 7);    
        
        switch(_rand)
        {
            default:
                break;
            case 0:
                _hostageLocation = " - " + GameText.town1;
                hostageLocation = _hostageLocation;
                break;
            case 1:
                _hostageLocation = " - " + GameText.town2;
                hostageLocation = _hostageLocation;
                break;
            case 2:
                _hostageLocation = " - " + GameText.town3;
                hostageLocation = _hostageLocation;
                break;
            case 3:
                _hostageLocation = " - " + GameText.town4;
                hostageLocation = _hostageLocation;
                break;
            case 4:
                _hostageLocation = " - " + GameText.town5;
                hostageLocation = _hostageLocation;
                break;
            case 5:
                _hostageLocation = " - " + GameText.town6;
                hostageLocation = _hostageLocation;
                break;
            case 6:
                _hostageLocation = " - " + GameText.town7;
                hostageLocation = _hostageLocation;
                break;

        }

    }

    public int GetHostageRansomAmount()
    {
        int _ransom;
        _ransom = hostageRansomAmount;

        // The multiplier is applied to a local copy on every call, so hostageRansomAmount itself
        // never changes here. For example, a stored 150 with a multiplier of 2 returns 300 while
        // hasDiplomat is true and 150 otherwise.
        if (PlayerOperation.hasDiplomat == true)
        {
            _ransom *= GameData.diplomatRandomMultiplier;
        }

        return _ransom;
    }
}
