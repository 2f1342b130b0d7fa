/*
 * Wraps a built-in grid of pipe-separated values behind the CsvDataParent interface. The
 * constructor parses the header keys "0" to "6" and splits every row string into a field array,
 * and all the lookups rely on that. get resolves a key to a column index and indexes the row,
 * getFloat parses that string as a number, and getKeyFromData searches the cells for a value and
 * returns the key of its column.
 */
using UnityEngine;

public class Level13 : CsvDataParent
{

	// ここにヘッダを書く
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	
	// ここにデータを書く
	private string[][] _DataArray;
	/// <summary>
	/// There are 39 rows of mixed width. Rows 0 to 35 have 7 or 8 fields (rows 15 to 21 have 8),
	/// and rows 36 to 38 have 6, 4 and 4.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"0|2|14|14|14|14|14",
		"0|2|14|14|14|14|14",
		"0|2|14|14|14|14|14",
		"5|6|6|6|6|14|14",
		"3|4|14|14|14|14|14",
		"3|4|14|14|14|14|14",
		"3|4|14|14|14|14|14",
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
		"6|5|3|0|0|0",
		"0|0|1|25",
		"666|777|888|-1"};
	
	
	// コンストラクタでcsvの読み込みを行う
	public Level13()
	{
		// ヘッダのパース
		_AllKey = _csvAllKey.Split('|');
		
		// csvの読み込み
		int csvDataLine	= _csvDataArray.Length;
		_DataArray = new string[csvDataLine][];
		
		for( int i = 0; i < csvDataLine; i++ )
		{
			// String.Split keeps empty fields, so each row has one more element than it has
			// separators.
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
			// At most 7 fields are visited per row, because the limit comes from row 0, and never
			// more than the row itself has.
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
		return _AllKey.Length;
	}

	private int getTypeNum( string typeName )
	{
		// This is a linear scan over the 7 keys. Comparison is ordinal string equality, so " 1" or
		// "01" does not match "1".
		for (int i = 0; i < keynum(); i++)
		{
			if (_AllKey[i] == typeName)
				return i;
		}
		return -1;
	}

	public override string getKeyFromData( string _data )
	{
		int y = _DataArray.Length;
		// The first match wins. getKeyFromData("14") returns "2" from row 0, and
		// getKeyFromData("5") first hits row 3, column 0 and returns "0"; a value found nowhere
		// gives an empty string.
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
		
		// For example, get(3, "1") reads "6". A negative or too-large num, or a column beyond the
		// row's length, throws IndexOutOfRangeException.
		return _DataArray[num][typeNum];
	}
	
	
	public override float getFloat(int num, string typeName)
	{
		string result = get( num, typeName );
		// getFloat(36, "1") parses "5" to 5.
		return float.Parse( result );
	}
}
