/*
 * Serves one fixed table of pipe-separated number strings through the CsvDataParent overrides. The
 * constructor splits the key string and every row once, so later lookups only index the resulting
 * jagged array. get maps a column name to an index through getTypeNum and then reads the requested
 * row, and getFloat parses what get returns. Rows have different widths (seven, eight, six or four
 * fields), so a column that exists in one row can be out of range in another.
 */
using UnityEngine;

public class Level77 :CsvDataParent{
	/// <summary>
	/// Splitting gives the seven names "0" to "6", so each key's position equals the number it
	/// spells and get(n, "3") reads column 3.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[]_AllKey ;
	private string[][] _DataArray;
	/// <summary>
	/// The 39 rows run as 15 of seven fields, 7 of eight, 14 of seven, then one of six and two of
	/// four.
	/// </summary>
	private string[]_csvDataArray = {
		"13|12|14|14|12|14|12",
		"14|12|14|5|14|14|14",
		"14|1|14|14|14|14|14",
		"13|5|13|14|14|5|14",
		"14|1|14|14|14|14|14",
		"14|12|14|5|14|14|14",
		"13|12|14|14|12|14|12",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|3|-1|2|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|3|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|3|-1|2|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|2|-1|-1|-1|-1",
		"-1|-1|-1|-1|7|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|7|-1|-1",
		"-1|-1|2|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"12|4|3|0|0|0",
		"2|0|3|25",
		"666|2000|3000|-1"
	};
	/// <summary>
	/// Field initializers run before this body, so _csvDataArray is already filled when each row is
	/// split into its own array.
	/// </summary>
	public Level77(){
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
	private int getTypeNum(string typeName){
		for(int i =0;i<keynum();i++){
			if(_AllKey[i] == typeName){
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Searches rows top to bottom and columns left to right, returning the key of the first
	/// matching cell's column; "13" matches row 0, column 0, so the result is "0". If nothing
	/// matches, the result is string.Empty.
	/// </summary>
	public override string getKeyFromData(string _data){
		int rNum = _DataArray.Length;
		int tNum = _DataArray[0].Length;
		for(int i=0;i<rNum;i++){
			// Row 0's width of seven caps j, so the eighth field of rows 15 to 21 is never
			// compared.
			for(int j=0;j<tNum && j<_DataArray[i].Length;j++){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Example: get(36, "1") returns "4" from "12|4|3|0|0|0". An unknown name returns "-1" without
	/// throwing, but get(37, "5") throws IndexOutOfRangeException because that row has only four
	/// fields.
	/// </summary>
	public override string get (int num, string typeName){
		int typeNum = getTypeNum(typeName);
		if( typeNum == -1){
			return "-1";
		}
		return _DataArray[num][typeNum];
	}
	public override float getFloat(int num, string typeName){
		string str = get(num, typeName);
		return float.Parse(str);
	}
}
