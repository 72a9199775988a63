/*
 * Keeps the game's shared state in static fields and drives new-game setup from a single scene
 * instance. Unit constructors read these statics, such as the vigilance boost amount and the
 * start-equipment option. GameStart fills in a new game, and GameReset swaps in fresh state
 * objects.
 */
using UnityEngine;

public class Raiders : MonoBehaviour
{
    public static Raiders instance;

    public static Lists GameLists = new Lists();
    public static PlayerOrganization PlayerOperation = new PlayerOrganization();    
    public static Alertness WastelandVigilance = new Alertness();
    public static MiscData MiscGameData = new MiscData();

    public WorldMapHex GameMapHex;

    /// <summary>
    /// The first instance becomes the singleton, and any later one destroys its GameObject.
    /// </summary>
    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        ScreenController.instance.PrepareGameUIBeforeStart();
    }

    /// <summary>
    /// Order matters: vigilance stats are initialized and chips are set before the header
    /// refreshes. Recipes and the map come next, and only then is the game flagged as started.
    /// </summary>
    public void GameStart()
    {
        WastelandVigilance.InitializeStats();
        PlayerOperation.chips = GameData.startingChipsAmount;
        HeaderPanel.instance.UpdateStats();

        PlayerOperation.CreateInitialRecipes();                
        GameMapHex.CreateNewMap();

        MiscGameData.gameStarted = true;

        // Creates one non-combat accessory for each index from 0 to 5 and adds it to the
        // organization.
        for(int i = 0; i < 6; i++)
        {
            Accessory acc = new Accessory();
            acc.InitializeNonCombatAccessory(i);
            PlayerOperation.OrganizationAccessories.Add(acc);
        }
    }

    /// <summary>
    /// Replaces the organization, vigilance and misc data with new objects; GameLists is left as it
    /// is.
    /// </summary>
    public void GameReset()
    {
        PlayerOperation = new PlayerOrganization();        
        WastelandVigilance = new Alertness();
        MiscGameData = new MiscData();
    }
}
