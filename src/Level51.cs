/*
 * Supplies a fixed level table, made of seven column keys and rows of numeric strings, to code
 * that works through CsvDataParent. The constructor parses the table once; each lookup combines a
 * row index with the position of a key found by getTypeNum.
 */
using System;

public class Level51 : CsvDataParent {

	const string _csvAllKey = "0|1|2|3|4|5|6";
	string[] _AllKey;

	string[][] _DataArray;

	/// <summary>
	/// The first seven rows form a 7 by 7 grid; later rows include an 8-value block and closing
	/// rows of 6 and 4 values.
	/// </summary>
	string[] _csvDataArray = {
 
			"14|14|14|14|14|14|14",
			"14|14|14|14|14|14|14",
			"14|14|14|14|14|14|14",
			"11|11|11|11|11|11|11",
			"14|12|14|12|14|12|14",
			"12|14|12|14|12|14|12",
			"14|12|14|12|14|12|14",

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

		"0|-1|0|-1|0|-1|0",
			"-1|0|-1|0|-1|0|-1",
			"0|-1|0|-1|0|-1|0",

		"13|11|3|0|0|0",
			"2|0|2|23",
			"666|2000|3000|-1"
		};

	public Level51 ()
	{
		_AllKey = _csvAllKey.Split(new char[] {'|'});
		int dataarray_num = _csvDataArray.Length;
		_DataArray = new string[dataarray_num][];
		for (int i = 0; i < dataarray_num; ++i) {
			// Splitting on '|' does no trimming, so every value is kept exactly as written.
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
		// This is the row count of the whole table, not just the first 7 by 7 block.
		return _DataArray.Length;
	}

	public override int keynum()
	{
		return _AllKey.Length;
	}

	private int getTypeNum(string typeName)
	{
		// A linear search over the seven keys; -1 marks a name that is not a key.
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
			// Searching "12" passes over rows 0 to 3 and first hits row 4, "14|12|...", at column
			// 1, giving "1".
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
		if (typeNum == -1) {
			return "-1";
		}
		// get(3, "6") returns "11", because row 3 holds "11" in every column.
		return _DataArray[num][typeNum];
	}

	public override float getFloat(int num, string typeName)
	{
		string data = get(num, typeName);
		return float.Parse(data);
	}
}
