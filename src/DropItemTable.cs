using System.Collections.Generic;

/// <summary>
/// Items a destroyed tank drops: a roll from 0 to 99 that falls in a row's rating range of the drop group gives that row's item.
/// </summary>
public class DropItemTable : Table<DropItemTable, DropItemTable.Item>
{
	public class Item : TableItem
	{
		public int group;
		public int ratingFrom;
		public int ratingTo;
		public Defined.DropItemType type;
		public int value;
		public int from;
		public int to;
	}

	/// <summary>
	/// True when the roll falls in the rating range of a row of the group.
	/// </summary>
	public bool IsValidRating(int group, int rating)
	{
		return GetDropItemType(group, rating) != Defined.DropItemType.NONE;
	}

	public Defined.DropItemType GetDropItemType(int group, int rating)
	{
		Item found = items.Find(delegate(Item item) {
			return item.group == group && rating >= item.ratingFrom && rating <= item.ratingTo;
		});
		return found != null ? found.type : Defined.DropItemType.NONE;
	}

	public Item GetItem(Defined.DropItemType type)
	{
		return items.Find(delegate(Item item) {
			return item.type == type;
		});
	}
}
