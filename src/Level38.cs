/*
 * Builds a 39-row jagged string table in its constructor from fixed pipe-separated rows and serves
 * it through the CsvDataParent overrides. get and getFloat go from a row and a column key to a
 * cell. getKeyFromData goes from a cell value back to its column key. Keys are the column indexes
 * written as text.
 */
using System;
using UnityEngine;

public class Level38 : CsvDataParent
{
	private const string _csvAllKey = "0|1|2|3|4|5|6";

	private string[] _AllKey;

	private string[][] _DataArray;

	private string[] _csvDataArray = new string[]
	{
		"14|5|14|14|5|14|5", "5|14|14|14|14|14|14", "14|14|14|3|14|14|14", "14|14|1|5|2|14|14", "14|14|14|0|14|14|14", "5|14|14|14|14|14|14", "14|5|14|14|5|14|5", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|410|-1|-1|-1", "-1|-1|410|-1|410|-1|-1", "-1|-1|-1|410|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "-1|-1|-1|-1|-1|-1|-1", "9|4|0|0|0|0", "0|0|2|23", "666|2240|2800|-1"
	};

	public Level38()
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

	/// <summary>
	/// Returns the live jagged array, so changing an element through it changes later get results.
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

	/// <summary>
	/// "3" maps to column 3, and any name outside "0" to "6" maps to -1.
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
		// Scanning rows in order, "410" first matches at row 31, column 3, so "3" is returned even
		// though row 32 holds it in columns 2 and 4. Fields past column 6 are never checked.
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
	/// get(36, "0") gives "9" and get(37, "3") gives "23", while get(37, "4") throws because row 37
	/// has only four fields.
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
	/// An unknown key reaches float.Parse as "-1" and returns -1f.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string text = this.get(num, typeName);
		return float.Parse(text);
	}
}
