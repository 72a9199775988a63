/// <summary>
/// Lines spoken in the message panels, and the result line of the last crafting roll.
/// </summary>
public static class MessageOutput
{
    /// <summary>
    /// The outcome of the last crafted item (GameText.craftChance1 to 3), set by Recipe.CraftItem
    /// and shown under the recipe.
    /// </summary>
    public static string craftingSuccessMessage = "";

    /// <summary>
    /// The greeting of a message panel. 100: the player's captured location is attacked; 101: the
    /// hideout is attacked; 102: the player attacks a base; 104: the hideout is attacked by a party
    /// of type 6 (the law); 200: the hideout overview. Any other code is a Location.locationType,
    /// for a location that is not the player's: its defenders' warning.
    /// </summary>
    public static string GetLocationGreetingDialogue(int _code)
    {
        string _dialogue = "";

        switch (_code)
        {
            default:
                _dialogue = "\"Drop your weapons and leave, raider. There's nothing here for you but a shallow grave.\"";
                break;
            case 100:
                _dialogue = "\"They want the place back? They'll have to pry it from our cold, dead hands. Man the walls!\"";
                break;
            case 101:
                _dialogue = "\"They've found the hideout! Grab anything that shoots and get to the gate!\"";
                break;
            case 102:
                _dialogue = "\"There's their hole. Let's smoke the rats out and take everything they've got.\"";
                break;
            case 104:
                _dialogue = GameText.allOverLawbreaker;
                break;
            case 200:
                _dialogue = "\"Home sweet home. The beer's warm, the roof leaks, and nobody's shooting at us. Yet.\"";
                break;
        }

        return _dialogue;
    }
}
