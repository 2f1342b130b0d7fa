using UnityEngine;
using System;

/// <summary>
/// Lookups compare key text exactly, so "03" finds no column even though "3" does.
/// </summary>
public class Level42 : CsvDataParent {
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	
	/// <summary>
	/// Rows 0-6 are the 7x7 grid, and later rows hold -1 where empty. Widths vary: rows 15-21 have
	/// eight fields, row 36 has six, and rows 37-38 have four.
	/// </summary>
	private string[] _csvDataArray = new string[] {
		
"5|14|14|14|14|14|5",
"14|3|2|14|3|2|14",
"14|1|4|0|1|4|14",
"14|14|0|5|0|14|14",
"14|1|4|0|1|4|14",
"14|3|2|14|3|2|14",
"5|14|14|14|14|14|5",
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
"-1|5|5|-1|5|5|-1",
"-1|5|5|-1|5|5|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|5|5|-1|5|5|-1",
"-1|5|5|-1|5|5|-1",
"-1|-1|-1|-1|-1|-1|-1",
"14|16|0|0|0|0",
"0|0|2|25",
"666|1500|2000|-1",
		
		
	};
	
	/// <summary>
	/// Split keeps each row as wide as written, so no row can be assumed to have seven fields.
	/// </summary>
	public Level42() {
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
	/// The inner loop also stops at the key count, so eighth fields never match. "3" gives "1"
	/// here, from row 1.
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
		if (tn == -1)
			return "-1";
		// get(37, "3") is "25", while columns 4-6 of rows 37 and 38 throw.
		return _DataArray [num][tn];
	}
	
	public override float getFloat (int num, string typeName) {
		string s = get (num, typeName);
		return float.Parse (s);
	}
	
	
}
