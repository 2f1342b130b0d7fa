/*
 * Makes a fixed table of numeric strings available through the CsvDataParent overrides. The
 * constructor turns the inlined rows into a jagged array once. Key names "0" to "6" pick a column
 * and an integer picks a row, while getKeyFromData answers the reverse question of which column a
 * value first appears in.
 */
using UnityEngine;
using System;
using CsvData;
using CsvDataName;

public class Level25 : CsvDataParent
{

	/// <summary>
	/// csvのキーを配列に
	/// </summary>
	/// <returns>The all key.</returns>
	const string _csvAllKey = "0|1|2|3|4|5|6";
	string[] _AllKey;
	/// <summary>
	/// Filled only in the constructor; an index from 0 to 38 selects a row, whose width may be 7,
	/// 8, 6 or 4.
	/// </summary>
	string[][] _DataArray; 
	/// <summary>
	/// dataをLevelData順に格納
	/// </summary>
	/// <returns>The data array.</returns>
	
	
	string[] _csvDataArray = new string[] {
		"5|5|5|5|5|5|5",
		"14|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
		"14|14|5|5|14|14|14",
		"14|14|14|14|14|14|14",
		"14|14|14|14|14|14|14",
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
		"1|1|-1|-1|1|-1|-1",
		"1|1|-1|-1|1|-1|-1",
		"1|1|-1|-1|1|-1|-1",
		"1|1|-1|-1|1|-1|-1",
		"1|1|-1|-1|1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"-1|-1|-1|-1|-1|-1|-1",
		"5|15|2|0|3|0",
		"0|0|2|25",
		"666|2400|3000|-1",
	};
	
	public Level25(){
	
		//キーを配列に
		_AllKey = _csvAllKey.Split('|');
	
		//csvからデータを1行ずつstring配列に
		int length = _csvDataArray.Length;
		
		//LevelData順にstringを超次元化
		_DataArray = new string[length][];
		// The loop runs over the source strings, so adding or removing a row changes num() without
		// other edits.
		for(int i = 0; i < length; i++){
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}


	public override void print(){
		int length = _DataArray.Length;				//Level数
		for (int i = 0; i < length; i++ ) {
			string str = i + "row: ";
			for (int n = 0; n < _DataArray[i].Length; n++) {
				str += _DataArray[i][n] + " ";
			}
		}
	}
	public override string[] getKeyArray(){return _AllKey;}						//キー配列取得
	public override string[][] getDataArray(){return _DataArray;}				//データ取得
	public override int num(){return _DataArray.Length;}						//Level数を取得
	public override int keynum(){return _AllKey.Length;}						//キー数を取得
	/// <summary>
	/// Returns -1 when typeName is null or not one of the keys, since == on strings never matches
	/// null against a non-null key.
	/// </summary>
	private int getTypeNum(string typeName){
		for (int i = 0; i < keynum (); i++) {
			if(_AllKey[i] == typeName) return i;
		}
		return -1;																//該当keyがない
	}
	
	//データからキー逆引き
	public override string getKeyFromData(string _data){
		// Finds the first cell equal to _data, scanning rows in order: "1" is absent from rows 0
		// to 22 and first found at row 23, column 0, so "0" is returned.
		int length = _DataArray.Length;			//行数
		int elength = _DataArray[0].Length;		//要素数
		for (int i = 0; i < length; i++){
			for (int n = 0; n < elength && n < _DataArray[i].Length; n++){
				if(_DataArray[i][n].Equals(_data)){
					return _AllKey[n];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// With key "4", row 23 returns "1", and row 36, "5|15|2|0|3|0", returns "3".
	/// </summary>
	public override string get(int num, string typeName){
		int typeNum = getTypeNum(typeName);
		if( typeNum == -1) return "-1";
		return _DataArray[num][typeNum];
	}
	/// <summary>
	/// Runs float.Parse on the fetched text; getFloat(38, "0") gives 666f.
	/// </summary>
	public override float getFloat(int num, string typeName){
		string str = this.get (num, typeName);
		return float.Parse (str);
	}


	

}
