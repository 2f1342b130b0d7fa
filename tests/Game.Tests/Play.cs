using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Drives the game as a player does through the Player: a fresh launch of the map, then typed commands.
/// </summary>
static class Play
{
    /// <summary>The plain tiles' names, in the order of the level data's values 0-4.</summary>
    public static readonly string[] Tiles = { "leaf", "waterDrop", "flower", "stawberry", "mush" };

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
        UnityEngine.Random.InitState(seed);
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
        Launch(seed, saved.Append(("maxlevel", level)).ToArray());
        return Do("click " + level, "click Start", "wait 4");
    }

    /// <summary>Presses on the first cell (unless already held) and moves through the others, as the Player's drag
    /// does, without releasing; returns the screen.</summary>
    public static string Hold(params string[] cells)
    {
        foreach (string cell in cells) { Engine.Pointer(Program.Cell(cell), true); Engine.Step(2); }
        return Engine.Render();
    }

    /// <summary>Releases the pointer over the cell, as the end of the Player's drag does.</summary>
    public static void Release(string cell)
    {
        Engine.Pointer(Program.Cell(cell), false);
        Engine.Step(1);
    }

    /// <summary>The board as the screen prints it: [column, row] -> the shown object's name, null for ".".</summary>
    public static string[,] Board(string screen)
    {
        string[] lines = screen.Split('\n');
        int head = Array.FindIndex(lines, l => l.StartsWith("     0  1  2"));
        var legend = lines[head + 10].Split(new[] { "  " }, StringSplitOptions.RemoveEmptyEntries)
            .Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);
        string[,] board = new string[9, 9];
        for (int r = 0; r < 9; r++)
        {
            string[] cells = lines[head + 9 - r].Substring(3).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int c = 0; c < 9; c++) board[c, r] = cells[c] == "." ? null : legend[cells[c]];
        }
        return board;
    }

    /// <summary>What the screen's board shows at cell (c, r), by its legend name (null for nothing).</summary>
    public static string At(string screen, int c, int r)
    {
        return Board(screen)[c, r];
    }
}
