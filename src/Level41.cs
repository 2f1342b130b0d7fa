using UnityEngine;
using System;

/// <summary>
/// Keys "0" to "6" equal their own column indices, so get(n, "3") reads field 3 of row n.
/// </summary>
public class Level41 : CsvDataParent {
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	
	/// <summary>
	/// Rows 0-6 hold the 7x7 grid, and -1 marks an empty cell. Rows 15-21 carry an eighth field,
	/// and rows 36-38 have fewer than seven.
	/// </summary>
	private string[] _csvDataArray = new string[] {
		
"14|14|14|14|14|14|14",
"14|14|14|14|14|14|14",
"14|14|14|0|14|14|14",
"14|14|0|5|0|14|14",
"14|14|14|0|14|14|14",
"14|14|14|14|14|14|14",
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
"-1|-1|6|-1|6|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|6|-1|6|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"14|4|0|0|0|0",
"0|0|2|14",
"666|1500|2000|-1",
		
		
	};
	
	public Level41() {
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
	/// The first match wins, scanning rows from the top, so "5" gives "3" here. Returns an empty
	/// string if nothing matches.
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
		// An unknown key yields "-1", the same text as an empty cell.
		if (tn == -1)
			return "-1";
		return _DataArray [num][tn];
	}
	
	public override float getFloat (int num, string typeName) {
		string s = get (num, typeName);
		// Throws on non-numeric text. getFloat(38, "1") gives 1500.
		return float.Parse (s);
	}
	
	
}
