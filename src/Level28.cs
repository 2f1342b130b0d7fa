/*
 * Keeps one fixed table as pipe-delimited strings and exposes it through the CsvDataParent
 * overrides. The constructor fills _AllKey and _DataArray, which get, getKeyFromData and num all
 * read. A lookup maps a key name to a column by linear search, then indexes the requested row
 * directly.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Level28 : CsvDataParent {
	
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Rows are ragged: the first seven hold seven fields, rows 15 to 21 hold eight, and the last
	/// three hold six, four and four.
	/// </summary>
	private string[]    _csvDataArray   = {
			 "14|14|14|5|5|5|5"
			,"5|14|14|14|5|5|6"
			,"11|14|14|14|14|14|5"
			,"11|14|14|14|14|5|5"
			,"11|14|14|14|14|14|5"
			,"5|14|14|14|5|5|6"
			,"14|14|14|5|5|5|5"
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
			,"6|3|0|0|0|0"
			,"0|0|2|20"
			,"666|1760|2200|-1"
	};
	
	public Level28()
	{
		_AllKey = _csvAllKey.Split ('|');
		int num = _csvDataArray.Length;
		_DataArray = new string[num][];
		for (int i = 0; i < num; i++) {
			// Each row is split on its own, so the jagged array keeps each row's length; nothing
			// pads short rows to seven fields.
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
		// Counts every row, the "-1" rows and the three trailing rows included, so 39 here.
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
			// Both limits are needed: a row may have fewer than seven fields, and the eighth field
			// of the longer rows has no key to return.
			for(int column = 0;column < _DataArray[row].Length && column < _AllKey.Length;column ++)
			{
				if(_DataArray[row][column].Equals(_data))
				{
					// For "11", the scan meets row 2 column 0 first and returns "0".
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
		// Row 38 has four fields, so get(38, "2") gives "2200", but keys "4" to "6" throw
		// IndexOutOfRangeException there.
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
		// float.Parse throws on non-numeric text; a "-1" cell or an unknown key both yield -1f.
		return float.Parse (text);
	}
	
}
