using UnityEngine;
using Xunit;

public class SlipTests
{
    // Level 97's iron fence piece between columns 5 and 6 stands in the bottom row (row 2): a chain
    // across it is held back and undone, the same chain beside it clears.
    [Fact]
    public void BottomRowColumnFenceIsBuilt()
    {
        Assert.Contains("  2 Ca Wa Fl St St St St Fr Ca", Play.Level(97, 9));
        string blocked = Play.Do("drag 4,2 5,2 6,2", "wait 3");
        Assert.Contains("  2 Ca Wa Fl St St St St Fr Ca", blocked);
        Assert.Contains("Moves: 24", blocked);
        Assert.Contains("Moves: 23", Play.Do("drag 3,2 4,2 5,2", "wait 3"));
    }

    // Level 74: force swaps walk a diamond down column 1; swapped into the bottom row it is collected.
    [Fact]
    public void DiamondForceSwappedIntoTheBottomRowIsCollected()
    {
        Play.Launch(1, ("maxlevel", 74));
        DataManager.AddProp("forceSwap", 6);
        Assert.Contains("TaskNum: 2", Play.Do("click 74", "click Start", "wait 3"));
        for (int row = 8; row > 2; row--)
            Play.Do("click BtnChange", "drag 1," + row + " 1," + (row - 1));
        string screen = Play.Do("wait 2");
        Assert.Contains("TaskNum: 1", screen);
        Assert.DoesNotContain("  2 Ca De", screen);
    }

    // A chain holding two spread tiles recolours both spreads' neighbours; cancelled on release
    // (no move left to spend) every neighbour gets its colour back.
    [Fact]
    public void CancelledChainRevertsEverySpreadGroup()
    {
        Play.Launch(1, ("maxlevel", 30));
        DataManager.AddProp("magic", 2);
        Play.Do("click 30", "click Start", "wait 3", "click BtnWand", "tap 1,5", "click BtnWand", "tap 2,5", "wait 1");
        string screen = Engine.Render();
        Assert.Contains("  5 Ca Fo Fo Fl", screen);
        string[,] before = Play.Board(screen);

        Play.Hold("3,5", "2,5", "1,5");
        Engine.Run(0.3f);
        Assert.NotEqual(before, Play.Board(Engine.Render()));
        Camera.main.GetComponent<GameCtr>().stepManager.StepNum = 0;
        Engine.Pointer(Engine.CellToWorld(1, 5), false);
        Engine.Run(1);
        Assert.Equal(before, Play.Board(Engine.Render()));
    }
}
