/*
 * Keeps one level's table as literal strings and exposes it through the CsvDataParent overrides.
 * The constructor must run first because it fills _AllKey and _DataArray, and both are then
 * returned or indexed directly. get resolves a column name to a position, then reads the named
 * row. getKeyFromData does the reverse and maps a cell value to its column name.
 */
using UnityEngine;

public class Level8 :CsvDataParent{
	/// <summary>
	/// The names are "0" to "6", in the same order as the columns.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[]_AllKey ;
	private string[][] _DataArray;
	/// <summary>
	/// The table ends with rows of six and four fields, "5|8|3|0|0|0", "0|0|1|20" and
	/// "666|777|888|-1", at indices 36 to 38.
	/// </summary>
	private string[]_csvDataArray = {
		"5|5|0|14|14|14|14",
		"5|2|1|14|14|14|14",
		"4|2|4|14|14|14|14",
		"1|2|3|14|14|14|14",
		"0|2|0|14|14|14|14",
		"5|2|1|14|14|14|14",
		"5|5|4|14|14|14|14",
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
		"-1|0|-1|-1|-1|-1|-1",
		"0|0|-1|-1|-1|-1|-1",
		"0|0|-1|-1|-1|-1|-1",
		"0|0|-1|-1|-1|-1|-1",
		"-1|0|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"5|8|3|0|0|0",
		"0|0|1|20",
		"666|777|888|-1"
	};
	/// <summary>
	/// Parsing happens once here. Later calls only index the stored arrays.
	/// </summary>
	public Level8(){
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
	/// This linear scan over seven names returns the first equal one's position, or -1 for no
	/// match.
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
	/// Example: "3" is absent from rows 0 to 2 and found in row 3, "1|2|3|14|14|14|14", at column
	/// 2, so the result is "2".
	/// </summary>
	public override string getKeyFromData(string _data){
		int rNum = _DataArray.Length;
		int tNum = _DataArray[0].Length;
		for(int i=0;i<rNum;i++){
			// Bounding j by both widths keeps short rows safe, while row 0's seven-field width
			// leaves the eighth field of rows 15 to 21 unchecked.
			for(int j=0;j<tNum && j<_DataArray[i].Length;j++){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Example: get(36, "1") returns "8". get(38, "1") returns "777".
	/// </summary>
	public override string get (int num, string typeName){
		int typeNum = getTypeNum(typeName);
		if( typeNum == -1){
			return "-1";
		}
		return _DataArray[num][typeNum];
	}
	/// <summary>
	/// Parses get's string, so get(37, "3") gives 20f. A column past a row's end throws before
	/// parsing is reached.
	/// </summary>
	public override float getFloat(int num, string typeName){
		string str = get(num, typeName);
		return float.Parse(str);
	}
}
