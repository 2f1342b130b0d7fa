/*
 * Holds one fixed table of pipe-delimited text and answers the CsvDataParent lookups from it by
 * row number and column key. The constructor splits the key string and every row once into a
 * jagged array, and get, getFloat and getKeyFromData then read only that array. Keys are the
 * digits "0" to "6" in order, so a key's text equals its column index.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Level26 : CsvDataParent {
	
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// 39 rows: seven rows of seven fields, filler rows of seven or eight "-1" fields, then three
	/// rows of six, four and four fields. A C# field initializer runs before the constructor body,
	/// so the split loop below sees every row.
	/// </summary>
	private string[]    _csvDataArray   = {
			 "14|14|14|5|14|14|14"
			,"14|14|14|14|14|5|14"
			,"5|14|14|14|14|14|14"
			,"5|14|14|14|14|14|5"
			,"5|14|14|14|14|14|14"
			,"14|14|14|14|14|5|14"
			,"14|14|14|5|14|14|14"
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
			,"0|1|1|-1|-1|-1|-1"
			,"-1|-1|-1|1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|1|-1|-1|-1"
			,"0|1|1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"-1|-1|-1|-1|-1|-1|-1"
			,"5|8|2|0|0|0"
			,"0|0|2|20"
			,"666|2000|2500|-1"
	};
	
	public Level26()
	{
		_AllKey = _csvAllKey.Split ('|');
		int num = _csvDataArray.Length;
		_DataArray = new string[num][];
		for (int i = 0; i < num; i++) {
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
		// Returns the live array, not a copy, so a caller that writes into it changes what get
		// returns afterwards.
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
					// The scan goes row by row and stops at the first hit. For "5", row 0 column 3
					// is reached first, so the result is "3".
					return _AllKey[column];
				}
			}
		}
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
		// Neither num nor the row length is checked. Row 37 holds four fields, so get(37, "3")
		// returns "20" while get(37, "5") throws IndexOutOfRangeException.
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
		// getFloat(38, "1") parses "2000" to 2000f. Text that is not a number makes float.Parse
		// throw FormatException.
		return float.Parse (text);
	}
	
}
