/*
 * Wraps one level's table as pipe-separated strings that the constructor splits into a jagged
 * array. Lookups go through get, which resolves a key name with getTypeNum before indexing.
 * getFloat parses the string that get returns. getKeyFromData goes the other way and finds which
 * column first holds a given value.
 */
using UnityEngine;

public class Level79 :CsvDataParent{
	/// <summary>
	/// Yields seven names whose index equals their numeral, so keynum() is 7.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[]_AllKey ;
	private string[][] _DataArray;
	/// <summary>
	/// The 39 strings are kept as written. Row lengths are 7, 8, 6 or 4 after splitting.
	/// </summary>
	private string[]_csvDataArray = {
		"14|14|14|14|14|5|14",
		"14|14|5|14|14|14|14",
		"14|14|14|14|14|14|14",
		"14|14|14|8|14|14|14",
		"14|14|14|14|14|14|14",
		"14|14|5|14|14|14|14",
		"14|14|14|14|14|5|14",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|3|-1|-1|-1",
		"-1|-1|-1|3|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|3|-1|-1|-1|-1|-1|-1",
		"-1|3|-1|-1|-1|-1|-1|-1",
		"-1|3|-1|-1|-1|-1|-1|-1",
		"-1|3|-1|3|3|-1|-1|-1",
		"-1|3|-1|-1|-1|-1|-1|-1",
		"-1|3|-1|-1|-1|-1|-1|-1",
		"-1|3|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"0|-1|-1|-1|-1|-1|-1",
		"0|-1|-1|-1|-1|-1|-1",
		"0|-1|3|3|3|-1|-1",
		"0|-1|3|-1|3|-1|-1",
		"0|-1|3|3|3|-1|-1",
		"0|-1|-1|-1|-1|-1|-1",
		"0|-1|-1|-1|-1|-1|-1",
		"13|7|3|0|0|0",
		"2|0|3|15",
		"666|2000|3000|-1"
	};
	/// <summary>
	/// Each row becomes a separate string array, so _DataArray[i].Length varies by row, not by key
	/// count.
	/// </summary>
	public Level79(){
		_AllKey = _csvAllKey.Split('|');
		int rNum = _csvDataArray.Length;
		_DataArray = new string[rNum][];
		
		for(int i=0;i<rNum;i++){
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	public override void print(){
		int rNum = _DataArray.Length;
		int tNum = _DataArray[0].Length;
		for(int i=0;i<rNum;i++){
			string res = i+"row: ";
			for(int j=0;j<tNum && j<_DataArray[i].Length;j++){
				res = res + _DataArray[i][j]+" ";
			}
		}
	}
	public override string[] getKeyArray(){
		return _AllKey;
	}
	public override string[][] getDataArray(){
		return _DataArray;
	}
	public override int num(){
		return _DataArray.Length;
	}
	public override int keynum(){
		return _AllKey.Length;
	}
	/// <summary>
	/// The loop calls keynum() on each pass and compares by value with ==. No match returns -1,
	/// which get reports as the text "-1".
	/// </summary>
	private int getTypeNum(string typeName){
		for(int i =0;i<keynum();i++){
			if(_AllKey[i] == typeName){
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Example: "8" first appears in row 3, column 3, so the result is "3". A value found nowhere,
	/// such as "99", gives string.Empty.
	/// </summary>
	public override string getKeyFromData(string _data){
		int rNum = _DataArray.Length;
		int tNum = _DataArray[0].Length;
		for(int i=0;i<rNum;i++){
			// j stops at the lesser of row 0's width and the current row's width. The eighth field
			// of rows 15 to 21 is therefore never matched.
			for(int j=0;j<tNum && j<_DataArray[i].Length;j++){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Example: get(37, "3") returns "15" from "2|0|3|15". A row index outside 0 to 38 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public override string get (int num, string typeName){
		int typeNum = getTypeNum(typeName);
		if( typeNum == -1){
			return "-1";
		}
		return _DataArray[num][typeNum];
	}
	/// <summary>
	/// A missing key reaches float.Parse as "-1" and comes back as -1f, so callers cannot tell it
	/// from a stored -1.
	/// </summary>
	public override float getFloat(int num, string typeName){
		string str = get(num, typeName);
		return float.Parse(str);
	}
}
