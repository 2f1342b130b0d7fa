/*
 * Loads one level's data by creating, through reflection, the class named "Level" plus the level
 * string, and reading its cells as integers. The rows are split into fixed bands. Rows 0–6 form a
 * 7×7 grid, 7–14 an 8×7 vertical grid and 15–21 a 7×8 horizontal grid. Rows 22–28 and 29–35 give
 * two more 7×7 grids, rows 36–37 the game settings and row 38 four star values. Each getter reads
 * its band afresh on every call.
 */
using UnityEngine;
using System.Reflection;

public class GetMapData
{
    ///反射机制，获得运行时类的完整构造
    private Assembly assembly;
    private CsvDataParent lv;

    /// <summary>
    /// 初始化需要的资源
    /// </summary>
    public GetMapData(string level)
    {
        assembly = Assembly.GetExecutingAssembly();
        // lv is null when no class of that name exists or it is not a CsvDataParent, and every
        // getter then throws.
        lv = assembly.CreateInstance("Level" + level) as CsvDataParent;
    }


  
    /// <summary>
    /// 数据连接类型的获得
    /// </summary>
    public int[,] GetTitleArray()
    {
        // Cell [row, i] reads the column key i of rows 0–6, e.g. array[1, 3] comes from key "3" of
        // row 1.
        int[,] array = new int[7, 7];

        for (int row = 0; row < 7; row++)
        {
            for(int i = 0; i < 7; i++)
            {
                array[row, i] = lv.getInt(row, i + "");
            }
        }

        return array;
      
        }

    /// <summary>
    /// 垂直
    /// </summary>
    public int[,] GetVTitleArray()
    {
        int[,] array = new int[8, 7];

        // Rows 7–14 are shifted down by 7 so they fill array rows 0–7.
        for(int row = 7; row >= 7 && row < 15; row++)
        {
            for(int i = 0; i < 7; i++)
            {
                array[row - 7, i] = lv.getInt(row, i + "");
            }
        }

        return array;
    }

    /// <summary>
    /// 水平
    /// </summary>
    public int[,] GetHTitleArray()
    {
        int[,] array = new int[7, 8];

        // Rows 15–21 fill array rows 0–6, and each must hold at least eight cells or the index
        // throws.
        for(int row = 15; row >= 15 &&row < 22; row++)
        {
            // Eight columns, but the Level keys stop at "6", so the cells are read from the row
            // itself.
            for(int i = 0; i < 8; i++)
            {
                array[row - 15, i] = int.Parse(lv.getDataArray()[row][i]);
            }
        }

        return array;
    }

    public int[,] GetTitleSkill()
    {
        int[,] array = new int[7, 7];

        // Rows 22–28 become array rows 0–6.
        for (int row = 22; row >= 22 && row < 29; row++)
        {
            for (int i = 0; i < 7; i++)
            {
                array[row - 22, i] = lv.getInt(row, i + "");
            }
        }

        return array;
    }

    public int[,] GetTitleTop()
    {
        int[,] array = new int[7, 7];

        // Rows 29–35 become array rows 0–6.
        for (int row = 29; row >= 29 && row < 36; row++)
        {
            for (int i = 0; i < 7; i++)
            {
                array[row - 29, i] = lv.getInt(row, i + "");
            }
        }

        return array;
    }

    /// <summary>
    /// 获得游戏设置
    /// </summary>
    public int[] GetGameSetting()
    {
        // Takes six values from row 36, then four from row 37 at indices 6–9. For Level1, rows
        // "0|6|0|0|0|0" and "0|0|1|15" give 0,6,0,0,0,0,0,0,1,15.
        int[] array = new int[10];

        for(int i = 0; i < 6; i++)
        {
            array[i] = lv.getInt(36, i + "");
        }

        for(int i = 0; i < 4; i++)
        {
            array[i + 6] = lv.getInt(37, i + "");
        }

        return array;
    }

    public int[] GetStarAndAttri()
    {
        // Reads row 38, e.g. 666, 777, 888, -1 for Level1.
        int[] array = new int[4];
        for (int i = 0; i < 4; i++)
        {
            array[i] = lv.getInt(38, i + "");
        }

        return array;
    }

}
