using UnityEngine;
using Xunit;

public class GuideTests
{
    static string Click(string name)
    {
        Assert.True(Engine.Click(name), "nothing to click at " + name);
        Engine.Run(0.5f);
        return Engine.Render();
    }

    // Presses on the first board cell, moves through the others and releases, as the Player's drag.
    static string Drag(params int[] cells)
    {
        for (int i = 0; i < cells.Length; i += 2)
        {
            Engine.Pointer(Engine.CellToWorld(cells[i], cells[i + 1]), true);
            Engine.Step(2);
        }
        Engine.Pointer(Engine.CellToWorld(cells[cells.Length - 2], cells[cells.Length - 1]), false);
        Engine.Step(1);
        Engine.Run(3);
        return Engine.Render();
    }

    static string Open(int level)
    {
        Engine.Start("main");
        Click(level.ToString());
        string screen = Click("Start");
        Engine.Run(3);
        return screen + Engine.Render();
    }

    // Level 1 holds play to its leaf path until it is dragged; prop guide level 22 opens its gifts
    // into brushes, walks a brush stroke and gives 50 gold, and only the first time.
    [Fact]
    public void GuideLevelsLeadThroughTheirSteps()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("maxlevel", 22);

        Assert.Contains("guideLable: Drag across three or more same tiles", Open(1));
        Click("GuideWood");
        Assert.Contains("TaskNum: 6", Drag(3, 4, 4, 4, 5, 4));
        Assert.Contains("TaskNum: 3", Drag(3, 6, 4, 6, 5, 6));
        Assert.Contains("TaskNum: 0", Drag(3, 4, 4, 4, 5, 4));

        for (int time = 0; time < 2; time++)
        {
            Assert.Contains("guideLable: Open the gifts to get brushes", Open(22));
            Click("GuideWood");
            Drag(3, 7, 4, 7, 5, 7);
            Click("center");
            Drag(4, 5);
            string painted = Click("center");
            Assert.Contains("  5  .  . Fl Fl Fl Fl Fl", painted);
            Assert.Equal(time == 0, painted.Contains("GiftDialog"));
            if (time == 0)
            {
                Click("ZengsongGoldMask");
                Engine.Run(2);
            }
            Assert.Equal(50, DataManager.GetGold());
        }
    }
}
