using System;
using System.Linq;
using Assets.Scripts.Xiaochu;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The game scene's jobs (JOBS.md 9-14) as the Player plays them, then the chain rules they rest on.
/// Boards come from a fixed seed; each test first checks on the screen the tiles it is about to drag.
/// </summary>
public class GameTests
{
    static readonly string[] Tiles = { "leaf", "waterDrop", "flower", "stawberry", "mush" };

    // Job 9: level 96's jelly, barrels, ice and webs stand where its data puts them (the rest is tiles or grass),
    // its fences stand between the cells the data names; goal and moves show and one energy is spent. The start
    // banner shows the goal and holds the board; once it goes, a chain plays.
    [Fact]
    public void LevelStartsFromItsDataAndTheBannerHoldsTheBoardUntilItGoes()
    {
        Play.Launch(1, ("maxlevel", 96));
        string screen = Play.Do("click 96", "click Start");
        string[,] board = Board(screen);
        GetMapData data = new GetMapData("96");
        int[,] middle = data.GetTitleArray(), top = data.GetTitleTop(), swamp = data.GetTitleSkill();
        int[,] vFences = data.GetVTitleArray(), hFences = data.GetHTitleArray();
        XiaochuControler game = Game();
        for (int c = 1; c <= 7; c++)
        {
            for (int r = 2; r <= 8; r++)
            {
                int m = middle[c - 1, r - 2], t = top[c - 1, r - 2];
                string shown = board[c, r], at = " at " + c + "," + r;
                if (t >= 0) Assert.True(Cover(t) == shown, Cover(t) + at + ": " + shown);
                else if (m == 14) Assert.True(Tiles.Contains(shown), "a tile" + at + ": " + shown);
                else if (m == 5) Assert.True(shown == null || shown == "frame", "grass" + at + ": " + shown);
                else Assert.True(Middle(m) == shown, Middle(m) + at + ": " + shown);
                Assert.Equal(swamp[c - 1, r - 2] >= 0, game.getButtomObject()[c, r].getButtomType() == ButtomObjectType.zaoze);
                if (c >= 2) Assert.Equal(vFences[c - 1, r - 2] >= 0, game.havaLianxianZhangai(new Vector2(c - 1, r), new Vector2(c, r)));
                if (r >= 3) Assert.Equal(hFences[c - 1, r - 2] >= 0, game.havaLianxianZhangai(new Vector2(c, r - 1), new Vector2(c, r)));
            }
        }
        Assert.Contains("TaskNum: 8\n", screen);
        Assert.Contains("Moves: 25\n", screen);
        Assert.Contains("StartTitle: Goals", screen);
        Assert.Contains("StartTaskNum: 8", screen);
        Assert.Equal(4, PlayerPrefs.GetInt("enery"));

        Assert.Equal(new[] { "stawberry", "stawberry", "stawberry" }, new[] { board[1, 4], board[2, 3], board[2, 4] });
        screen = Play.Do("drag 1,4 2,3 2,4", "wait 1");
        Assert.Contains("StartTitle: Goals", screen);
        Assert.Contains("Moves: 25\n", screen);
        Assert.Equal(board, Board(screen));

        screen = Play.Do("wait 1.5");
        Assert.DoesNotContain("StartTitle", screen);
        screen = Play.Do("drag 1,4 2,3 2,4", "wait 1");
        Assert.Contains("Moves: 24\n", screen);
    }

    // Job 10: three mush in a chain clear on release: the mush goal counts 12 -> 9, 30 points fill the stars bar,
    // one move is spent, the tiles above fall into the gaps and new ones fill the top. A chain of two is undone:
    // the tiles stay, no move, no points.
    [Fact]
    public void ChainOfThreeClearsScoresAndRefillsAndAChainOfTwoIsUndone()
    {
        string screen = Play.Level(7, 3);
        string[,] before = Board(screen);
        Assert.Equal(new[] { "mush", "mush", "mush" }, new[] { before[2, 4], before[2, 5], before[3, 5] });
        Assert.Contains("TaskNum: 12 | 12\n", screen);
        Assert.Contains("Moves: 20\n", screen);

        screen = Play.Do("drag 2,4 2,5", "wait 1");
        Assert.Equal(before, Board(screen));
        Assert.Contains("TaskNum: 12 | 12\n", screen);
        Assert.Contains("Moves: 20\n", screen);
        Assert.DoesNotContain("Sound_touchup", screen);
        Assert.Equal(0, Points().Points);

        screen = Play.Do("drag 2,4 2,5 3,5");
        Assert.Contains("[sound] Sound_touchup", screen);
        screen = Play.Do("wait 1");
        Assert.Contains("TaskNum: 9 | 12\n", screen);
        Assert.Contains("Moves: 19\n", screen);
        Assert.Equal(30, Points().Points);
        Assert.True(Points().transform.FindChild("Slider").GetComponent<Image>().fillAmount > 0);
        string[,] after = Board(screen);
        Assert.Equal(new[] { before[2, 6], before[2, 7], before[2, 8] }, new[] { after[2, 4], after[2, 5], after[2, 6] });
        Assert.Equal(new[] { before[3, 6], before[3, 7], before[3, 8] }, new[] { after[3, 5], after[3, 6], after[3, 7] });
        foreach (var cell in new[] { (2, 7), (2, 8), (3, 8) }) Assert.Contains(after[cell.Item1, cell.Item2], Tiles);
    }

    // Job 11: eight flowers in a chain charge the flower pet (8 on levels up to 15), and on release the chain's
    // last cell becomes the pet's skill tile (saved choice 2: a row blast). A wand makes a leaf in that row a column
    // blast (saved choice 1). A chain through the row tile blasts its row in waves, a cell further each 0.2 s; the
    // wave that reaches the column tile sets it off, and its column goes in waves after it.
    [Fact]
    public void LongChainComposesASkillTileWhoseWavesSetOffAnother()
    {
        string[,] board = Board(Play.Level(7, 10, ("ypet", 2), ("gpet", 1), ("magic", 1), ("magicdef", 1)));
        var chain = new[] { (4, 2), (4, 3), (3, 3), (4, 4), (3, 5), (2, 5), (2, 6), (1, 6) };
        Assert.All(chain, cell => Assert.Equal("flower", board[cell.Item1, cell.Item2]));
        string screen = Play.Do("drag 4,2 4,3 3,3 4,4 3,5 2,5 2,6 1,6", "wait 2");
        Assert.Contains("[sound] Sound_skilldrop", screen);
        Assert.Equal("flowerhengxiao", Board(screen)[1, 6]);

        board = Board(Play.Do("click BtnWand", "tap 5,6", "wait 0.5"));
        Assert.Equal("leafzhongxiao", board[5, 6]);
        Assert.Equal(new[] { "flower", "flower" }, new[] { board[2, 7], board[2, 6] });
        screen = Play.Do("drag 2,7 2,6 1,6");
        Assert.Contains("[sound] Sound_bombhs", screen);
        int[,] emptied = Emptying(1.5f);
        Assert.True(emptied[3, 6] < emptied[4, 6] && emptied[4, 6] < emptied[5, 6], "row waves");
        Assert.True(emptied[5, 6] < emptied[5, 5] && emptied[5, 5] == emptied[5, 7], "set off");
        Assert.True(emptied[5, 7] < emptied[5, 8] && emptied[5, 8] == emptied[5, 4], "column waves");
        Assert.Contains("Moves: 18\n", Play.Do("wait 1.5"));
    }

    // Job 14: a chain of fourteen shows the combo counter as it grows (x1.2 from 6 tiles, x1.5 from 9, x2 from 12);
    // on release the combo goes, the top praise word plays, the tiles pop up +20 one after another (10 times the
    // combo) and the move scores 14 * 20.
    [Fact]
    public void LongChainShowsComboThenPraiseAndScorePopUps()
    {
        string[,] board = Board(Play.Level(7, 10));
        string[] chain = { "1,6", "2,5", "2,6", "1,7", "2,8", "3,7", "4,7", "5,7", "4,6", "3,5", "4,4", "3,3", "4,2", "4,3" };
        Assert.All(chain, cell => Assert.Equal("flower", board[int.Parse(cell.Split(',')[0]), int.Parse(cell.Split(',')[1])]));

        Assert.DoesNotContain("ComboMul", Hold(chain.Take(5).ToArray()));
        Assert.Contains("ComboMul: X 1.2\n", Hold(chain.Skip(5).Take(1).ToArray()));
        Assert.Contains("ComboMul: X 1.5\n", Hold(chain.Skip(6).Take(3).ToArray()));
        Assert.Contains("ComboMul: X 2\n", Hold(chain.Skip(9).Take(3).ToArray()));
        Hold(chain.Skip(12).ToArray());
        Engine.Pointer(Cell(chain[13]), false);
        Engine.Step(1);
        string screen = Play.Do("wait 0.3");
        Assert.DoesNotContain("ComboMul", screen);
        Assert.Contains("[sound] Sound_praiseword3", screen);
        Assert.Contains("praiseword3", Board(screen).Cast<string>());
        Transform[] popUps = Spawned("piaoziNum1");
        Assert.True(popUps.Length >= 5, popUps.Length + " pop-ups");
        Assert.All(popUps, p => Assert.Equal("20", Digits(p)));
        Assert.Equal(280, Points().Points);
    }

    static XiaochuControler Game()
    {
        return Camera.main.GetComponent<GameCtr>().xiaochuController;
    }

    static PointManager Points()
    {
        return Camera.main.GetComponent<GameCtr>().mainUICanvas.FindChild("PointManager").GetComponent<PointManager>();
    }

    /// <summary>Presses on the first cell (unless already held) and moves through the others, as the Player's drag
    /// does, without releasing; returns the screen.</summary>
    static string Hold(params string[] cells)
    {
        foreach (string cell in cells) { Engine.Pointer(Cell(cell), true); Engine.Step(2); }
        return Engine.Render();
    }

    static Vector3 Cell(string cell)
    {
        string[] p = cell.Split(',');
        return Engine.CellToWorld(int.Parse(p[0]), int.Parse(p[1]));
    }

    /// <summary>Runs the game for the time in 0.05 s steps; per cell, the first step at which it held no tile (or 999).</summary>
    static int[,] Emptying(float seconds)
    {
        int[,] at = new int[9, 9];
        for (int c = 0; c < 9; c++) for (int r = 0; r < 9; r++) at[c, r] = 999;
        for (int step = 0; step * 0.05f < seconds; step++)
        {
            Engine.Run(0.05f);
            for (int c = 0; c < 9; c++)
                for (int r = 0; r < 9; r++)
                    if (at[c, r] == 999 && Game().getMiddleObject()[c, r].getMiddleType() == MiddleType.none) at[c, r] = step;
        }
        return at;
    }

    /// <summary>The active pool instances of a prefab (score pop-ups, effects).</summary>
    static Transform[] Spawned(string name)
    {
        Transform pool = PathologicalGames.PoolManager.Pools["objectPool"].transform;
        return Enumerable.Range(0, pool.childCount).Select(i => pool.GetChild(i))
            .Where(t => t.name == name && t.gameObject.activeSelf).ToArray();
    }

    /// <summary>The number a pop-up shows: the digits of its active num1..num3 sprites ("num1_2" is a 2).</summary>
    static string Digits(Transform popUp)
    {
        return string.Concat(new[] { "num1", "num2", "num3" }.Select(n => popUp.FindChild(n))
            .Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<SpriteRenderer>().sprite.name.Last()));
    }

    /// <summary>What a level's middle value shows (tiles 0-4, barrels 10-12, jelly 13, ...).</summary>
    static string Middle(int m)
    {
        if (m >= 0 && m <= 4) return new[] { "leaf", "waterDrop", "flower", "stawberry", "mush" }[m];
        if (m >= 10 && m <= 12) return "mutong";
        return m == 6 ? "demo" : m == 7 ? "muxiang" : m == 8 ? "bomb" : m == 9 ? "present" : m == 13 ? "guodongguai" : "?" + m;
    }

    /// <summary>What a level's top value shows: fur ball 0, ice 1-3, web 5-7, basket 4n.</summary>
    static string Cover(int t)
    {
        if (t == 0) return "maoqiu";
        if (t >= 1 && t <= 3) return "bingzhao";
        if (t >= 5 && t <= 7) return "zhizhuwang";
        return t.ToString().StartsWith("4") ? "fruitBsket" : "?" + t;
    }

    /// <summary>The board as the screen prints it: [column, row] -> the shown object's name, null for ".".</summary>
    static string[,] Board(string screen)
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
}
