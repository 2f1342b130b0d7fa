using System;
using UnityEngine;
/// <summary>
/// Holds 39 rows of text (0-based 0–38). Keys "0" to "6" are column indices, so lookups never reach
/// the 8th field of rows 15–21. Rows 36–38 have only 6, 4 and 4 fields.
/// </summary>
public class Level7 : CsvDataParent
{
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	string[] _AllKey;
	string[][] _DataArray;
	string[] _csvDataArray = {
	"5|5|5|14|14|14|14", //row:1
	"5|5|14|14|14|14|14", //row:2
	"5|14|14|14|14|14|14", //row:3
	"14|14|14|14|14|14|14", //row:4
	"5|14|14|14|14|14|14", //row:5
	"5|5|14|14|14|14|14", //row:6
	"5|5|5|14|14|14|14", //row:7
	"-1|-1|-1|-1|-1|-1|-1", //row:8
	"-1|-1|-1|-1|-1|-1|-1", //row:9
	"-1|-1|-1|-1|-1|-1|-1", //row:10
	"-1|-1|-1|-1|-1|-1|-1", //row:11
	"-1|-1|-1|-1|-1|-1|-1", //row:12
	"-1|-1|-1|-1|-1|-1|-1", //row:13
	"-1|-1|-1|-1|-1|-1|-1", //row:14
	"-1|-1|-1|-1|-1|-1|-1", //row:15
	"-1|-1|-1|-1|-1|-1|-1|-1", //row:16
	"-1|-1|-1|-1|-1|-1|-1|-1", //row:17
	"-1|-1|-1|-1|-1|-1|-1|-1", //row:18
	"-1|-1|-1|-1|-1|-1|-1|-1", //row:19
	"-1|-1|-1|-1|-1|-1|-1|-1", //row:20
	"-1|-1|-1|-1|-1|-1|-1|-1", //row:21
	"-1|-1|-1|-1|-1|-1|-1|-1", //row:22
	"-1|-1|-1|-1|-1|-1|-1", //row:23
	"-1|-1|-1|-1|-1|-1|-1", //row:24
	"-1|-1|-1|-1|-1|-1|-1", //row:25
	"-1|-1|-1|-1|-1|-1|-1", //row:26
	"-1|-1|-1|-1|-1|-1|-1", //row:27
	"-1|-1|-1|-1|-1|-1|-1", //row:28
	"-1|-1|-1|-1|-1|-1|-1", //row:29
	"-1|-1|-1|-1|-1|-1|-1", //row:30
	"-1|-1|-1|-1|-1|-1|-1", //row:31
	"-1|-1|-1|-1|-1|-1|-1", //row:32
	"-1|-1|-1|-1|-1|-1|-1", //row:33
	"-1|-1|-1|-1|-1|-1|-1", //row:34
	"-1|-1|-1|-1|-1|-1|-1", //row:35
	"-1|-1|-1|-1|-1|-1|-1", //row:36
	"4|12|3|12|0|0", //row:37
	"0|0|1|20", //row:38
	"666|777|888|-1", //row:39
	};
	public Level7(){
		// Each row is split on '|' with no trimming or validation. Field counts therefore follow
		// each literal exactly.
		_AllKey = _csvAllKey.Split ('|');
		int _DataArray_num = _csvDataArray.Length;
		_DataArray = new string[_DataArray_num][];
		for (int i = 0; i < _DataArray_num; i++) {
			_DataArray [i] = _csvDataArray [i].Split ('|');
		}
	}
	public override void print(){
		int _DataArray_row_num = _DataArray.Length;
		int _DataArray_coloum_num = _DataArray [0].Length;
		for (int row = 0; row < _DataArray_row_num; row++) {
			string print_str = row+"row: ";
			for(int coloum = 0; coloum < _DataArray_coloum_num && coloum < _DataArray[row].Length;coloum++){
				print_str += _DataArray[row][coloum]+" " ;
			}
		}
	}
	public override string[] getKeyArray(){
		return _AllKey;
	}
	/// <summary>
	/// Returns the live jagged array rather than a copy, so a caller's writes change this level's
	/// data.
	/// </summary>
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
	/// Ordinal match of the name against the keys. For example, "3" gives 3, and "03" or " 3" give
	/// -1.
	/// </summary>
	private int getTypeNum(string typeName){
		for(int i = 0;i<keynum();i++){
			if(_AllKey [i] == typeName){
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Scans row by row, left to right, and returns the key of the first match. For example, "5"
	/// first appears at row 0, column 0, giving "0". Returns an empty string when nothing matches.
	/// </summary>
	public override string getKeyFromData(string _data){
		int row_num = _DataArray.Length;
		int coloum_num = _DataArray [0].Length;
		for (int row = 0; row < row_num; row++) {
			for (int coloum = 0; coloum < coloum_num && coloum < _DataArray[row].Length; coloum++) {
				if (_DataArray [row] [coloum].Equals (_data)) {
					return _AllKey [coloum];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// num is zero-based, so row:38 is num 37. An unknown key returns "-1", the same text as an
	/// empty cell.
	/// </summary>
	public override string get(int num,string typeName){
		int typeNum = getTypeNum (typeName);
		if (typeNum == -1) {
			return "-1";
		}
		return _DataArray [num] [typeNum];

	}
	/// <summary>
	/// For example, getFloat(37, "3") reads "20" and returns 20f. A non-numeric field throws
	/// FormatException.
	/// </summary>
	public override float getFloat(int num,string typeName){
		string str = get (num, typeName);
		return float.Parse (str);
	}
}
