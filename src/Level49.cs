/*
 * Keeps one constant grid of number strings, split on '|' into a jagged array, and answers
 * CsvDataParent lookups on it. Construction fills _AllKey and _DataArray; later calls only read
 * them, using a row index plus a column key.
 */
using System;

public class Level49 : CsvDataParent {

	const string _csvAllKey = "0|1|2|3|4|5|6";
	/// <summary>
	/// Seven keys from _csvAllKey; the position of a key is the column it selects.
	/// </summary>
	string[] _AllKey;

	string[][] _DataArray;

	/// <summary>
	/// The constructor parses this table; the trailing rows (6 and 4 values) are shorter than the
	/// 7-value grid rows.
	/// </summary>
	string[] _csvDataArray = {
 
			"14|14|14|14|14|14|14",
			"14|14|14|14|14|14|14",
			"14|14|2|5|2|14|14",
			"14|14|5|2|5|14|14",
			"14|14|2|5|2|14|14",
			"14|14|14|14|14|14|14",
			"14|14|14|14|14|14|14",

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
			"-1|-1|-1|455|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",

		"9|1|0|0|0|0",
			"0|0|2|25",
			"666|1500|2000|-1"
		};

	public Level49 ()
	{
		_AllKey = _csvAllKey.Split(new char[] {'|'});
		int dataarray_num = _csvDataArray.Length;
		_DataArray = new string[dataarray_num][];
		for (int i = 0; i < dataarray_num; ++i) {
			// Each row keeps its own length, so _DataArray is jagged rather than rectangular.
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
		// Returns the live array, not a copy, so a caller that writes to it changes this level's
		// data.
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
				// The column of the first match picks the key: "455" first appears at column 3, so
				// "3" is returned.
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
		// get(2, "3") reads row 2, "14|14|2|5|2|14|14", at column 3 and returns "5"; a row index
		// or column past the end of a row throws.
		return _DataArray[num][typeNum];
	}

	public override float getFloat(int num, string typeName)
	{
		string data = get(num, typeName);
		return float.Parse(data);
	}
}
