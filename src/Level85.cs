/*
 * Serves a fixed table of 39 '|'-separated rows of numeric strings, split once by the constructor
 * so that later calls only index the jagged _DataArray. Column keys are the strings "0" to "6";
 * getTypeNum turns one into its index for get and getFloat, while getKeyFromData goes from a
 * stored value back to the key of its column.
 */
using UnityEngine;

public class Level85 : CsvDataParent {

	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	
	private string[][] _DataArray;
	
	private string[] _csvDataArray = new string[]{
		"5|13|14|14|14|14|5",
		"5|13|14|14|11|14|5",
		"13|13|14|13|14|11|14",
		"13|13|13|14|13|13|11",
		"13|13|14|13|14|11|14",
		"5|13|14|14|11|14|5",
		"5|13|14|14|14|14|5",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|1|-1|-1|-1|-1|-1",
		"-1|-1|1|-1|-1|-1|-1|-1",
		"-1|1|1|-1|-1|-1|-1|-1",
		"-1|1|1|-1|-1|-1|-1|-1",
		"-1|1|1|-1|-1|-1|-1|-1",
		"-1|-1|1|-1|-1|-1|-1|-1",
		"-1|-1|1|-1|-1|-1|-1|-1",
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
		"12|15|3|0|0|0",
		"2|0|3|21",
		"666|2000|3000|-1"};

	public Level85 ()
	{
		// Each key string equals its own index, so getTypeNum("4") returns 4.
		_AllKey = _csvAllKey.Split( '|' );
		
		int max = _csvDataArray.Length;
		_DataArray = new string[max][];
		
		for (int i =0 ; i<max; i++) {
			// Split keeps each row's own width, from eight fields in rows 15-21 down to four in
			// rows 37-38.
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
		int max_y = _DataArray[0].Length;
		for(int i=0; i<max_x; i++){
			for(int j=0; j<max_y && j<_DataArray[i].Length;j++){
				// The first match by row then column decides: "11" is first met at row 1 column 4
				// and returns "4".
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
	// Valid rows are 0-38; get(36, "1") gives "15", while key "6" on row 36 runs past its six
	// fields and throws.
	return this._DataArray[num][typeNum];
	}
	
	public override float getFloat (int num, string typeName)
	{
		string data = get (num, typeName);
		return float.Parse (data);
	}
}
