/// <summary>
/// Splits a fixed table of 39 pipe-separated text rows into a jagged string array during
/// construction and returns cells by row number and column key. get resolves the key to a column
/// index with getTypeNum and returns the stored text; getFloat parses that text. Rows are 7 fields
/// long, except seven 8-field rows and the last three with 6, 4 and 4.
/// </summary>
public class Level69 : CsvDataParent {
	/// <summary>
	/// Splitting gives seven keys, "0" through "6", each equal to its column index.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;		
	private string [] [] _DataArray;
	private string[] _csvDataArray = new string[]{ @"13|5|13|5|13|5|14",
@"14|14|14|14|14|14|5",
@"14|5|14|14|14|14|14",
@"5|14|14|14|14|14|14",
@"14|5|14|14|14|14|14",
@"14|14|14|14|14|14|5",
@"13|5|13|5|13|5|14",
@"-1|-1|-1|-1|-1|-1|-1",
@"1|-1|1|-1|1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"1|-1|1|-1|1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1|-1",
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
@"12|6|3|0|0|0",
@"2|0|3|20",
@"666|2000|3000|-1"	
	};
	public Level69 ()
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
		// Width is fixed by row 0 at 7 fields; 8-field rows lose their last field and shorter rows
		// end early through the second test.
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
				// The first hit in row-major order decides: "14" first appears at row 0, column 6,
				// so "6" is returned.
				if (this._DataArray [i] [q].Equals (_data)) {
					return this._AllKey [q];					
				}
			}
		}
		// An empty string means nothing matched; a null _data also lands here.
		return "";
	}
	public override string get (int num, string typeName)
	{
		int typeNum = getTypeNum (typeName);
		// An unknown key returns "-1", matching the text of many cells.
		if (typeNum == -1) {
			return "-1";
		}
		return this._DataArray [num] [typeNum];
	}
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		// get(37, "0") returns "2", giving 2f; a key beyond a row's width, such as "5" on row 37,
		// throws IndexOutOfRangeException.
		return float.Parse (str);
	}
}
