/*
 * Provides a fixed table of 39 '|'-separated rows of numeric strings to CsvDataParent callers. The
 * constructor splits the key list and each row once; get finds a key's column with getTypeNum and
 * returns that field of a row, getFloat parses it, and getKeyFromData maps a stored value back to
 * the key of the column holding it.
 */
using UnityEngine;

	public class Level89 : CsvDataParent {

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;

	private string[][] _DataArray;
	
	/// <summary>
	/// Widths vary: rows 15-21 have eight fields, row 36 six, rows 37-38 four, and the rest seven.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"5|5|5|14|14|14|14",
		"5|5|13|14|14|14|14",
		"5|13|14|13|14|14|14",
		"13|13|13|14|13|14|14",
		"14|13|13|13|14|13|5",
		"14|14|13|13|13|5|5",
		"14|14|14|13|5|5|5",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|1|1|-1|-1|-1",
		"-1|-1|-1|1|1|-1|-1",
		"1|-1|-1|-1|1|1|-1",
		"-1|1|-1|-1|-1|-1|-1",
		"-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|1|-1|-1|-1|-1",
		"-1|-1|-1|1|1|-1|-1|-1",
		"-1|-1|-1|-1|1|1|-1|-1",
		"-1|1|-1|-1|-1|1|-1|-1",
		"-1|-1|1|-1|-1|-1|-1|-1",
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
		"-1|-1|0|-1|-1|-1|-1",
		"-1|-1|-1|0|-1|-1|-1",
		"0|-1|-1|-1|0|-1|-1",
		"0|0|-1|-1|-1|-1|-1",
		"0|0|0|-1|-1|-1|-1",
		"13|9|4|0|0|0",
		"0|0|1|25",
		"666|2000|3000|-1"};

	public Level89 ()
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
		// The internal array is returned, so edits by a caller change what get later resolves.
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
	/// Only columns 0-6 are compared, and the first match by row wins. For example, "13" returns
	/// "2" from row 1 column 2.
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int max_x = _DataArray.Length;
		int max_y = _DataArray[0].Length;
		for(int i=0; i<max_x; i++){
			for(int j=0; j<max_y && j<_DataArray[i].Length;j++){
				if(_DataArray[i][j].Equals(_data))
					return _AllKey[j];
			}
		}
		// Also reached for null, since a string never equals null.
		return string.Empty;
	}
	
	public override string get (int num, string typeName)
	{
	int typeNum = this.getTypeNum(typeName);
	if (typeNum == -1)
	{
		return "-1";
	}
	// get(36, "0") gives "13" and get(11, "0") gives "1"; num must lie in 0-38 and the column
	// within the row.
	return this._DataArray[num][typeNum];
	}
	
	public override float getFloat (int num, string typeName)
	{
		string data = get (num, typeName);
		// "-1", the unknown-key result, parses to -1f.
		return float.Parse (data);
	}
}
