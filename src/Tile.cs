/*
 * Per-tile component of the hex world map holding a tile's terrain data, event settings,
 * scavengeable resources, and attached units and schematics. Generation code fills it through
 * AssignSpecialTileProperties, AssignSpecialTileCombatBackground, GenerateUnits and the schematic
 * helpers, while CheckIfEmpty and ChangeTileSprite switch to a scavenged sprite once every
 * resource count reaches zero. Right-clicking a tile that carries a player base or captured
 * location opens the matching window, and Save/Load round-trip the event and inventory fields as a
 * pipe-separated string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Tile : MonoBehaviour
{
    [Header("Sprite")]
    public SpriteRenderer TileSprite;

    [Header("Information")]
    public bool allowMovement = true;
    public string tileName;
    public float movementSpeed;
    /// <summary>
    /// Chooses which scavenged sprite array ChangeTileSprite uses (1 to 4); SeedGeneration also
    /// avoids placing assets on tileType 4 tiles when retrying.
    /// </summary>
    public int tileType;
    /// <summary>
    /// Index into the scavenged sprite array picked by tileType, so it must be in range for that
    /// array.
    /// </summary>
    public int spriteNumber;
    public int combatBackgroundNumber;
    /// <summary>
    /// Written by PartyCloseToHideout as a side effect; it is left unchanged when no party exists.
    /// </summary>
    public float distanceFromParty;
    public string directionFromParty;
    public bool isLocation;
    public bool isRoad;

    [Header("Event")]
    public bool eventTrigger;
    public int eventNumber;
    public bool eventWindowShowMultipleTimes;

    [Header("Resources")]
    public int inventoryScrap;
    public int inventoryGarbage;
    public int inventoryWood;
    public int inventoryRubber;
    public int inventoryNapalm;
    public int inventoryMustardGas;
    public int inventoryTacticalNuke;

    [HideInInspector]
    public List<Unit> UnitsAttached = new List<Unit>();

    [HideInInspector]
    public List<LandSailSchematic> SchematicsAttached = new List<LandSailSchematic>();

    [HideInInspector]
    public List<ArtillerySchematic> ArtillerySchematicsAttached = new List<ArtillerySchematic>();

    [Header("Roll Over")]
    public SpriteRenderer RollOverImage;

    [Header("Edges")]
    public GameObject Edges;
    public SpriteRenderer NorthWest;
    public SpriteRenderer NorthEast;
    public SpriteRenderer SouthWest;
    public SpriteRenderer SouthEast;
    public SpriteRenderer West;
    public SpriteRenderer East;

    [Header("Destruction")]
    public SpriteRenderer DestructionSprite;

    [Header("Dust")]
    public GameObject Dust;

    [Header("Road")]
    public SpriteRenderer roadSprite;
    public string roadTileNumber;
    public bool isTris;
    public bool isQuad;
    public bool isPoly;

    public List<Sprite> roads = new List<Sprite>();

    [Header("Pathfinding")]
    public Vector2 parentCoords;
    public int gCost;
    public int hCost;
    /// <summary>
    /// Recomputed on each read as gCost + hCost, so it never falls out of step with its two parts.
    /// </summary>
    public int fCost { get { return gCost + hCost; } }

    private void Start()
    {
        if (eventNumber == 5000)
        {
            ChangeTileSprite();
        }
    }

    /// <summary>
    /// Maps _type to the id passed to GenerateMilitaryUnit: 0 to 0, 1 to 9, 2 to 15, and 20 to 20.
    /// Any other type, or an _amount of zero or less, makes no calls.
    /// </summary>
    public void GenerateUnits(int _type, int _amount)
    {
        switch (_type)
        {
            case 0:
                {
                    for (int cycle = 0; cycle < _amount; cycle++)
                    {
                        GenerateAsset.instance.GenerateMilitaryUnit(0, UnitsAttached);
                    }
                }
                break;
            case 1:
                {
                    for (int cycle = 0; cycle < _amount; cycle++)
                    {
                        GenerateAsset.instance.GenerateMilitaryUnit(9, UnitsAttached);
                    }
                }
                break;
            case 2:
                {
                    for (int cycle = 0; cycle < _amount; cycle++)
                    {
                        GenerateAsset.instance.GenerateMilitaryUnit(15, UnitsAttached);
                    }
                }
                break;
            case 20:
                {
                    for (int cycle = 0; cycle < _amount; cycle++)
                    {
                        GenerateAsset.instance.GenerateMilitaryUnit(20, UnitsAttached);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Counts only the seven inventory fields: the tile is empty when their sum is zero or less,
    /// e.g. scrap 2 and garbage -2 also give empty. Attached schematics never affect the result,
    /// but the lists are cleared as a side effect when their first entry is already owned.
    /// </summary>
    public bool CheckIfEmpty()
    {
        bool empty = false;
        int temp = 0;
        temp += inventoryGarbage + inventoryScrap + inventoryWood + inventoryRubber + inventoryNapalm + inventoryTacticalNuke + inventoryMustardGas;

        if (SchematicsAttached.Count > 0 && SchematicsAttached[0].CheckIfSchematicAlreadyHave())
        {
            SchematicsAttached.Clear();
        }

        if (ArtillerySchematicsAttached.Count > 0 && ArtillerySchematicsAttached[0].CheckIfSchematicAlreadyHave())
        {
            ArtillerySchematicsAttached.Clear();
        }

        if (temp <= 0)
        {
            empty = true;
        }

        return empty;
    }

    /// <summary>
    /// Unity calls this each frame while the cursor is over the tile's collider. Each location
    /// component present gets its own handler, and each handler acts only on the frame the right
    /// button goes down.
    /// </summary>
    private void OnMouseOver()
    {
        if (Raiders.MiscGameData.gameOverShown)
        {
            return;
        }

        if (GetComponent<RaiderHideout>() != null)
        {
            OpenRaiderBase();
        }

        if (GetComponent<Settlement>() != null)
        {
            OpenSettlement();
        }

        if (GetComponent<Industry>() != null)
        {
            OpenIndustry();
        }

        if (GetComponent<Citadel>() != null)
        {
            OpenCitadel();
        }
    }

    /// <summary>
    /// Only acts on the player's own hideout. It opens the window for the first entry in
    /// Lists.PlayerBaseList, not for the component on this tile, and passes the first party only
    /// when that party is close enough.
    /// </summary>
    void OpenRaiderBase()
    {
        if (!GetComponent<RaiderHideout>().isPlayerBase)
        {
            return;
        }

        if (Input.GetMouseButtonDown(1))
        {
            if (!TimePanel.instance.timePaused)
            {
                // Time is paused only if it is running, before the window opens.
                TimePanel.instance.PauseTime(false);
            }
            GameSounds.instance.PlayOpenButton();
            RaiderHideout tempBase = Lists.PlayerBaseList[0];
            BanditBaseWindow.instance.rightClicked = true;

            if (PartyCloseToHideout())
            {
                BanditBaseWindow.instance.rightClicked = false;
                BanditBaseWindow.instance.Open(tempBase, Lists.PlayerPartyList[0], null);
            }
            else
            {
                BanditBaseWindow.instance.rightClicked = true;
                BanditBaseWindow.instance.Open(tempBase, null, null);
            }
        }
    }

    /// <summary>
    /// Uncaptured settlements ignore clicks; the owned list is rebuilt before Open on every click
    /// so the screen shows current ownership.
    /// </summary>
    void OpenSettlement()
    {
        if (!GetComponent<Settlement>().isCaptured)
        {
            return;
        }

        if (Input.GetMouseButtonDown(1))
        {
            GameSounds.instance.PlayOpenButton();
            LocationScreen.instance.BuildOwnedList();
            LocationScreen.instance.Open(GetComponent<Settlement>());
        }
    }

    /// <summary>
    /// Same flow as OpenSettlement, applied to a captured Industry component.
    /// </summary>
    void OpenIndustry()
    {
        if (!GetComponent<Industry>().isCaptured)
        {
            return;
        }

        if (Input.GetMouseButtonDown(1))
        {
            GameSounds.instance.PlayOpenButton();
            LocationScreen.instance.BuildOwnedList();
            LocationScreen.instance.Open(GetComponent<Industry>());
        }
    }

    /// <summary>
    /// Same flow as OpenSettlement, applied to a captured Citadel component.
    /// </summary>
    void OpenCitadel()
    {
        if (!GetComponent<Citadel>().isCaptured)
        {
            return;
        }

        if (Input.GetMouseButtonDown(1))
        {
            GameSounds.instance.PlayOpenButton();
            LocationScreen.instance.BuildOwnedList();
            LocationScreen.instance.Open(GetComponent<Citadel>());
        }
    }

    /// <summary>
    /// Appends a schematic built from _number; CheckIfEmpty may later clear the list.
    /// </summary>
    public void GenerateSchematic(int _number)
    {
        SchematicsAttached.Add(new LandSailSchematic(_number));
    }

    public void GenerateArtillerySchematic(int _number)
    {
        ArtillerySchematicsAttached.Add(new ArtillerySchematic(_number));
    }

    /// <summary>
    /// Turns the tile into a special tile: most indexes set eventNumber to 1000 + index with the
    /// trigger on. Indexes 4, 9, 10 and 13 switch the trigger off and leave eventNumber as it was,
    /// and any other index keeps the trigger on without changing the name or number.
    /// </summary>
    public void AssignSpecialTileProperties(int _index)
    {
        eventTrigger = true;

        switch (_index)
        {
            case 0:
                tileName = "Battle Dome";
                eventNumber = 1000;
                break;
            case 1:
                tileName = "Village";
                eventNumber = 1001;
                break;
            case 2:
                tileName = "Whale Skeleton";
                eventNumber = 1002;
                break;
            case 3:
                tileName = "Battleship";
                eventNumber = 1003;
                break;
            case 4:
                tileName = "Small Boat";
                eventTrigger = false;
                break;
            case 5:
                tileName = "Freighter";
                eventNumber = 1005;
                break;
            case 6:
                tileName = "Car Henge";
                eventNumber = 1006;
                break;
            case 7:
                tileName = "Rocket Booster";
                eventNumber = 1007;
                break;
            case 8:
                tileName = "Rocket Piece";
                eventNumber = 1008;
                break;
            case 9:
                tileName = "Large Boat";
                eventTrigger = false;
                break;
            case 10:
                tileName = "Small Boat";
                eventTrigger = false;
                break;
            case 11:
                tileName = "Crashed Bomber";
                eventNumber = 1011;
                break;
            case 12:
                tileName = "Tractor";
                eventNumber = 1012;
                break;
            case 13:
                tileName = "Small Boat";
                eventTrigger = false;
                break;
            case 14:
                tileName = "Toilet";
                eventNumber = 1014;
                break;
            case 15:
                tileName = "Reentry Capsule";
                eventNumber = 1015;
                break;
            case 16:
                tileName = "Hut";
                eventNumber = 1016;
                break;
            case 17:
                tileName = "Two Shacks";
                eventNumber = 1017;
                break;
            case 18:
                tileName = "Oil Rig";
                eventNumber = 1018;
                break;
            case 19:
                tileName = "Crashed Plane";
                eventNumber = 1019;
                break;
            case 20:
                tileName = "Submarine";
                eventNumber = 1020;
                break;
            case 21:
                tileName = "The Red Cliffs";
                eventNumber = 1021;
                break;
            case 22:
                tileName = "Abandoned Mine";
                eventNumber = 1022;
                break;
            case 23:
                tileName = "Oasis";
                eventNumber = 1023;
                break;
            case 24:
                tileName = "Abandoned Tribe";
                eventNumber = 1024;
                break;
            case 25:
                tileName = "Toxic Spill";
                eventNumber = 1025;
                break;
            case 26:
                tileName = "Cliff Cave";
                eventNumber = 1026;
                break;
            default: break;
        }
    }

    /// <summary>
    /// Defaults to background 2; index 0 uses 1, and indexes 23 and 25 use 0.
    /// </summary>
    public void AssignSpecialTileCombatBackground(int _index)
    {
        combatBackgroundNumber = 2;

        switch (_index)
        {
            case 0:
                combatBackgroundNumber = 1;
                break;
            case 23:
                combatBackgroundNumber = 0;
                break;
            case 25:
                combatBackgroundNumber = 0;
                break;
            default: break;
        }
    }

    /// <summary>
    /// Does nothing when Dust is unassigned; otherwise Dust must carry an Animation component with
    /// a clip named "TileDust".
    /// </summary>
    public void PlayTileDustAnimation()
    {
        if (Dust != null)
        {
            Dust.GetComponent<Animation>().Play("TileDust");
        }
    }

    /// <summary>
    /// Road tiles and tiles with any non-zero eventNumber keep their sprite. Otherwise, once
    /// CheckIfEmpty reports no resources, tileType selects the scavenged array and spriteNumber the
    /// sprite; other tileType values change nothing.
    /// </summary>
    public void ChangeTileSprite()
    {
        if (isRoad || eventNumber != 0)
        {
            return;
        }

        if (CheckIfEmpty())
        {
            switch (tileType)
            {
                case 1:
                    TileSprite.sprite = TileSpritesHexArray.instance.DesertSpritesScavenged[spriteNumber];
                    break;
                case 2:
                    TileSprite.sprite = TileSpritesHexArray.instance.HillSpritesScavenged[spriteNumber];
                    break;
                case 3:
                    TileSprite.sprite = TileSpritesHexArray.instance.RockSpritesScavenged[spriteNumber];
                    break;
                case 4:
                    TileSprite.sprite = TileSpritesHexArray.instance.SpecialSpritesScavenged[spriteNumber];
                    break;
                default: break;
            }
        }
    }

    /// <summary>
    /// Zeroes every count CheckIfEmpty sums, so a later CheckIfEmpty returns true, and it also
    /// drops every attached schematic.
    /// </summary>
    public void ClearAllResources()
    {
        inventoryScrap = 0;
        inventoryGarbage = 0;
        inventoryWood = 0;
        inventoryRubber = 0;
        inventoryNapalm = 0;
        inventoryMustardGas = 0;
        inventoryTacticalNuke = 0;
        SchematicsAttached.Clear();
        ArtillerySchematicsAttached.Clear();
    }

    /// <summary>
    /// Converts world distance to tile-like units by dividing by 30 and subtracting 5; the party is
    /// close at 4 or less, i.e. within 270 world units. For example 270 gives 4 (close) and 300
    /// gives 5 (not close). With no party the result is false.
    /// </summary>
    public bool PartyCloseToHideout()
    {
        bool close = false;

        if (Lists.PlayerPartyList.Count > 0)
        {
            distanceFromParty = (Vector3.Distance(transform.position, Lists.PlayerPartyList[0].transform.position) / 30) - 5;

            if (distanceFromParty <= 4)
            {
                close = true;
            }
        }

        return close;
    }

    /// <summary>
    /// Ten fields in a fixed order joined by '|', e.g. "True|False|1003|5|0|0|0|0|0|0"; bools are
    /// written by ToString as "True" or "False".
    /// </summary>
    public string Save()
    {
        string temp = "";
        temp += eventTrigger.ToString() + "|";
        temp += eventWindowShowMultipleTimes.ToString() + "|";
        temp += eventNumber.ToString() + "|";
        temp += inventoryScrap.ToString() + "|";
        temp += inventoryGarbage.ToString() + "|";
        temp += inventoryWood.ToString() + "|";
        temp += inventoryRubber.ToString() + "|";
        temp += inventoryNapalm.ToString() + "|";
        temp += inventoryMustardGas.ToString() + "|";
        temp += inventoryTacticalNuke.ToString();

        return temp;
    }

    /// <summary>
    /// Reads fields by position, so the order must match Save. Any text other than exactly "True"
    /// reads as false, fewer than ten fields throws IndexOutOfRangeException, and a non-numeric
    /// count makes int.Parse throw. Fields not written by Save are left unchanged.
    /// </summary>
    public void Load(string _string)
    {
        string[] split_data = _string.Split('|');

        eventTrigger = (split_data[0] == "True");
        eventWindowShowMultipleTimes = (split_data[1] == "True");
        eventNumber = int.Parse(split_data[2]);
        inventoryScrap = int.Parse(split_data[3]);
        inventoryGarbage = int.Parse(split_data[4]);
        inventoryWood = int.Parse(split_data[5]);
        inventoryRubber = int.Parse(split_data[6]);
        inventoryNapalm = int.Parse(split_data[7]);
        inventoryMustardGas = int.Parse(split_data[8]);
        inventoryTacticalNuke = int.Parse(split_data[9]);
    }
}
