/*
 * Stores a grid of numeric strings for one data set and exposes it by row index and column key "0"
 * to "6". The constructor turns the literal rows into a jagged array, and the remaining methods
 * only read it. A key becomes a column through getTypeNum, and getKeyFromData searches the
 * opposite way.
 */
using System;
using UnityEngine;



public class Level57  : CsvDataParent{

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Rows 22–28 repeat the pattern of 0 and -1 in a 7-by-7 block; the last three rows are
	/// shorter, with 6, 4 and 4 cells.
	/// </summary>
	private string[] _csvDataArray = {
		"5|13|10|3|14|10|5",
		"13|10|3|11|3|14|10",
		"10|3|10|13|11|3|10",
		"3|11|13|5|13|11|3",
		"10|3|10|13|11|3|10",
		"13|10|3|11|3|14|10",
		"5|13|10|3|14|10|5",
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
		"-1|0|0|-1|-1|0|-1",
		"0|0|-1|0|-1|-1|0",
		"0|-1|0|0|0|-1|0",
		"-1|-1|0|-1|0|0|-1",
		"0|-1|0|0|0|-1|0",
		"0|0|-1|0|-1|-1|0",
		"-1|0|0|-1|-1|0|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"5|27|3|0|0|0",
		"2|0|3|21",
		"666|2000|3000|-1",
	};
	
	public Level57(){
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
	
	/// <summary>
	/// This is the same array object the class reads, so a caller that writes into it changes the
	/// results of get.
	/// </summary>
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
	/// For example, searching "10" finds row 0, column 2, and returns key "2". A value found only
	/// beyond column 6 is never reached.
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
	/// get(36, "0") returns "5"; an unmatched key returns "-1" without reading any row.
	/// </summary>
	public override string get(int num, string typeName){
		var typeId = getTypeNum ( typeName);
		if (typeId == -1)
			return "-1" ;
		return _DataArray [ num ] [ typeId ] ;
	}
	
	/// <summary>
	/// float.Parse throws FormatException on a cell that is not a number.
	/// </summary>
	public override float  getFloat(int num, string typeName){
		var intString = get(num, typeName);
		return float.Parse(intString);
	}
}
