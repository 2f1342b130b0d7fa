using UnityEngine;
using System;

/// <summary>
/// Seven columns are keyed "0" to "6", and each key's position equals its number.
/// </summary>
public class Level45 : CsvDataParent {
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	
	/// <summary>
	/// Rows 0-6 form the 7x7 grid, and -1 marks empty. Rows 15-21 are eight fields wide, and rows
	/// 36-38 are 6, 4 and 4 wide.
	/// </summary>
	private string[] _csvDataArray = new string[] {
		
"5|13|12|14|14|14|14",
"13|12|13|14|14|14|14",
"12|13|12|14|14|14|14",
"13|5|13|14|14|14|14",
"12|13|12|14|14|14|14",
"13|12|13|14|14|14|14",
"5|13|12|14|14|14|14",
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
"12|10|0|0|0|0",
"0|0|2|25",
"666|1500|2000|-1",
		
		
	};
	
	public Level45() {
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
	/// The first match in row-major order decides, so "13" gives "1" and "12" gives "2". Eighth
	/// fields are skipped, and no match returns an empty string.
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
		// An unknown key returns "-1", the same as an empty cell.
		if (tn == -1)
			return "-1";
		return _DataArray [num][tn];
	}
	
	public override float getFloat (int num, string typeName) {
		string s = get (num, typeName);
		// getFloat(38, "1") is 1500. Non-numeric text throws.
		return float.Parse (s);
	}
	
	
}
