// Stand-in for the Steam achievements service: it takes each achievement that the game activates
// and reports it nowhere.
using UnityEngine;

public class SteamAchievements : MonoBehaviour
{
    public static SteamAchievements instance;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    public void ActivateAchievement(string _name)
    {
    }
}
