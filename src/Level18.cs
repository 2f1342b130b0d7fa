/*
 * Keeps one hard-coded table of pipe-separated number strings and exposes it through the
 * CsvDataParent overrides. The constructor turns the header into keys "0" to "6" and each row into
 * a string array; everything after that only reads them. get resolves a key to a column and reads
 * that row's field, getFloat parses the field, and getKeyFromData searches every row for a value
 * and returns the key of the column where it first occurs.
 */
using UnityEngine;

public class Level18 : CsvDataParent
{

	// ここにヘッダを書く
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	
	// ここにデータを書く
	private string[][] _DataArray;
	/// <summary>
	/// There are 39 rows, indices 0 to 38. Rows 15 to 21 have an eighth field, and the final three
	/// rows have only 6, 4 and 4 fields.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"10|5|14|14|14|14|14",
		"10|10|14|14|14|14|14",
		"10|10|10|10|14|14|14",
		"10|10|10|14|14|14|14",
		"10|10|10|10|14|14|14",
		"10|10|14|14|14|14|14",
		"10|5|14|14|14|14|14",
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
		"0|20|4|10|2|30",
		"3|0|2|28",
		"666|3440|4300|-1"};
	
	
	// コンストラクタでcsvの読み込みを行う
	public Level18()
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
			// Both bounds matter: x caps the wide rows at 7 fields, and the row length stops the
			// loop early on the short tail rows.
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
		// The caller gets the same jagged array the lookups use, so any change made through it
		// alters later results.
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
		return -1;
	}

	public override string getKeyFromData( string _data )
	{
		int y = _DataArray.Length;
		// Only the first 7 columns of each row are searched, and the search returns as soon as it
		// matches. getKeyFromData("5") returns "1" from row 0, column 1, and getKeyFromData("14")
		// returns "2".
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
		
		// For example, get(2, "3") reads "10". A num beyond 38, or a column missing from a short
		// row, throws IndexOutOfRangeException.
		return _DataArray[num][typeNum];
	}
	
	
	public override float getFloat(int num, string typeName)
	{
		string result = get( num, typeName );
		// getFloat(38, "1") parses "3440" to 3440; a key that is not in the header yields "-1",
		// which parses to -1.
		return float.Parse( result );
	}
}
