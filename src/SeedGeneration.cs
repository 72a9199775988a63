/*
 * Turns a ten-character digit seed into a full world layout by deriving nine separate
 * System.Random generators and writing their draws into the jagged WorldMapHex.instance.seed
 * array. GenerateSeeds drives the process: it pads the seed, builds the generators in a fixed
 * order, then fills block patches, asset positions, roads and special tiles, in that order. The
 * helpers share state through WorldMapHex.instance (locationCoords, roadCoords, mainRoadCoords,
 * connectedLocations, gridPosA/B, tileDistance) and through baseX/baseY, so each step relies on
 * lists filled by the one before. Every generator is consumed in sequence, so adding, removing or
 * reordering any Next call changes the map produced from every seed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SeedGeneration : MonoBehaviour
{
    /// <summary>
    /// One seed per generator, in creation order; CheckDuplicates keeps the entries distinct so no
    /// two generators share a sequence.
    /// </summary>
    public List<int> rngSeeds = new List<int>();
    public System.Random randomBlocks;
    public System.Random randomCycles;
    public System.Random randomBlockX;
    public System.Random randomBlockY;
    public System.Random randomAssetX;
    public System.Random randomAssetY;
    public System.Random randomSpecialX;
    public System.Random randomSpecialY;
    public System.Random randomRoadDir;

    /// <summary>
    /// Position of the single index-3 asset, written by GenerateAssetsXY and read by
    /// GenerateSpecialsXY to place the first special near it and keep the rest away from it.
    /// </summary>
    private int baseX;
    private int baseY;

    /// <summary>
    /// Expects digits only: any non-digit among the first ten characters makes int.Parse throw
    /// FormatException, and characters past the tenth are ignored. Clears rngSeeds first so the
    /// nine CheckDuplicates calls fill indexes 0 to 8 in order.
    /// </summary>
    public void GenerateSeeds(string _seed)
    {
        rngSeeds.Clear();

        if (_seed.Length < 10)
        {
            // Pads with random digits until ten characters exist, so every later _seed[0..9]
            // access is in range.
            while(_seed.Length < 10)
            {
                // The int overload of UnityEngine.Random.Range excludes its upper bound, so each
                // appended character is a digit from 0 to 9.
                _seed = _seed + (UnityEngine.Random.Range(0, 10).ToString());
            }

            // The padded string is stored so the same layout can be rebuilt from it; a seed
            // already ten or more characters long leaves sharableSeed untouched.
            WorldMapHex.instance.sharableSeed = _seed;
        }

        // Seed Values
        // Level 2 - Blocks
        char a = _seed[0];
        char b = _seed[1];
        char c = _seed[2];
        char d = _seed[3];
        char e = _seed[4];
        char f = _seed[5];
        char g = _seed[6];
        char h = _seed[7];
        char i = _seed[8];
        char j = _seed[9];

        // Level 3 - Block
        int newSedd = int.Parse(a.ToString() + b + c + d + e + f + g + h) + int.Parse(a.ToString() + c + e + f + g);
        
        // Worked example for seed "1234567890": the two parsed strings are "12345678" and "13567",
        // so the block seed is 12345678 + 13567 = 12359245. The largest string here is eight
        // digits, so every sum fits in an int.
        CheckDuplicates(newSedd);
        // Index 0 exists because the list was cleared and exactly one seed has been added since.
        randomBlocks = new System.Random(rngSeeds[0]);

        // Level 3 - Cycle
        newSedd = int.Parse(a.ToString() + b + e + f + i + j) + int.Parse(c.ToString() + d + g + h);

        CheckDuplicates(newSedd);
        randomCycles = new System.Random(rngSeeds[1]);

        // Level 3 - X
        newSedd = int.Parse(g.ToString() + h + i + j) + int.Parse(a.ToString() + b + c + d);

        CheckDuplicates(newSedd);
        randomBlockX = new System.Random(rngSeeds[2]);

        // Level 3 - Y
        newSedd = int.Parse(c.ToString() + d + c + d + c + d + j) + int.Parse(a.ToString() + b + f + e);

        CheckDuplicates(newSedd);
        randomBlockY = new System.Random(rngSeeds[3]);

        // Level 3 - Locations, Special
        newSedd = int.Parse(a.ToString() + c + e + g + i) + int.Parse(b.ToString() + d + f + h + j);
        CheckDuplicates(newSedd);
        randomAssetX = new System.Random(rngSeeds[4]);

        newSedd = int.Parse(f.ToString() + f + g + g + h + h) + int.Parse(a.ToString() + a + b + b);
        CheckDuplicates(newSedd);
        randomAssetY = new System.Random(rngSeeds[5]);

        newSedd = int.Parse(e.ToString() + f + g + h + e + f + g + h) + int.Parse(d.ToString() + c + b + a);
        CheckDuplicates(newSedd);
        randomSpecialX = new System.Random(rngSeeds[6]);

        newSedd = int.Parse(c.ToString() + d + e + f + c + d + e + f) + int.Parse(h.ToString() + i + j + h + i + j);
        CheckDuplicates(newSedd);
        randomSpecialY = new System.Random(rngSeeds[7]);

        newSedd = int.Parse(b.ToString() + d + f + h + b + d + f + h) + int.Parse(j.ToString() + i + h + g + f);
        CheckDuplicates(newSedd);
        randomRoadDir = new System.Random(rngSeeds[8]);

        // Row 0 holds five block counts, one for each of seed[1] to seed[5]; Next(7, 17) excludes
        // 17, so each count is 7 to 16.
        WorldMapHex.instance.seed[0] = new int[1][];
        WorldMapHex.instance.seed[0][0] = new int[5] {
            randomBlocks.Next(7, 17),
            randomBlocks.Next(7, 17),
            randomBlocks.Next(7, 17),
            randomBlocks.Next(7, 17),
            randomBlocks.Next(7, 17),
        };

        // Each count is doubled, giving 14 to 32 patches per index. The size argument widens both
        // the per-patch cycle range and the spread of each point; indexes 4 and 5 start x at 1
        // instead of 0.
        GenerateBlocksXY(1, 3, WorldMapHex.instance.seed[0][0][0] * 2, 0, WorldMapHex.gridWidth - 6, 0, WorldMapHex.gridHeight - 6);
        GenerateBlocksXY(2, 2, WorldMapHex.instance.seed[0][0][1] * 2, 0, WorldMapHex.gridWidth - 4, 0, WorldMapHex.gridHeight - 4);
        GenerateBlocksXY(3, 1, WorldMapHex.instance.seed[0][0][2] * 2, 0, WorldMapHex.gridWidth - 1, 0, WorldMapHex.gridHeight - 1);
        GenerateBlocksXY(4, 2, WorldMapHex.instance.seed[0][0][3] * 2, 1, WorldMapHex.gridWidth - 4, 0, WorldMapHex.gridHeight - 4);
        GenerateBlocksXY(5, 1, WorldMapHex.instance.seed[0][0][4] * 2, 1, WorldMapHex.gridWidth - 1, 0, WorldMapHex.gridHeight - 1);

        // seed[7] layout: row 0 holds the counts of the eight asset kinds, and rows 1 to 8 hold
        // each kind's flat x,y pairs.
        WorldMapHex.instance.seed[7] = new int[9][];
        WorldMapHex.instance.seed[7][0] = new int[8];

        // Order matters: each placed asset joins locationCoords before the next call, so later
        // kinds are kept away from earlier ones, and kind 3 sets baseX/baseY for the specials
        // step.
        GenerateAssetsXY(0, 1, 25, WorldMapHex.gridWidth - 3, 10, WorldMapHex.gridHeight - 3);

        GenerateAssetsXY(1, GameData.industryToGenerate, 4, WorldMapHex.gridWidth - 4, 4, WorldMapHex.gridHeight - 4);
        GenerateAssetsXY(2, GameData.settlementsToGenerate, 4, WorldMapHex.gridWidth - 4, 4, WorldMapHex.gridHeight - 4);

        GenerateAssetsXY(3, 1, 16, WorldMapHex.gridWidth - 16, 16, WorldMapHex.gridHeight - 16);
        GenerateAssetsXY(4, 1, 14, WorldMapHex.gridWidth - 5, 14, WorldMapHex.gridHeight - 5);
        GenerateAssetsXY(5, 2, 10, WorldMapHex.gridWidth - 3, 10, WorldMapHex.gridHeight - 3);
        GenerateAssetsXY(6, 2, 10, WorldMapHex.gridWidth - 3, 10, WorldMapHex.gridHeight - 3);
        GenerateAssetsXY(7, 1, 10, WorldMapHex.gridWidth - 3, 10, WorldMapHex.gridHeight - 3);

        //Location Roads
        FindFurthestLocations();

        // FindFurthestLocations has just set gridPosA/B to the most distant pair; this road is
        // flagged as the main road, so its tiles also go into mainRoadCoords and become targets
        // for every later road.
        GenerateRoadXY(WorldMapHex.instance.gridPosA, WorldMapHex.instance.gridPosB, true);

        // Joins every remaining location to its nearest unjoined location or to the main road; the
        // two main-road ends are already in connectedLocations and are skipped.
        for (int location = 0; location < WorldMapHex.instance.locationCoords.Count; location++)
        {
            WorldMapHex.instance.gridPosA = WorldMapHex.instance.locationCoords[location];

            if (!WorldMapHex.instance.connectedLocations.Contains(WorldMapHex.instance.gridPosA))
            {
                // Marked before the search so FindClosestLocation cannot choose this location as
                // its own target.
                WorldMapHex.instance.connectedLocations.Add(WorldMapHex.instance.gridPosA);

                FindClosestLocation();

                GenerateRoadXY(WorldMapHex.instance.gridPosA, WorldMapHex.instance.gridPosB, false);
            }
        }

        // Misc Assets
        GenerateSpecialsXY(6, TileSpritesHexArray.instance.SpecialSprites.Length);
    }

    /// <summary>
    /// Bumps a clashing seed upward until it is free, e.g. with 500 and 501 already present, n =
    /// 500 is stored as 502.
    /// </summary>
    void CheckDuplicates(int n)
    {
        while (rngSeeds.Contains(n))
        {
            n++;
        }

        rngSeeds.Add(n);
    }

    /// <summary>
    /// Fills seed[index] with count patches; each patch is a flat array of x,y pairs (even slots x,
    /// odd slots y), placed at random starts within [minX, maxX) and [minY, maxY).
    /// </summary>
    void GenerateBlocksXY(int index, int size, int count, int minX, int maxX, int minY, int maxY)
    {
        WorldMapHex.instance.seed[index] = new int[count][];

        for (int i = 0; i < count; i++)
        {
            // System.Random.Next returns min when min equals max, so size 1 always gives 10
            // cycles, size 2 gives 10 to 19, and size 3 gives 10 to 29.
            int cycles = randomCycles.Next(10, 10 * size);

            WorldMapHex.instance.seed[index][i] = new int[cycles * 2];

            for (int cycle = 0; cycle < cycles * 2; cycle += 2)
            {
                int startX = randomBlockX.Next(minX, maxX);
                int startY = randomBlockY.Next(minY, maxY);

                // The inner Next picks a spread of size to 2*size-1, and the outer Next picks a
                // point within that spread from the start. For size 1 the spread is 1, so
                // Next(startX, startX + 1) is just startX.
                WorldMapHex.instance.seed[index][i][cycle] = randomBlockX.Next(startX, startX + randomBlockX.Next(size, size * 2));
                WorldMapHex.instance.seed[index][i][cycle + 1] = randomBlockY.Next(startY, startY + randomBlockY.Next(size, size * 2));
            }
        }
    }

    /// <summary>
    /// Records count in seed[7][0][index] and writes count x,y pairs into seed[7][index + 1]. Each
    /// point must be at least distance tiles from every location placed so far, and on a retry it
    /// must also avoid tiles of tileType 4.
    /// </summary>
    void GenerateAssetsXY(int index, int count, int minX, int maxX, int minY, int maxY)
    {
        WorldMapHex.instance.seed[7][0][index] = count;
        WorldMapHex.instance.seed[7][index + 1] = new int[count * 2];

        for (int cycle = 0; cycle < count * 2; cycle += 2)
        {
            // The first pick draws y from randomAssetX and x from randomAssetY; retries draw them
            // the other way round, and that order is part of what a seed reproduces.
            int newY = randomAssetX.Next(minY, maxY);
            int newX = randomAssetY.Next(minX, maxX);

            Vector2 coords = new Vector2(newX, newY);
            bool tooCloseToTile = false;
            int distance = 3;

            for (int i = 0; i < WorldMapHex.instance.locationCoords.Count; i++)
            {
                if (Vector2.Distance(coords, WorldMapHex.instance.locationCoords[i]) < distance)
                {
                    tooCloseToTile = true;
                }
            }

            int reTryCount = 0;

            // reTryCount is reset to 0 each time it reaches 14, so it never reaches 15; the loop
            // ends only when a candidate passes.
            while (tooCloseToTile && reTryCount < 15)
            {
                reTryCount++;

                newY = randomAssetY.Next(minY, maxY);
                newX = randomAssetX.Next(minX, maxX);

                coords = new Vector2(newX, newY);

                int amountClose = 0;

                for (int i = 0; i < WorldMapHex.instance.locationCoords.Count; i++)
                {
                    if (Vector2.Distance(coords, WorldMapHex.instance.locationCoords[i]) < distance || WorldMapHex.instance.TileGrid[newY, newX].tileType == 4)
                    {
                        amountClose++;
                    }
                }

                if (amountClose == 0)
                {
                    tooCloseToTile = false;
                }

                // Every 14 failed retries lower the required spacing by one, e.g. from 3 to 2, so
                // crowded maps still accept a point eventually.
                if (reTryCount == 14)
                {
                    distance--;
                    reTryCount = 0;
                }
            }

            // Only kind 3 has a count of one at its call site; its position becomes the anchor for
            // GenerateSpecialsXY.
            if (index == 3)
            {
                baseX = newX; 
                baseY = newY; 
            }

            WorldMapHex.instance.seed[7][index + 1][cycle] = newX;
            WorldMapHex.instance.seed[7][index + 1][cycle + 1] = newY;

            // Appended after writing so later points, later asset kinds and the road steps all
            // treat it as a location.
            WorldMapHex.instance.locationCoords.Add(new Vector2(newX, newY));
        }
    }

    /// <summary>
    /// Places one special per sprite in TileSpritesHexArray.instance.SpecialSprites (count = that
    /// array's length), writing flat x,y pairs into seed[index][0]. A point is redrawn until it
    /// lies on no location, road or earlier special, so this must run after the roads exist.
    /// </summary>
    void GenerateSpecialsXY(int index, int count)
    {
        WorldMapHex.instance.seed[index] = new int[1][];
        WorldMapHex.instance.seed[index][0] = new int[count * 2];

        for (int cycle = 0; cycle < count * 2; cycle += 2)
        {
            int newX = 0;
            int newY = 0;

            // The first special is drawn near the anchor: Next excludes its upper bound, so x
            // falls in baseX-4 to baseX+3, and likewise for y.
            if (cycle == 0)
            {
                newX = randomSpecialX.Next(baseX - 4, baseX + 4);
                newY = randomSpecialY.Next(baseY - 4, baseY + 4);
            }
            else
            {
                // Other specials keep a five-tile margin from every map edge.
                newX = randomSpecialX.Next(5, WorldMapHex.gridWidth - 5);
                newY = randomSpecialY.Next(5, WorldMapHex.gridHeight - 5);
            }

            Vector2 coords = new Vector2(newX, newY);
            bool tooCloseToTile = false;

            if (WorldMapHex.instance.locationCoords.Contains(coords) || WorldMapHex.instance.roadCoords.Contains(coords) || WorldMapHex.instance.specialCoords.Contains(coords))
            {
                tooCloseToTile = true;
            }

            // Later specials are rejected when either axis is within 4 of the anchor, which clears
            // a cross-shaped band through the anchor, not just a square around it.
            if (cycle != 0  && (Mathf.Abs(newX- baseX) <= 4 || Mathf.Abs(newY - baseY) <= 4))
            {                
                tooCloseToTile = true;
            }

            while (tooCloseToTile)
            {
                if (cycle == 0)
                {
                    newX = randomSpecialX.Next(baseX - 4, baseX + 4);
                    newY = randomSpecialY.Next(baseY - 4, baseY + 4);
                }
                else
                {
                    newX = randomSpecialX.Next(5, WorldMapHex.gridWidth - 5);
                    newY = randomSpecialY.Next(5, WorldMapHex.gridHeight - 5);
                }

                coords = new Vector2(newX, newY);

                if (!WorldMapHex.instance.locationCoords.Contains(coords) && !WorldMapHex.instance.roadCoords.Contains(coords) && !WorldMapHex.instance.specialCoords.Contains(coords))
                {
                    tooCloseToTile = false;
                }

                if (cycle != 0)
                {
                    if (Mathf.Abs(newX - baseX) <= 4 || Mathf.Abs(newY - baseY) <= 4)
                    {
                        tooCloseToTile = true;
                    }
                }
            }

            WorldMapHex.instance.seed[index][0][cycle] = newX;
            WorldMapHex.instance.seed[index][0][cycle + 1] = newY;

            WorldMapHex.instance.specialCoords.Add(coords);
        }
    }

    /// <summary>
    /// Walks a hex path from _locA to _locB one tile at a time, adding each visited tile (start
    /// included) to roadCoords and, for the main road, to mainRoadCoords. Coordinates are treated
    /// as integers on rows whose horizontal offset depends on row parity.
    /// </summary>
    void GenerateRoadXY(Vector2 _locA, Vector2 _locB, bool _mainRoad)
    {
        // Each axis steps toward the target; an equal coordinate gets +1, but that axis is never
        // stepped once it matches.
        int xDir = (_locA.x > _locB.x) ? -1 : 1;
        int yDir = (_locA.y > _locB.y) ? -1 : 1;
        Vector2 currentTile = _locA;
        Vector2 xDirection = Vector2.zero;
        Vector2 yDirection = Vector2.zero;

        WorldMapHex.instance.roadCoords.Add(currentTile);

        if(_mainRoad)
            WorldMapHex.instance.mainRoadCoords.Add(currentTile);

        while (currentTile != _locB)
        {
            // Worked example from (2,4) to (5,6): xDir and yDir are 1, the straight candidate is
            // (3,4), and since row 4 is even the diagonal candidate is (2,5).
            if (currentTile.x != _locB.x && currentTile.y != _locB.y)
            {
                // When one straight step would reach the target column while rows still differ,
                // the straight candidate becomes a diagonal step too, so the walk does not line up
                // on x too early.
                if (currentTile.x + xDir == _locB.x)
                {
                    if (currentTile.y % 2 == 0)
                    {
                        xDirection = (xDir == 1) ? new Vector2(currentTile.x, currentTile.y + yDir) : new Vector2(currentTile.x + xDir, currentTile.y + yDir);
                    }
                    else
                    {
                        xDirection = (xDir == 1) ? new Vector2(currentTile.x + xDir, currentTile.y + yDir) : new Vector2(currentTile.x, currentTile.y + yDir);
                    }
                }
                else
                {
                    xDirection = new Vector2(currentTile.x + xDir, currentTile.y);
                }

                // Diagonal moves into the next row: on even rows a rightward step keeps x and a
                // leftward step lowers it; on odd rows a rightward step raises x and a leftward
                // step keeps it.
                if (currentTile.y % 2 == 0)
                {
                    yDirection = (xDir == 1) ? new Vector2(currentTile.x, currentTile.y + yDir) : new Vector2(currentTile.x + xDir, currentTile.y + yDir);
                }
                else
                {
                    yDirection = (xDir == 1) ? new Vector2(currentTile.x + xDir, currentTile.y + yDir) : new Vector2(currentTile.x, currentTile.y + yDir);
                }

                // A candidate already on a road is preferred, so new roads merge into existing
                // ones; randomRoadDir is only drawn when neither candidate is on a road.
                if (WorldMapHex.instance.roadCoords.Contains(xDirection))
                {
                    currentTile = xDirection;
                }
                else if (WorldMapHex.instance.roadCoords.Contains(yDirection))
                {
                    currentTile = yDirection;
                }
                else
                {
                    if (randomRoadDir.Next(0, 2) == 0)
                    {
                        currentTile = xDirection;
                    }
                    else
                    {
                        currentTile = yDirection;
                    }
                }
            }
            else
            {
                // Once one axis matches, the walk moves straight along the other until it reaches
                // the target.
                if(currentTile.x == _locB.x)
                {
                    currentTile = new Vector2(currentTile.x, currentTile.y + yDir);
                }
                else if (currentTile.y == _locB.y)
                {
                    currentTile = new Vector2(currentTile.x + xDir, currentTile.y);
                }
            }

            // Tiles shared with earlier roads are added again, so roadCoords can hold duplicates.
            WorldMapHex.instance.roadCoords.Add(currentTile);

            if (_mainRoad)
                WorldMapHex.instance.mainRoadCoords.Add(currentTile);
        }
    }

    /// <summary>
    /// Keeps the pair with the largest Euclidean distance, comparing against the current
    /// tileDistance, so tileDistance must not already exceed that maximum or no pair is chosen.
    /// Both chosen locations are then marked connected.
    /// </summary>
    public void FindFurthestLocations()
    {
        foreach (Vector2 cords1 in WorldMapHex.instance.locationCoords)
        {
            foreach (Vector2 cords2 in WorldMapHex.instance.locationCoords)
            {
                float _currentDistance = Vector2.Distance(cords1, cords2);
                if (_currentDistance > WorldMapHex.instance.tileDistance)
                {
                    WorldMapHex.instance.gridPosA = cords1;
                    WorldMapHex.instance.gridPosB = cords2;
                    WorldMapHex.instance.tileDistance = _currentDistance;
                }
            }
        }

        WorldMapHex.instance.connectedLocations.Add(WorldMapHex.instance.gridPosA);
        WorldMapHex.instance.connectedLocations.Add(WorldMapHex.instance.gridPosB);
    }

    /// <summary>
    /// Sets gridPosB to the nearest unconnected location other than gridPosA, or to a main-road
    /// tile if one is nearer, leaving the distance in tileDistance.
    /// </summary>
    void FindClosestLocation()
    {
        float distance = 0;
        // The large starting value makes the first candidate always win; the main-road pass then
        // compares against the best location distance found.
        WorldMapHex.instance.tileDistance = 999999999;

        foreach (Vector2 cords in WorldMapHex.instance.locationCoords)
        {
            distance = Vector2.Distance(WorldMapHex.instance.gridPosA, cords);
            if (distance < WorldMapHex.instance.tileDistance && WorldMapHex.instance.gridPosA != cords && !WorldMapHex.instance.connectedLocations.Contains(cords))
            {
                WorldMapHex.instance.gridPosB = cords;
                WorldMapHex.instance.tileDistance = distance;
            }
        }

        // The main road always holds at least its start tile, so a target exists even when every
        // location is already connected.
        foreach (Vector2 cords in WorldMapHex.instance.mainRoadCoords)
        {
            distance = Vector2.Distance(WorldMapHex.instance.gridPosA, cords);
            if (distance < WorldMapHex.instance.tileDistance)
            {
                WorldMapHex.instance.gridPosB = cords;
                WorldMapHex.instance.tileDistance = distance;
            }
        }
    }
}
