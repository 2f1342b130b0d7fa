/*
 * Holds one fixed grid of text cells and answers lookups into it by row number and column key. The
 * constructor splits every '|'-separated literal once, and all later calls read those arrays. get
 * finds a key's column through getTypeNum, getFloat parses what get returns, and getKeyFromData
 * goes the other way, from a cell value to its column key.
 */
using System;
using UnityEngine;



public class Level55  : CsvDataParent{

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// There are 39 rows of uneven width: 7 or 8 cells in most rows, and 6, 4 and 4 cells in the
	/// last three.
	/// </summary>
	private string[] _csvDataArray = {
		"5|13|5|12|5|14|5",
		"13|13|13|5|14|14|14",
		"5|13|13|12|14|14|5",
		"13|13|13|12|14|14|14",
		"5|13|13|12|14|14|5",
		"13|13|13|5|14|14|14",
		"5|13|5|12|5|14|5",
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
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"12|15|3|0|0|0",
		"2|0|2|25",
		"666|2000|3000|-1",
	};
	
	public Level55(){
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
	/// Scans rows top to bottom and cells left to right, and returns the key of the first match or
	/// string.Empty if nothing matches. Searching "12" stops at row 0, column 3, and returns "3".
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
	/// An unknown key yields "-1". get(36, "1") reads "12|15|3|0|0|0" and returns "15"; key "5" on
	/// the 4-cell row 37 throws IndexOutOfRangeException.
	/// </summary>
	public override string get(int num, string typeName){
		var typeId = getTypeNum ( typeName);
		if (typeId == -1)
			return "-1" ;
		return _DataArray [ num ] [ typeId ] ;
	}
	
	public override float  getFloat(int num, string typeName){
		var intString = get(num, typeName);
		return float.Parse(intString);
	}
}
