/// <summary>
/// An old world treasure kept in the treasure room (Lists.TreasureRoom). Each treasureNumber, 0 to
/// 11, gives its own bonus (GameText.treasureDescN, GameData.treasureN), which the code that uses
/// it looks up by number.
/// </summary>
[System.Serializable]
public class Treasure
{
    public int treasureNumber;
}
