using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 16, 17 and 19: props, out of moves and the fail panel, exit and replay.</summary>
public class PropsTests
{
    // Job 16, hammer: a tile breaks and the tiles above fall into its place; a fur ball breaks and
    // leaves the tile under it, and its goal counts down.
    [Fact]
    public void HammerBreaksATileOrACover()
    {
        string screen = Start(79, 100);
        string above = Play.At(screen, 1, 4);
        Assert.Contains("PropHint: ", Play.Do("click BtnHammer"));
        screen = Play.Do("tap 1,3", "wait 2");
        Assert.Equal(above, Play.At(screen, 1, 3));
        Assert.Contains("GoldNum: 50", screen);

        Assert.Contains("TaskNum: 7", screen);
        screen = Play.Do("click BtnHammer", "tap 2,2", "wait 2");
        Assert.NotEqual("maoqiu", Play.At(screen, 2, 2));
        Assert.Contains("TaskNum: 6", screen);
        Assert.Contains("GoldNum: 0", screen);
    }

    // Job 16, brush: the tapped tile waits for a colour, and takes the one picked.
    [Fact]
    public void BrushPaintsATileInThePickedColour()
    {
        Assert.Equal("stawberry", Play.At(Start(7, 50), 4, 5));
        Assert.Contains("PickColour: Pick a colour", Play.Do("click BtnBrush", "tap 4,5"));
        string screen = Play.Do("click BtnYellow");
        Assert.Equal("flower", Play.At(screen, 4, 5));
        Assert.DoesNotContain("PickColour", screen);
        Assert.Contains("GoldNum: 0", screen);
    }

    // Job 16, magic wand: the tapped tile becomes a skill tile of its colour.
    [Fact]
    public void WandTurnsATileIntoASkillTile()
    {
        Assert.Equal("waterDrop", Play.At(Start(7, 50), 5, 5));
        string screen = Play.Do("click BtnWand", "tap 5,5", "wait 1");
        Assert.StartsWith("waterDrop", Play.At(screen, 5, 5));
        Assert.NotEqual("waterDrop", Play.At(screen, 5, 5));
        Assert.Contains("GoldNum: 0", screen);
    }

    // Job 16, force swap: a drag from a tile onto its neighbour swaps the two, and no move is spent.
    [Fact]
    public void ForceSwapSwapsTwoNeighbours()
    {
        string screen = Start(7, 50);
        string left = Play.At(screen, 2, 5), right = Play.At(screen, 3, 5);
        Assert.NotEqual(left, right);
        screen = Play.Do("click BtnChange", "drag 2,5 3,5", "wait 1");
        Assert.Equal(right, Play.At(screen, 2, 5));
        Assert.Equal(left, Play.At(screen, 3, 5));
        Assert.Contains("Moves: 20", screen);
        Assert.Contains("GoldNum: 0", screen);
    }

    // Job 17: out of moves with goals left, 50 gold buys 5 moves and play goes on; out again and
    // without gold, the fail panel comes, and replay starts the level afresh for one more energy.
    [Fact]
    public void OutOfMovesBuysFiveMovesThenFailsAndReplays()
    {
        Start(41, 50);
        string screen = PlayOutMoves();
        Assert.Contains("AddMoveText: ", screen);
        Assert.Contains("LeftNum: 4", screen);
        screen = Play.Do("click BtnAddMove");
        Assert.Contains("Moves: 5", screen);
        Assert.Contains("GoldNum: 0", screen);
        Assert.DoesNotContain("AddMoveText", screen);

        Assert.Contains("AddMoveText: ", PlayOutMoves());
        Assert.Contains("FailText: ", Play.Do("click BtnAddMove"));
        screen = Play.Do("click BtnFailReplay", "wait 4");
        Assert.Contains("Moves: 14", screen);
        Assert.DoesNotContain("FailText", screen);
        Assert.Contains("EneryNum: 3/5", Play.Do("click BtnExit", "wait 1"));
    }

    // Job 17: giving up brings the fail panel, and back returns to the map.
    [Fact]
    public void GiveUpFailsAndBackReturnsToTheMap()
    {
        Start(41, 0);
        PlayOutMoves();
        Assert.Contains("FailText: ", Play.Do("click BtnGiveUp"));
        string screen = Play.Do("click BtnFailBack", "wait 1");
        Assert.Contains("EneryNum: 4/5", screen);
        Assert.DoesNotContain("FailText", screen);
    }

    // Job 19: exit returns to the map; replay starts the level afresh while energy lasts, and with
    // none left returns to the map.
    [Fact]
    public void ExitReturnsToTheMapAndReplayReloadsWhileEnergyLasts()
    {
        Start(41, 0);
        Assert.Contains("EneryNum: 4/5", Play.Do("click BtnExit", "wait 1"));

        Assert.Contains("Moves: 14", Play.Do("click 41", "click Start", "wait 4"));
        Assert.Contains("Moves: 13", Play.Do(Chains(Play.Do("show")).First(), "wait 2"));
        for (int energy = 2; energy >= 0; energy--)
        {
            Assert.Contains("Moves: 14", Play.Do("click BtnReplay", "wait 4"));
        }
        string screen = Play.Do("click BtnReplay", "wait 1");
        Assert.Contains("EneryNum: 0/5", screen);
        Assert.DoesNotContain("Moves:", screen);
    }

    // A use is paid from the level's count first (gifts on level 21 give hammers; its guide uses
    // one), then the saved count, then 50 gold; with none of these the hammer is refused.
    [Fact]
    public void PropsArePaidFromTheLevelCountThenSavedThenGoldElseRefused()
    {
        Start(21, 50, ("hammer", 1));
        string screen = Play.Do("click GuideWood", "drag 3,7 4,7 5,7", "wait 2", "click center", "tap 4,2", "wait 2");
        Assert.Contains("Num: 2", screen);
        // After each use: level count 1; level count 0, so the saved 1 shows; the price; no gold.
        foreach (string shown in new[] { "Num: 1", "Num: 1", "HammerPrice", "GoldNum: 0" })
        {
            screen = Play.Do("click BtnHammer", "tap 4,5", "wait 2");
            Assert.Contains(shown, screen);
            Assert.Equal(shown == "Num: 1" ? 1 : 0, DataManager.GetPropNum("hammer"));
            Assert.Equal(shown == "GoldNum: 0" ? 0 : 50, DataManager.GetGold());
        }
        Assert.DoesNotContain("PropHint", Play.Do("click BtnHammer"));
        string tile = Play.At(screen, 4, 5);
        Assert.Equal(tile, Play.At(Play.Do("tap 4,5", "wait 2"), 4, 5));
    }

    // A chosen prop is paid only when it acts, and as itself: the help button and the mask cancel
    // it; choosing another closes the brush's colour picker; a hammer on a bomb shakes and stays
    // chosen.
    [Fact]
    public void CancelledOrRefusedPropsAreNotPaid()
    {
        string screen = Start(79, 50, ("brush", 1));
        string tile = Play.At(screen, 1, 3);
        Assert.Contains("PropHelp: ", Play.Do("click BtnHammer", "click BtnWhat"));
        Assert.Equal(tile, Play.At(Play.Do("tap 1,3", "wait 2"), 1, 3));
        screen = Play.Do("click BtnHelpClose", "tap 1,3", "wait 2");
        Assert.Equal(tile, Play.At(screen, 1, 3));
        Assert.DoesNotContain("PropHelp", screen);

        Assert.Contains("PickColour: ", Play.Do("click BtnBrush", "tap 1,3"));
        screen = Play.Do("click EventMask", "tap 1,3", "wait 2");
        Assert.Equal(tile, Play.At(screen, 1, 3));
        Assert.DoesNotContain("PickColour", screen);
        Assert.Contains("PickColour: ", Play.Do("click BtnBrush", "tap 1,3"));
        screen = Play.Do("click BtnHammer", "click BtnYellow");
        Assert.Equal(tile, Play.At(screen, 1, 3));
        Assert.Contains("GoldNum: 50", screen);

        Assert.Equal("bomb", Play.At(screen, 4, 5));
        screen = Play.Do("tap 4,5", "wait 2");
        Assert.Equal("bomb", Play.At(screen, 4, 5));
        Assert.Contains("PropHint: ", screen);
        Assert.Contains("GoldNum: 50", screen);
        Assert.NotEqual(tile, Play.At(Play.Do("tap 1,3", "wait 2"), 1, 3));
        Assert.Equal(0, DataManager.GetGold());
        Assert.Equal(1, DataManager.GetPropNum("brush"));
    }

    /// <summary>Starts the level from the map with this much gold and these saved props.</summary>
    static string Start(int level, int gold, params (string prop, int count)[] props)
    {
        Play.Launch(1, ("maxlevel", level));
        DataManager.AddGold(gold);
        foreach (var prop in props) DataManager.AddProp(prop.prop, prop.count);
        return Play.Do("click " + level, "click Start", "wait 4");
    }

    /// <summary>Plays chains read off the screen until no move is left; returns the last screen.</summary>
    static string PlayOutMoves()
    {
        string screen = Play.Do("show");
        while (!screen.Contains("Moves: 0\n"))
        {
            string moves = screen.Split('\n').First(l => l.StartsWith("Moves: "));
            screen = Chains(screen).Select(drag => Play.Do(drag, "wait 2")).First(after => !after.Contains(moves + "\n"));
        }
        return screen;
    }

    /// <summary>Every drag over three neighbouring plain tiles of one kind on the screen's board.</summary>
    static IEnumerable<string> Chains(string screen)
    {
        string[,] board = Play.Board(screen);
        var tiles = (from c in Enumerable.Range(0, 9) from r in Enumerable.Range(0, 9) where Play.Tiles.Contains(board[c, r]) select (c, r)).ToList();
        Func<(int c, int r), (int c, int r), bool> link = (a, b) => a != b && Math.Abs(a.c - b.c) <= 1 && Math.Abs(a.r - b.r) <= 1 && board[a.c, a.r] == board[b.c, b.r];
        return from a in tiles from b in tiles where link(a, b) from d in tiles where d != a && link(b, d)
               select $"drag {a.c},{a.r} {b.c},{b.r} {d.c},{d.r}";
    }
}
