using System.Collections.Generic;

/// <summary>
/// Prices of the packages at the player's location, by package index.
/// </summary>
public class GemPriceTable : Table<GemPriceTable, GemPriceTable.Item>
{
	public class Item : TableItem
	{
		public float value;
	}
}
