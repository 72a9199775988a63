/// <summary>
/// Random unit names. Raiders get a first name and a wasteland nickname, tribals a descriptive
/// name, soldiers of the expedition force a rank and a surname (the same for either sex).
/// </summary>
public static class NameGenerator
{
    /// <summary>
    /// First names for male raiders, each paired with a nickname by MaleNames.
    /// </summary>
    private static readonly string[] maleFirstNames =
    {
        "Jack", "Rusty", "Hank", "Boone", "Cal", "Dutch", "Earl", "Gus", "Jed", "Lyle",
        "Mack", "Otis", "Roy", "Silas", "Tex", "Vern", "Wade", "Zeke", "Buck", "Clem"
    };

    private static readonly string[] femaleFirstNames =
    {
        "Ada", "Belle", "Cora", "Dixie", "Edie", "Fern", "Ginny", "Hattie", "Ivy", "June",
        "Lula", "Mae", "Nell", "Opal", "Pearl", "Rose", "Sadie", "Tess", "Vera", "Wren"
    };

    /// <summary>
    /// Shared by MaleNames and FemaleNames, so either sex can get the same nickname.
    /// </summary>
    private static readonly string[] nicknames =
    {
        "the Rat", "Two-Teeth", "Sandeye", "the Vulture", "Scrapjaw", "the Hook", "Dustbowl",
        "Rotgut", "the Knife", "Blackwater", "Bonesaw", "the Jackal", "Gearhead", "Saltlick",
        "the Leech", "Cinders", "Crowbar", "the Snake", "Tinpot", "Deadeye"
    };

    /// <summary>
    /// Used whole by TribalNamesOther, with no first name or nickname added.
    /// </summary>
    private static readonly string[] tribalNames =
    {
        "Runs With Dogs", "Red Sand", "Bites The Sun", "Walks Alone", "Dust Singer",
        "Bone Carver", "Night Hunter", "Broken Horn", "Eats The Dead", "Stone Fist",
        "Laughs At Storms", "Vulture Friend", "Burning Eye", "Long Knife", "Skull Keeper"
    };

    /// <summary>
    /// "Pvt." fills two of the three entries, so Pick draws it about two times in three and "Cpl."
    /// about one in three.
    /// </summary>
    private static readonly string[] soldierRanks =
    {
        "Pvt.", "Pvt.", "Cpl."
    };

    private static readonly string[] soldierSurnames =
    {
        "Walker", "Harris", "Miller", "Brooks", "Carter", "Hayes", "Porter", "Reed", "Shaw",
        "Turner", "Warren", "Fisher", "Grant", "Mason", "Parker"
    };

    public static string MaleNames()
    {
        // Both parts are drawn independently, giving 20 × 20 = 400 possible names, so repeats
        // across units can happen.
        return Pick(maleFirstNames) + " " + Pick(nicknames);
    }

    public static string FemaleNames()
    {
        return Pick(femaleFirstNames) + " " + Pick(nicknames);
    }

    public static string TribalNamesOther()
    {
        return Pick(tribalNames);
    }

    public static string SoldierNames()
    {
        // The rank and surname are drawn separately; the two distinct ranks with 15 surnames give
        // 30 possible names.
        return Pick(soldierRanks) + " " + Pick(soldierSurnames);
    }

    private static string Pick(string[] _names)
    {
        // The int overload of Random.Range excludes its maximum, so a 20-entry array yields
        // indices 0 to 19.
        return _names[UnityEngine.Random.Range(0, _names.Length)];
    }
}
