/*
 * Holds one level's table as pipe-separated rows behind CsvDataParent. The constructor splits the
 * key list "0" to "6" and each row into a jagged array. get finds a key's column and returns that
 * row's cell, getFloat parses that cell, and getKeyFromData returns the column key of the first
 * cell equal to a value. Rows 15–21 carry eight cells and rows 36–38 fewer than seven.
 */
using System;

public class Level10 : CsvDataParent
{
    /// <summary>
    /// Column names; the position of a key in this list is the column it selects.
    /// </summary>
    private const string _csvAllKey = "0|1|2|3|4|5|6";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// 39 rows in the bands GetMapData expects; row 37 "0|0|1|20" gives a step count of 20 at
    /// setting 9.
    /// </summary>
    private string[] _csvDataArray = new string[] {"-1|-1|-1|-1|5|5|5",
"-1|10|10|10|10|5|5",
"-1|10|2|2|2|2|4",
"-1|10|2|0|0|3|0",
"-1|10|2|2|2|2|0",
"-1|10|10|10|10|5|5",
"-1|-1|-1|-1|5|5|5",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"0|-1|-1|-1|-1|-1|-1",
"0|-1|-1|-1|-1|-1|-1",
"0|-1|-1|-1|-1|-1|-1",
"0|-1|-1|-1|-1|-1|-1",
"0|-1|-1|-1|-1|-1|-1",
"0|-1|-1|-1|-1|-1|-1",
"0|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"5|7|0|0|0|0",
"0|0|1|20",
"666|777|888|-1",
};

    public Level10()
    {
        // The table is split once here, so later reads only index the arrays.
        _AllKey = _csvAllKey.Split('|');
        int row = _csvDataArray.Length;
        _DataArray = new string[row][];
        for (int i = 0; i < row; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    /// <summary>
    /// Concatenates each row's cells into a local string, capped at row 0's width, and keeps
    /// nothing.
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
    /// Returns the key's position by linear search, or -1 when it is absent.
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
    /// Searches rows in order and returns the key of the first matching column, or an empty string.
    /// For "10", row 0 has none, and row 1 has it at column 1, so the result is "1". Only the first
    /// seven columns are compared.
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
    /// Missing keys return "-1". The row index is not checked, and a row shorter than the key's
    /// column throws. For example, get(3, "3") returns "0".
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
    /// Parses the cell from get; a missing key gives -1, and text that is not a number makes
    /// float.Parse throw.
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        String s = this.get(num, typeName);

        return float.Parse(s);
    }

}
