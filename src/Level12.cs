/*
 * Keeps a fixed table of pipe-separated number strings and serves it through the CsvDataParent
 * overrides. The constructor must run first: it splits the header into keys "0" to "6" and each
 * row into its own string array. get maps a key to a column and reads one cell, getFloat parses
 * that cell, and getKeyFromData maps a value back to the key of the first column that holds it.
 */
using UnityEngine;

public class Level12 : CsvDataParent
{

	// ここにヘッダを書く
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	
	// ここにデータを書く
	private string[][] _DataArray;
	/// <summary>
	/// There are 39 rows, indices 0 to 38. Rows 15 to 21 carry an eighth field, while rows 36 to 38
	/// have only 6, 4 and 4 fields.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"5|5|5|5|5|5|5",
		"1|3|3|0|4|4|3",
		"3|2|3|2|3|3|4",
		"0|0|0|0|0|0|6",
		"2|2|2|2|4|3|4",
		"1|1|0|0|3|0|0",
		"5|5|5|5|5|5|5",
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
	public Level12()
	{
		// ヘッダのパース
		_AllKey = _csvAllKey.Split('|');
		
		// csvの読み込み
		int csvDataLine	= _csvDataArray.Length;
		// This is a jagged array because the row widths differ; each row keeps exactly the fields
		// its string splits into.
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
			// The loop is capped at row 0's width (7) and at the current row's length, so extra
			// fields are skipped and short rows are not overrun.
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
		// x comes from row 0, so only columns 0 to 6 are searched. For example,
		// getKeyFromData("6") passes rows 0 to 2 and matches at row 3, column 6, returning "6".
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
		// An unknown or null key returns the text "-1", which is the same text held by many cells.
		if (typeNum == -1)
			return "-1";
		
		// For example, get(1, "4") reads "4". An index past a short row, such as get(37, "4") on
		// "0|0|1|25", throws.
		return _DataArray[num][typeNum];
	}
	
	
	public override float getFloat(int num, string typeName)
	{
		string result = get( num, typeName );
		// getFloat(37, "3") parses "25" to 25; text that is not a number makes float.Parse throw.
		return float.Parse( result );
	}
}
