/// <summary>
/// Splits a fixed table of 39 pipe-separated text rows into a jagged string array inside the
/// constructor, then serves cells by row number and column key. get translates the key to a column
/// via getTypeNum and returns the text, and getFloat parses the result. Rows are 7 fields long
/// except seven of 8 fields and the last three of 6, 4 and 4.
/// </summary>
public class Level67 : CsvDataParent {
	/// <summary>
	/// The split yields "0" to "6", so each key's text names its own column index.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;		
	private string [] [] _DataArray;
	private string[] _csvDataArray = new string[]{ @"10|10|14|14|14|5|5",
@"5|10|14|14|14|14|5",
@"10|10|14|14|14|14|14",
@"5|10|14|14|14|14|6",
@"10|10|14|14|14|14|14",
@"5|10|14|14|14|14|5",
@"10|10|14|14|14|5|5",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|3|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|3|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"6|3|0|0|0|0",
@"0|0|3|20",
@"666|2000|3000|-1"	
	};
	public Level67 ()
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
		// The width is that of row 0 (7), so the eighth field of 8-field rows is skipped and
		// shorter rows stop at their end.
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
				// The first match in row order wins; "6" is missing from rows 0 to 2 and found at
				// row 3, column 6, so "6" comes back.
				if (this._DataArray [i] [q].Equals (_data)) {
					return this._AllKey [q];					
				}
			}
		}
		// An empty string signals that no cell matched, including when _data is null.
		return "";
	}
	public override string get (int num, string typeName)
	{
		int typeNum = getTypeNum (typeName);
		// An unknown key returns "-1", which many cells also hold.
		if (typeNum == -1) {
			return "-1";
		}
		return this._DataArray [num] [typeNum];
	}
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		// get(37, "3") gives "20", parsed to 20f; an out-of-range row or too wide a key throws
		// IndexOutOfRangeException.
		return float.Parse (str);
	}
}
