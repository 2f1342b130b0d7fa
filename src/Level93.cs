/*
 * Level93 builds its data once, in the constructor, by splitting a constant key string and each
 * literal row on '|'. The result is a jagged table of strings whose width varies by row. It is
 * read through get and getFloat by row index and key, or searched by value with getKeyFromData.
 * num and keynum report the row and key counts of the split arrays.
 */
using UnityEngine;

public class Level93 : CsvDataParent {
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
"13|12|14|14|14|12|13",
"12|14|14|14|14|14|12",
"14|14|14|13|14|14|14",
"14|14|13|13|13|14|14",
"14|14|14|13|14|14|14",
"12|14|14|14|14|14|12",
"13|12|14|14|14|12|13", //7
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|0|-1|-1|-1",
"-1|-1|3|-1|3|-1|-1",
"-1|-1|3|-1|3|-1|-1",
"-1|-1|-1|0|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",//14
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|3|3|-1|-1|-1",
"-1|-1|0|-1|-1|0|-1|-1",
"-1|-1|-1|3|3|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1|-1",
"0|0|-1|-1|-1|0|0",
"0|-1|-1|-1|-1|-1|0",//24
"-1|-1|-1|0|-1|-1|-1",
"-1|-1|0|0|0|-1|-1",
"-1|-1|-1|0|-1|-1|-1",
"0|-1|-1|-1|-1|-1|0",
"0|0|-1|-1|-1|0|0",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1", //34
"-1|-1|-1|-1|-1|-1|-1", //35
"-1|-1|-1|-1|-1|-1|-1", //36
"5|17|2|0|3|0",
"0|0|3|30", //start
"666|2000|3000|-1", //thre
	};

	//key‚Ì”z—ñ‚ðÝ’è
	public Level93 () {
		_AllKey = _csvAllKey.Split ( '|' );
		//——ñ‚Ì‘«‚µŽZiƒf[ƒ^—p‚¾‚¯j
		int rownum = _csvDataArray.Length;
		// Rows are split one by one into this array; no row is padded or checked against the key
		// count.
		_DataArray = new string[rownum][];
		for( int i = 0; i < rownum ; i++ ){
			//1—ñ“o˜^
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	
	public override void print () {
		int rownum = _DataArray.Length;
		// Row 0 sets the cap for every row, so shorter rows stop at their own end and longer ones
		// stop at seven.
		int colnum = _DataArray[0].Length;
		for( int i = 0; i < rownum; i ++ ){
			string message = i + "row: ";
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
			// Example: "12" first appears at row 0, field 1, so "1" is returned even though later
			// rows also hold it.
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
		// "-1" here marks a key outside "0" to "6"; a valid key returns the cell as stored.
		if ( n == -1 ){
			return "-1";
		}else{
			return _DataArray[num][n];
		}
	}
	
	public override float getFloat ( int num , string typeName ){
		string str = get( num , typeName );
		// Throws FormatException if the text isn't a number; an unknown key becomes -1f through
		// get.
		return float.Parse( str );
	}
}
