using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The map's tile sprites. A tile's spriteNumber indexes the list of its tileType (1 desert, 2
/// hill, 3 rock, 4 special site) and the same index in the scavenged list is its look once
/// emptied. SpecialSprites holds one sprite per special site (Tile.AssignSpecialTileProperties
/// 0..26), so its length is the number of sites SeedGeneration places.
/// </summary>
public class TileSpritesHexArray : MonoBehaviour
{
    public static TileSpritesHexArray instance;

    [Header("Terrain")]
    public List<Sprite> DesertSprites;
    public List<Sprite> HillSprites;
    public List<Sprite> RockSprites;
    public Sprite[] SpecialSprites = new Sprite[27];

    [Header("Scavenged")]
    public List<Sprite> DesertSpritesScavenged;
    public List<Sprite> HillSpritesScavenged;
    public List<Sprite> RockSpritesScavenged;
    public List<Sprite> SpecialSpritesScavenged;

    [Header("Roads And Locations")]
    public List<Sprite> RoadSprites;        //By a road tile's roadTileNumber read as a binary number
    public List<Sprite> LocationSprites;    //By location type

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }
}
