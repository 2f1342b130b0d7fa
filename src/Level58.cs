/*
 * Wraps a constant table of 39 '|'-separated rows behind the CsvDataParent accessors. The
 * constructor splits the seven keys and every row up front, so lookups are plain array indexing.
 * get resolves the key's column and then reads the row, getFloat converts that result to a float,
 * and getKeyFromData returns the column key of the first cell equal to a given value.
 */
using System;
using UnityEngine;



public class Level58  : CsvDataParent{

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// The top 7 rows form a diagonal band of 11 cells. Rows 22–28 follow the same band shape with
	/// 0s.
	/// </summary>
	private string[] _csvDataArray = {
		"14|14|14|14|14|11|13",
		"14|14|14|14|11|11|11",
		"14|14|14|11|11|11|14",
		"14|14|11|11|11|14|14",
		"14|11|11|11|14|14|14",
		"11|11|11|14|14|14|14",
		"13|11|14|14|14|14|14",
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
		"-1|-1|-1|-1|-1|0|0",
		"-1|-1|-1|-1|0|0|0",
		"-1|-1|-1|0|0|0|-1",
		"-1|-1|0|0|0|-1|-1",
		"-1|0|0|0|-1|-1|-1",
		"0|0|0|-1|-1|-1|-1",
		"0|0|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"5|19|0|0|0|0",
		"0|0|3|25",
		"666|1500|2000|-1",
	};
	
	public Level58(){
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
	
	/// <summary>
	/// Returns the position of the first equal key. Because the keys run "0".."6", key "4" gives
	/// index 4.
	/// </summary>
	private int getTypeNum(string typeName) {
		for (var i = 0; i < keynum(); i++) {
			if (_AllKey[i] == typeName) {
				return i;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// Searching "11" hits row 0, column 5, and returns "5"; searching "13" returns "6". A value
	/// that never appears returns string.Empty.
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
	/// get(38, "1") reads "666|1500|2000|-1" and returns "1500".
	/// </summary>
	public override string get(int num, string typeName){
		var typeId = getTypeNum ( typeName);
		if (typeId == -1)
			return "-1" ;
		return _DataArray [ num ] [ typeId ] ;
	}
	
	/// <summary>
	/// An unknown key comes back as "-1" from get and parses to -1f. This is the same as a stored
	/// "-1".
	/// </summary>
	public override float  getFloat(int num, string typeName){
		var intString = get(num, typeName);
		return float.Parse(intString);
	}
}
