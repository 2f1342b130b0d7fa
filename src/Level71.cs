using System;
using UnityEngine;
/// <summary>
/// Holds 39 rows of text (0-based 0–38). Keys "0" to "6" are column indices, so the 8th field of
/// rows 15–21 is never addressed. Rows 36–38 have only 6, 4 and 4 fields.
/// </summary>
public class Level71 : CsvDataParent
{
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	string[] _AllKey;
	string[][] _DataArray;
	string[] _csvDataArray = {
	"10|14|14|14|14|14|14", //row:1
	"10|10|14|14|14|14|14", //row:2
	"10|10|10|10|14|14|14", //row:3
	"10|10|10|14|14|14|14", //row:4
	"10|10|10|10|14|14|14", //row:5
	"10|10|14|14|14|14|14", //row:6
	"10|14|14|14|14|14|14", //row:7
	"-1|-1|-1|-1|-1|-1|-1", //row:8
	"-1|0|-1|-1|-1|-1|-1", //row:9
	"-1|-1|0|3|3|3|3", //row:10
	"-1|-1|-1|-1|-1|-1|-1", //row:11
	"-1|-1|-1|-1|-1|-1|-1", //row:12
	"-1|-1|0|3|3|3|3", //row:13
	"-1|0|-1|-1|-1|-1|-1", //row:14
	"-1|-1|-1|-1|-1|-1|-1", //row:15
	"-1|0|-1|-1|-1|-1|-1|-1", //row:16
	"-1|-1|0|-1|-1|-1|-1|-1", //row:17
	"-1|-1|-1|0|-1|-1|-1|-1", //row:18
	"-1|-1|-1|0|-1|-1|-1|-1", //row:19
	"-1|-1|-1|0|-1|-1|-1|-1", //row:20
	"-1|-1|0|-1|-1|-1|-1|-1", //row:21
	"-1|0|-1|-1|-1|-1|-1|-1", //row:22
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
	"0|25|4|15|2|35", //row:37
	"3|0|3|28", //row:38
	"666|2000|3000|-1", //row:39
	};
	public Level71(){
		// Each row is split on '|' without trimming. Field counts follow each literal exactly.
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
	/// Returns the live jagged array rather than a copy, so a caller's edits persist in this level.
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
	/// Ordinal string match. For example, "1" gives 1, and an unlisted name gives -1.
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
	/// Returns the key of the first match in row-major order. For example, "10" is found at row 0,
	/// column 0, giving "0". Returns an empty string on no match.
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
	/// num is zero-based. For example, get(36, "1") returns "25" from row:37. An unknown key
	/// returns "-1", the same text as an empty cell.
	/// </summary>
	public override string get(int num,string typeName){
		int typeNum = getTypeNum (typeName);
		if (typeNum == -1) {
			return "-1";
		}
		return _DataArray [num] [typeNum];

	}
	/// <summary>
	/// For example, getFloat(37, "3") returns 28f. A non-numeric field throws FormatException.
	/// </summary>
	public override float getFloat(int num,string typeName){
		string str = get (num, typeName);
		return float.Parse (str);
	}
}
