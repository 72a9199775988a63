using System.Reflection;
using UnityEngine;

/// <summary>
/// Starts a game the way the host does: the scene, then the start menu's GameStart, on a given seed.
/// </summary>
public static class NewGame
{
    public static void Start(string seed = "1234567890")
    {
        LoadScene();
        Random.InitState(1);
        Raiders.instance.GameReset();
        WorldMapHex.instance.sharableSeed = seed;
        Raiders.instance.GameStart();
        Engine.EndFrame();
    }

    /// <summary>Loads the scene on the empty lists that a new process starts from.</summary>
    public static void LoadScene()
    {
        foreach (FieldInfo list in typeof(Lists).GetFields(BindingFlags.Public | BindingFlags.Static))
            list.SetValue(null, System.Activator.CreateInstance(list.FieldType));
        Scene.Load();
    }
}
