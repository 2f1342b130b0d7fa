/*
 * Wraps a constant table of pipe-separated numbers for one level and answers CsvDataParent queries
 * on it. Keys "0" to "6" name columns and rows are addressed by index; the parsed arrays built in
 * the constructor are the only state the methods share.
 */
using System;

public class Level52 : CsvDataParent {

	/// <summary>
	/// Split once into _AllKey; its order fixes which column each key selects.
	/// </summary>
	const string _csvAllKey = "0|1|2|3|4|5|6";
	string[] _AllKey;

	string[][] _DataArray;

	/// <summary>
	/// Each string becomes one row of _DataArray, in the same order.
	/// </summary>
	string[] _csvDataArray = {
 
			"5|14|14|14|12|14|5",
			"14|14|14|12|12|14|14",
			"14|14|12|12|14|14|14",
			"14|14|14|14|14|14|14",
			"14|14|12|12|14|14|14",
			"14|14|14|12|12|14|14",
			"5|14|14|14|12|14|5",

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

		"-1|0|0|0|-1|-1|-1",
			"0|1|0|-1|-1|-1|-1",
			"0|1|-1|-1|-1|-1|-1",
			"0|-1|-1|-1|-1|-1|-1",
			"0|1|-1|-1|-1|-1|-1",
			"0|1|0|-1|-1|-1|-1",
			"-1|0|0|0|-1|-1|-1",

		"13|13|3|0|0|0",
			"2|0|2|20",
			"666|2000|3000|-1"
		};

	public Level52 ()
	{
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
		// The array itself is returned, so changes made through it are seen by get and
		// getKeyFromData.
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
			// "6" gives 6 and "x" gives -1.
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
				// The first match wins: "12" occurs in row 0 at column 4, so "4" is returned even
				// though later rows also hold "12".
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
			// Returning early avoids indexing with -1; getFloat then parses this text as -1f.
			return "-1";
		}
		// get(0, "6") returns "5" from row 0, "5|14|14|14|12|14|5".
		return _DataArray[num][typeNum];
	}

	public override float getFloat(int num, string typeName)
	{
		string data = get(num, typeName);
		return float.Parse(data);
	}
}
