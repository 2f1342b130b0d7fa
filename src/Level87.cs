/*
 * Holds a fixed 39-row table of '|'-separated numeric strings and answers lookups on it for
 * CsvDataParent callers. The constructor splits keys and rows once; get resolves a key "0"-"6" to
 * a column via getTypeNum and reads one field of a row, getFloat parses that field, and
 * getKeyFromData goes from a value to its column's key.
 */
using UnityEngine;

public class Level87 : CsvDataParent {

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;

	private string[][] _DataArray;
	
	/// <summary>
	/// Rows 15-21 have eight fields and rows 36-38 have six, four and four; every other row has
	/// seven.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"4|13|14|13|14|14|5",
		"14|13|14|13|14|14|14",
		"14|13|14|13|14|14|5",
		"-1|13|-1|13|14|14|14",
		"-1|13|-1|13|14|14|5",
		"-1|13|-1|13|14|14|14",
		"0|13|2|13|14|14|5",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"440|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"430|-1|450|-1|-1|-1|-1",
		"9|3|3|0|0|0",
		"2|0|3|27",
		"666|2000|3000|-1"};

	public Level87 ()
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
	
	/// <summary>
	/// Searching for "-1" returns "0", because row 3 column 0 matches before anything else. Values
	/// that appear only in field 7 are never found.
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int max_x = _DataArray.Length;
		// Row 0's width of seven bounds every row's scan, and the row-length check keeps short
		// rows such as row 37 in range.
		int max_y = _DataArray[0].Length;
		for(int i=0; i<max_x; i++){
			for(int j=0; j<max_y && j<_DataArray[i].Length;j++){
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
	// Row 35 gives get(35, "2") = "450"; a num outside 0-38, or a key past a short row's end,
	// throws here.
	return this._DataArray[num][typeNum];
	}
	
	public override float getFloat (int num, string typeName)
	{
		string data = get (num, typeName);
		// getFloat(35, "0") parses "430" to 430f; float.Parse throws if the field is not a number.
		return float.Parse (data);
	}
}
