/*
 * Serves one level's table through CsvDataParent from pipe-separated rows. The constructor splits
 * the keys "0"–"6" and every row into a jagged array. get returns the cell at a row and a key's
 * column, getFloat parses it, and getKeyFromData finds the column key of the first cell equal to a
 * value. Most rows are seven wide; rows 15–21 have eight cells and rows 36–38 fewer.
 */
using System;

public class Level100 : CsvDataParent
{
    /// <summary>
    /// Key list; each key's position is the column index used by get.
    /// </summary>
    private const string _csvAllKey = "0|1|2|3|4|5|6";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// 39 rows in GetMapData's bands; settings rows 36–37 give 7,3,3,0,0,0,2,0,1,30, so 30 steps.
    /// </summary>
    private string[] _csvDataArray = new string[] {"7|14|14|14|14|14|14",
"14|14|14|14|14|14|14",
"14|14|12|12|14|14|14",
"7|13|12|12|14|14|13",
"14|14|12|12|14|14|14",
"14|14|14|14|14|14|14",
"7|14|14|14|14|14|14",
"-1|-1|-1|-1|-1|-1|-1",
"3|-1|-1|-1|-1|-1|-1",
"3|2|3|-1|3|2|3",
"-1|1|-1|-1|-1|-1|1",
"-1|1|-1|-1|-1|-1|1",
"3|2|3|-1|3|2|3",
"3|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|3|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|3|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"3|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"3|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"3|-1|-1|-1|-1|-1|-1",
"7|3|3|0|0|0",
"2|0|1|30",
"666|2000|3000|-1",
};

    public Level100()
    {
        // Each row is split once at construction, so reads are plain array lookups.
        _AllKey = _csvAllKey.Split('|');
        int row = _csvDataArray.Length;
        _DataArray = new string[row][];
        for (int i = 0; i < row; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    /// <summary>
    /// Joins each row's cells into a string that is local to the loop, stopping at row 0's width.
    /// </summary>
    public override void print()
    {
        int usefulRow = _DataArray.Length;
        int col = _DataArray[0].Length;
        for (int i = 0; i < usefulRow; i++)
        {
            string s = i + "row: ";
            for (int u = 0; u < col && u < _DataArray[i].Length; u++)
            {
                s += _DataArray[i][u] + " ";
            }
        }
    }

    public override string[] getKeyArray()
    {
        return _AllKey;
    }

    public override string[][] getDataArray()
    {
        return _DataArray;
    }

    public override int num()
    {
        return _DataArray.Length;
    }

    public override int keynum()
    {
        return _AllKey.Length;
    }

    /// <summary>
    /// Walks the keys in order; returns -1 when typeName matches none.
    /// </summary>
    private int getTypeNum(string typeName)
    {
        for (int i = 0; i < keynum(); i++)
        {
            if (_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns the key of the first column, scanning rows in order, whose cell equals _data, or an
    /// empty string. For "13", rows 0–2 have none, and row 3 has it at column 1, giving "1".
    /// Columns beyond row 0's seven are skipped.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int usefulRow = _DataArray.Length;
        int col = _DataArray[0].Length;
        for (int i = 0; i < usefulRow; i++)
        {
            for (int u = 0; u < col && u < _DataArray[i].Length; u++)
            {
                if (_DataArray[i][u].Equals(_data))
                {
                    return _AllKey[u];
                }
            }
        }
        return System.String.Empty;
    }
    /// <summary>
    /// An absent key returns "-1". The row and column must exist, or the array access throws. For
    /// example, get(3, "1") returns "13".
    /// </summary>
    public override string get(int num, string typeName)
    {
        int typenum = getTypeNum(typeName);
        if (typenum == -1)
        {
            return "-1";
        }
        else
        {
            return _DataArray[num][typenum];
        }
    }

    /// <summary>
    /// Converts the cell text with float.Parse, which throws on non-numeric text.
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        String s = this.get(num, typeName);

        return float.Parse(s);
    }

}
