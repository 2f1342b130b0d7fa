/// <summary>
/// Reads a fixed table of 39 pipe-separated text rows into a jagged string array once, at
/// construction, and returns cells by row number and column key. get finds the column through
/// getTypeNum and returns the cell text unchanged, which getFloat then parses. Seven rows have 8
/// fields, the last three have 6, 4 and 4, and the rest have 7.
/// </summary>
public class Level66 : CsvDataParent {
	/// <summary>
	/// The keys after splitting are "0" through "6", matching their own column positions.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;		
	private string [] [] _DataArray;
	private string[] _csvDataArray = new string[]{ @"14|14|14|14|14|14|14",
@"14|10|14|14|14|10|14",
@"14|14|14|14|14|14|0",
@"14|14|14|14|14|14|0",
@"14|14|14|14|14|14|0",
@"14|10|14|14|14|10|14",
@"14|14|14|14|14|14|14",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|0|0|0|-1|-1",
@"-1|3|-1|1|-1|3|-1",
@"-1|-1|1|3|1|-1|-1",
@"-1|-1|1|3|1|-1|-1",
@"-1|3|-1|1|-1|3|-1",
@"-1|-1|0|0|0|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|3|-1|-1|3|-1|-1",
@"-1|0|-1|1|1|-1|0|-1",
@"-1|0|1|-1|-1|1|0|-1",
@"-1|0|-1|1|1|-1|0|-1",
@"-1|-1|3|-1|-1|3|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|0|-1|-1|-1|0|-1",
@"-1|-1|-1|0|-1|-1|-1",
@"-1|-1|0|0|0|-1|-1",
@"-1|-1|-1|0|-1|-1|-1",
@"-1|0|-1|-1|-1|0|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"5|9|1|0|2|0",
@"3|0|3|24",
@"666|2000|3000|-1"	
	};
	public Level66 ()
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
		// Row 0 has 7 fields, so that is the cap; 8-field rows lose their last field and shorter
		// rows end early.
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
				// Row-major search: "0" does not appear in rows 0 or 1 and is first found at row
				// 2, column 6, so "6" is returned.
				if (this._DataArray [i] [q].Equals (_data)) {
					return this._AllKey [q];					
				}
			}
		}
		// No match, or a null _data, returns an empty string.
		return "";
	}
	public override string get (int num, string typeName)
	{
		int typeNum = getTypeNum (typeName);
		// "-1" for an unknown key is the same text many cells hold.
		if (typeNum == -1) {
			return "-1";
		}
		return this._DataArray [num] [typeNum];
	}
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		// get(37, "0") returns "3", parsed as 3f; get(37, "5") throws because row 37 has 4 fields.
		return float.Parse (str);
	}
}
