/*
 * Serves a fixed table of pipe-separated number strings through the CsvDataParent overrides.
 * Parsing happens once, in the constructor: the header becomes keys "0" to "6" and each row
 * becomes a string array. get matches a key to a column and returns that row's cell, getFloat
 * converts the cell to a float, and getKeyFromData scans the cells and returns the key of the
 * column where a value first appears.
 */
using UnityEngine;

public class Level15 : CsvDataParent
{

	// ここにヘッダを書く
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	
	// ここにデータを書く
	private string[][] _DataArray;
	/// <summary>
	/// There are 39 rows, indices 0 to 38. Rows 15 to 21 have 8 fields, and the three rows at the
	/// end are shorter, with 6, 4 and 4 fields.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"14|14|14|14|14|5|5",
		"10|10|10|14|14|14|5",
		"10|10|10|10|0|14|14",
		"10|10|10|10|10|0|14",
		"10|10|10|10|0|14|14",
		"10|10|10|14|14|14|5",
		"14|14|14|14|14|5|5",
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
		"0|0|-1|-1|-1|-1|-1",
		"0|0|0|-1|-1|-1|-1",
		"0|0|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"5|7|0|0|0|0",
		"0|0|2|24",
		"666|777|888|-1"};
	
	
	// コンストラクタでcsvの読み込みを行う
	public Level15()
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
			// Printing is limited to row 0's width and to each row's own length, so it shows at
			// most 7 fields per row.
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
		// This returns the parsed table itself rather than a copy, so edits made by a caller show
		// up in get and getKeyFromData.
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
		for (int i = 0; i < keynum(); i++)
		{
			if (_AllKey[i] == typeName)
				return i;
		}
		// -1 marks a key that is not in the header, and get turns that into the string "-1".
		return -1;
	}

	public override string getKeyFromData( string _data )
	{
		int y = _DataArray.Length;
		// The first match in row-major order is returned. getKeyFromData("5") finds row 0, column
		// 5 and returns "5", while getKeyFromData("0") first matches at row 2, column 4 and
		// returns "4".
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
		
		// Neither num nor the column is checked against the row. get(37, "5") throws on the
		// four-field row "0|0|2|24".
		return _DataArray[num][typeNum];
	}
	
	
	public override float getFloat(int num, string typeName)
	{
		string result = get( num, typeName );
		// getFloat(37, "3") parses "24" to 24; non-numeric text throws FormatException.
		return float.Parse( result );
	}
}
