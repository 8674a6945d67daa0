using System.Collections.Generic;

/// <summary>
/// Daily login rewards by day.
/// </summary>
public class DailyRewardTable : Table<DailyRewardTable, DailyRewardTable.Item>
{
	public class Item : TableItem
	{
		public int value;
	}
}
