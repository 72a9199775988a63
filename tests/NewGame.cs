using UnityEngine;

/// <summary>
/// Starts a game the way the host does: the scene, then the start menu's GameStart, on a given seed.
/// </summary>
public static class NewGame
{
    public static void Start(string seed = "1234567890")
    {
        Scene.Load();
        Random.InitState(1);
        Raiders.instance.GameReset();
        WorldMapHex.instance.sharableSeed = seed;
        Raiders.instance.GameStart();
        Engine.EndFrame();
    }
}
