/*
 * Serves a fixed table of 39 numeric-string rows to CsvDataParent callers, split on '|' once by
 * the constructor into _DataArray. get resolves a key "0"-"6" through getTypeNum and returns that
 * field of a row, getFloat parses the field, and getKeyFromData searches values and returns the
 * key of the first column holding a match.
 */
using UnityEngine;

public class Level90 : CsvDataParent {

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;

	private string[][] _DataArray;
	
	private string[] _csvDataArray = new string[]{
		"14|14|14|14|14|14|14",
		"7|14|14|14|14|14|13",
		"14|14|14|14|14|14|14",
		"14|14|14|7|14|14|14",
		"14|14|14|14|14|14|14",
		"7|14|14|14|14|14|13",
		"14|14|14|14|14|14|14",
		"-1|-1|-1|-1|-1|-1|-1",
		"3|-1|-1|-1|-1|-1|0",
		"3|-1|-1|-1|-1|-1|0",
		"-1|-1|-1|3|-1|-1|-1",
		"-1|-1|-1|3|-1|-1|-1",
		"3|-1|-1|-1|-1|-1|0",
		"3|-1|-1|-1|-1|-1|0",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|3|-1|-1|-1|-1|0|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|3|3|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|3|-1|-1|-1|-1|0|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"3|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|7|-1|-1|-1",
		"-1|-1|7|3|7|-1|-1",
		"-1|-1|-1|7|-1|-1|-1",
		"3|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"7|3|2|0|3|0",
		"0|0|3|30",
		"666|2000|3000|-1"};

	public Level90 ()
	{
		// Each key equals its own index, so getTypeNum("3") is 3.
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
		// Reached for any name other than "0"-"6", including "7", though rows 15-21 have an eighth
		// field.
		return -1;
	}
	
	public override string getKeyFromData(string _data)
	{
		int max_x = _DataArray.Length;
		int max_y = _DataArray[0].Length;
		for(int i=0; i<max_x; i++){
			for(int j=0; j<max_y && j<_DataArray[i].Length;j++){
				// "13" is first met at row 1 column 6, so the result is "6"; "0" first appears in
				// row 8, also column 6.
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
	// get(37, "3") gives "30"; rows 36-38 are shorter than seven fields, so keys past their end
	// throw.
	return this._DataArray[num][typeNum];
	}
	
	public override float getFloat (int num, string typeName)
	{
		string data = get (num, typeName);
		return float.Parse (data);
	}
}
