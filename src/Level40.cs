/*
 * Stores one level as 39 pipe-separated text rows and splits them in the constructor into a jagged
 * string grid, which the CsvDataParent overrides then serve. get and getFloat read one cell by row
 * number and key name, using getTypeNum to turn the key names "0" to "6" into column indexes.
 * getKeyFromData works the other way, going from a cell value to the key of its column.
 */
using UnityEngine;
using System;

/// <summary>
/// Every CsvDataParent override here works on the same _DataArray and _AllKey, which are built in
/// the constructor.
/// </summary>
public class Level40 : CsvDataParent {
	/// <summary>
	/// Each key's text equals its position, so "0" names column 0 and "6" names column 6.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	/// <summary>
	/// Key names split from _csvAllKey; the index that getTypeNum finds in this array is the column
	/// that get reads.
	/// </summary>
	private string[] _AllKey;
	/// <summary>
	/// Row i holds the cells of _csvDataArray[i] in their original order.
	/// </summary>
	private string[][] _DataArray;

	/// <summary>
	/// Instance field; it is filled before the constructor runs, and only the constructor reads it.
	/// </summary>
	private string[] _csvDataArray = new string[] {

"5|5|14|14|14|5|5",
"5|14|14|0|14|14|5",
"14|14|0|2|0|14|14",
"14|1|2|5|3|0|14",
"14|14|0|2|0|14|14",
"5|14|14|0|14|14|5",
"5|5|14|14|14|5|5",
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
"-1|-1|-1|6|-1|-1|-1",
"-1|-1|6|6|6|-1|-1",
"-1|6|6|-1|6|6|-1",
"-1|-1|6|6|6|-1|-1",
"-1|-1|-1|6|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"14|12|0|0|0|0",
"0|0|2|12",
"666|1500|2000|-1",


	};

	public Level40() {
		// Splitting "0|1|2|3|4|5|6" yields seven keys whose text equals their own index, so key
		// "k" names column k.
		_AllKey = _csvAllKey.Split ('|');
		// The grid gets one entry per text row, so num() later reports this same count, 39.
		int row = _csvDataArray.Length;
		// Field initializers run before this constructor body, so _csvDataArray is already filled
		// here. Rows split into 7, 8, 6 or 4 cells, which makes the grid jagged.
		_DataArray = new string[row][];
		for (int i = 0; i < row; i++) {
			// Each row is split on its own, so rows keep their own widths: 7, 8, 6 or 4 cells.
			_DataArray[i] = _csvDataArray[i].Split ('|');
		}
	}

	public override void print(){
		int row = _DataArray.Length;
		for (int i = 0; i < row; i++) {
			string s=i+"row: ";
			for (int j = 0; j < _DataArray[i].Length; j++) {
				s+=_DataArray[i][j]+" ";
			}
		}
	}

	public override string[] getKeyArray(){
		return _AllKey;
	}

	/// <summary>
	/// Returns the live arrays rather than copies, so a caller that writes into them changes what
	/// get and getKeyFromData see afterwards.
	/// </summary>
	public override string[][] getDataArray(){
		// The same jagged array is returned on every call, so changes a caller makes are shared
		// with this instance.
		return _DataArray;
	}

	public override int num () {
		// Counts rows (39), not cells; the width of each row has to be read from getDataArray.
		return _DataArray.Length;
	}
	public override int keynum () {
		return _AllKey.Length;
	}
	private int getTypeNum (string typeName) {
		// Stops at the first matching name; an empty or unknown name runs the whole loop and falls
		// through to -1.
		for (int i=0; i<keynum(); i++) {
			// Matching is exact ordinal string equality: "3" gives 3, but " 3" or "03" gives -1,
			// which get then turns into the text "-1".
			if (_AllKey [i] == typeName)
				return i;
		}
		// -1 means the name matched no key; get checks for it before it indexes the grid.
		return -1;
	}
	
	public override string getKeyFromData (string _data) {
		int row = _DataArray.Length;
		// Rows are scanned top to bottom and cells left to right, so the first match wins.
		// Example: "14" is met first at row 0, column 0, giving "0"; "412" is first found at row
		// 30, column 2, giving "2".
		for (int i = 0; i < row; i++) {
			// The _AllKey bound skips the eighth cell of the 8-wide rows. Example: "5" first sits
			// at row 0, column 0, so the result is "0".
			for (int j=0; j<_DataArray[i].Length && j<_AllKey.Length; j++) {
				// Equals compares ordinally, so "6" does not match "06". Example: "11" first
				// appears at row 0, column 0, giving "0", and "6" at row 0, column 5, giving "5".
				if(_DataArray[i][j].Equals(_data)){
					// Example: "425" does not appear in rows 0–31 and first shows up at row 32,
					// column 3, so the key returned is "3".
					return _AllKey[j];
				}
			}
		}
		// An empty string means no match in the first seven columns of any row. Example: "16" is
		// absent from rows 0–35 and first appears at row 36, column 1, so the result is "1".
		return string.Empty;
	}
	public override string get (int num, string typeName) {
		// Key lookup happens before any row access, so an unknown key returns "-1" even when num
		// is out of range.
		int tn = getTypeNum (typeName);
		// An unknown key name returns the text "-1" instead of throwing, and that is the same text
		// the padding cells hold, so callers cannot tell the two cases apart.
		if (tn == -1)
			return "-1";
		// num is not checked against the grid: get(38, "2") is "2000", but get(38, "4") throws
		// because row 38 holds only 4 cells.
		return _DataArray [num][tn];
	}
	
	public override float getFloat (int num, string typeName) {
		string s = get (num, typeName);
		// float.Parse follows the current culture and throws on text that is not a number, while
		// the "-1" fallback parses to -1f. Example: getFloat(38, "1") yields 1500f.
		return float.Parse (s);
	}


}
