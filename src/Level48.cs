/*
 * Stores one fixed grid of pipe-separated number strings and serves it through the CsvDataParent
 * overrides. The constructor splits the key string and each data row once; get, getFloat and
 * getKeyFromData then read cells by row index and by a key that names a column.
 */
using System;

public class Level48 : CsvDataParent {

	const string _csvAllKey = "0|1|2|3|4|5|6";
	string[] _AllKey;

	string[][] _DataArray;

	/// <summary>
	/// Rows differ in width (7, 8, 6 or 4 values), so a column that is valid in one row can be out
	/// of range in another.
	/// </summary>
	string[] _csvDataArray = {
 
			"14|5|14|3|14|14|14",
			"5|5|3|1|3|14|14",
			"14|3|1|11|1|3|14",
			"3|1|11|8|11|1|3",
			"14|3|1|11|1|3|14",
			"5|5|3|1|3|14|14",
			"14|5|14|3|14|14|14",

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
		"1|-1|-1|1|-1|-1|-1",
			"-1|-1|1|1|1|-1|-1",
			"-1|1|1|1|1|1|-1",
			"1|1|1|-1|1|1|1",
			"-1|1|1|1|1|1|-1",
			"-1|-1|1|1|1|-1|-1",
			"1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",

		"5|26|0|0|0|0",
			"0|0|2|22",
			"666|2000|3000|-1"
		};

	public Level48 ()
	{
		// Field initializers have already filled _csvDataArray by the time this body runs, so it
		// can be split here.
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
		return _DataArray.Length;
	}

	public override int keynum()
	{
		return _AllKey.Length;
	}

	private int getTypeNum(string typeName)
	{
		// Returns the index of the first key equal to typeName, or -1 if none matches; keys "0" to
		// "6" select columns 0 to 6.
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
		// Rows are scanned top to bottom and columns left to right: searching "8" first hits row
		// 3, column 3, giving "3". If nothing matches, the result is an empty string.
		for (int row = 0; row < rowNum; ++row) {
			for (int col = 0; col < _DataArray[row].Length; ++col) {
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
		// An unknown key such as "7" returns "-1", which is the same text many cells hold.
		if (typeNum == -1) {
			return "-1";
		}
		return _DataArray[num][typeNum];
	}

	public override float getFloat(int num, string typeName)
	{
		string data = get(num, typeName);
		// "-1" parses to -1f.
		return float.Parse(data);
	}
}
