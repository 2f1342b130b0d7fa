using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Drives the game as a player does through the Player: a fresh launch of the map, then typed commands.
/// </summary>
static class Play
{
    // DataManager's statics as the app starts (arrays copied). Invoking its type initializer again does
    // not run it a second time, so a launch sets these back.
    static readonly FieldInfo[] statics = typeof(DataManager).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
    static readonly object[] fresh = statics.Select(f => Copy(f.GetValue(null))).ToArray();
    static object Copy(object v) { return v is System.Array ? ((System.Array)v).Clone() : v; }

    /// <summary>
    /// A fresh launch: empty save except for the given keys, the game's static state as at start,
    /// a fixed random seed, the map scene loaded.
    /// </summary>
    public static string Launch(int seed = 1, params (string key, int value)[] saved)
    {
        PlayerPrefs.DeleteAll();
        foreach (var kv in saved) PlayerPrefs.SetInt(kv.key, kv.value);
        for (int i = 0; i < statics.Length; i++) statics[i].SetValue(null, Copy(fresh[i]));
        Random.InitState(seed);
        Engine.Start("main");
        return Engine.Render();
    }

    /// <summary>Runs the commands in order and returns the screen after the last.</summary>
    public static string Do(params string[] commands)
    {
        string screen = null;
        foreach (string command in commands) screen = Program.Command(command);
        return screen;
    }

    /// <summary>Launches with the level open and starts it from the map (1 s of loading, 3 s of play); returns the game screen.</summary>
    public static string Level(int level, int seed = 1, params (string key, int value)[] saved)
    {
        Launch(seed, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Append(saved, ("maxlevel", level))));
        return Do("click " + level, "click Start", "wait 4");
    }
}
