/*
 * Turns one level's pipe-separated rows into a jagged string array when the object is built, and
 * answers lookups from that array afterwards. Keys "0" to "6" name column positions. get finds a
 * key's position in _AllKey and reads that cell of the chosen row, and getFloat parses the cell's
 * text. getKeyFromData works the other way, returning the key of the column where given text first
 * appears.
 */
using System;
using UnityEngine;

/// <summary>
/// Level data as 39 rows of text: rows 0 to 6 are the seven-by-seven board, and rows 36 to 38 are
/// settings rows of six, four and four fields.
/// </summary>
public class Level33 : CsvDataParent
{
	private const string _csvAllKey = "0|1|2|3|4|5|6";

	private string[] _AllKey;

	private string[][] _DataArray;

	private string[] _csvDataArray = new string[]
	{
		"3|3|3|5|2|2|2", "3|3|11|13|11|2|2", "3|11|13|13|13|11|2", "5|13|13|13|13|13|5", "1|11|13|13|13|11|0", "1|1|11|13|11|0|0", "1|1|1|5|0|0|0", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "12|13|0|0|0|0", "0|0|2|20", "666|1500|2000|-1"
	};

	public Level33()
	{
		this._AllKey = _csvAllKey.Split('|');
		// Rows split to different lengths: rows 15 to 21 have eight fields, and rows 36 to 38 have
		// six, four and four, so _DataArray stays jagged.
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

	private int getTypeNum(string typeName)
	{
		// Keys match by exact text, and key "k" sits at index k, so "3" returns 3.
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
		// columnCount comes from row 0, which has seven fields, so the eighth field of rows 15 to
		// 21 is never searched.
		int columnCount = this._DataArray[0].Length;
		for (int i = 0; i < rowCount; i++)
		{
			// The second bound stops at a short row's end, so row 37 is read only up to its four
			// fields.
			for (int j = 0; j < columnCount && j < this._DataArray[i].Length; j++)
			{
				// The first match in row order wins. "5" first occurs in row 0, column 3, so this
				// returns "3".
				if (this._DataArray[i][j].Equals(_data))
				{
					return this._AllKey[j];
				}
			}
		}
		return string.Empty;
	}

	public override string get(int num, string typeName)
	{
		int typeNum = this.getTypeNum(typeName);
		// An unknown key returns "-1", the same text as an empty cell.
		if (typeNum == -1)
		{
			return "-1";
		}
		// num is not range-checked. Row 37 with key "5" throws IndexOutOfRangeException.
		return this._DataArray[num][typeNum];
	}

	public override float getFloat(int num, string typeName)
	{
		string text = this.get(num, typeName);
		// Row 37 key "3" is "20" and parses to 20, and an unknown key parses to -1.
		return float.Parse(text);
	}
}
