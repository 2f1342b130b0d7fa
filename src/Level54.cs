/*
 * Represents a level as constant rows of pipe-separated numbers, parsed once and read through the
 * CsvDataParent overrides. Keys in _AllKey select columns and row indexes select rows;
 * getKeyFromData runs the mapping backward, from a value to a key.
 */
using System;

public class Level54 : CsvDataParent {

	const string _csvAllKey = "0|1|2|3|4|5|6";
	string[] _AllKey;

	string[][] _DataArray;

	/// <summary>
	/// Rows 0 to 6 form a 7 by 7 grid that also holds "-1" cells; later rows are 8, 6 or 4 values
	/// wide.
	/// </summary>
	string[] _csvDataArray = {
 
			"5|12|14|14|-1|12|14",
			"12|14|14|14|-1|-1|12",
			"13|14|14|14|14|-1|4",
			"14|14|12|14|12|14|4",
			"13|14|14|14|14|-1|4",
			"12|14|14|14|-1|-1|12",
			"5|12|14|14|-1|12|14",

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
		"-1|-1|-1|6|-1|-1|3",
			"-1|-1|-1|6|-1|-1|-1",
			"-1|-1|6|3|6|-1|6",
			"6|6|-1|-1|-1|6|6",

		"-1|-1|6|3|6|-1|6",
			"-1|-1|-1|6|-1|-1|-1",
			"-1|-1|-1|6|-1|-1|3",

		"14|14|3|0|2|0",
			"0|0|2|24",
			"666|2000|3000|-1"
		};

	public Level54 ()
	{
		_AllKey = _csvAllKey.Split(new char[] {'|'});
		int dataarray_num = _csvDataArray.Length;
		_DataArray = new string[dataarray_num][];
		for (int i = 0; i < dataarray_num; ++i) {
			// Each split yields a new array, so rows share no storage.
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
		// num() and keynum() differ: the table has many more rows than keys.
		return _DataArray.Length;
	}

	public override int keynum()
	{
		return _AllKey.Length;
	}

	private int getTypeNum(string typeName)
	{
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
				// Searching "-1" returns "4" from row 0, column 4; searching "4" first reaches row
				// 2 and returns "6".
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
		// get(2, "6") returns "4"; a key of "5" on a 4-value row throws IndexOutOfRangeException.
		return _DataArray[num][typeNum];
	}

	public override float getFloat(int num, string typeName)
	{
		string data = get(num, typeName);
		// A missing key yields -1f, through the "-1" that get returns.
		return float.Parse(data);
	}
}
