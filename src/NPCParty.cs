/// <summary>
/// A party the player does not own (caravan, mercenaries, regulators, rival raiders, expedition).
/// partyType tells which; type 6 has a greeting of its own when it attacks the hideout.
/// </summary>
public class NPCParty : Party
{
    public int partyType;
}
