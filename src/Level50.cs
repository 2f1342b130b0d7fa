/*
 * Builds, from a constant string table, the key list and jagged grid that this class's
 * CsvDataParent members read. All state is set in the constructor; every other member only reads
 * it, and getKeyArray and getDataArray hand out the arrays themselves.
 */
using System;

public class Level50 : CsvDataParent {

	const string _csvAllKey = "0|1|2|3|4|5|6";
	/// <summary>
	/// Column keys; the text of each key equals its column index.
	/// </summary>
	string[] _AllKey;

	string[][] _DataArray;

	/// <summary>
	/// Mixes rows of 7, 8, 6 and 4 values; one 7-value row stands alone between two blocks.
	/// </summary>
	string[] _csvDataArray = {
 
			"14|14|14|14|14|14|14",
			"14|14|14|5|14|14|14",
			"0|5|12|12|12|5|14",
			"0|14|12|3|12|14|14",
			"0|5|12|12|12|5|14",
			"14|14|14|5|14|14|14",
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

		"-1|0|0|-1|0|0|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|0|-1|0|-1|0|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|0|0|-1|0|0|-1",
			"-1|-1|-1|-1|-1|-1|-1",

		"13|11|0|0|0|0",
			"0|0|2|25",
			"666|1500|2000|-1"
		};

	public Level50 ()
	{
		// This must run before any lookup, because get and getKeyFromData index _AllKey and
		// _DataArray directly.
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
		// The comparison is ordinal, so " 3" or "03" does not match "3".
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
		// Searching "0" first matches row 2, "0|5|12|12|12|5|14", at column 0 and returns "0"; "3"
		// first appears at row 3, column 3.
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
		if (typeNum == -1) {
			// For a missing key, "-1" is returned without touching the grid, so even an invalid
			// row index passes here.
			return "-1";
		}
		return _DataArray[num][typeNum];
	}

	public override float getFloat(int num, string typeName)
	{
		string data = get(num, typeName);
		return float.Parse(data);
	}
}
