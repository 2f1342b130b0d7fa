/*
 * Exposes a fixed 39-row table to code that uses CsvDataParent. The constructor splits the column
 * keys and each row string once, and later calls only read those arrays. get needs both a row
 * number and a key, where the keys are the texts "0" to "6" naming columns, and getKeyFromData
 * reverses this by finding the column of a value.
 */
using System;
using UnityEngine;

public class Level37 : CsvDataParent
{
	private const string _csvAllKey = "0|1|2|3|4|5|6";

	private string[] _AllKey;

	private string[][] _DataArray;

	/// <summary>
	/// Listed in row order, from index 0 as the first string to index 38 as "666|2560|3200|-1". Row
	/// widths run from four to eight fields.
	/// </summary>
	private string[] _csvDataArray = new string[]
	{
		"5|13|-1|5|14|14|5", "13|-1|-1|11|14|14|14", "-1|-1|13|5|14|14|14", "13|-1|-1|11|14|14|14", "-1|-1|13|5|14|14|14", "13|-1|-1|11|14|14|14", "5|13|-1|5|14|14|5", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|0|0|-1|-1|-1|-1", "0|0|0|-1|-1|-1|-1", "0|0|0|-1|-1|-1|-1", "0|0|0|-1|-1|-1|-1", "0|0|0|-1|-1|-1|-1", "0|0|0|-1|-1|-1|-1", "-1|0|0|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "5|19|0|0|0|0", "0|0|2|30", "666|2560|3200|-1"
	};

	public Level37()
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

	/// <summary>
	/// Counts every row, so it is 39 whatever the row widths.
	/// </summary>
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
		// The column bound comes from row 0, which has seven fields. "13" is first met at row 0,
		// column 1, returning "1". "0" is first met at row 22, column 1, since rows 0 to 21 hold
		// none.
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
	/// A key outside _AllKey gives "-1". Otherwise the cell is read directly, so get(38, "1")
	/// returns "2560" and a num of 39 or more throws.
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

	public override float getFloat(int num, string typeName)
	{
		string text = this.get(num, typeName);
		return float.Parse(text);
	}
}
