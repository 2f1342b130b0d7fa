/*
 * Holds a fixed 39-row table as text and answers CsvDataParent queries about it. The constructor
 * splits seven key names and every row; all queries afterwards read the resulting arrays.
 * getTypeNum turns a key name into a column index for get, getFloat parses what get returns, and
 * getKeyFromData runs the reverse search from a value to its column key.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Level3 : CsvDataParent {
	
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// The first seven rows hold seven fields each. Row 36 has six fields, and rows 37 and 38 have
	/// four each.
	/// </summary>
	private string[]    _csvDataArray   = {
			 "5|5|5|5|5|5|5"
			,"0|0|0|3|3|1|4"
			,"1|0|3|0|3|4|4"
			,"3|3|0|1|3|1|4"
			,"1|0|0|1|1|3|3"
			,"4|4|4|1|0|0|0"
			,"5|5|5|5|5|5|5"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"0|10|3|10|0|0"
			,"0|0|1|15"
			,"666|777|888|-1"
	};
	
	public Level3()
	{
		_AllKey = _csvAllKey.Split ('|');
		int num = _csvDataArray.Length;
		_DataArray = new string[num][];
		for (int i = 0; i < num; i++) {
			// Row i of _DataArray always comes from entry i of the literal, so row numbers passed
			// to get count from the first literal row.
			_DataArray[i] = _csvDataArray[i].Split ('|');
		}
	}
	
	public override void print()
	{
		int num_row = _DataArray.Length;
		for(int row = 0;row < num_row;row ++)
		{
			string debug = row +"row: ";
			for(int column = 0;column < _DataArray[row].Length;column ++)
			{
				debug += _DataArray[row][column]+" ";
			}
		}
	}
	
	public override string[] getKeyArray()
	{
		return _AllKey;
	}
	
	public override string[][] getDataArray()
	{
		// Gives callers the same array that get reads, not a copy.
		return _DataArray;
	}
	
	public override int num()
	{
		return _DataArray.Length;
	}
	
	/// <summary>
	/// csvデータの列数を返す.
	/// </summary>
	/// <returns>The num.</returns>
	public override int keynum()
	{
		return _AllKey.Length;
	}
	
	
	
	
	/// <summary>
	/// 入力した番号が何番のキーかを返す.
	/// </summary>
	/// <returns>The type number.</returns>
	/// <param name="typeName">Type name.</param>
	private int getTypeNum(string typeName)
	{
		// Linear search over the seven keys: "4" returns 4, and any text outside "0" to "6"
		// returns -1.
		for(int num=0;num<keynum();num++){
			if(_AllKey[num]==typeName){
				return num;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// 入力したデータがあるキーを返す.
	/// </summary>
	/// <returns>The key from data.</returns>
	/// <param name="_data">Data.</param>
	public override string getKeyFromData(string _data)
	{
		int num_row = _DataArray.Length;
		for(int row = 0;row < num_row;row ++)
		{
			for(int column = 0;column < _DataArray[row].Length && column < _AllKey.Length;column ++)
			{
				if(_DataArray[row][column].Equals(_data))
				{
					// For "3", row 0 holds only "5" and row 1 column 3 matches, so "3" is
					// returned.
					return _AllKey[column];
				}
			}
		}
		// Also the result when _data matches only an eighth field, since the column limit stops
		// before it.
		return "";
	}
	
	/// <summary>
	/// 入力したデータを返す.
	/// </summary>
	/// <returns>データ.</returns>
	/// <param name="num">行番号.</param>
	/// <param name="typeName">キー名.</param>
	public override string get(int num,string typeName)
	{
		int columnNum = getTypeNum (typeName);
		if (columnNum == -1) {
			return "-1";//エラーは -1 
		}
		// Row 36 has six fields, so get(36, "5") returns "0" but get(36, "6") throws
		// IndexOutOfRangeException.
		return _DataArray [num] [columnNum];
	}
	/// <summary>
	/// 取り出したデータをfloatに直して返す.(parse)
	/// </summary>
	/// <returns>The float.</returns>
	/// <param name="num">行番号.</param>
	/// <param name="typeName">キー名.</param>
	public override float getFloat(int num,string typeName)
	{
		string text = get (num, typeName);
		// getFloat(38, "2") parses "888" to 888f.
		return float.Parse (text);
	}
	
}
