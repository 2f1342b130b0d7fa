/*
 * Provides one level's constant data table in parsed form for CsvDataParent users. The constructor
 * turns the key string and each row string into arrays. get looks up a cell from a row index and a
 * key, getFloat converts that cell to a number, and getKeyFromData maps a value back to the key of
 * the first column holding it.
 */
using System;

public class Level53 : CsvDataParent {

	const string _csvAllKey = "0|1|2|3|4|5|6";
	string[] _AllKey;

	string[][] _DataArray;

	/// <summary>
	/// Even the first grid rows hold "-1" cells, and row lengths vary from 4 to 8 values.
	/// </summary>
	string[] _csvDataArray = {
 
			"13|-1|-1|14|5|14|5",
			"-1|-1|14|14|14|14|14",
			"-1|14|14|14|13|13|13",
			"14|14|14|14|14|14|14",
			"-1|14|14|14|13|13|13",
			"-1|-1|14|14|14|14|14",
			"13|-1|-1|14|5|14|5",

		"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|-1|-1",
			"-1|-1|-1|-1|-1|2|2",
			"-1|-1|-1|-1|-1|2|2",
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
		"-1|-1|-1|6|-1|-1|-1",
			"-1|-1|6|6|-1|-1|-1",
			"-1|6|6|-1|-1|-1|-1",
			"6|6|-1|-1|-1|-1|-1",

		"-1|6|6|-1|-1|-1|-1",
			"-1|-1|6|6|-1|-1|-1",
			"-1|-1|-1|6|-1|-1|-1",

		"14|12|1|0|2|0",
			"0|0|2|24",
			"666|2000|3000|-1"
		};

	public Level53 ()
	{
		// Builds the seven keys first; nothing later reassigns _AllKey or _DataArray.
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
				// Searching "2" first hits row 10, "-1|-1|-1|-1|-1|2|2", at column 5, giving "5";
				// searching "13" returns "0" from row 0.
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
		// get(0, "1") returns "-1" from row 0; this is a stored value, not the missing-key result.
		return _DataArray[num][typeNum];
	}

	public override float getFloat(int num, string typeName)
	{
		string data = get(num, typeName);
		// Every cell shown is a whole number, so the result has no fractional part.
		return float.Parse(data);
	}
}
