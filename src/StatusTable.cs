using System.Collections.Generic;

/// <summary>
/// Status rows of the data set.
/// </summary>
public class StatusTable : Table<StatusTable, StatusTable.Item>
{
	public class Item : TableItem
	{
		public Defined.Status status;
	}
}
