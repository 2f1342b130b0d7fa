/*
 * Serves a hard-coded table of 39 pipe-separated rows through the CsvDataParent accessors.
 * Construction turns the key string into seven column names and each row into a string array.
 * Every later lookup indexes that jagged array by row number and by the column found for a key
 * name. Cells stay text until getFloat parses one.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Level27 : CsvDataParent {
	
	/// <summary>
	/// Seven keys, "0" through "6". getTypeNum and getKeyFromData both rely on this order, since a
	/// key's position is its column.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;
	private string[][] _DataArray;
	private string[]    _csvDataArray   = {
			 "5|5|5|14|14|14|5"
			,"5|14|14|14|14|5|14"
			,"14|14|14|14|14|14|6"
			,"14|14|14|14|14|14|5"
			,"14|14|14|14|14|14|6"
			,"5|14|14|14|14|5|14"
			,"5|5|5|14|14|14|5"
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
			,"6|4|0|0|0|0"
			,"0|0|2|28"
			,"666|2080|2600|-1"

	};
	
	public Level27()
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
		// Seven, which is fewer than the fields in the eight-field filler rows and more than in
		// the last three rows.
		return _AllKey.Length;
	}
	
	
	
	
	/// <summary>
	/// 入力した番号が何番のキーかを返す.
	/// </summary>
	/// <returns>The type number.</returns>
	/// <param name="typeName">Type name.</param>
	private int getTypeNum(string typeName)
	{
		// Exact, case-sensitive match: "6" gives 6, while "06" or "7" fall through to -1.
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
					// First match in row-major order. "6" is absent from rows 0 and 1 and first
					// appears in row 2 column 6, so "6" is returned.
					return _AllKey[column];
				}
			}
		}
		// Empty string when no cell in the seven keyed columns equals _data, which includes a null
		// argument.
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
			// This is the same text the "-1" cells hold, so a caller gets "-1" both for an unknown
			// key and for such a cell.
			return "-1";//エラーは -1 
		}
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
		// getFloat(37, "3") reads "28" and returns 28f. An out-of-range row or a missing field
		// throws inside get, before parsing.
		return float.Parse (text);
	}
	
}
