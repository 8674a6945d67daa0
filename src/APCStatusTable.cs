using System.Collections.Generic;

/// <summary>
/// Status of each vehicle by its index and rank.
/// </summary>
public class APCStatusTable : Table<APCStatusTable, APCStatusTable.Item>
{
	public class Item : TableItem
	{
		public Defined.TankRank rank;
		public Defined.Status status;
	}

	/// <summary>
	/// Returns a copy, because buffs change a tank's status.
	/// </summary>
	public Defined.Status GetStatus(int apcIndex, Defined.TankRank rank)
	{
		Item found = items.Find(delegate(Item item) {
			return item.index == apcIndex && item.rank == rank;
		});
		return found != null ? found.status.Copy() : null;
	}
}
