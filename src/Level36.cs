/*
 * Parses a 39-row table from hard-coded pipe-separated strings into jagged string arrays in the
 * constructor, then answers key and value lookups for CsvDataParent callers. Each column's key is
 * its own index as text, so every read is array indexing after a linear key search.
 */
using System;
using UnityEngine;

public class Level36 : CsvDataParent
{
	private const string _csvAllKey = "0|1|2|3|4|5|6";

	private string[] _AllKey;

	private string[][] _DataArray;

	private string[] _csvDataArray = new string[]
	{
		"0|14|14|3|14|14|0", "14|14|3|4|3|14|14", "14|3|4|2|4|3|14", "3|4|2|5|2|4|3", "14|3|4|2|4|3|14", "14|14|3|4|3|14|14", "0|14|14|3|14|14|0", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "1|-1|-1|1|-1|-1|1", "-1|-1|1|1|1|-1|-1", "-1|1|1|1|1|1|-1", "1|1|1|-1|1|1|1", "-1|1|1|1|1|1|-1", "-1|-1|1|1|1|-1|-1", "1|-1|-1|1|-1|-1|1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "5|28|0|0|0|0", "0|0|2|28", "666|1500|3000|-1"
	};

	public Level36()
	{
		this._AllKey = _csvAllKey.Split('|');
		int rowCount = this._csvDataArray.Length;
		this._DataArray = new string[rowCount][];
		for (int i = 0; i < rowCount; i++)
		{
			// Split keeps every field, so each row's length is its count of '|' separators plus
			// one: seven for row 0, four for row 37.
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
	/// Uses ==, which compares string values ordinally, so "6" returns 6 and "7" returns -1.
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
		int columnCount = this._DataArray[0].Length;
		// Row-major search: for "5", rows 0 to 2 hold no such cell, and row 3, column 3 matches,
		// returning "3". With no match the result is an empty string.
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
	/// The column is resolved before the row is indexed. get(36, "1") returns "28", and an unknown
	/// key short-circuits to "-1" without touching the rows.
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
	/// getFloat(38, "2") yields 3000, and an unknown key yields -1.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string text = this.get(num, typeName);
		return float.Parse(text);
	}
}
