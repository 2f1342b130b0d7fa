/*
 * Level94 turns a literal array of pipe-separated rows into a jagged string table in its
 * constructor, with keys "0" to "6" naming the columns. get resolves a key to a column index and
 * returns that cell, and getFloat parses it. getKeyFromData works the other way, from a value to
 * the key of its column. All of them depend on the arrays set by the constructor.
 */
using UnityEngine;

public class Level94 : CsvDataParent {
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
"5|5|5|14|14|14|5",
"5|5|14|14|14|5|14",
"5|14|14|5|14|14|6",
"14|14|14|14|14|14|5",
"5|14|14|5|14|14|6",
"5|5|14|14|14|5|14",
"5|5|5|14|14|14|5", //7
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
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1", //32
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"-1|-1|-1|-1|-1|-1|-1",
"6|4|3|0|0|0",
"2|0|3|28", //start
"666|2000|3000|-1", //thre
	};
	
	//key‚Ì”z—ñ‚ðÝ’è
	public Level94 () {
		// This split yields seven keys, matching the seven fields of the first row.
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
		// The width is taken from row 0 only, so rows with more fields are cut at seven.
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
		// keynum() is called on each pass and returns the key array length, seven.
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
			// Example: "6" is first met at row 2, field 6, so "6" is returned; the second bound
			// keeps j inside shorter rows.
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
		if ( n == -1 ){
			return "-1";
		}else{
			// get(0, "3") returns "14"; num must be below num(), and the row must be long enough
			// for n.
			return _DataArray[num][n];
		}
	}
	
	public override float getFloat ( int num , string typeName ){
		string str = get( num , typeName );
		return float.Parse( str );
	}
}
