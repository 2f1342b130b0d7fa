/*
 * Provides one hard-coded table of pipe-delimited number strings through the CsvDataParent
 * overrides. The constructor splits the header into keys "0" to "6" and each row into a string
 * array; the other members only read those arrays. get goes from a key to a column and then to a
 * cell, getFloat parses that cell, and getKeyFromData finds the first cell equal to a value and
 * returns its column's key.
 */
using UnityEngine;

public class Level14 : CsvDataParent
{

	// ここにヘッダを書く
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	
	// ここにデータを書く
	private string[][] _DataArray;
	/// <summary>
	/// There are 39 rows. Rows 15 to 21 hold 8 fields and rows 36 to 38 hold 6, 4 and 4, so lookups
	/// by column can fall outside the tail rows.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"5|5|6|14|14|14|14",
		"5|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"5|14|14|14|14|14|14",
		"5|5|6|14|14|14|14",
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
		"6|2|3|0|0|0",
		"0|0|1|25",
		"666|777|888|-1"};
	
	
	// コンストラクタでcsvの読み込みを行う
	public Level14()
	{
		// ヘッダのパース
		_AllKey = _csvAllKey.Split('|');
		
		// csvの読み込み
		int csvDataLine	= _csvDataArray.Length;
		// One slot is allocated per row string, and each slot is filled in the loop below.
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
			// The bound of 7 is taken from row 0, so extra fields are not visited, and the row
			// length bound keeps the short rows from being overrun.
			for( int k = 0; k < x && k < _DataArray[j].Length; k++ )
			{
				tmp += _DataArray[j][k]+" ";
			}
		}
	}
	
	
	public override string[] getKeyArray()
	{
		// This returns the object's own key array, so a caller that writes into it changes what
		// later lookups match.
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
		// Only columns 0 to 6 are searched, row by row. getKeyFromData("6") returns "2" from row
		// 0, column 2, and getKeyFromData("14") returns "3" from row 0, column 3.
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
		
		// For example, get(6, "2") reads "6". get(37, "5") throws, because "0|0|1|25" has only 4
		// fields.
		return _DataArray[num][typeNum];
	}
	
	
	public override float getFloat(int num, string typeName)
	{
		string result = get( num, typeName );
		// getFloat(37, "3") parses "25" to 25; anything that is not a number throws
		// FormatException.
		return float.Parse( result );
	}
}
