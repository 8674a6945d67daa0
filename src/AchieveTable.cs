using System.Collections.Generic;

/// <summary>
/// Achievements; type is the name shown in the achievement alarm.
/// </summary>
public class AchieveTable : Table<AchieveTable, AchieveTable.Item>
{
	public class Item : TableItem
	{
		public string type;
	}
}
