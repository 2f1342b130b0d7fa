using UnityEngine;
using System;

/// <summary>
/// Keys "0" to "6" stand for column indices 0 to 6.
/// </summary>
public class Level44 : CsvDataParent {
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	
	/// <summary>
	/// Rows 0-6 are the 7x7 grid, and later rows use -1 for empty. Rows 15-21 have an eighth field,
	/// and rows 36-38 hold 6, 4 and 4 fields.
	/// </summary>
	private string[] _csvDataArray = new string[] {
		
"14|14|14|14|14|14|14",
"14|5|14|14|14|14|5",
"5|14|10|10|5|14|14",
"14|14|10|1|5|14|14",
"5|14|10|10|5|14|14",
"14|5|14|14|14|14|5",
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
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|425|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"9|1|3|0|0|0",
"2|0|2|25",
"666|2560|3200|-1",
		
		
	};
	
	public Level44() {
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
	
	/// <summary>
	/// Returns the live array, so a caller's edits change later get results.
	/// </summary>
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
	/// Returns the first match's key, scanning rows from the top, so "10" gives "2", from row 2.
	/// Eighth fields are never compared.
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
		// num must be below num() and the row must reach the column, so get(37, "5") throws.
		return _DataArray [num][tn];
	}
	
	public override float getFloat (int num, string typeName) {
		string s = get (num, typeName);
		return float.Parse (s);
	}
	
	
}
