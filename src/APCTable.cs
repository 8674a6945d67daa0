using System.Collections.Generic;

/// <summary>
/// Computer-driven vehicles; type is the model name.
/// </summary>
public class APCTable : Table<APCTable, APCTable.Item>
{
	public class Item : TableItem
	{
		public string type;
		public float mass;
		public Defined.APCReward reward;
	}

	/// <summary>
	/// Looks a vehicle up by its model name; null when none has it.
	/// </summary>
	public Item GetItem(string type)
	{
		return items.Find(delegate(Item item) {
			return item.type == type;
		});
	}
}
