/*
 * Keeps a constant table of cell strings and serves single cells, whole arrays and counts to
 * callers of the CsvDataParent interface. The rows and the seven keys are split on '|' in the
 * constructor, which makes the arrays ready before any accessor runs. Forward lookup goes through
 * getTypeNum to a column; reverse lookup scans for a value.
 */
using System;
using UnityEngine;



public class Level60  : CsvDataParent{

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Rows 8–19 put 1s among the -1 cells, and several of those rows are 8 cells wide.
	/// </summary>
	private string[] _csvDataArray = {
		"5|7|5|7|5|11|5",
		"11|11|11|11|11|11|11",
		"5|11|3|1|0|11|5",
		"7|11|2|1|3|3|3",
		"5|11|3|1|0|11|5",
		"11|11|11|11|11|11|11",
		"5|7|5|7|5|11|5",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|1|-1|1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1",
		"-1|1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|1|1|-1|-1|-1",
		"-1|1|-1|1|1|-1|-1|-1",
		"-1|-1|-1|1|1|-1|-1|-1",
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
		"7|5|2|0|0|0",
		"0|0|3|24",
		"666|2000|3000|-1",
	};
	
	public Level60(){
		_AllKey = _csvAllKey.Split ( '|' ) ;
		var rows = _csvDataArray.Length;
		_DataArray = new string[rows][];
		for (var i = 0; i < rows; i++) {
			_DataArray [ i ] = _csvDataArray [ i ].Split ( '|' ) ;
		}
	}
	
	public override void print() {
		var rows = _DataArray.Length;
		var colums = _DataArray[0].Length;
		for (var i = 0; i < rows; i++) {
			var str = i + "row: ";
			for (var j = 0; j < colums && j < _DataArray[i].Length; j++) {
				str += _DataArray[i][j] + " ";
			}
		}
	}
	
	public override string[] getKeyArray() {
		return _AllKey;
	}
	
	public override string[][] getDataArray() {
		return _DataArray;
	}
	
	/// <summary>
	/// Returns 39: the grid rows plus the three short rows at the end.
	/// </summary>
	public override int num() {
		return _DataArray.Length;
	}
	
	public override int keynum() {
		return _AllKey.Length;
	}
	
	private int getTypeNum(string typeName) {
		for (var i = 0; i < keynum(); i++) {
			if (_AllKey[i] == typeName) {
				return i;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// The first match wins: searching "7" stops at row 0, column 1, and returns "1". The 1 in
	/// column 7 of the 8-cell rows is never checked.
	/// </summary>
	public override string getKeyFromData(string _data) {
		var rows = _DataArray.Length;
		var colums = _DataArray[0].Length;
		for (var i = 0; i < rows; i++) {
			for (var j = 0; j < colums && j < _DataArray[i].Length; j++) {
				if (_DataArray[i][j].Equals(_data)) {
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	
	/// <summary>
	/// get(37, "3") reads "0|0|3|24" and returns "24".
	/// </summary>
	public override string get(int num, string typeName){
		var typeId = getTypeNum ( typeName);
		if (typeId == -1)
			return "-1" ;
		return _DataArray [ num ] [ typeId ] ;
	}
	
	/// <summary>
	/// Throws FormatException when a cell is not a number; the "-1" sentinel parses to -1f.
	/// </summary>
	public override float  getFloat(int num, string typeName){
		var intString = get(num, typeName);
		return float.Parse(intString);
	}
}
