/*
 * Level95 keeps its table as literal pipe-separated strings and splits them once, in the
 * constructor, into a jagged array that every other member reads. The key array "0" to "6" maps
 * column names to field indexes for get and getFloat, and getKeyFromData maps a value back to its
 * column's key. Rows are not uniform in length, so reads past a short row's end throw.
 */
using UnityEngine;

public class Level95 : CsvDataParent {
	//1ƒ}ƒX‚É3ŒÂ‚±‚ÆA‚È‚Ì‚Å'|'‚Å‹æØ‚Á‚Ä‚¢‚é
	private const string _csvAllKey = 
		"0|1|2|3|4|5|6";
	//CSVƒtƒ@ƒCƒ‹‚Æ“¯‚¶‚à‚Ì‚ð‚Â‚­‚é
	
	//key‚Ì”z—ñ
	private string[] _AllKey; 
	//long[][]ì‚é‚Æ‚«@new‚·‚é
	private string[][] _DataArray;
	//' 'ˆÈ‰ºH”z
	private string[] _csvDataArray =  new string[] {
"13|12|12|14|14|14|13",
"5|13|14|14|5|14|14",
"13|12|12|14|14|14|14",
"13|13|14|14|13|5|14",
"13|12|12|14|14|14|14",
"5|13|14|14|5|14|14",
"13|12|12|14|14|14|13", //7
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1", //14
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1", //20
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
"-1|-1|3|-1|-1|-1|-1",
"-1|-1|-1|3|-1|-1|-1",
"-1|-1|3|-1|-1|-1|-1",
"-1|-1|-1|3|-1|-1|-1",
"-1|-1|3|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"12|11|2|0|3|0",
"0|0|3|25", //start
"666|2500|3000|-1", //thre
	};
	
	//key‚Ì”z—ñ‚ðÝ’è
	public Level95 () {
		_AllKey = _csvAllKey.Split ( '|' );
		//——ñ‚Ì‘«‚µŽZiƒf[ƒ^—p‚¾‚¯j
		int rownum = _csvDataArray.Length;
		// There is one array slot per literal row, and the row count that num() reports comes from
		// here.
		_DataArray = new string[rownum][];
		for( int i = 0; i < rownum ; i++ ){
			//1—ñ“o˜^
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	
	public override void print () {
		int rownum = _DataArray.Length;
		int colnum = _DataArray[0].Length;
		for( int i = 0; i < rownum; i ++ ){
			string message = i + "row: ";
			// Joins each row's fields with spaces after a row label such as "0row: ".
			for( int j = 0; j < colnum && j < _DataArray[i].Length; j ++ ){
				message = message + _DataArray[i][j] + " ";
			}
		}
	}
	
	//—ñ‚ÌŠi”[î•ñ‚ðó‚¯Žæ‚é
	public override string[] getKeyArray () {
		return _AllKey;
	}
	//dataArray‚ðó‚¯Žæ‚é
	public override string[][] getDataArray () {
		return _DataArray;
	}
	
	//o—ˆ•ª”‚ð“n‚·
	public override int num () {
		return _DataArray.Length;
	}
	
	public override int keynum () {
		return _AllKey.Length;
	}
	
	
	//ì‚œs–¼‚©‚ç‘ÎÛ‚Ì–Ú–¼‚Ì”Ô†‚ÌŽæ“¾
	//-1‚È‚çƒGƒ‰[
	private int getTypeNum ( string typeName ) {
		for( int key = 0; key < keynum(); key ++ ){
			if( _AllKey[key] == typeName ){
				return key;
			}
		}
		return -1;
	}
	
	//‚»‚Ì’l‚ÌŠi”[Å‚ÍŒŸõ
	public override string getKeyFromData ( string _data ) {
		int imax = _DataArray.Length;
		int jmax = _DataArray[0].Length;
		for(int i = 0; i < imax; i ++ ){
			// Searches field by field: "11" first appears at field 1 of the row "12|11|2|0|3|0",
			// giving "1".
			for(int j = 0; j < jmax && j < _DataArray[i].Length; j++ ){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		// Also returned for null input, since Equals(null) is false for every cell.
		return string.Empty;
	}
	
	//getƒƒ\ƒbƒhX
	public override string get ( int num , string typeName ){
		int n = getTypeNum ( typeName );
		if ( n == -1 ){
			return "-1";
		}else{
			// get(0, "1") yields "12"; asking for key "6" of the four-field "0|0|3|25" row throws
			// IndexOutOfRangeException.
			return _DataArray[num][n];
		}
	}
	
	public override float getFloat ( int num , string typeName ){
		string str = get( num , typeName );
		return float.Parse( str );
	}
}
