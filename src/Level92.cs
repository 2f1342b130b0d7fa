/*
 * Level92 holds its table as pipe-separated strings and turns them, in the constructor, into a
 * jagged string array plus a key array "0" to "6". All accessors read those two arrays, and
 * getKeyArray and getDataArray return them directly, so a caller's edits reach later lookups.
 * Lookups go by row index and key through getTypeNum, or by value through getKeyFromData.
 */
using UnityEngine;

public class Level92 : CsvDataParent {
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
"13|14|14|14|14|14|14",
"13|14|14|14|14|14|14",
"13|14|14|14|14|14|14",
"13|14|14|14|14|14|14",
"13|13|14|14|14|14|14",
"13|14|14|14|14|14|14",
"13|14|14|14|14|14|14", //7
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|1|3|3|3|3|3",
"-1|3|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",//15
"-1|1|-1|-1|-1|-1|-1|-1",
"-1|1|-1|-1|-1|-1|-1|-1",
"-1|1|-1|-1|-1|-1|-1|-1",
"-1|1|-1|-1|-1|-1|-1|-1",
"-1|-1|3|-1|-1|-1|-1|-1",
"-1|3|-1|-1|-1|-1|-1|-1",//21
"-1|3|-1|-1|-1|-1|-1|-1",//22
"1|-1|-1|-1|-1|-1|-1", //23
"1|-1|-1|1|1|-1|-1",
"1|-1|-1|1|1|-1|-1",
"1|-1|-1|-1|-1|-1|-1",
"1|1|-1|-1|-1|-1|-1",
"1|-1|-1|1|1|-1|-1",
"1|-1|-1|-1|-1|-1|-1", //29
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"5|14|0|0|0|0",
"0|0|3|30", //start
"666|2000|3000|-1", //thre
	};

	
	//key‚Ì”z—ñ‚ðÝ’è
	public Level92 () {
		// The key strings double as column indexes: key "4" sits at position 4.
		_AllKey = _csvAllKey.Split ( '|' );
		//——ñ‚Ì‘«‚µŽZiƒf[ƒ^—p‚¾‚¯j
		int rownum = _csvDataArray.Length;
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
		// Compared with ==, so "4" matches but " 4" or "04" fall through to -1.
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
		// The first match in row order wins: "3" is first found at field 2 of the row
		// "-1|1|3|3|3|3|3", so the result is "2".
		for(int i = 0; i < imax; i ++ ){
			for(int j = 0; j < jmax && j < _DataArray[i].Length; j++ ){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		// Returned when no cell in the first seven fields of any row equals the value.
		return string.Empty;
	}
	
	//getƒƒ\ƒbƒhX
	public override string get ( int num , string typeName ){
		int n = getTypeNum ( typeName );
		if ( n == -1 ){
			return "-1";
		}else{
			// The row must exist and reach index n; get(0, "0") gives "13", while key "5" on a
			// four-field row throws IndexOutOfRangeException.
			return _DataArray[num][n];
		}
	}
	
	public override float getFloat ( int num , string typeName ){
		string str = get( num , typeName );
		return float.Parse( str );
	}
}
