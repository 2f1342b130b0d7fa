/*
 * Level91 keeps a fixed table of pipe-separated text rows and serves it through the CsvDataParent
 * overrides. The constructor splits the seven keys "0" to "6" and each row once into a jagged
 * string array that every other member reads, so nothing works before construction. Cells are read
 * by row index and key with get or getFloat, and getKeyFromData searches by value.
 */
using UnityEngine;

public class Level91 : CsvDataParent {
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
"13|2|3|14|5|0|13",
"0|3|5|14|14|3|2",
"4|14|14|12|14|14|4",
"5|14|12|5|12|14|14",
"1|14|14|12|14|14|1",
"2|3|5|14|14|3|0",
"13|0|4|14|5|2|13", //7
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",//15
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|2|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|2|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1", //22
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
"-1|3|-1|-1|-1|-1|-1",//33
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"1|35|3|35|3|0", //ó’“®
"0|0|3|25", //start
"666|2500|4500|-1", //thre
		};

	//key‚Ì”z—ñ‚ðÝ’è
	public Level91 () {
		_AllKey = _csvAllKey.Split ( '|' );
		//——ñ‚Ì‘«‚µŽZiƒf[ƒ^—p‚¾‚¯j
		int rownum = _csvDataArray.Length;
		// The array is jagged, so each row keeps its own field count: seven for most rows, eight
		// for one block, and six and four for the closing rows.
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
			// The width stops at row 0's seven fields, so an eighth field is never included.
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
			// Scans row by row and stops at the first equal cell: "13" first sits at row 0, field
			// 0, so the key "0" comes back.
			for(int j = 0; j < jmax && j < _DataArray[i].Length; j++ ){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	
	//getƒƒ\ƒbƒhX
	public override string get ( int num , string typeName ){
		int n = getTypeNum ( typeName );
		// An unknown key gives "-1", the same text as a filler cell.
		if ( n == -1 ){
			return "-1";
		}else{
			return _DataArray[num][n];
		}
	}
	
	public override float getFloat ( int num , string typeName ){
		string str = get( num , typeName );
		// float.Parse follows the current culture; getFloat(num() - 1, "1") parses "2500" to
		// 2500f.
		return float.Parse( str );
	}
}
