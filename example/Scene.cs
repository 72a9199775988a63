using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scene, as the Unity editor would hold it: one GameObject for each scene singleton and
/// screen, awakened in the order the code needs, the decorations that widgets carry, and the prefabs
/// of PrefabAccess.
/// </summary>
public static class Scene
{
    /// <summary>The scene's objects, in the order they are awakened: the texts and services first,
    /// ScreenController before Raiders, the sidebar last.</summary>
    private static readonly string[] Objects =
    {
        "GameSprites", "GameSounds", "CombatSounds", "MusicSounds", "MovementSounds", "SteamAchievements",
        "Tooltip", "PrefabAccess", "TileSpritesHexArray", "GenerateAsset", "WorldMapHex", "TimePanel",
        "HeaderPanel", "MouseClickCircle", "ProceedBox", "ProceedBoxUtility", "Tutorial", "GameOverScreen",
        "CombatActionKeyPress", "CombatUI", "LocationDefense", "OperationWindow", "BanditBaseWindow", "LocationScreen",
        "MenuWindow", "StartScreen", "ScreenController", "Raiders", "UnitTracker",
    };

    /// <summary>What each kind of widget carries beside it (the code takes these without a null check).</summary>
    private static readonly string[][] Decorations =
    {
        new[] { "UnityEngine.UI.Image", "TooltipTrigger" },
        new[] { "UnityEngine.UI.Button", "TooltipTrigger" },
        new[] { "UnityEngine.UI.Text", "TooltipTrigger" },
        new[] { "Portrait", "TooltipTrigger" },
        new[] { "IconTextTwoColumns", "TooltipTrigger" },
        new[] { "UnityEngine.UI.Button", "UnityEngine.UI.Outline" },
        new[] { "UnityEngine.UI.Toggle", "UnityEngine.UI.Text" },
        new[] { "UnityEngine.UI.Slider", "LevelBar" },
        new[] { "UnitPanelButton", "UnityEngine.UI.Image" },
        new[] { "Party", "PartyMovement" },
        new[] { "Party", "FoW.FogOfWarUnit" },
    };

    /// <summary>The serialized arrays whose size the scene sets, as owner, field, size (the others
    /// get the stand-in's default).</summary>
    private static readonly string[][] ArraySizes =
    {
        new[] { "RaiderViewScreen", "EquipmentSlots", "5" },
    };

    private static readonly Assembly Game = Assembly.Load("Game");

    /// <summary>The game's class of that name, or null when it is not in the build.</summary>
    public static Type GameType(string name)
    {
        return Game.GetType(name) ?? typeof(GameObject).Assembly.GetType(name);
    }

    /// <summary>Clears what was there and loads the scene.</summary>
    public static void Load()
    {
        Engine.Clear();
        foreach (string[] pair in Decorations)
        {
            Type widget = GameType(pair[0]);
            Type decoration = GameType(pair[1]);
            if (widget != null && decoration != null)
                Engine.AddCompanion(widget, decoration);
        }
        foreach (string[] entry in ArraySizes)
        {
            Type owner = GameType(entry[0]);
            if (owner != null)
                Engine.SetArraySize(owner, entry[1], int.Parse(entry[2]));
        }

        // The start code fills the texts before any screen reads one.
        GameText.English();

        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraFollow>();

        foreach (string name in Objects)
        {
            Type type = GameType(name);
            if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type) || Engine.FindAll(type).Count > 0)
                continue;
            GameObject go = new GameObject(name);
            Component component = go.AddComponent(type);
            if (name == "PrefabAccess")
                LoadPrefabs(component);
        }
        Engine.EndFrame();
    }

    private static void LoadPrefabs(Component access)
    {
        foreach (FieldInfo field in access.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(GameObject) && Resources.Load(field.Name) is GameObject prefab)
                field.SetValue(access, prefab);
        }
    }

    /// <summary>The scene object of that class: the first one made, shown or hidden.</summary>
    public static Component Find(string typeName)
    {
        Type type = GameType(typeName);
        if (type == null)
            return null;
        List<Component> found = Engine.FindAll(type);
        return found.Count > 0 ? found[0] : null;
    }
}
