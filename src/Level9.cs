/*
 * Keeps a constant 39-row table of numeric strings and serves it through the CsvDataParent
 * overrides. Rows are split on '|' once in the constructor; get translates a key "0"-"6" to a
 * column index through getTypeNum before reading a field, getFloat parses that field, and
 * getKeyFromData searches for a value and reports its column's key.
 */
using UnityEngine;

public class Level9 : CsvDataParent {

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;

	private string[][] _DataArray;
	
	/// <summary>
	/// Rows 15-21 hold eight fields and rows 36-38 hold six, four and four; the rest hold seven.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"5|14|14|14|14|14|14",
		"14|0|4|10|14|14|14",
		"14|1|2|10|14|5|5",
		"14|1|2|10|5|5|5",
		"14|0|2|10|14|5|5",
		"14|3|3|10|14|14|14",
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
		"-1|-1|-1|0|-1|-1|-1",
		"-1|-1|-1|0|-1|-1|-1",
		"-1|-1|-1|0|-1|-1|-1",
		"-1|-1|-1|0|-1|-1|-1",
		"-1|-1|-1|0|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"5|5|1|0|2|0",
		"3|0|1|25",
		"666|777|888|-1"};

	public Level9 ()
	{
		_AllKey = _csvAllKey.Split( '|' );
		
		int max = _csvDataArray.Length;
		_DataArray = new string[max][];
		
		for (int i =0 ; i<max; i++) {
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	
	public override void print ()
	{
		int x = _DataArray.Length;
		int y = _DataArray[0].Length;
		for (int i=0; i<x; i++) {
			string str = i + "row: ";
			for (int j =0; j<y && j<_DataArray[i].Length; j++) {
				str = str + _DataArray[i][j] + " ";
			}
		}
	}
	
	public override string[] getKeyArray(){
		return _AllKey;
	}
	
	public override string[][] getDataArray(){
		return _DataArray;
	}
	
	public override int num ()
	{
		return _DataArray.Length;
	}
	
	public override int keynum()
	{
		return _AllKey.Length;
	}
	
	private int getTypeNum (string typeName)
	{
		for (int i=0; i<keynum(); i++) {
			if (_AllKey [i] == typeName)
				return i;
		}
		return -1;
	}
	
	public override string getKeyFromData(string _data)
	{
		int max_x = _DataArray.Length;
		// Bounded by row 0's seven fields, so an eighth field is never compared.
		int max_y = _DataArray[0].Length;
		for(int i=0; i<max_x; i++){
			for(int j=0; j<max_y && j<_DataArray[i].Length;j++){
				// Row-major order means the earliest row wins: "10" first appears at row 1 column
				// 3 and returns "3", and "0" at row 1 column 1 returns "1".
				if(_DataArray[i][j].Equals(_data))
					return _AllKey[j];
			}
		}
		return string.Empty;
	}
	
	public override string get (int num, string typeName)
	{
	int typeNum = this.getTypeNum(typeName);
	if (typeNum == -1)
	{
		return "-1";
	}
	// get(38, "1") yields "777" and get(37, "0") yields "3"; an out-of-range num, or a column
	// beyond a short row, throws.
	return this._DataArray[num][typeNum];
	}
	
	public override float getFloat (int num, string typeName)
	{
		string data = get (num, typeName);
		return float.Parse (data);
	}
}
