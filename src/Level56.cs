/*
 * Builds an in-memory table from string literals and serves it through the CsvDataParent
 * overrides: whole arrays, counts, single cells by row and key, and reverse lookup by value. Keys
 * are split from "0|1|2|3|4|5|6", so a key's index equals its digit. Everything is parsed once in
 * the constructor.
 */
using System;
using UnityEngine;



public class Level56  : CsvDataParent{

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	private string[] _csvDataArray = {
		"5|13|13|13|3|14|5",
		"5|13|14|14|11|3|5",
		"13|13|14|11|13|11|3",
		"13|13|13|14|11|13|11",
		"13|13|14|11|13|11|14",
		"5|13|14|14|11|14|5",
		"5|13|13|13|14|14|5",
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
		"12|18|3|0|0|0",
		"2|0|3|18",
		"666|2000|3000|-1",
	};
	
	/// <summary>
	/// Each literal row becomes its own array, so rows keep their own lengths rather than being
	/// padded to a common width.
	/// </summary>
	public Level56(){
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
	/// Linear search using ordinal string equality; returns -1 when the key is absent, for example
	/// "7" or " 0".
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
	/// The column bound is row 0's 7 cells, so the eighth cell of the 8-cell rows is never checked.
	/// Searching "3" matches row 0, column 4, and returns "4".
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
	/// get(37, "3") reads "2|0|3|18" and returns "18".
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
