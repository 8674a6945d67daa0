using System.Collections.Generic;

/// <summary>
/// Reinforce parts of a tank; type is the part ReinforceTable is keyed by.
/// </summary>
public class ReinforcePartTable : Table<ReinforcePartTable, ReinforcePartTable.Item>
{
	public class Item : TableItem
	{
		public int type;
	}
}
