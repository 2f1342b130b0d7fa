/*
 * Stores a constant table of 39 numeric-string rows, split on '|' by the constructor into the
 * jagged _DataArray that every other method reads. Columns are named "0" to "6": get and getFloat
 * take a row index and a column name, and getKeyFromData answers which column name a given value
 * first appears under.
 */
using UnityEngine;

public class Level88 : CsvDataParent {

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	
	private string[][] _DataArray;
	
	private string[] _csvDataArray = new string[]{
		"14|14|14|14|5|14|14",
		"14|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"5|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"14|14|14|14|5|14|14",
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
		"7|-1|-1|-1|-1|-1|7",
		"-1|-1|3|-1|-1|-1|-1",
		"-1|-1|3|-1|3|-1|-1",
		"-1|-1|-1|3|-1|-1|-1",
		"-1|-1|3|-1|3|-1|-1",
		"-1|-1|3|-1|-1|-1|-1",
		"7|-1|-1|-1|-1|-1|7",
		"14|4|2|0|3|0",
		"0|0|1|25",
		"666|2500|4500|-1"};

	public Level88 ()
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
		// Any name outside "0"-"6", including "7", gives -1 even though rows 15-21 hold an eighth
		// field.
		return -1;
	}
	
	public override string getKeyFromData(string _data)
	{
		int max_x = _DataArray.Length;
		int max_y = _DataArray[0].Length;
		for(int i=0; i<max_x; i++){
			for(int j=0; j<max_y && j<_DataArray[i].Length;j++){
				// Rows are searched top to bottom, each only up to column 6: "3" first occurs at
				// row 30 column 2, so the result is "2".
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
	// get(38, "2") returns "4500" and get(36, "4") returns "3"; rows 37-38 have only four fields,
	// so keys "4"-"6" throw there.
	return this._DataArray[num][typeNum];
	}
	
	public override float getFloat (int num, string typeName)
	{
		string data = get (num, typeName);
		// A missing key arrives as "-1" and becomes -1f.
		return float.Parse (data);
	}
}
