/*
 * Defines one level's data as constant pipe-separated rows and exposes them through the
 * CsvDataParent interface. Parsing happens once in the constructor; after that, the key lookup in
 * getTypeNum drives get, and get drives getFloat.
 */
using UnityEngine;
using System;

public class Level5 : CsvDataParent {

	const string _csvAllKey = "0|1|2|3|4|5|6";
	string[] _AllKey;

	/// <summary>
	/// A jagged array indexed [row][column], with one inner array per source string.
	/// </summary>
	string[][] _DataArray;

	string[] _csvDataArray = {
 
			"5|5|5|5|5|5|5",
			"10|10|10|10|10|10|10",
			"10|10|2|10|10|2|10",
			"10|10|2|10|10|2|10",
			"10|10|2|10|10|2|10",
			"10|10|10|10|10|10|10",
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

		"0|6|2|12|0|0",
			"0|0|1|18",
			"666|777|888|-1"
		};

	public Level5 ()
	{
		// Splitting "0|1|2|3|4|5|6" gives seven keys, so keynum() is 7.
		_AllKey = _csvAllKey.Split(new char[] {'|'});
		int dataarray_num = _csvDataArray.Length;
		_DataArray = new string[dataarray_num][];
		for (int i = 0; i < dataarray_num; ++i) {
			_DataArray[i] = _csvDataArray[i].Split(new char[] {'|'});
		}
	}

	public override void print()
	{
		int rowNum = _DataArray.Length;
		for (int row = 0; row < rowNum; ++row) {
			string _str = row + "row: ";
			for (int col = 0; col < _DataArray[row].Length; ++col) {
				_str += _DataArray[row][col] + " ";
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
		// Counts every row, including the short rows at the end of the literal.
		return _DataArray.Length;
	}

	public override int keynum()
	{
		return _AllKey.Length;
	}

	private int getTypeNum(string typeName)
	{
		// keynum() is re-read on each pass; with this class's keys, a name such as "10" returns
		// -1.
		for (int col = 0; col < keynum(); ++col) {
			if (_AllKey[col] == typeName) {
				return col;
			}
		}
		return -1;
	}

	public override string getKeyFromData(string _data)
	{
		int rowNum = _DataArray.Length;
		for (int row = 0; row < rowNum; ++row) {
			for (int col = 0; col < _DataArray[row].Length; ++col) {
				// Searching "2" skips rows 0 and 1 and stops at row 2, column 2, returning "2".
				if (_DataArray[row][col].Equals(_data)) {
					return (_AllKey[col]);
				}
			}
		}
		return string.Empty;
	}

	public override string get(int num, string typeName)
	{
		int typeNum = getTypeNum(typeName);
		if (typeNum == -1) {
			return "-1";
		}
		// get(1, "0") returns "10" from the second row.
		return _DataArray[num][typeNum];
	}

	public override float getFloat(int num, string typeName)
	{
		string data = get(num, typeName);
		// Parsing the last row, "666|777|888|-1", with key "1" gives 777f; text that is not a
		// number makes float.Parse throw a FormatException.
		return float.Parse(data);
	}
}
