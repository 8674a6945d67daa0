using System.Collections.Generic;

/// <summary>
/// What one reinforce level of a part adds to a tank's status; index is the tank's index.
/// </summary>
public class ReinforceTable : Table<ReinforceTable, ReinforceTable.Item>
{
	public class Item : TableItem
	{
		public int part;
		public Defined.Status status;
	}

	/// <summary>
	/// Returns null when the tank has no row for that part.
	/// </summary>
	public Defined.Status GetStatus(int tankIndex, int part)
	{
		Item found = items.Find(delegate(Item item) {
			return item.index == tankIndex && item.part == part;
		});
		return found != null ? found.status : null;
	}
}
