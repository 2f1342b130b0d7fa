/*
 * Keeps a fixed 39-row table and answers lookups on it through the CsvDataParent overrides. The
 * constructor splits the pipe-separated strings once. The column keys are the index texts "0" to
 * "6", so get and getFloat map a key to a column and then read row num.
 */
using System;
using UnityEngine;

public class Level34 : CsvDataParent
{
	private const string _csvAllKey = "0|1|2|3|4|5|6";

	private string[] _AllKey;

	private string[][] _DataArray;

	/// <summary>
	/// Row widths differ: rows 15 to 21 have eight fields, rows 36 to 38 have six, four and four,
	/// and the rest have seven.
	/// </summary>
	private string[] _csvDataArray = new string[]
	{
		"14|14|14|14|14|14|14", "14|10|11|11|11|10|14", "14|14|13|13|13|12|14", "14|5|11|11|11|5|14", "14|14|13|13|13|12|14", "14|10|11|11|11|10|2", "14|14|14|14|14|2|2", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "12|6|0|0|0|0", "0|0|2|30", "666|1500|2000|-1"
	};

	public Level34()
	{
		this._AllKey = _csvAllKey.Split('|');
		int rowCount = this._csvDataArray.Length;
		this._DataArray = new string[rowCount][];
		for (int i = 0; i < rowCount; i++)
		{
			this._DataArray[i] = this._csvDataArray[i].Split('|');
		}
	}

	public override void print()
	{
		int rowCount = this._DataArray.Length;
		int columnCount = this._DataArray[0].Length;
		for (int i = 0; i < rowCount; i++)
		{
			string text = i + "row: ";
			for (int j = 0; j < columnCount && j < this._DataArray[i].Length; j++)
			{
				text = text + this._DataArray[i][j] + " ";
			}
		}
	}

	public override string[] getKeyArray()
	{
		return this._AllKey;
	}

	public override string[][] getDataArray()
	{
		return this._DataArray;
	}

	public override int num()
	{
		return this._DataArray.Length;
	}

	public override int keynum()
	{
		return this._AllKey.Length;
	}

	/// <summary>
	/// Finds the key's column by linear search, so "4" gives 4, and an unknown or null name gives
	/// -1.
	/// </summary>
	private int getTypeNum(string typeName)
	{
		for (int i = 0; i < this.keynum(); i++)
		{
			if (this._AllKey[i] == typeName)
			{
				return i;
			}
		}
		return -1;
	}

	public override string getKeyFromData(string _data)
	{
		int rowCount = this._DataArray.Length;
		// Only the first row's seven columns are scanned, so eighth fields are never matched. The
		// first equal cell in row order decides: "10" first appears at row 1, column 1, which
		// gives "1".
		int columnCount = this._DataArray[0].Length;
		for (int i = 0; i < rowCount; i++)
		{
			for (int j = 0; j < columnCount && j < this._DataArray[i].Length; j++)
			{
				if (this._DataArray[i][j].Equals(_data))
				{
					return this._AllKey[j];
				}
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// An unknown key yields "-1". get(36, "1") gives "6", but get(37, "5") throws
	/// IndexOutOfRangeException because row 37 has four fields.
	/// </summary>
	public override string get(int num, string typeName)
	{
		int typeNum = this.getTypeNum(typeName);
		if (typeNum == -1)
		{
			return "-1";
		}
		return this._DataArray[num][typeNum];
	}

	/// <summary>
	/// An unknown key parses to -1f, and getFloat(38, "1") gives 1500.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string text = this.get(num, typeName);
		return float.Parse(text);
	}
}
