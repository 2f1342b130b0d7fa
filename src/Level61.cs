/*
 * Parses a fixed set of '|'-separated rows into a jagged string array, then offers lookups by row
 * index and column key. The keys are "0" to "6", so getTypeNum maps a key to the column with the
 * same number. get and getFloat read forward to a cell, and getKeyFromData maps a cell value back
 * to the key of the column where it first appears.
 */
using System;
using UnityEngine;



public class Level61  : CsvDataParent{

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Rows 9–12, 17–19 and 31–33 hold scattered 1s; rows 17–19 have 8 cells.
	/// </summary>
	private string[] _csvDataArray = {
		"5|5|11|14|14|14|14",
		"7|5|11|14|14|11|11",
		"5|11|14|14|14|5|11",
		"11|11|14|14|7|14|14",
		"5|11|14|0|14|5|11",
		"7|5|11|0|0|11|11",
		"5|5|11|14|14|14|14",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|1|1|-1|-1",
		"-1|1|-1|1|-1|1|-1|-1",
		"-1|-1|-1|-1|1|1|-1|-1",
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
		"-1|-1|1|-1|-1|-1|-1",
		"-1|-1|1|-1|-1|-1|-1",
		"-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"7|3|0|0|0|0",
		"0|0|3|26",
		"666|2000|3000|-1",
	};
	
	public Level61(){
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
	
	/// <summary>
	/// Returns the array itself, not a copy, so any change a caller makes to it is visible to
	/// getTypeNum.
	/// </summary>
	public override string[] getKeyArray() {
		return _AllKey;
	}
	
	public override string[][] getDataArray() {
		return _DataArray;
	}
	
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
	/// Searching "14" finds row 0, column 3, and returns "3"; searching "7" returns "0", from row
	/// 1.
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
	/// get(36, "0") returns "7". Key "4" on the 4-cell row 37 throws IndexOutOfRangeException.
	/// </summary>
	public override string get(int num, string typeName){
		var typeId = getTypeNum ( typeName);
		if (typeId == -1)
			return "-1" ;
		return _DataArray [ num ] [ typeId ] ;
	}
	
	/// <summary>
	/// Parses what get returns, so an unknown key gives -1f.
	/// </summary>
	public override float  getFloat(int num, string typeName){
		var intString = get(num, typeName);
		return float.Parse(intString);
	}
}
