/*
 * Wraps one literal table of 39 rows, split on '|' at construction, behind the CsvDataParent
 * interface. Callers either fetch a cell by row number and key name through get or getFloat, or
 * search for a value with getKeyFromData, which reports the key of the column where it first
 * occurs. Key names double as column indexes, because they are "0" to "6".
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Level29 : CsvDataParent {
	
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Rows 0 to 6 have seven fields, and rows 36 to 38 have six, four and four. Any lookup must
	/// stay within the field count of the row it targets.
	/// </summary>
	private string[]    _csvDataArray   = {
			 "5|14|14|14|14|14|5"
			,"14|14|10|10|10|14|14"
			,"14|14|10|10|10|14|14"
			,"5|14|10|5|10|14|14"
			,"14|14|10|10|10|14|14"
			,"14|14|10|10|10|14|14"
			,"5|14|14|14|14|14|5"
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
			,"2|20|4|20|0|0"
			,"0|0|2|20"
			,"666|2240|2800|-1"
	};
	
	public Level29()
	{
		_AllKey = _csvAllKey.Split ('|');
		int num = _csvDataArray.Length;
		_DataArray = new string[num][];
		for (int i = 0; i < num; i++) {
			// Split keeps empty fields, so a doubled '|' in a row would add an empty string and
			// shift later columns.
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
		return _DataArray;
	}
	
	public override int num()
	{
		// Row count of the whole table, including the "-1" rows, so callers iterating up to num()
		// also reach the short trailing rows.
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
		// Calls keynum() on each pass and compares with ==, which for strings is an ordinal value
		// comparison.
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
					// For "10", row 0 has none, so row 1 column 2 matches first and "2" is
					// returned.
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
		// get(38, "3") returns "-1" from the table itself, which matches the value returned for an
		// unknown key.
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
		// getFloat(38, "1") parses "2240" and returns 2240f.
		return float.Parse (text);
	}
	
}
