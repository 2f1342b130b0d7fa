using UnityEngine;
using Xunit;

public class GuideTests
{
    // Job 20: level 1's dialog holds play to its leaf path, and after it the level plays on; prop
    // guide level 22 opens its gifts into brushes, walks a brush stroke and gives 50 gold, only once,
    // and after it a chain spends a move.
    [Fact]
    public void GuideLevelsLeadThroughTheirSteps()
    {
        Assert.Contains("guideLable: Drag across three or more same tiles", Play.Level(1));
        Play.Do("click GuideWood");
        Assert.Contains("TaskNum: 6", Play.Do("drag 3,4 4,4 5,4", "wait 3"));
        Assert.Contains("TaskNum: 3", Play.Do("drag 3,6 4,6 5,6", "wait 3"));
        Assert.Contains("TaskNum: 0", Play.Do("drag 3,4 4,4 5,4", "wait 3"));

        PlayerPrefs.SetInt("maxlevel", 22);
        for (int time = 0; time < 2; time++)
        {
            Engine.Start("main");
            Assert.Contains("guideLable: Open the gifts to get brushes", Play.Do("click 22", "click Start", "wait 4"));
            string painted = Play.Do("click GuideWood", "drag 3,7 4,7 5,7", "wait 3", "click center", "tap 4,5", "click center");
            Assert.Contains("  5 Ca Ca Fl Fl Fl Fl Fl", painted);
            Assert.Equal(time == 0, painted.Contains("GiftDialog"));
            if (time == 0)
            {
                Play.Do("click ZengsongGoldMask", "wait 2");
            }
            Assert.Equal(50, DataManager.GetGold());
            Assert.Contains("Moves: 20", Play.Do("drag 2,5 3,5 4,5", "wait 3"));
        }
    }
}
