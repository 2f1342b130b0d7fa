using Xunit;

public class LevelDataTests
{
    // Every map button's level loads through GetMapData, as BtnLevel reads it: goals, moves and
    // rising star thresholds come from rows 36-38. Its table prints, and a value it lacks has no key.
    [Fact]
    public void EveryLevelLoadsGoalsMovesAndRisingStars()
    {
        for (int level = 1; level <= 100; level++)
        {
            GetMapData data = new GetMapData(level + "");
            data.GetTitleArray();
            data.GetVTitleArray();
            data.GetHTitleArray();
            data.GetTitleSkill();
            data.GetTitleTop();
            int[] setting = data.GetGameSetting();
            int[] stars = data.GetStarAndAttri();
            CsvDataParent table = (CsvDataParent)typeof(GetMapData).Assembly.CreateInstance("Level" + level);
            table.print();
            Assert.Equal("", table.getKeyFromData("absent"));

            int goals = 0;
            for (int i = 0; i < 4; i++)
            {
                Assert.True(setting[2 * i] >= 0 && setting[2 * i] <= 14, "level " + level + " goal type " + setting[2 * i]);
                Assert.True(setting[2 * i + 1] >= 0, "level " + level + " goal count " + setting[2 * i + 1]);
                goals += setting[2 * i + 1];
            }
            Assert.True(goals > 0, "level " + level + " has no goal");
            Assert.True(setting[9] > 0, "level " + level + " moves " + setting[9]);
            Assert.True(stars[0] < stars[1] && stars[1] < stars[2],
                "level " + level + " stars " + stars[0] + " " + stars[1] + " " + stars[2]);
        }
    }
}
