using UnityEngine;
using System;

/// <summary>
/// Keys "0" to "6" name columns by index.
/// </summary>
public class Level47 : CsvDataParent {
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	
	/// <summary>
	/// Rows 0-6 hold the 7x7 grid, and later rows use -1 for empty. Rows 15-21 have eight fields,
	/// and rows 36-38 have six, four and four.
	/// </summary>
	private string[] _csvDataArray = new string[] {
		
"14|5|14|14|14|14|14",
"5|14|14|14|14|14|14",
"14|14|14|2|2|14|14",
"14|14|2|5|14|2|14",
"14|14|14|2|2|14|14",
"5|14|14|14|14|14|14",
"14|5|14|14|14|14|14",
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
"1|-1|-1|-1|-1|-1|0",
"-1|-1|-1|-1|-1|1|-1",
"1|-1|-1|-1|1|-1|0",
"1|1|-1|-1|-1|1|0",
"1|-1|-1|-1|1|-1|0",
"-1|-1|-1|-1|-1|1|-1",
"1|-1|-1|-1|-1|-1|0",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"5|16|0|0|0|0",
"0|0|2|25",
"666|1500|2000|-1",
		
		
	};
	
	public Level47() {
		_AllKey = _csvAllKey.Split ('|');
		int row = _csvDataArray.Length;
		_DataArray = new string[row][];
		for (int i = 0; i < row; i++) {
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
	
	public override string[][] getDataArray(){
		return _DataArray;
	}
	
	public override int num () {
		return _DataArray.Length;
	}
	public override int keynum () {
		return _AllKey.Length;
	}
	private int getTypeNum (string typeName) {
		for (int i=0; i<keynum(); i++) {
			if (_AllKey [i] == typeName)
				return i;
		}
		return -1;
	}
	
	/// <summary>
	/// Returns the first match's key, scanning rows from the top, so "0" gives "6" from row 22,
	/// ahead of rows 36-37. Eighth fields are skipped.
	/// </summary>
	public override string getKeyFromData (string _data) {
		int row = _DataArray.Length;
		for (int i = 0; i < row; i++) {
			for (int j=0; j<_DataArray[i].Length && j<_AllKey.Length; j++) {
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	public override string get (int num, string typeName) {
		int tn = getTypeNum (typeName);
		// An unknown key gives "-1", the same text as an empty cell.
		if (tn == -1)
			return "-1";
		// get(37, "3") is "25", while keys "4" to "6" throw on rows 37 and 38.
		return _DataArray [num][tn];
	}
	
	public override float getFloat (int num, string typeName) {
		string s = get (num, typeName);
		return float.Parse (s);
	}
	
	
}
