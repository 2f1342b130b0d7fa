/// <summary>
/// Parses a fixed table of 39 pipe-separated text rows into a jagged string array in the
/// constructor, and serves cells by row number plus a column key. get resolves the key with
/// getTypeNum and returns the raw text, and getFloat converts that text to a number. Most rows have
/// 7 fields; seven have 8, and the final three have 6, 4 and 4.
/// </summary>
public class Level63 : CsvDataParent {
	/// <summary>
	/// After splitting, the keys are "0" to "6", and a key's position matches the column it names.
	/// </summary>
	private const string _csvAllKey = "0|1|2|3|4|5|6";
	private string[] _AllKey;		
	private string [] [] _DataArray;
	private string[] _csvDataArray = new string[]{ @"14|14|11|2|14|14|11",
@"11|14|-1|3|11|14|14",
@"14|14|11|0|14|14|11",
@"11|14|-1|0|11|14|14",
@"14|14|11|0|14|14|11",
@"11|14|-1|3|11|14|14",
@"14|14|11|2|14|14|11",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|1|-1|-1|-1|-1",
@"-1|-1|1|1|-1|-1|-1|-1",
@"-1|-1|1|1|-1|-1|-1|-1",
@"-1|-1|1|1|-1|-1|-1|-1",
@"-1|-1|1|1|-1|-1|-1|-1",
@"-1|-1|1|1|-1|-1|-1|-1",
@"-1|-1|1|1|-1|-1|-1|-1",
@"-1|-1|1|1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"-1|-1|-1|-1|-1|-1|-1",
@"0|0|-1|-1|-1|-1|-1",
@"-1|0|-1|-1|-1|-1|-1",
@"0|0|-1|-1|-1|-1|-1",
@"-1|0|-1|-1|-1|-1|-1",
@"0|0|-1|-1|-1|-1|-1",
@"-1|0|-1|-1|-1|-1|-1",
@"0|0|-1|-1|-1|-1|-1",
@"13|11|0|0|2|0",
@"0|0|3|21",
@"666|2000|3000|-1"	
	};
	public Level63 ()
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
		// Row 0 sets the width at 7, so the last field of each 8-field row is not visited, while
		// shorter rows end early through the second condition.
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
				// The scan runs row by row, left to right; "2" first appears at row 0, column 3,
				// so the result is "3".
				if (this._DataArray [i] [q].Equals (_data)) {
					return this._AllKey [q];					
				}
			}
		}
		// Reached when nothing matches, which includes a null _data because string.Equals with
		// null is false.
		return "";
	}
	public override string get (int num, string typeName)
	{
		int typeNum = getTypeNum (typeName);
		// "-1" stands for an unknown key, and the same text also fills many cells.
		if (typeNum == -1) {
			return "-1";
		}
		return this._DataArray [num] [typeNum];
	}
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		// get(38, "2") returns "3000", giving 3000f; a key beyond a row's width, such as "5" on
		// row 38, throws.
		return float.Parse (str);
	}
}
