/// <summary>
/// Turns a fixed table of 39 pipe-separated text rows into a jagged string array during
/// construction, then answers lookups by row number and column key. get maps the key to a column
/// index via getTypeNum and returns the stored text; getFloat parses that same text into a float.
/// Rows are 7 fields wide except seven 8-field rows and the last three rows of 6, 4 and 4 fields.
/// </summary>
public class Level64 : CsvDataParent {
	/// <summary>
	/// The split yields seven keys, "0" to "6", each naming the column with the same index.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;		
	private string [] [] _DataArray;
	private string[] _csvDataArray = new string[]{ @"14|14|14|14|14|5|14",
@"14|14|5|14|14|14|14",
@"14|14|14|14|14|14|14",
@"14|14|14|14|14|14|14",
@"14|14|14|14|14|14|14",
@"14|14|5|14|14|14|14",
@"14|14|14|14|14|5|14",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|3|-1|-1|-1|-1|-1|-1",
@"-1|3|-1|-1|-1|-1|-1|-1",
@"-1|3|-1|-1|-1|-1|-1|-1",
@"-1|3|-1|-1|-1|-1|-1|-1",
@"-1|3|-1|-1|-1|-1|-1|-1",
@"-1|3|-1|-1|-1|-1|-1|-1",
@"-1|3|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"0|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"0|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"0|-1|-1|-1|-1|-1|-1",
@"13|3|3|0|0|0",
@"2|0|3|20",
@"666|2000|2500|-1"	
	};
	public Level64 ()
	{
		this._AllKey = _csvAllKey.Split('|');
		int _rowCount = this._csvDataArray.Length;
		// The outer array is sized to the 39 rows; each inner array takes its row's own field
		// count.
		this._DataArray = new string[_rowCount] [];
		for (int i = 0; i < _rowCount; i++) {
			this._DataArray [i] = this._csvDataArray [i].Split ('|');
		}
	}
	public override void print ()
	{
		int _rowCount = this._DataArray.Length;
		// Row 0's 7 fields set the limit, so 8-field rows show only 7 and shorter rows stop at
		// their end.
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
				// The first match in row-major order wins; "5" is first met at row 0, column 5,
				// returning "5".
				if (this._DataArray [i] [q].Equals (_data)) {
					return this._AllKey [q];					
				}
			}
		}
		// An empty string means no cell matched.
		return "";
	}
	public override string get (int num, string typeName)
	{
		int typeNum = getTypeNum (typeName);
		// An unknown key gives "-1", which is also common cell text.
		if (typeNum == -1) {
			return "-1";
		}
		return this._DataArray [num] [typeNum];
	}
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		// get(38, "2") yields "2500", so 2500f; get(37, "0") yields "2", so 2f.
		return float.Parse (str);
	}
}
