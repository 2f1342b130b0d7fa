/*
 * Describes one level as a fixed string table served through the CsvDataParent overrides. The
 * constructor turns each pipe-separated row into an array. The key and data arrays it builds are
 * what getKeyArray and getDataArray return, so changes a caller makes to them alter this instance.
 * get, getFloat and getKeyFromData all read from those same arrays.
 */
using UnityEngine;

public class Level81 :CsvDataParent{
	/// <summary>
	/// The seven keys "0" to "6" name columns by position.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[]_AllKey ;
	private string[][] _DataArray;
	/// <summary>
	/// Row lengths after splitting: rows 0 to 14 have seven fields, rows 15 to 21 have eight, rows
	/// 22 to 35 have seven, row 36 has six, and rows 37 and 38 have four.
	/// </summary>
	private string[]_csvDataArray = {
		"13|2|3|14|5|0|13",
		"0|3|5|14|14|3|2",
		"4|14|14|12|14|14|4",
		"5|14|12|12|12|14|14",
		"1|14|14|12|14|14|1",
		"2|3|5|14|14|3|0",
		"13|0|4|14|5|2|13",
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
		"-1|-1|-1|3|-1|-1|-1",
		"-1|-1|-1|-1|3|-1|-1",
		"-1|3|-1|-1|-1|3|-1",
		"-1|-1|-1|-1|3|-1|-1",
		"-1|-1|-1|3|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"0|35|2|35|3|0",
		"0|0|3|25",
		"666|2500|4500|-1"
	};
	/// <summary>
	/// The split keeps "-1" and the other numbers as strings. Conversion is left to getFloat.
	/// </summary>
	public Level81(){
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
	/// Each pass compares by string value and stops at the first equal key. If none is equal, the
	/// result is -1.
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
	/// Example: "12" is absent from rows 0 and 1 and appears in row 2, "4|14|14|12|14|14|4", at
	/// column 3, so the result is "3".
	/// </summary>
	public override string getKeyFromData(string _data){
		int rNum = _DataArray.Length;
		int tNum = _DataArray[0].Length;
		for(int i=0;i<rNum;i++){
			// The check against _DataArray[i].Length stops short rows from being read past their
			// end.
			for(int j=0;j<tNum && j<_DataArray[i].Length;j++){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Example: get(36, "1") returns "35" from "0|35|2|35|3|0". get(38, "2") returns "4500".
	/// </summary>
	public override string get (int num, string typeName){
		int typeNum = getTypeNum(typeName);
		if( typeNum == -1){
			return "-1";
		}
		return _DataArray[num][typeNum];
	}
	/// <summary>
	/// Example: getFloat(37, "3") parses "25" to 25f. An unknown name gives -1f.
	/// </summary>
	public override float getFloat(int num, string typeName){
		string str = get(num, typeName);
		return float.Parse(str);
	}
}
