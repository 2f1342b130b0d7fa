using UnityEngine;
using System;

/// <summary>
/// Columns are addressed by keys "0" to "6", and each key's text equals its index.
/// </summary>
public class Level43 : CsvDataParent {
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	
	/// <summary>
	/// Rows 0-6 are the 7x7 tile grid, and in later rows -1 is empty. Rows 15-21 have eight fields,
	/// and rows 36-38 have six, four and four.
	/// </summary>
	private string[] _csvDataArray = new string[] {
		
"14|14|14|14|14|14|5",
"14|14|3|14|14|5|14",
"14|14|14|14|5|14|14",
"14|14|14|5|14|14|14",
"0|0|5|14|14|14|14",
"0|5|14|14|2|14|14",
"5|14|14|14|14|14|14",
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
"-1|-1|412|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|412|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"9|2|3|0|0|0",
"2|0|2|22",
"666|2400|3000|-1",
		
		
	};
	
	public Level43() {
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
	/// Returns the key of the first match, scanning row by row, so "5" gives "6" here, from row 0.
	/// Returns an empty string if there is none.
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
		// Unknown keys give "-1" rather than throwing.
		if (tn == -1)
			return "-1";
		return _DataArray [num][tn];
	}
	
	public override float getFloat (int num, string typeName) {
		string s = get (num, typeName);
		// get(38, "1") parses to 2400. Text that is not a number throws.
		return float.Parse (s);
	}
	
	
}
