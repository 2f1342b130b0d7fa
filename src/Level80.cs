/*
 * Provides one level's fixed table through the CsvDataParent interface. The constructor splits the
 * key line and each data row on '|'. Every accessor then works on the stored jagged array and
 * keys. get and getFloat read one cell by row number and key name, and getKeyFromData reports the
 * column of a value's first occurrence.
 */
using UnityEngine;

public class Level80 :CsvDataParent{
	/// <summary>
	/// Key i is the numeral i, for i from 0 to 6.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[]_AllKey ;
	private string[][] _DataArray;
	/// <summary>
	/// Rows 15 to 21 split into eight fields. Row 18's extra eighth field is "3".
	/// </summary>
	private string[]_csvDataArray = {
		"14|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"7|7|7|12|7|7|7",
		"14|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"3|2|3|2|2|3|2",
		"2|3|2|2|3|2|3",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"3|-1|-1|3|3|-1|-1|3",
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
		"-1|5|-1|5|-1|-1|-1",
		"-1|5|-1|5|-1|-1|-1",
		"-1|5|-1|5|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|5|-1|5|-1|-1|-1",
		"-1|5|-1|5|-1|-1|-1",
		"-1|5|-1|5|-1|-1|-1",
		"7|6|2|0|3|0",
		"0|0|3|33",
		"666|2000|3000|-1"
	};
	/// <summary>
	/// _DataArray gets one entry per literal row, 39 in all, each holding that row's own fields.
	/// </summary>
	public Level80(){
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
	/// The result is -1 for a null or unknown name. get checks for that value before indexing.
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
	/// Example: rows 0 to 2 hold only "14", so "7" is first met in row 3, column 0, and "12" in row
	/// 3, column 3; the results are "0" and "3".
	/// </summary>
	public override string getKeyFromData(string _data){
		int rNum = _DataArray.Length;
		int tNum = _DataArray[0].Length;
		for(int i=0;i<rNum;i++){
			// tNum is seven, taken from row 0, so the "3" at index 7 of row 18 can never be
			// returned.
			for(int j=0;j<tNum && j<_DataArray[i].Length;j++){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Example: get(36, "4") returns "3" from "7|6|2|0|3|0". get(36, "6") throws
	/// IndexOutOfRangeException because that row has six fields.
	/// </summary>
	public override string get (int num, string typeName){
		int typeNum = getTypeNum(typeName);
		if( typeNum == -1){
			return "-1";
		}
		return _DataArray[num][typeNum];
	}
	/// <summary>
	/// Every stored value is an integer string, so parsing succeeds for any cell get can reach;
	/// get(37, "3") yields 33f.
	/// </summary>
	public override float getFloat(int num, string typeName){
		string str = get(num, typeName);
		return float.Parse(str);
	}
}
