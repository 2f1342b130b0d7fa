/*
 * Holds a constant table of pipe-separated number strings and serves it through the CsvDataParent
 * overrides. The constructor splits the header into keys "0" to "6" and each row into a field
 * array, and the other methods assume it has done so. get maps a key to a column and returns that
 * row's cell, getFloat parses the cell as a float, and getKeyFromData maps a value back to the key
 * of the first column holding it.
 */
using UnityEngine;

public class Level17 : CsvDataParent
{

	// ここにヘッダを書く
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	
	// ここにデータを書く
	private string[][] _DataArray;
	/// <summary>
	/// There are 39 rows. Rows 0 to 35 have 7 fields except rows 15 to 21, which have 8, and rows
	/// 36 to 38 have 6, 4 and 4.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"5|5|10|14|14|14|14",
		"5|-1|10|14|14|14|14",
		"-1|-1|10|14|14|14|14",
		"-1|-1|10|14|14|14|14",
		"-1|-1|10|14|14|14|14",
		"5|-1|10|14|14|14|14",
		"5|5|10|14|14|14|14",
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
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"0|20|1|20|2|20",
		"3|0|2|28",
		"666|3040|3800|-1"};
	
	
	// コンストラクタでcsvの読み込みを行う
	public Level17()
	{
		// ヘッダのパース
		_AllKey = _csvAllKey.Split('|');
		
		// csvの読み込み
		int csvDataLine	= _csvDataArray.Length;
		_DataArray = new string[csvDataLine][];
		
		for( int i = 0; i < csvDataLine; i++ )
		{
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	
	
	
	public override void print()
	{
		int y = _DataArray.Length;
		int x = _DataArray[0].Length;
		for( int j = 0; j < y; j++ )
		{
			string tmp = j + "row: ";
			// Each row prints at most as many fields as row 0 has (7), and never more than the row
			// itself holds.
			for( int k = 0; k < x && k < _DataArray[j].Length; k++ )
			{
				tmp += _DataArray[j][k]+" ";
			}
		}
	}
	
	
	public override string[] getKeyArray()
	{
		return _AllKey;
	}
	
	public override string[][] getDataArray ()
	{
		return _DataArray;
	}
	
	public override int num()
	{
		return _DataArray.Length;
	}
	
	public override int keynum()
	{
		// Always 7, because the header constant has 7 fields; getTypeNum loops over exactly that
		// many keys.
		return _AllKey.Length;
	}

	private int getTypeNum( string typeName )
	{
		for (int i = 0; i < keynum(); i++)
		{
			// The comparison is exact: "1" matches index 1, but " 1" or "1.0" gives no match.
			if (_AllKey[i] == typeName)
				return i;
		}
		return -1;
	}

	public override string getKeyFromData( string _data )
	{
		int y = _DataArray.Length;
		// The first hit in row order wins. getKeyFromData("10") returns "2" from row 0, and
		// getKeyFromData("-1") skips row 0 and returns "1" from row 1, column 1.
		int x = _DataArray[0].Length;
		for( int i = 0; i < y; i++ )
		{
			for( int j = 0; j < x && j < _DataArray[i].Length; j++ )
			{
				if( _DataArray[i][j].Equals( _data ) )
				{
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	
	public override string get(int num, string typeName)
	{
		int typeNum = getTypeNum( typeName );
		if (typeNum == -1)
			return "-1";
		
		// For example, get(36, "5") reads "20". get(37, "4") throws, because "3|0|2|28" has only 4
		// fields.
		return _DataArray[num][typeNum];
	}
	
	
	public override float getFloat(int num, string typeName)
	{
		string result = get( num, typeName );
		// getFloat(36, "5") parses "20" to 20, and getFloat(38, "1") parses "3040" to 3040.
		return float.Parse( result );
	}
}
