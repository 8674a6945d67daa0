/// <summary>
/// A row of a game table; index is the key the table looks rows up by.
/// </summary>
public class TableItem
{
	public int index;
}
