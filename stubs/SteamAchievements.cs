// Stand-in for the Steam achievements service: it records each achievement that the game
// activates, in order, instead of reporting it to Steam.
using System.Collections.Generic;
using UnityEngine;

public class SteamAchievements : MonoBehaviour
{
    public static SteamAchievements instance;

    /// <summary>Every achievement activated so far, in order.</summary>
    public List<string> Activated = new List<string>();

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    public void ActivateAchievement(string _name)
    {
        Activated.Add(_name);
    }
}
