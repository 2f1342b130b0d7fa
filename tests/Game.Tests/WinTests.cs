using System.Collections.Generic;
using Assets.Scripts.Xiaochu;
using UnityEngine;
using Xunit;

public class WinTests
{
    // Job 18: the goals of level 7 (12 mushrooms, 12 strawberries in 20 moves) are met by dragging
    // chains; the moves left become skill tiles that blast, the score rises, the success panel shows
    // its stars, the win is saved and Continue returns to the map with level 8 open.
    [Fact]
    public void WinWithMovesLeftRunsTheBonusThenSavesAndShowsTheSuccessPanel()
    {
        Play.Level(7, 7);

        GameCtr gameCtr = Camera.main.GetComponent<GameCtr>();
        XiaochuControler board = gameCtr.xiaochuController;
        PointManager points = gameCtr.sucessPanel.transform.parent.Find("PointManager").GetComponent<PointManager>();
        int gold = DataManager.GetGold();

        for (int move = 0; move < 20 && !board.getAccountManager().CanAccount; move++)
        {
            WaitForBoard(board);
            List<Vector2> chain = LongestChain(board, gameCtr);
            Assert.True(chain.Count >= 3, "no chain on the board");
            Play.Do("drag " + string.Join(" ", chain.ConvertAll(cell => cell.x + "," + cell.y)));
        }
        Assert.True(board.getAccountManager().CanAccount, "goals not met");
        Assert.True(gameCtr.stepManager.StepNum > 1);
        Engine.Render();

        // The bonus: the moves left turn into line and cross tiles, which then blast.
        string bonus = "";
        int pointsBeforeBlasts = -1;
        for (int i = 0; i < 40 && !gameCtr.sucessPanel.activeInHierarchy; i++)
        {
            Engine.Run(0.25f);
            string frame = Engine.Render();
            if (pointsBeforeBlasts < 0 && (frame.Contains("hengxiao") || frame.Contains("zhongxiao") || frame.Contains("shizi")))
                pointsBeforeBlasts = points.Points;
            bonus += frame;
        }
        Assert.True(pointsBeforeBlasts >= 0, "no skill tile placed");
        Assert.Contains("[sound] Sound_bombhs", bonus);
        Assert.True(points.Points > pointsBeforeBlasts);
        Assert.Equal(0, gameCtr.stepManager.StepNum);
        Engine.Run(2f);
        string screen = Engine.Render();

        Assert.True(gameCtr.sucessPanel.activeInHierarchy);
        Assert.Contains("three", screen);
        Assert.Equal(8, PlayerPrefs.GetInt("maxlevel", 1));
        Assert.Equal(3, PlayerPrefs.GetInt("levelstar7", 0));
        Assert.Equal(points.Points, PlayerPrefs.GetInt("levelMaxPoints7", 0));
        Assert.Equal(gold + 3, DataManager.GetGold());

        Assert.True(Engine.Click("BtnContinue"));
        Engine.Run(5f);
        Assert.NotNull(GameObject.FindGameObjectWithTag("mainctr"));
        screen = Engine.Render();
        Assert.Contains("7:star=3 8:now", screen);
    }

    static void WaitForBoard(XiaochuControler board)
    {
        for (int i = 0; i < 60 * 30 && !board.getCanplay(); i++)
            Engine.Step();
        Assert.True(board.getCanplay(), "board never took input");
    }

    // The longest chain of a colour still wanted by a goal (any colour when there is none), by
    // depth-first search over linkable tiles with the eight neighbours, as a player looks for one.
    static List<Vector2> LongestChain(XiaochuControler board, GameCtr gameCtr)
    {
        List<Vector2> best = new List<Vector2>();
        List<Vector2> bestWanted = new List<Vector2>();
        for (int x = 0; x < board.getMaxColumn(); x++)
            for (int y = 0; y < board.getMaxRow(); y++)
                // A chain can't start on a spread tile.
                if (board.ifCanbeLianxian(x, y) && board.getMiddleObject()[x, y].getSkillType() != SkillType.kuoshan)
                {
                    List<Vector2> path = new List<Vector2> { new Vector2(x, y) };
                    List<Vector2> found = new List<Vector2>();
                    Search(board, path, ref found);
                    bool wanted = gameCtr.taskManager.task.Exists(t => t.Num > 0 && t.TaskType == board.getMiddleObject()[x, y].getTileType());
                    if (found.Count > best.Count) best = found;
                    if (wanted && found.Count >= 3 && found.Count > bestWanted.Count) bestWanted = found;
                }
        return bestWanted.Count > 0 ? bestWanted : best;
    }

    static void Search(XiaochuControler board, List<Vector2> path, ref List<Vector2> best)
    {
        if (path.Count > best.Count) best = new List<Vector2>(path);
        if (path.Count >= 8) return;
        Vector2 last = path[path.Count - 1];
        XiaochuType type = board.getMiddleObject()[(int)path[0].x, (int)path[0].y].getXiaochuType();
        for (int dx = -1; dx <= 1; dx++)
            for (int dy = -1; dy <= 1; dy++)
            {
                int x = (int)last.x + dx, y = (int)last.y + dy;
                Vector2 next = new Vector2(x, y);
                if ((dx == 0 && dy == 0) || x < 0 || y < 0 || x >= board.getMaxColumn() || y >= board.getMaxRow()) continue;
                if (path.Contains(next) || !board.ifCanbeLianxian(x, y)) continue;
                if (board.getMiddleObject()[x, y].getXiaochuType() != type || board.havaLianxianZhangai(last, next)) continue;
                path.Add(next);
                Search(board, path, ref best);
                path.RemoveAt(path.Count - 1);
            }
    }
}
