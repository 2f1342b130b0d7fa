/*
 * Gives indexed access to a fixed table of string cells, addressed by row number and one of seven
 * column keys. Parsing happens once, when the object is built: the key string and each row literal
 * are split on '|'. The other methods only read the resulting arrays, either forward from row and
 * key to cell, or backward from a cell value to its column key.
 */
using System;
using UnityEngine;



public class Level59  : CsvDataParent{

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Only rows 31–33 have values other than -1 outside the top block; the final three rows hold
	/// 6, 4 and 4 cells.
	/// </summary>
	private string[] _csvDataArray = {
		"14|14|14|14|14|14|14",
		"5|14|5|14|5|14|6",
		"14|14|14|14|14|14|14",
		"14|14|14|5|14|14|14",
		"14|14|14|14|14|14|14",
		"5|14|5|14|5|14|6",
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
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|1|-1|-1|-1|-1",
		"-1|1|1|-1|-1|-1|-1",
		"-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"6|3|2|0|0|0",
		"0|0|3|28",
		"666|2000|3000|-1",
	};
	
	public Level59(){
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
	/// Counts every row, including the short tail rows, so it returns 39.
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
	/// Row 0 is all "14", so searching "5" first matches at row 1, column 0, and returns "0".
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
	/// get(36, "1") reads "6|3|2|0|0|0" and returns "3". Indexing a row past 38 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public override string get(int num, string typeName){
		var typeId = getTypeNum ( typeName);
		if (typeId == -1)
			return "-1" ;
		return _DataArray [ num ] [ typeId ] ;
	}
	
	/// <summary>
	/// The cells hold only digits and '-', so parsing depends on nothing but the sign and the
	/// digits.
	/// </summary>
	public override float  getFloat(int num, string typeName){
		var intString = get(num, typeName);
		return float.Parse(intString);
	}
}
