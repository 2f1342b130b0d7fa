/// <summary>
/// Splits a fixed table of 39 pipe-separated text rows into a jagged string array, once, in the
/// constructor; cells are then read by row number and column key. get turns the key into a column
/// index through getTypeNum and returns the cell text, which getFloat parses. Rows hold 7 fields,
/// except seven rows with 8 and the last three with 6, 4 and 4.
/// </summary>
public class Level62 : CsvDataParent {
	/// <summary>
	/// Splitting gives the keys "0" through "6", so each key's text equals its column index.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;		
	private string [] [] _DataArray;
	private string[] _csvDataArray = new string[]{ @"14|14|14|0|0|0|5",
@"14|14|-1|11|3|3|3",
@"14|14|14|11|7|3|3",
@"14|14|14|14|-1|11|14",
@"14|11|14|14|14|11|7",
@"11|14|11|14|14|14|14",
@"7|11|14|11|14|14|5",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|3|3|3|3|1|3",
@"-1|-1|-1|-1|1|-1|-1",
@"-1|-1|-1|3|3|3|3",
@"-1|3|-1|-1|-1|-1|-1",
@"-1|-1|3|-1|-1|3|3",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|3|-1|3|-1|1|-1|-1",
@"-1|3|-1|-1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|3|-1|-1",
@"-1|-1|-1|3|-1|-1|-1|-1",
@"-1|-1|-1|1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"7|3|4|0|2|0",
@"0|0|3|28",
@"666|2000|3000|-1"	
	};
	public Level62 ()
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
		// Width comes from row 0 (7 fields), so 8-field rows lose their last field here; the
		// second test stops shorter rows at their own end.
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
				// The first match in row order wins: "5" is first found at row 0, column 6, so "6"
				// is returned.
				if (this._DataArray [i] [q].Equals (_data)) {
					return this._AllKey [q];					
				}
			}
		}
		// No matching cell, or a null _data, ends here with an empty string.
		return "";
	}
	public override string get (int num, string typeName)
	{
		int typeNum = getTypeNum (typeName);
		// An unknown key returns "-1", the same text many cells hold, so the two cases look alike
		// to a caller.
		if (typeNum == -1) {
			return "-1";
		}
		return this._DataArray [num] [typeNum];
	}
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		// get(37, "3") gives "28", parsed as 28f; get(37, "5") throws IndexOutOfRangeException
		// because row 37 has only 4 fields.
		return float.Parse (str);
	}
}
