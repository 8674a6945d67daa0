using System.Collections.Generic;

/// <summary>
/// Gold a reinforce costs by level.
/// </summary>
public class ReinforcePriceTable : Table<ReinforcePriceTable, ReinforcePriceTable.Item>
{
	public class Item : TableItem
	{
		public int level;
		public int gold;
	}
}
