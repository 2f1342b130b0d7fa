/// <summary>
/// Turns a fixed table of 39 pipe-separated text rows into a jagged string array once, in the
/// constructor, and looks up cells by row number and column key. get uses getTypeNum to turn the
/// key into a column index and returns the text, which getFloat parses. Rows are 7 fields wide
/// except seven with 8 fields and the final three with 6, 4 and 4.
/// </summary>
public class Level68 : CsvDataParent {
	/// <summary>
	/// Keys "0" to "6" result from the split, each equal to its column's index.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;		
	private string [] [] _DataArray;
	private string[] _csvDataArray = new string[]{ @"5|13|14|14|14|14|14",
@"13|14|14|14|14|14|14",
@"14|14|13|13|13|14|14",
@"14|14|13|5|13|14|14",
@"14|14|13|13|13|14|14",
@"13|14|14|14|14|14|14",
@"5|13|14|14|14|14|14",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|2|-1|-1|-1|-1|-1",
@"2|-1|1|1|1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"2|-1|1|1|1|-1|-1",
@"-1|2|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|2|-1|-1|-1|-1|-1",
@"-1|2|-1|-1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|1|-1|-1",
@"-1|-1|1|-1|-1|1|-1|-1",
@"-1|-1|1|-1|-1|1|-1|-1",
@"-1|2|-1|-1|-1|-1|-1|-1",
@"-1|-1|2|-1|-1|-1|-1|-1",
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
@"12|12|1|0|2|0",
@"0|0|3|25",
@"666|2000|3000|-1"	
	};
	public Level68 ()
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
		// Row 0's 7 fields cap the width, so 8-field rows are cut short and shorter rows stop
		// through the second condition.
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
				// Searches row by row from the left; "13" first appears at row 0, column 1, so "1"
				// is returned.
				if (this._DataArray [i] [q].Equals (_data)) {
					return this._AllKey [q];					
				}
			}
		}
		// Reached when no cell matches, a null _data included.
		return "";
	}
	public override string get (int num, string typeName)
	{
		int typeNum = getTypeNum (typeName);
		// An unknown key gives "-1", the same text many cells carry.
		if (typeNum == -1) {
			return "-1";
		}
		return this._DataArray [num] [typeNum];
	}
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		// get(37, "3") returns "25", parsed as 25f; get(37, "5") throws since row 37 has only 4
		// fields.
		return float.Parse (str);
	}
}
