using System.Collections.Generic;

/// <summary>
/// Base status of each tank, by the tank's index.
/// </summary>
public class TankStatusTable : Table<TankStatusTable, TankStatusTable.Item>
{
	public class Item : TableItem
	{
		public Defined.Status status;
	}
}
