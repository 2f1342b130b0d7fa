/*
 * Holds one level's table of strings. The constructor parses it once into _DataArray, which backs
 * every lookup. A lookup names a row by index and a column by one of the keys "0" to "6". Because
 * rows split into four to eight fields, callers must match the column to the width of the row they
 * read.
 */
using UnityEngine;

public class Level78 :CsvDataParent{
	/// <summary>
	/// Each key's position equals its numeral, so the name-to-index lookup in getTypeNum is an
	/// identity mapping for "0" to "6".
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[]_AllKey ;
	private string[][] _DataArray;
	/// <summary>
	/// Rows 15 to 21 carry eight fields. Rows 36 to 38 carry six, four and four.
	/// </summary>
	private string[]_csvDataArray = {
		"5|14|14|14|14|5|14",
		"14|14|14|14|14|14|14",
		"14|1|14|14|14|14|14",
		"5|1|14|5|14|14|14",
		"14|1|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"5|14|14|14|14|5|14",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"2|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"2|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|2|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|2|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|7|-1|-1|-1|-1",
		"7|-1|-1|-1|7|-1|-1",
		"-1|7|-1|7|-1|-1|-1",
		"-1|-1|7|-1|-1|-1|7",
		"-1|7|-1|7|-1|-1|-1",
		"7|-1|-1|-1|7|-1|-1",
		"-1|-1|7|-1|-1|-1|-1",
		"14|12|3|0|0|0",
		"2|0|3|25",
		"666|2000|3000|-1"
	};
	/// <summary>
	/// Splitting on '|' keeps every field as text; nothing is converted to a number until getFloat
	/// runs.
	/// </summary>
	public Level78(){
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
	/// Compares the names by string value; a null or unlisted name matches nothing and gives -1.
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
	/// Returns the first hit in row-major order: "1" is absent from rows 0 and 1 and sits in row 2,
	/// column 1, so the result is "1".
	/// </summary>
	public override string getKeyFromData(string _data){
		int rNum = _DataArray.Length;
		int tNum = _DataArray[0].Length;
		for(int i=0;i<rNum;i++){
			// The bound tNum comes from row 0 (seven fields), which keeps j inside the shorter
			// rows and skips the eighth field of the longer ones.
			for(int j=0;j<tNum && j<_DataArray[i].Length;j++){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Example: get(36, "0") reads "14" from "14|12|3|0|0|0". get(38, "2") gives "3000".
	/// </summary>
	public override string get (int num, string typeName){
		int typeNum = getTypeNum(typeName);
		if( typeNum == -1){
			return "-1";
		}
		return _DataArray[num][typeNum];
	}
	/// <summary>
	/// float.Parse throws FormatException on non-numeric text. Every cell here is an integer
	/// string, so get(38, "2") becomes 3000f.
	/// </summary>
	public override float getFloat(int num, string typeName){
		string str = get(num, typeName);
		return float.Parse(str);
	}
}
