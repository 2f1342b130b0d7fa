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
    // Job 9: a level's board is built from its data: jelly, barrels, ice and webs (level 96), swamp (level 93) where
    // the data puts them, the rest tiles or grass, fences between the cells the data names and on the board's top
    // edge (level 80's eighth column of row fences). Goal and moves show and one energy is spent. The start banner
    // shows the goal and holds the board; once it goes, a chain plays.
    [Fact]
    public void LevelStartsFromItsDataAndTheBannerHoldsTheBoardUntilItGoes()
    {
        Play.Launch(1, ("maxlevel", 93));
        BoardFollowsData(93, Play.Do("click 93", "click Start", "wait 1"));
        Assert.NotEmpty(Swamp((from c in Enumerable.Range(0, 9) from r in Enumerable.Range(0, 9) select (c, r)).ToArray()));

        Play.Launch(1, ("maxlevel", 96));
        string screen = Play.Do("click 96", "click Start", "wait 1");
        BoardFollowsData(96, screen);
        Assert.Contains("TaskNum: 8\n", screen);
        Assert.Contains("Moves: 25\n", screen);
        Assert.Contains("StartTitle: Goals", screen);
        Assert.Contains("StartTaskNum: 8", screen);
        Assert.Equal(4, PlayerPrefs.GetInt("enery"));

        string[,] board = Play.Board(screen);
        Assert.Equal(new[] { "stawberry", "stawberry", "stawberry" }, new[] { board[1, 4], board[2, 3], board[2, 4] });
        screen = Play.Do("drag 1,4 2,3 2,4", "wait 1");
        Assert.Contains("StartTitle: Goals", screen);
        Assert.Contains("Moves: 25\n", screen);
        Assert.Equal(board, Play.Board(screen));

        screen = Play.Do("wait 1.5");
        Assert.DoesNotContain("StartTitle", screen);
        screen = Play.Do("drag 1,4 2,3 2,4", "wait 1");
        Assert.Contains("Moves: 24\n", screen);

        Play.Level(80);
        Assert.True(Fence((4, 8), (4, 9)), "level 80's iron fence in the eighth column of its row-fence data");
    }

    // Job 10: three mush in a chain clear on release: the mush goal counts 12 -> 9, 30 points go into the stars bar
    // (0.6% of it), one move is spent, the tiles above fall into the gaps and new ones fill the top. A chain of two
    // is undone: the tiles stay, no move, no points.
    [Fact]
    public void ChainOfThreeClearsScoresAndRefillsAndAChainOfTwoIsUndone()
    {
        string screen = Play.Level(7, 3);
        string[,] before = Play.Board(screen);
        Assert.Equal(new[] { "mush", "mush", "mush" }, new[] { before[2, 4], before[2, 5], before[3, 5] });
        Assert.Contains("TaskNum: 12 | 12\n", screen);
        Assert.Contains("Moves: 20\n", screen);
        Assert.Contains("Slider: 0%\n", screen);

        screen = Play.Do("drag 2,4 2,5", "wait 1");
        Assert.Equal(before, Play.Board(screen));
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
        Assert.Contains("Slider: 1%\n", screen);
        string[,] after = Play.Board(screen);
        Assert.Equal(new[] { before[2, 6], before[2, 7], before[2, 8] }, new[] { after[2, 4], after[2, 5], after[2, 6] });
        Assert.Equal(new[] { before[3, 6], before[3, 7], before[3, 8] }, new[] { after[3, 5], after[3, 6], after[3, 7] });
        foreach (var cell in new[] { (2, 7), (2, 8), (3, 8) }) Assert.Contains(after[cell.Item1, cell.Item2], Play.Tiles);
    }

    // Job 11: eight flowers in a chain charge the flower pet (8 on levels up to 15), and on release the chain's
    // last cell becomes the pet's skill tile (saved choice 2: a row blast). A wand makes a leaf in that row a column
    // blast (saved choice 1). A chain through the row tile blasts its row in waves, a cell further each 0.2 s; the
    // wave that reaches the column tile sets it off, and its column goes in waves after it, a tap meanwhile or not.
    [Fact]
    public void LongChainComposesASkillTileWhoseWavesSetOffAnother()
    {
        string[,] board = Play.Board(Play.Level(7, 10, ("ypet", 2), ("gpet", 1), ("magic", 1), ("magicdef", 1)));
        var chain = new[] { (4, 2), (4, 3), (3, 3), (4, 4), (3, 5), (2, 5), (2, 6), (1, 6) };
        Assert.All(chain, cell => Assert.Equal("flower", board[cell.Item1, cell.Item2]));
        string screen = Play.Do("drag 4,2 4,3 3,3 4,4 3,5 2,5 2,6 1,6", "wait 2");
        Assert.Contains("[sound] Sound_skilldrop", screen);
        Assert.Equal("flowerhengxiao", Play.Board(screen)[1, 6]);

        board = Play.Board(Play.Do("click BtnWand", "tap 5,6", "wait 0.5"));
        Assert.Equal("leafzhongxiao", board[5, 6]);
        Assert.Equal(new[] { "flower", "flower" }, new[] { board[2, 7], board[2, 6] });
        screen = Play.Do("drag 2,7 2,6 1,6");
        Assert.Contains("[sound] Sound_bombhs", screen);
        Play.Hold("0,0");
        Play.Release("0,0");
        int[,] emptied = Emptying(1.5f);
        Assert.True(emptied[3, 6] < emptied[4, 6] && emptied[4, 6] < emptied[5, 6], "row waves");
        Assert.True(emptied[5, 6] < emptied[5, 5] && emptied[5, 5] == emptied[5, 7], "set off");
        Assert.True(emptied[5, 7] < emptied[5, 8] && emptied[5, 8] == emptied[5, 4], "column waves");
        Assert.Contains("Moves: 18\n", Play.Do("wait 1.5"));
    }

    // Job 12, what a clear hits beside it and under it: three flowers inside level 16's ring of barrels break the
    // three barrels next to them (not the ones that touch only at a corner) and dry the swamp under two of them
    // (goal 9 -> 7). On level 65 the wooden fences around four cleared leaves break, and while they stood they
    // shielded the barrels behind them.
    [Fact]
    public void ClearsBreakBarrelsBesideThemDryTheSwampUnderThemAndBreakWoodenFences()
    {
        string screen = Play.Level(16, 1);
        string[,] board = Play.Board(screen);
        var chain = new[] { (5, 6), (4, 5), (4, 4) };
        var beside = new[] { (4, 3), (5, 7), (6, 6) };
        var corner = new[] { (3, 3), (5, 3), (6, 7) };
        Assert.All(chain, c => Assert.Equal("flower", board[c.Item1, c.Item2]));
        Assert.All(beside.Concat(corner), c => Assert.Equal("mutong", board[c.Item1, c.Item2]));
        Assert.Contains("TaskNum: 9\n", screen);
        screen = Play.Do("drag 5,6 4,5 4,4");
        Assert.Contains("[sound] Sound_mutongexp", screen);
        Assert.Contains("[sound] Sound_zaozeexp", screen);
        screen = Play.Do("wait 3");
        board = Play.Board(screen);
        Assert.All(beside, c => Assert.Contains(board[c.Item1, c.Item2], Play.Tiles));
        Assert.All(corner, c => Assert.Equal("mutong", board[c.Item1, c.Item2]));
        Assert.Contains("TaskNum: 7\n", screen);
        Assert.Equal(new[] { (3, 5), (4, 6), (5, 5) }, Swamp(new[] { (4, 4), (4, 5), (3, 5), (4, 6), (5, 5) }));

        board = Play.Board(Play.Level(65, 1));
        chain = new[] { (3, 6), (3, 7), (4, 7), (5, 6) };
        var walls = new[] { ((3, 6), (4, 6)), ((3, 6), (3, 5)), ((4, 7), (4, 6)), ((5, 6), (4, 6)), ((5, 6), (5, 5)) };
        Assert.All(chain, c => Assert.Equal("leaf", board[c.Item1, c.Item2]));
        Assert.All(walls, w => Assert.True(Fence(w.Item1, w.Item2)));
        screen = Play.Do("drag 3,6 3,7 4,7 5,6");
        Assert.Contains("[sound] Sound_mashengexp", screen);
        Assert.DoesNotContain("Sound_mutongexp", screen);
        board = Play.Board(Play.Do("wait 3"));
        Assert.All(walls, w => Assert.False(Fence(w.Item1, w.Item2)));
        Assert.All(new[] { (3, 5), (4, 6), (5, 5) }, c => Assert.Equal("mutong", board[c.Item1, c.Item2]));
    }

    // Job 12, covers that pin their tile: a tile under ice or a fur ball does not link even when it is of the chain's
    // kind; a clear beside breaks a one-layer ice (not one at the corner) and kills a fur ball (goal 11 -> 10), and
    // after the move the other fur balls (riding their tiles as these fall) hop onto tiles next to them.
    [Fact]
    public void IceAndFurBallsPinTheirTileAndBreakFromAClearBesideAndFurBallsHop()
    {
        string[,] board = Play.Board(Play.Level(59, 1));
        Assert.All(new[] { (1, 5), (2, 5), (3, 5) }, c => Assert.Equal("stawberry", board[c.Item1, c.Item2]));
        Assert.Equal(new[] { "bingzhao", "bingzhao" }, new[] { board[3, 4], board[4, 4] });
        Assert.Equal(XiaochuType.stawberry, Game().getMiddleObject()[4, 4].getXiaochuType());
        string screen = Play.Do("drag 1,5 2,5 3,5 4,4");
        Assert.Contains("[sound] Sound_iceExp", screen);
        Assert.Equal(MiddleType.xiaochuObject, Game().getMiddleObject()[4, 4].getMiddleType());
        board = Play.Board(Play.Do("wait 3"));
        Assert.Contains(board[3, 4], Play.Tiles);
        Assert.Equal("bingzhao", board[4, 4]);

        screen = Play.Level(50, 1);
        board = Play.Board(screen);
        Assert.All(new[] { (3, 2), (4, 2), (5, 2) }, c => Assert.Equal("leaf", board[c.Item1, c.Item2]));
        Assert.Equal("maoqiu", board[4, 3]);
        Assert.Equal(XiaochuType.leaf, Game().getMiddleObject()[4, 3].getXiaochuType());
        Assert.Contains("TaskNum: 11\n", screen);
        var furBefore = Cells(board, "maoqiu").Where(c => c != (4, 3)).ToArray();
        screen = Play.Do("drag 3,2 4,2 5,2 4,3");
        Assert.Contains("[sound] Soung_maoqiudie", screen);
        Assert.Equal(MiddleType.xiaochuObject, Game().getMiddleObject()[4, 3].getMiddleType());
        screen = Play.Do("wait 3");
        Assert.Contains("TaskNum: 10\n", screen);
        Assert.Contains("[sound] Sound_maoqiumove", screen);
        var furAfter = Cells(Play.Board(screen), "maoqiu");
        Assert.Equal(10, furAfter.Length);
        Assert.NotEqual(furBefore, furAfter);
    }

    // Job 12, a blast over covers: on level 81 a wand makes the strawberry at 7,5 a row blast, and a chain of three
    // strawberries ending at 6,7 fires it along row 7. The leaf at 3,7 and the flower at 7,7 clear and count (goals
    // 35 -> 34); the flower under the ice at 4,7 stays under it and is not counted.
    [Fact]
    public void ABlastCountsTheTilesItClearsAndNotThoseUnderACover()
    {
        string[,] board = Play.Board(Play.Level(81, 9, ("rpet", 2), ("magic", 1), ("magicdef", 1)));
        Assert.Equal(new[] { "leaf", "bingzhao", "flower" }, new[] { board[3, 7], board[4, 7], board[7, 7] });
        Assert.Equal(XiaochuType.flower, Game().getMiddleObject()[4, 7].getXiaochuType());
        string screen = Play.Do("click BtnWand", "tap 7,5", "drag 7,5 6,6 6,7", "wait 3");
        Assert.Contains("TaskNum: 34 | 34\n", screen);
        Assert.Equal("bingzhao", Play.Board(screen)[4, 7]);
    }

    // Job 12, covers that let their tile link: a chain through a webbed leaf tears one layer of the web and leaves
    // the leaf; the next one tears the last layer (web goal 4 -> 3). A basket shows how many tiles it still needs,
    // counting down as the chain through its tile grows; when the chain reaches its count it opens (goal 4 -> 3).
    [Fact]
    public void WebsAndBasketsLetTheirTileLinkAndTakeTheChain()
    {
        string screen = Play.Level(41, 1);
        string[,] board = Play.Board(screen);
        Assert.Equal("zhizhuwang", board[3, 4]);
        Assert.Equal(XiaochuType.leaf, Game().getMiddleObject()[3, 4].getXiaochuType());
        Assert.Equal(new[] { "leaf", "leaf" }, new[] { board[3, 5], board[4, 4] });
        screen = Play.Do("drag 3,4 3,5 4,4");
        Assert.Contains("[sound] Sound_zhizhuwangexp", screen);
        screen = Play.Do("wait 3");
        board = Play.Board(screen);
        Assert.Equal("zhizhuwang", board[3, 4]);
        Assert.Contains("TaskNum: 4\n", screen);
        Assert.Equal(new[] { "leaf", "leaf" }, new[] { board[4, 4], board[5, 5] });
        screen = Play.Do("drag 3,4 4,4 5,5", "wait 3");
        Assert.Equal("leaf", Play.Board(screen)[3, 4]);
        Assert.Contains("TaskNum: 3\n", screen);

        screen = Play.Level(38, 10);
        board = Play.Board(screen);
        string[] chain = { "4,6", "4,7", "4,8", "5,8", "6,7", "7,7", "6,6", "6,5", "5,4", "6,4" };
        Assert.Equal("fruitBsket", board[4, 6]);
        Assert.All(chain.Skip(1), c => Assert.Equal("flower", At(board, c)));
        Transform basket = Game().getTopObjects()[4, 6].item.transform;
        Assert.Equal("10", Digits(basket));
        Play.Hold(chain.Take(4).ToArray());
        Assert.Equal("6", Digits(basket));
        Play.Hold(chain.Skip(4).ToArray());
        Assert.Equal("0", Digits(basket));
        Play.Release(chain[9]);
        screen = Play.Do("wait 3");
        Assert.NotEqual("fruitBsket", Play.Board(screen)[4, 6]);
        Assert.Contains("TaskNum: 3\n", screen);
    }

    // Job 12, jelly: after a move that leaves it alone, one jelly spreads onto a tile next to it (goal 18 -> 19);
    // a move that clears beside jelly wipes those out (19 -> 16) and none spreads.
    [Fact]
    public void JellySpreadsAfterAMoveThatLeavesItAloneAndGoesFromAClearBeside()
    {
        string screen = Play.Level(56, 1);
        string[,] board = Play.Board(screen);
        Assert.All(new[] { (1, 7), (2, 7), (3, 8), (1, 6), (2, 5), (2, 4) }, c => Assert.Equal("stawberry", board[c.Item1, c.Item2]));
        Assert.Contains("TaskNum: 18\n", screen);
        var jelly = Cells(board, "guodongguai");
        Assert.Equal(18, jelly.Length);
        screen = Play.Do("drag 1,7 2,7 3,8", "wait 3");
        Assert.Contains("[sound] Sound_guodongguai", screen);
        Assert.Contains("TaskNum: 19\n", screen);
        var spread = Cells(Play.Board(screen), "guodongguai");
        Assert.Equal(19, spread.Length);
        var grown = spread.Except(jelly).Single();
        Assert.Contains(jelly, j => Math.Abs(j.Item1 - grown.Item1) + Math.Abs(j.Item2 - grown.Item2) == 1);

        board = Play.Board(screen);
        Assert.All(new[] { (1, 6), (2, 5), (2, 4) }, c => Assert.Equal("stawberry", board[c.Item1, c.Item2]));
        screen = Play.Do("drag 1,6 2,5 2,4", "wait 3");
        Assert.Contains("TaskNum: 16\n", screen);
        Assert.Equal(spread.Except(new[] { (1, 5), (1, 4), (2, 3) }), Cells(Play.Board(screen), "guodongguai"));
    }

    // Job 12, rewards: on level 21 (following its tutorial's chain) the three gifts above the chain open, each
    // flying a hammer to the props bar (the hammer shows a count of 3); on level 13 clearing the bottom-left leaves
    // lets the lowest diamond drop into the bottom row, where it is collected (goal 5 -> 4).
    [Fact]
    public void GiftsBesideAClearGivePropsAndDiamondsReachingTheBottomAreCollected()
    {
        string screen = Play.Level(21, 1);
        string[,] board = Play.Board(screen);
        Assert.All(new[] { (3, 8), (4, 8), (5, 8) }, c => Assert.Equal("present", board[c.Item1, c.Item2]));
        Assert.All(new[] { (3, 7), (4, 7), (5, 7) }, c => Assert.Equal("waterDrop", board[c.Item1, c.Item2]));
        Assert.DoesNotContain("\nNum:", screen);
        screen = Play.Do("click GuideWood", "drag 3,7 4,7 5,7");
        Assert.Contains("skill1", Play.Board(screen).Cast<string>());
        Assert.Contains("\nNum: 3\n", Play.Do("wait 1"));
        Transform hammer = Camera.main.GetComponent<GameCtr>().propsManager.transform.FindChild("BtnHammer/Num");
        Assert.Equal("3", hammer.GetComponent<Text>().text);

        screen = Play.Level(13, 1);
        board = Play.Board(screen);
        Assert.All(new[] { (1, 2), (2, 2), (3, 2) }, c => Assert.Equal("leaf", board[c.Item1, c.Item2]));
        Assert.Equal(4, Cells(board, "demo").Length);
        Assert.Contains("TaskNum: 5\n", screen);
        screen = Play.Do("drag 1,2 2,2 3,2", "wait 1");
        Assert.Contains("[sound] Sound_demoDrop", screen);
        Assert.Contains("TaskNum: 4\n", screen);
        Assert.Equal(3, Cells(Play.Board(Play.Do("wait 2")), "demo").Length);
    }

    // Job 13: three seconds after the last touch the hint pulses a move that is there (level 7: the mush trio), and
    // nothing pulses before. Level 96 is dealt (seed 3) with no move: once the banner lets play start, the board
    // reshuffles its tiles (covers, jelly and barrels stay) until a move is there, and a chain then plays.
    [Fact]
    public void HintPulsesAfter3sIdleAndABoardWithNoMoveReshuffles()
    {
        string[,] board = Play.Board(Play.Level(7, 3));
        var hint = new[] { (2, 4), (2, 5), (3, 5) };
        Assert.All(hint, cell => Assert.Equal("mush", board[cell.Item1, cell.Item2]));
        Assert.Equal(new[] { "stawberry", "stawberry" }, new[] { board[4, 5], board[5, 5] });
        Play.Do("drag 4,5 5,5", "wait 1");
        Assert.Empty(Pulsing());
        Play.Do("wait 1.3");
        Assert.Empty(Pulsing());
        Play.Do("wait 0.4");
        Assert.Equal(hint, Pulsing());

        Play.Launch(3, ("maxlevel", 96));
        string screen = Play.Do("click 96", "click Start", "wait 1");
        Assert.Empty(from c in Enumerable.Range(0, 9) from r in Enumerable.Range(0, 9)
                     where Game().ifCanbeLianxian(c, r) && SameAround(c, r) >= 2 select (c, r));
        board = Play.Board(screen);
        screen = Play.Do("wait 8");
        Assert.Contains("[sound] Sound_recreat", screen);
        string[,] shuffled = Play.Board(screen);
        Assert.NotEqual(board, shuffled);
        Assert.Equal(Kinds(board, Play.Tiles.Contains), Kinds(shuffled, Play.Tiles.Contains));
        Assert.Equal(Kinds(board, n => !Play.Tiles.Contains(n)), Kinds(shuffled, n => !Play.Tiles.Contains(n)));
        Assert.Equal(new[] { "mush", "mush", "mush" }, new[] { shuffled[1, 4], shuffled[2, 4], shuffled[3, 3] });
        Assert.Contains("Moves: 24\n", Play.Do("drag 1,4 2,4 3,3", "wait 1"));
    }

    // Job 14: a chain of fourteen shows the combo counter as it grows (its length in digit sprites; x1.2 from 6
    // tiles, x1.5 from 9, x2 from 12); on release the combo goes, the top praise word plays, the tiles pop up +20
    // one after another (10 times the combo) and the move scores 14 * 20.
    [Fact]
    public void LongChainShowsComboThenPraiseAndScorePopUps()
    {
        string[,] board = Play.Board(Play.Level(7, 10));
        string[] chain = { "1,6", "2,5", "2,6", "1,7", "2,8", "3,7", "4,7", "5,7", "4,6", "3,5", "4,4", "3,3", "4,2", "4,3" };
        Assert.All(chain, cell => Assert.Equal("flower", At(board, cell)));

        Assert.DoesNotContain("ComboMul", Play.Hold(chain.Take(5).ToArray()));
        Assert.Contains("ComboMul: X 1.2\n", Play.Hold(chain.Skip(5).Take(1).ToArray()));
        Assert.Contains("ComboMul: X 1.5\n", Play.Hold(chain.Skip(6).Take(3).ToArray()));
        Assert.Contains("ComboMul: X 2\n", Play.Hold(chain.Skip(9).Take(3).ToArray()));
        ComboManager combo = Camera.main.GetComponent<GameCtr>().comboManager;
        Assert.Equal("combo1 combo2", combo.count1.sprite.name + " " + combo.count0.sprite.name);
        Play.Hold(chain.Skip(12).ToArray());
        Play.Release(chain[13]);
        string screen = Play.Do("wait 0.3");
        Assert.DoesNotContain("ComboMul", screen);
        Assert.Contains("[sound] Sound_praiseword3", screen);
        Assert.Contains("praiseword3", Play.Board(screen).Cast<string>());
        Transform[] popUps = Spawned("piaoziNum1");
        Assert.True(popUps.Length >= 5, popUps.Length + " pop-ups");
        Assert.All(popUps, p => Assert.Equal("20", Digits(p)));
        Assert.Equal(280, Points().Points);
    }

    // A chain links across diagonals, passes over a tile of another kind or out of reach, and stepping back onto
    // its last-but-one tile drops the last; stepping onto an earlier one does nothing. Level 7: of the path
    // mush, water, mush, mush, mush (diagonal), mush (diagonal), back, back to the second, four mush clear.
    [Fact]
    public void ChainLinksDiagonallySkipsWhatCannotLinkAndBacksUpOneStep()
    {
        string[,] board = Play.Board(Play.Level(7, 3));
        Assert.Equal(new[] { "mush", "waterDrop", "mush", "mush", "mush", "mush", "mush" },
            new[] { board[2, 4], board[3, 4], board[2, 5], board[3, 5], board[4, 6], board[3, 7], board[1, 7] });
        string screen = Play.Do("drag 2,4 1,7 3,4 2,5 3,5 4,6 3,7 4,6 2,5");
        MiddleObject[,] middle = Game().getMiddleObject();
        Assert.Equal(new[] { (2, 4), (2, 5), (3, 5), (4, 6) },
            new[] { (2, 4), (1, 7), (3, 4), (2, 5), (3, 5), (4, 6), (3, 7) }.Where(c => middle[c.Item1, c.Item2].getMiddleType() == MiddleType.none));
        screen = Play.Do("wait 1");
        Assert.Contains("TaskNum: 8 | 12\n", screen);
        Assert.Equal(40, Points().Points);
    }

    // A fence between two cells blocks the link straight across it; a diagonal is blocked only where fences close
    // the corner it passes: two in a line, or two around one of the two cells (not two around another cell).
    // Iron stands beside a clear, and so does a two-layer wooden fence after one hit. Level 62's flowers among
    // iron fences: three drags that are cut after their first tile, then one that links.
    [Fact]
    public void FencesBlockLinksAcrossThemAndDiagonalsOnlyAtAClosedCorner()
    {
        string screen = Play.Level(62, 7);
        string[,] board = Play.Board(screen);
        Assert.All(new[] { (3, 2), (3, 3), (4, 3), (5, 2), (5, 4), (6, 3) }, c => Assert.Equal("flower", board[c.Item1, c.Item2]));
        var fences = new[] { ((3, 2), (3, 3)), ((4, 2), (4, 3)), ((4, 3), (5, 3)), ((5, 3), (5, 4)), ((5, 4), (6, 4)) };
        Assert.All(fences, f => Assert.True(Fence(f.Item1, f.Item2)));
        Assert.Contains("Moves: 28\n", screen);

        foreach (string drag in new[] { "drag 3,2 3,3 4,3", "drag 5,2 4,3 3,3", "drag 6,3 5,4 4,3" })
        {
            screen = Play.Do(drag, "wait 1");
            Assert.Contains("Moves: 28\n", screen);
            Assert.Equal(board, Play.Board(screen));
        }

        screen = Play.Do("drag 3,3 4,3 5,4", "wait 3");
        Assert.Contains("Moves: 27\n", screen);
        Assert.All(fences, f => Assert.True(Fence(f.Item1, f.Item2)));
    }

    // A spread tile in a chain turns the plain tiles within two steps of it into the chain's kind, and the chain
    // may go on through them; backing off the spread tile turns them back. Level 7: a wand makes the mush at 3,5 a
    // spread tile (the mush pet's saved choice 0); the water, strawberry and leaves around it turn to mush while
    // it is in the chain, back when the chain steps back, and the chain then clears through the strawberry at 4,5.
    [Fact]
    public void SpreadTileTurnsTheTilesAroundItIntoTheChainsKindUntilTheChainBacksOff()
    {
        string[,] board = Play.Board(Play.Level(7, 3, ("magic", 1), ("magicdef", 1)));
        Assert.Equal(new[] { "mush", "mush", "mush", "stawberry" }, new[] { board[2, 4], board[2, 5], board[3, 5], board[4, 5] });
        board = Play.Board(Play.Do("click BtnWand", "tap 3,5", "wait 0.5"));
        Assert.Equal("mushkuoshan", board[3, 5]);
        var around = (from c in Enumerable.Range(0, 9) from r in Enumerable.Range(0, 9)
                      where Math.Abs(c - 3) + Math.Abs(r - 5) is 1 or 2 && Play.Tiles.Contains(board[c, r]) && board[c, r] != "mush"
                      select (c, r)).ToArray();
        Assert.Contains((4, 5), around);
        Assert.True(around.Length >= 6, around.Length + " tiles around");

        string[,] held = Play.Board(Play.Hold("2,4", "2,5", "3,5"));
        Assert.All(around, c => Assert.Equal("mush", held[c.Item1, c.Item2]));
        held = Play.Board(Play.Hold("2,5"));
        Assert.All(around, c => Assert.Equal(board[c.Item1, c.Item2], held[c.Item1, c.Item2]));
        Play.Hold("3,5", "4,5");
        Play.Release("4,5");
        string screen = Play.Do("wait 3");
        Assert.Contains("Moves: 19\n", screen);
        Assert.Contains("TaskNum: 8 | 12\n", screen);
    }

    static XiaochuControler Game()
    {
        return Camera.main.GetComponent<GameCtr>().xiaochuController;
    }

    static PointManager Points()
    {
        return Camera.main.GetComponent<GameCtr>().mainUICanvas.FindChild("PointManager").GetComponent<PointManager>();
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

    /// <summary>Whether a fence stands between two neighbouring cells.</summary>
    static bool Fence((int, int) a, (int, int) b)
    {
        return Game().havaLianxianZhangai(new Vector2(a.Item1, a.Item2), new Vector2(b.Item1, b.Item2));
    }

    /// <summary>Of the cells, those with swamp under them.</summary>
    static (int, int)[] Swamp((int, int)[] cells)
    {
        return cells.Where(c => Game().getButtomObject()[c.Item1, c.Item2].getButtomType() == ButtomObjectType.zaoze).ToArray();
    }

    /// <summary>The cells showing the named object, in column then row order.</summary>
    static (int, int)[] Cells(string[,] board, string name)
    {
        return (from c in Enumerable.Range(0, 9) from r in Enumerable.Range(0, 9) where board[c, r] == name select (c, r)).ToArray();
    }

    /// <summary>The cells whose tile is tweening (a hint pulse), in column then row order.</summary>
    static (int, int)[] Pulsing()
    {
        MiddleObject[,] middle = Game().getMiddleObject();
        return (from c in Enumerable.Range(0, 9) from r in Enumerable.Range(0, 9)
                where middle[c, r].getMiddleType() == MiddleType.xiaochuObject && DG.Tweening.DOTween.IsTweening(middle[c, r].item.transform)
                select (c, r)).ToArray();
    }

    /// <summary>How many of the eight cells around (c, r) hold a linkable tile of its kind.</summary>
    static int SameAround(int c, int r)
    {
        XiaochuControler game = Game();
        return (from c2 in Enumerable.Range(c - 1, 3) from r2 in Enumerable.Range(r - 1, 3)
                where (c2, r2) != (c, r) && c2 >= 0 && c2 < 9 && r2 >= 0 && r2 < 9 && game.ifCanbeLianxian(c2, r2)
                      && game.getMiddleObject()[c2, r2].getXiaochuType() == game.getMiddleObject()[c, r].getXiaochuType()
                select c2).Count();
    }

    /// <summary>"name@c,r" for the cells showing what matches (positions dropped for tiles: only their count per kind).</summary>
    static string[] Kinds(string[,] board, Func<string, bool> which)
    {
        return (from c in Enumerable.Range(0, 9) from r in Enumerable.Range(0, 9)
                let n = board[c, r] where n != null && which(n)
                select Play.Tiles.Contains(n) ? n : n + "@" + c + "," + r).OrderBy(n => n).ToArray();
    }

    /// <summary>The active pool instances of a prefab (score pop-ups, effects).</summary>
    static Transform[] Spawned(string name)
    {
        Transform pool = PathologicalGames.PoolManager.Pools["objectPool"].transform;
        return Enumerable.Range(0, pool.childCount).Select(i => pool.GetChild(i))
            .Where(t => t.name == name && t.gameObject.activeSelf).ToArray();
    }

    /// <summary>The number a score pop-up or a basket shows: the digits of its active num1.. sprites ("num1_2" is a 2).</summary>
    static string Digits(Transform shown)
    {
        return string.Concat(new[] { "num1", "num2", "num3" }.Select(n => shown.FindChild(n))
            .Where(t => t != null && t.gameObject.activeSelf).Select(t => t.GetComponent<SpriteRenderer>().sprite.name.Last()));
    }

    /// <summary>Checks the shown board, its swamp and its fences against the level's data (board cell c,r is data
    /// [c - 1, r - 2]; column fences lie left of their cell, row fences below it).</summary>
    static void BoardFollowsData(int level, string screen)
    {
        string[,] board = Play.Board(screen);
        GetMapData data = new GetMapData(level.ToString());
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
                else if (m == 14) Assert.True(Play.Tiles.Contains(shown), "a tile" + at + ": " + shown);
                else if (m == 5) Assert.True(shown == "caodui", "grass" + at + ": " + shown);
                else Assert.True(Middle(m) == shown, Middle(m) + at + ": " + shown);
                Assert.Equal(swamp[c - 1, r - 2] >= 0, Swamp(new[] { (c, r) }).Length == 1);
                if (c >= 2) Assert.Equal(vFences[c - 1, r - 2] >= 0, Fence((c - 1, r), (c, r)));
                if (r >= 3) Assert.Equal(hFences[c - 1, r - 2] >= 0, Fence((c, r - 1), (c, r)));
            }
        }
    }

    /// <summary>What a level's middle value shows (tiles 0-4, barrels 10-12, jelly 13, ...).</summary>
    static string Middle(int m)
    {
        if (m >= 0 && m <= 4) return Play.Tiles[m];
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

    static string At(string[,] board, string cell)
    {
        string[] p = cell.Split(',');
        return board[int.Parse(p[0]), int.Parse(p[1])];
    }

}
