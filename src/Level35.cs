/*
 * Stores one 39-row table as split string arrays and answers the CsvDataParent queries about it.
 * After construction, get resolves a key such as "3" to column 3 through getTypeNum, and getFloat
 * parses that text. getKeyFromData goes the other way, from a value to its column key.
 */
using System;
using UnityEngine;

public class Level35 : CsvDataParent
{
	private const string _csvAllKey = "0|1|2|3|4|5|6";

	private string[] _AllKey;

	private string[][] _DataArray;

	private string[] _csvDataArray = new string[]
	{
		"-1|-1|-1|5|14|2|14", "-1|-1|-1|11|2|2|14", "-1|-1|-1|11|14|14|14", "-1|-1|-1|11|14|14|14", "-1|-1|-1|11|14|14|14", "-1|-1|-1|11|14|14|14", "-1|-1|-1|5|14|14|14", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "1|1|-1|-1|-1|-1|-1", "1|1|-1|-1|-1|-1|-1", "1|1|-1|-1|-1|-1|-1", "1|1|-1|-1|-1|-1|-1", "1|1|-1|-1|-1|-1|-1", "1|1|-1|-1|-1|-1|-1", "1|1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "5|14|0|0|0|0", "0|0|2|20", "666|1500|2000|-1"
	};

	public Level35()
	{
		// This yields seven keys, "0" through "6", so no key reaches the eighth field of rows 15
		// to 21.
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

	/// <summary>
	/// Hands out the array itself, not a copy, so a caller's writes change what later get calls
	/// return.
	/// </summary>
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
		// columnCount comes from row 0, so at most seven fields per row are compared. Searching
		// "5" stops at row 0, column 3 and returns "3". Searching "-1" returns "0" from row 0,
		// column 0. An absent value returns an empty string.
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
	/// get(36, "0") gives "5" and get(22, "1") gives "1". A key outside _AllKey gives "-1", and a
	/// row or column past the data throws.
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
