/// <summary>
/// A resource producer (asset type 1). produceType indexes GameSprites.Resources and names the
/// industry: 0 cotton growers, 1 wood scavengers, 2 barley growers, 3 saltpeter mine, 4 garbage
/// scavengers, 5 animal skinners, 6 scrap scavengers, 7 cattle ranch, 8 camel breeders, 9 quarry.
/// </summary>
public class Industry : Location
{
    public int produceType;

    public string GetProduceName()
    {
        string _name = "";

        switch (produceType)
        {
            case 0:
                _name = GameText.cottonGrowers;
                break;
            case 1:
                _name = GameText.woodScavengers;
                break;
            case 2:
                _name = GameText.barleyGrowers;
                break;
            case 3:
                _name = GameText.saltpeterMine;
                break;
            case 4:
                _name = GameText.plasticScavengers;
                break;
            case 5:
                _name = GameText.skinners;
                break;
            case 6:
                _name = GameText.scrapScavengers;
                break;
            case 7:
                _name = GameText.cattleRanch;
                break;
            case 8:
                _name = GameText.camelBreeders;
                break;
            case 9:
                _name = GameText.quarry;
                break;
        }

        return _name;
    }
}
