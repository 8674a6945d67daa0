using System.Collections.Generic;

/// <summary>
/// Tanks: model name, rank, size, kill point, bullet and mass.
/// </summary>
public class TankTable : Table<TankTable, TankTable.Item>
{
	public class Item : TableItem
	{
		public string type;
		public Defined.TankRank rank;
		public Defined.ActiveSize size;
		public int point;
		public string bulletType;
		public float mass;
	}

	/// <summary>
	/// Looks a tank up by its model name; null when none has it.
	/// </summary>
	public Item GetItem(string type)
	{
		return items.Find(delegate(Item item) {
			return item.type == type;
		});
	}
}
