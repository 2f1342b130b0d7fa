/*
 * Serves one level's fixed table of number strings through the CsvDataParent overrides. The
 * constructor splits the keys and rows once, and the resulting arrays back every accessor. get
 * resolves a key name to a column with getTypeNum and reads that cell of the given row. getFloat
 * parses that cell, and getKeyFromData maps a value back to the column where it first occurs.
 */
using UnityEngine;

public class Level83 :CsvDataParent{
	/// <summary>
	/// After splitting, key "n" sits at index n, for n from 0 to 6.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[]_AllKey ;
	private string[][] _DataArray;
	/// <summary>
	/// The 39 rows split into seven fields, except rows 15 to 21, which have eight, row 36, which
	/// has six, and rows 37 and 38, which have four.
	/// </summary>
	private string[]_csvDataArray = {
		"5|14|11|14|14|14|10",
		"13|14|5|14|14|14|5",
		"13|14|11|14|14|14|5",
		"5|14|11|14|14|14|14",
		"13|14|11|14|14|14|5",
		"13|14|5|14|14|14|5",
		"5|14|11|14|14|14|10",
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
		"-1|0|-1|-1|0|1|-1",
		"1|0|-1|-1|-1|1|-1",
		"1|0|-1|-1|-1|1|-1",
		"-1|0|-1|-1|-1|1|0",
		"1|0|-1|-1|-1|1|-1",
		"1|0|-1|-1|-1|1|-1",
		"-1|0|-1|-1|0|1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"5|21|3|0|0|0",
		"2|0|3|29",
		"666|2000|3000|-1"
	};
	/// <summary>
	/// The fields are stored as strings exactly as written, including "-1".
	/// </summary>
	public Level83(){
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
	/// The search walks all keys in order and returns the first equal one's index. If it finds
	/// none, it returns -1.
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
	/// Example: "10" is first found in row 0, column 6, so the result is "6". "11" is first found
	/// in row 0, column 2, so the result is "2". No match gives string.Empty.
	/// </summary>
	public override string getKeyFromData(string _data){
		int rNum = _DataArray.Length;
		int tNum = _DataArray[0].Length;
		for(int i=0;i<rNum;i++){
			// Row 0's seven fields set the upper limit for j in every row.
			for(int j=0;j<tNum && j<_DataArray[i].Length;j++){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Example: get(37, "3") returns "29" from "2|0|3|29". get(36, "2") returns "3".
	/// </summary>
	public override string get (int num, string typeName){
		int typeNum = getTypeNum(typeName);
		if( typeNum == -1){
			return "-1";
		}
		return _DataArray[num][typeNum];
	}
	/// <summary>
	/// Example: getFloat(38, "1") parses "2000" into 2000f. A column beyond the row's width throws
	/// in get before any parsing happens.
	/// </summary>
	public override float getFloat(int num, string typeName){
		string str = get(num, typeName);
		return float.Parse(str);
	}
}
