/*
 * Exposes a constant 39-row table of numeric strings. The constructor splits the key list and
 * every row on '|'; get then resolves a key to a column through getTypeNum and returns that field
 * of the chosen row, getFloat parses the result, and getKeyFromData searches the whole table for a
 * value and names its column.
 */
using UnityEngine;

public class Level86 : CsvDataParent {

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	
	private string[][] _DataArray;
	
	private string[] _csvDataArray = new string[]{
		"5|13|13|14|14|14|5",
		"11|5|13|14|14|5|14",
		"13|11|5|14|14|14|5",
		"13|11|13|14|14|14|14",
		"13|11|5|14|14|14|5",
		"11|5|13|14|14|5|14",
		"5|13|13|14|14|14|5",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|0|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|0|-1|-1|0",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|0|-1|-1|-1",
		"12|10|3|0|0|0",
		"2|0|3|25",
		"666|2000|3000|-1"};

	public Level86 ()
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
		// Hands out the live jagged array rather than a copy, so changes made by a caller persist
		// in this instance.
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
		// -1 is the not-found signal that get checks before indexing.
		return -1;
	}
	
	public override string getKeyFromData(string _data)
	{
		int max_x = _DataArray.Length;
		int max_y = _DataArray[0].Length;
		for(int i=0; i<max_x; i++){
			for(int j=0; j<max_y && j<_DataArray[i].Length;j++){
				// The scan stops at the first match: "0" appears nowhere before row 29, where it
				// sits in column 3, so the result is "3".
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
		// Returned as a string so getFloat can still parse it, giving -1f for any unknown key.
		return "-1";
	}
	return this._DataArray[num][typeNum];
	}
	
	public override float getFloat (int num, string typeName)
	{
		string data = get (num, typeName);
		return float.Parse (data);
	}
}
