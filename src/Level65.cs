/// <summary>
/// Splits a fixed table of 39 pipe-separated text rows once, in the constructor, into a jagged
/// string array addressed by row number and column key. get converts the key into a column index
/// with getTypeNum and hands back the cell text, and getFloat parses it. Field counts per row are
/// 7, apart from seven 8-field rows and the last three rows with 6, 4 and 4.
/// </summary>
public class Level65 : CsvDataParent {
	/// <summary>
	/// Splitting produces the keys "0" to "6", so the key text is the column index written out.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;		
	private string [] [] _DataArray;
	private string[] _csvDataArray = new string[]{ @"14|14|14|14|14|5|5",
@"10|10|10|14|14|14|5",
@"-1|-1|10|10|0|14|14",
@"-1|-1|-1|10|10|0|14",
@"-1|-1|10|10|0|14|14",
@"10|10|10|14|14|14|5",
@"14|14|14|14|14|5|5",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"0|0|0|0|-1|-1|-1",
@"-1|1|1|0|0|-1|-1",
@"-1|1|1|0|0|-1|-1",
@"0|0|0|0|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|1|3|0|-1|-1|-1",
@"-1|1|1|0|0|0|-1|-1",
@"-1|-1|1|3|0|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"0|0|-1|-1|-1|-1|-1",
@"0|0|0|-1|-1|-1|-1",
@"0|0|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"5|7|0|0|0|0",
@"0|0|3|24",
@"666|2000|3000|-1"	
	};
	public Level65 ()
	{
		this._AllKey = _csvAllKey.Split('|');
		int _rowCount = this._csvDataArray.Length;
		this._DataArray = new string[_rowCount] [];
		for (int i = 0; i < _rowCount; i++) {
			this._DataArray [i] = this._csvDataArray [i].Split ('|');
		}
	}
	public override void print ()
	{
		int _rowCount = this._DataArray.Length;
		// The loop width is row 0's 7 fields: 8-field rows are cut to 7, and the second condition
		// keeps shorter rows in range.
		int _columnCount = this._DataArray [0].Length;
		for (int i = 0; i < _rowCount; i++) {
			string _str = i + "row: ";
			for (int q = 0; q < _columnCount && q < this._DataArray [i].Length; q++) {
				_str += this._DataArray [i] [q] + " ";
			}
		}
	}
	public override string[] getKeyArray ()
	{
		return _AllKey;
	}
	public override string[] [] getDataArray ()
	{
		return _DataArray;
	}
	public override int num ()
	{
		return this._DataArray.Length;
	}
	public override int keynum ()
	{
		return this._AllKey.Length;
	}
	private int getTypeNum (string typeName)
	{
		for (int i = 0; i < this.keynum (); i++) {
			if (this._AllKey [i] == typeName) {
				return i;
			}
		}
		return -1;
	}
	public override string getKeyFromData (string _data)
	{
		int _rowCount = this._DataArray.Length;
		int _columnCount = this._DataArray [0].Length;
		for (int i = 0; i < _rowCount; i++) {
			for (int q = 0; q < _columnCount && q < this._DataArray [i].Length; q++) {
				// Rows are scanned in order; "10" is absent from row 0 and first met at row 1,
				// column 0, so "0" is returned.
				if (this._DataArray [i] [q].Equals (_data)) {
					return this._AllKey [q];					
				}
			}
		}
		// Falls through to an empty string when no cell equals _data, null included.
		return "";
	}
	public override string get (int num, string typeName)
	{
		int typeNum = getTypeNum (typeName);
		// An unknown key yields "-1", the same text as many cells.
		if (typeNum == -1) {
			return "-1";
		}
		return this._DataArray [num] [typeNum];
	}
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		// get(37, "3") gives "24", parsed to 24f; a row past 38 or a key past the row's width
		// throws IndexOutOfRangeException.
		return float.Parse (str);
	}
}
