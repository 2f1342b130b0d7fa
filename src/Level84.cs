/*
 * Holds a fixed table of 39 rows of '|'-separated numeric strings, split once in the constructor
 * into the jagged _DataArray. get maps a key "0"-"6" to its column through getTypeNum and reads
 * one field; getFloat parses it, and getKeyFromData maps a value back to its column's key.
 */
using UnityEngine;

public class Level84 : CsvDataParent {

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	
	private string[][] _DataArray;
	
	/// <summary>
	/// Row widths differ: rows 15-21 have eight fields, row 36 six, rows 37-38 four, all others
	/// seven.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"5|13|13|14|14|14|5",
		"11|5|13|14|14|5|14",
		"13|11|5|14|14|14|5",
		"13|11|13|14|14|14|6",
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
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"6|1|3|0|0|0",
		"2|0|3|25",
		"666|2000|3000|-1"};

	public Level84 ()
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
		// Width is taken from row 0, which has seven fields, so the eighth field of rows 15-21 is
		// never compared.
		int max_y = _DataArray[0].Length;
		for(int i=0; i<max_x; i++){
			for(int j=0; j<max_y && j<_DataArray[i].Length;j++){
				// The first hit in row-major order wins: "6" first appears at row 3 column 6,
				// giving "6"; an absent value or null gives string.Empty.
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
	// Throws when num is outside 0-38 or the column lies past the row's end, as with row 37 and
	// key "5"; get(37, "3") gives "25".
	return this._DataArray[num][typeNum];
	}

	public override float getFloat (int num, string typeName)
	{
		string data = get (num, typeName);
		return float.Parse (data);
	}
}
