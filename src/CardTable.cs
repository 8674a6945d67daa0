using System.Collections.Generic;

/// <summary>
/// Crew cards; nation is a NationTable index.
/// </summary>
public class CardTable : Table<CardTable, CardTable.Item>
{
	public class Item : TableItem
	{
		public string type;
		public string sex;
		public int nation;
	}

	/// <summary>
	/// Looks a card up by its type name; null when none has it.
	/// </summary>
	public Item GetItem(string type)
	{
		return items.Find(delegate(Item item) {
			return item.type == type;
		});
	}
}
