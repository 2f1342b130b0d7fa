/*
 * Holds one level's table as pipe-separated rows and serves it as a CsvDataParent. The constructor
 * splits the column keys "0" to "6" and each row into a jagged string array. get finds a key's
 * column and returns that cell, getFloat parses it, and getKeyFromData searches for a cell value.
 * Rows differ in length: most have seven cells, rows 15–21 eight, row 36 six and rows 37–38 four.
 */
using System;
using UnityEngine;

public class Level1 : CsvDataParent
{
    /// <summary>
    /// Column names; a key's position in this list is its column index.
    /// </summary>
    private const string _csvAllKey = "0|1|2|3|4|5|6";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// 39 rows, which GetMapData reads in fixed bands by row number.
    /// </summary>
    private string[] _csvDataArray = new string[] { "5|5|5|5|5|5|5",
"5|5|5|2|3|1|5",
"5|5|0|2|0|4|0",
"5|5|0|3|0|2|0",
"5|5|0|4|0|2|0",
"5|5|5|3|4|1|5",
"5|5|5|5|5|5|5",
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
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"0|6|0|0|0|0",
"0|0|1|15",
"666|777|888|-1",
};

    public Level1()
    {
        // Splitting happens once here, so the getters only index the arrays.
        _AllKey = _csvAllKey.Split('|');
        int row = _csvDataArray.Length;
        _DataArray = new string[row][];
        for (int i = 0; i < row; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    /// <summary>
    /// Builds a string of each row's cells, capped at row 0's width; the string stays local to the
    /// loop.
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
    /// Linear search of the keys; returns -1 when the name is not one of them.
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
    /// Scans rows top to bottom and returns the key of the first column holding _data, or an empty
    /// string. For example, "2" first appears in row 1, column 3, giving "3". Columns are capped at
    /// row 0's width of seven, so the eighth cell of rows 15–21 is never matched.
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
    /// An unknown key yields the string "-1" instead of an exception. num must be a valid row that
    /// reaches the key's column, or the index throws. For example, get(1, "3") returns "2".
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
    /// An unknown key parses as -1; a non-numeric cell makes float.Parse throw.
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        String s = this.get(num, typeName);

        return float.Parse(s);
    }

}
