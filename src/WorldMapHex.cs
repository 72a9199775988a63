using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The world map. CreateNewMap builds the hex grid from the shareable seed: the same seed always
/// gives the same map. TileGrid is indexed [y, x]; rows run from south to north and odd rows sit
/// half a tile further east.
/// </summary>
public class WorldMapHex : MonoBehaviour
{
    public static WorldMapHex instance;

    public static int gridWidth = 60;
    public static int gridHeight = 60;

    // World units between neighbouring tile centres along a row, and between rows.
    public const float tileWidth = 128f;
    public const float tileHeight = 111f;

    // Tile type painted by each terrain layer of the seed (seed[1] to seed[5]) over the desert.
    static readonly int[] layerTileType = { 2, 3, 1, 2, 3 };

    // Movement speed by tile type (0 location, 1 desert, 2 hill, 3 rock, 4 special site), and on roads.
    static readonly float[] tileTypeSpeed = { 1f, 1f, 0.7f, 0.5f, 1f };
    const float roadSpeed = 1.5f;

    // Garrison of each location type, as GenerateAsset.GenerateMilitaryUnit ids.
    public static readonly int[][] garrisonUnits =
    {
        new int[] { 13, 7, 7, 7, 7, 7, 7 },    // citadel: soldier leader and soldiers
        new int[] { 0, 0, 0 },                  // industry: militia
        new int[] { 11, 0, 0, 0, 0 },           // settlement: guard and militia
        new int[] { },                          // player hideout
        new int[] { 5, 5, 5, 5 },               // slavers
        new int[] { 15, 15, 15, 15 },           // tribe: savages
        new int[] { 4, 3, 3, 3, 3 },            // rival hideout: raider leader and raiders
        new int[] { 1, 1, 1, 1 },               // arms dealer: mercenaries
    };

    const int startingRaiders = 4;

    [Header("Seed")]
    public string sharableSeed = "";
    public SeedGeneration SeedGenerator;

    [HideInInspector]
    public int[][][] seed = new int[8][][];

    [HideInInspector]
    public Tile[,] TileGrid;

    [Header("Generation")]
    public List<Vector2> locationCoords = new List<Vector2>();
    public List<Vector2> connectedLocations = new List<Vector2>();
    public List<Vector2> roadCoords = new List<Vector2>();
    public List<Vector2> mainRoadCoords = new List<Vector2>();
    public List<Vector2> specialCoords = new List<Vector2>();
    public Vector2 gridPosA;
    public Vector2 gridPosB;
    public float tileDistance;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    /// <summary>
    /// Builds the world from sharableSeed (an empty or short seed is completed with random digits
    /// and written back): terrain, roads, locations with their garrisons, special sites, loot and
    /// encounters, the player's party at the hideout, and the helmet markets.
    /// </summary>
    public void CreateNewMap()
    {
        ClearMap();

        // The grid exists before the seed is read, because SeedGeneration looks at tile types
        // while it places locations.
        BuildGrid();
        SeedGenerator.GenerateSeeds(sharableSeed);

        // Everything drawn from here on follows the seed.
        Random.InitState((int)(long.Parse(sharableSeed.Substring(0, 10)) % int.MaxValue));

        PaintTerrain();
        PlaceRoads();
        PlaceLocations();
        PlaceSpecialSites();
        PlaceLoot();
        PlacePlayerParty();
        StockMarkets();
    }

    void ClearMap()
    {
        if (TileGrid != null)
        {
            foreach (Tile _tile in TileGrid)
            {
                Destroy(_tile.gameObject);
            }
        }

        foreach (Party _party in Lists.PlayerPartyList)
        {
            Destroy(_party.gameObject);
        }

        Lists.PlayerPartyList.Clear();
        Lists.MainLocationList.Clear();
        Lists.PlayerBaseList.Clear();
        Lists.CitadelList.Clear();
        Lists.SettlementList.Clear();
        Lists.IndustryList.Clear();
        Lists.TribeList.Clear();
        Lists.SlaversList.Clear();
        Lists.ArmsDealerList.Clear();
        Lists.SpecialTileSideBar.Clear();

        locationCoords.Clear();
        connectedLocations.Clear();
        roadCoords.Clear();
        mainRoadCoords.Clear();
        specialCoords.Clear();
        tileDistance = 0;
    }

    void BuildGrid()
    {
        TileGrid = new Tile[gridHeight, gridWidth];
        Object _prefab = Resources.Load("Tile");

        for (int y = 0; y < gridHeight; y++)
        {
            for (int x = 0; x < gridWidth; x++)
            {
                GameObject _tileObject = Instantiate(_prefab, transform) as GameObject;
                _tileObject.name = "Tile " + x + "," + y;
                _tileObject.transform.position = GetTilePosition(x, y);
                TileGrid[y, x] = _tileObject.GetComponent<Tile>();
            }
        }
    }

    /// <summary>
    /// Desert everywhere, then each seed layer paints its blocks' cells with its tile type.
    /// </summary>
    void PaintTerrain()
    {
        foreach (Tile _tile in TileGrid)
        {
            _tile.tileType = 1;
        }

        for (int layer = 1; layer <= 5; layer++)
        {
            foreach (int[] _block in seed[layer])
            {
                for (int i = 0; i < _block.Length; i += 2)
                {
                    TileGrid[_block[i + 1], _block[i]].tileType = layerTileType[layer - 1];
                }
            }
        }

        foreach (Tile _tile in TileGrid)
        {
            List<Sprite> _sprites = TileSpritesHexArray.instance.DesertSprites;

            if (_tile.tileType == 2)
            {
                _sprites = TileSpritesHexArray.instance.HillSprites;
            }
            else if (_tile.tileType == 3)
            {
                _sprites = TileSpritesHexArray.instance.RockSprites;
            }

            _tile.spriteNumber = Random.Range(0, _sprites.Count);
            _tile.TileSprite.sprite = _sprites[_tile.spriteNumber];
            _tile.movementSpeed = tileTypeSpeed[_tile.tileType];
        }
    }

    /// <summary>
    /// roadTileNumber tells which of the six neighbours (NW, NE, E, SE, SW, W) are road too, as
    /// "1" or "0" each; a junction of three is a tris, of four a quad, of more a poly.
    /// </summary>
    void PlaceRoads()
    {
        foreach (Vector2 _coords in roadCoords)
        {
            Tile _tile = TileGrid[(int)_coords.y, (int)_coords.x];
            _tile.isRoad = true;
            _tile.movementSpeed = roadSpeed;
        }

        foreach (Tile _tile in TileGrid)
        {
            if (!_tile.isRoad)
            {
                continue;
            }

            Vector2 _coords = GetTileCoords(_tile);
            int _connections = 0;
            _tile.roadTileNumber = "";

            for (int direction = 0; direction < 6; direction++)
            {
                Tile _neighbour = GetNeighbour((int)_coords.x, (int)_coords.y, direction);

                if (_neighbour != null && _neighbour.isRoad)
                {
                    _tile.roadTileNumber += "1";
                    _connections++;
                }
                else
                {
                    _tile.roadTileNumber += "0";
                }
            }

            _tile.isTris = _connections == 3;
            _tile.isQuad = _connections == 4;
            _tile.isPoly = _connections > 4;
            _tile.roadSprite.sprite = TileSpritesHexArray.instance.RoadSprites[System.Convert.ToInt32(_tile.roadTileNumber, 2)];
        }
    }

    /// <summary>
    /// The asset types of seed slot 7 become the locations: 0 citadel, 1 industries, 2
    /// settlements, 3 the player's hideout, 4 slavers, 5 tribes, 6 rival raider hideouts, 7 the
    /// arms dealer.
    /// </summary>
    void PlaceLocations()
    {
        string[] _towns = { GameText.town1, GameText.town2, GameText.town3, GameText.town4, GameText.town5, GameText.town6, GameText.town7 };

        for (int type = 0; type < 8; type++)
        {
            for (int i = 0; i < seed[7][0][type]; i++)
            {
                Tile _tile = TileGrid[seed[7][type + 1][i * 2 + 1], seed[7][type + 1][i * 2]];
                Location _location = null;

                switch (type)
                {
                    case 0:
                        {
                            Citadel _citadel = _tile.gameObject.AddComponent<Citadel>();
                            _citadel.locationName = GameText.theCitadel;
                            Lists.CitadelList.Add(_citadel);
                            _location = _citadel;
                        }
                        break;
                    case 1:
                        {
                            Industry _industry = _tile.gameObject.AddComponent<Industry>();
                            _industry.produceType = i % 10;
                            _industry.locationName = _industry.GetProduceName();
                            Lists.IndustryList.Add(_industry);
                            _location = _industry;
                        }
                        break;
                    case 2:
                        {
                            Settlement _settlement = _tile.gameObject.AddComponent<Settlement>();
                            _settlement.locationName = _towns[i % _towns.Length];
                            Lists.SettlementList.Add(_settlement);
                            _location = _settlement;
                        }
                        break;
                    case 3:
                        {
                            RaiderHideout _hideout = _tile.gameObject.AddComponent<RaiderHideout>();
                            _hideout.locationName = GameText.homeBaseName;
                            _hideout.isPlayerBase = true;
                            _hideout.isCaptured = true;
                            _hideout.locationDiscovered = true;
                            Lists.PlayerBaseList.Add(_hideout);
                            _location = _hideout;
                        }
                        break;
                    case 4:
                        {
                            Slavers _slavers = _tile.gameObject.AddComponent<Slavers>();
                            _slavers.locationName = GameText.slavers;
                            Lists.SlaversList.Add(_slavers);
                            _location = _slavers;
                        }
                        break;
                    case 5:
                        {
                            Tribe _tribe = _tile.gameObject.AddComponent<Tribe>();
                            _tribe.locationName = (i == 0) ? GameText.tribeOne : GameText.tribeTwo;
                            Lists.TribeList.Add(_tribe);
                            _location = _tribe;
                        }
                        break;
                    case 6:
                        {
                            RaiderHideout _hideout = _tile.gameObject.AddComponent<RaiderHideout>();
                            _hideout.locationName = GameText.raiders + " " + GameText.hideout;
                            Lists.PlayerBaseList.Add(_hideout);
                            _location = _hideout;
                        }
                        break;
                    case 7:
                        {
                            ArmsDealer _dealer = _tile.gameObject.AddComponent<ArmsDealer>();
                            _dealer.locationName = GameText.armsDealer;
                            Lists.ArmsDealerList.Add(_dealer);
                            _location = _dealer;
                        }
                        break;
                }

                _location.locationType = type;
                _location.LocationVector = _tile.transform.position;

                for (int fortification = 0; fortification < 6; fortification++)
                {
                    _location.FortificationsAvailable.Add(new Fortification(fortification));
                }

                foreach (int _unitId in garrisonUnits[type])
                {
                    GenerateAsset.instance.GenerateMilitaryUnit(_unitId, _location.UnitsAttached);
                }

                Lists.MainLocationList.Add(_location);

                // A location tile is not scavenged and shows the location.
                _tile.isLocation = true;
                _tile.tileName = _location.locationName;
                _tile.tileType = 0;
                _tile.movementSpeed = tileTypeSpeed[0];
                _tile.TileSprite.sprite = TileSpritesHexArray.instance.LocationSprites[type];
            }
        }
    }

    /// <summary>
    /// Site i of seed slot 6 is special site i: its sprite, name, event and combat background.
    /// Some sites hold an encounter: the village militia, cannibals in the mine, savages in the
    /// cave, hippos at the oasis.
    /// </summary>
    void PlaceSpecialSites()
    {
        for (int i = 0; i < TileSpritesHexArray.instance.SpecialSprites.Length; i++)
        {
            Tile _tile = TileGrid[seed[6][0][i * 2 + 1], seed[6][0][i * 2]];

            _tile.tileType = 4;
            _tile.spriteNumber = i;
            _tile.TileSprite.sprite = TileSpritesHexArray.instance.SpecialSprites[i];
            _tile.movementSpeed = tileTypeSpeed[4];
            _tile.AssignSpecialTileProperties(i);
            _tile.AssignSpecialTileCombatBackground(i);

            switch (i)
            {
                case 1:
                    _tile.GenerateUnits(0, 4);
                    break;
                case 22:
                    _tile.GenerateUnits(1, 4);
                    break;
                case 23:
                    _tile.GenerateUnits(20, 2);
                    break;
                case 26:
                    _tile.GenerateUnits(2, 3);
                    break;
            }

            Lists.SpecialTileSideBar.Add(_tile);
        }
    }

    /// <summary>
    /// One wasteland tile in four holds a little scrap, garbage, wood and rubber. Special sites
    /// hold more, one in three a weapon of mass destruction, and twelve of them the six land sail
    /// and the six artillery schematics.
    /// </summary>
    void PlaceLoot()
    {
        foreach (Tile _tile in TileGrid)
        {
            if (_tile.tileType == 4)
            {
                _tile.inventoryScrap = Random.Range(5, 16);
                _tile.inventoryGarbage = Random.Range(5, 16);
                _tile.inventoryWood = Random.Range(5, 16);
                _tile.inventoryRubber = Random.Range(2, 8);

                switch (Random.Range(0, 9))
                {
                    case 0:
                        _tile.inventoryNapalm = 1;
                        break;
                    case 1:
                        _tile.inventoryMustardGas = 1;
                        break;
                    case 2:
                        _tile.inventoryTacticalNuke = 1;
                        break;
                }
            }
            else if (_tile.tileType != 0 && !_tile.isRoad && Random.Range(0, 4) == 0)
            {
                _tile.inventoryScrap = Random.Range(0, 6);
                _tile.inventoryGarbage = Random.Range(0, 6);
                _tile.inventoryWood = Random.Range(0, 6);
                _tile.inventoryRubber = Random.Range(0, 3);
            }
        }

        List<Tile> _sites = new List<Tile>(Lists.SpecialTileSideBar);

        for (int i = 0; i < 12; i++)
        {
            int _index = Random.Range(0, _sites.Count);

            if (i < 6)
            {
                _sites[_index].GenerateSchematic(i);
            }
            else
            {
                _sites[_index].GenerateArtillerySchematic(i - 6);
            }

            _sites.RemoveAt(_index);
        }
    }

    /// <summary>
    /// The player's party starts at the hideout with the player's leader and a few raiders.
    /// </summary>
    void PlacePlayerParty()
    {
        GenerateAsset.instance.GenerateRaiderParty(Lists.PlayerBaseList[0].LocationVector);
        Party _party = Lists.PlayerPartyList[0];

        Leader _leader = new Leader();
        _leader.isPlayerOwned = true;
        _leader.InitializeLeaderHuman();
        _party.UnitsAttached.Add(_leader);
        Raiders.MiscGameData.organizationHasLeader = true;

        for (int i = 0; i < startingRaiders; i++)
        {
            Raider _raider = new Raider(true, false);
            _raider.isInParty = true;
            _raider.location = GameText.party;
            Lists.PlayerUnits.Add(_raider);
            _party.UnitsAttached.Add(_raider);
        }
    }

    /// <summary>
    /// Each citadel, industry and settlement (the locations whose window, once captured, has a
    /// helmet market) starts with a few helmets for sale, of the kinds the wasteland's units wear,
    /// and the chips it pays for the player's.
    /// </summary>
    void StockMarkets()
    {
        List<Location> _markets = new List<Location>(Lists.CitadelList);
        _markets.AddRange(Lists.IndustryList);
        _markets.AddRange(Lists.SettlementList);

        int[] _firstNumber = { 0, 100, 200, 300 };
        int[] _numbers = { 11, 11, 6, 4 };

        foreach (Location _location in _markets)
        {
            _location.inventoryChips = Random.Range(500, 1501);

            for (int i = Random.Range(3, 6); i > 0; i--)
            {
                int _category = Random.Range(0, 4);
                Helmet _helmet = new Helmet();
                _helmet.InitializeItem(_category, _firstNumber[_category] + Random.Range(0, _numbers[_category]), false);
                _location.HelmetsForSale.Add(_helmet);
            }
        }
    }

    public Vector3 GetTilePosition(int _x, int _y)
    {
        return new Vector3(_x * tileWidth + (_y % 2) * tileWidth / 2, _y * tileHeight, 0);
    }

    /// <summary>
    /// The grid x and y of a tile, from its position.
    /// </summary>
    public Vector2 GetTileCoords(Tile _tile)
    {
        int _y = Mathf.RoundToInt(_tile.transform.position.y / tileHeight);
        int _x = Mathf.RoundToInt((_tile.transform.position.x - (_y % 2) * tileWidth / 2) / tileWidth);

        return new Vector2(_x, _y);
    }

    /// <summary>
    /// The tile whose centre is nearest to the position, for example the one a party stands on.
    /// </summary>
    public Tile GetTileAtPosition(Vector3 _position)
    {
        int _row = Mathf.RoundToInt(_position.y / tileHeight);
        Tile _nearest = null;
        float _nearestDistance = float.MaxValue;

        for (int y = Mathf.Max(_row - 1, 0); y <= Mathf.Min(_row + 1, gridHeight - 1); y++)
        {
            int x = Mathf.Clamp(Mathf.RoundToInt((_position.x - (y % 2) * tileWidth / 2) / tileWidth), 0, gridWidth - 1);
            float _distance = Vector3.Distance(_position, TileGrid[y, x].transform.position);

            if (_distance < _nearestDistance)
            {
                _nearest = TileGrid[y, x];
                _nearestDistance = _distance;
            }
        }

        return _nearest;
    }

    /// <summary>
    /// The neighbour of tile x,y in a direction (0 NW, 1 NE, 2 E, 3 SE, 4 SW, 5 W), or null
    /// past the edge of the map.
    /// </summary>
    public Tile GetNeighbour(int _x, int _y, int _direction)
    {
        // Odd rows sit half a tile east, so their diagonal neighbours are one column further east.
        int _shift = _y % 2;
        int _nx = _x;
        int _ny = _y;

        switch (_direction)
        {
            case 0:
                _nx = _x - 1 + _shift;
                _ny = _y + 1;
                break;
            case 1:
                _nx = _x + _shift;
                _ny = _y + 1;
                break;
            case 2:
                _nx = _x + 1;
                break;
            case 3:
                _nx = _x + _shift;
                _ny = _y - 1;
                break;
            case 4:
                _nx = _x - 1 + _shift;
                _ny = _y - 1;
                break;
            case 5:
                _nx = _x - 1;
                break;
        }

        if (_nx < 0 || _ny < 0 || _nx >= gridWidth || _ny >= gridHeight)
        {
            return null;
        }

        return TileGrid[_ny, _nx];
    }

    public List<Tile> GetNeighbours(Tile _tile)
    {
        List<Tile> _neighbours = new List<Tile>();
        Vector2 _coords = GetTileCoords(_tile);

        for (int direction = 0; direction < 6; direction++)
        {
            Tile _neighbour = GetNeighbour((int)_coords.x, (int)_coords.y, direction);

            if (_neighbour != null)
            {
                _neighbours.Add(_neighbour);
            }
        }

        return _neighbours;
    }

    /// <summary>
    /// Steps between two grid cells on the hex grid, for example 1 between neighbours.
    /// </summary>
    public int GetHexDistance(Vector2 _a, Vector2 _b)
    {
        // Odd-row offsets turned into axial coordinates.
        int _aq = (int)_a.x - ((int)_a.y - ((int)_a.y & 1)) / 2;
        int _bq = (int)_b.x - ((int)_b.y - ((int)_b.y & 1)) / 2;
        int _dq = _aq - _bq;
        int _dr = (int)_a.y - (int)_b.y;

        return (Mathf.Abs(_dq) + Mathf.Abs(_dr) + Mathf.Abs(_dq + _dr)) / 2;
    }
}
