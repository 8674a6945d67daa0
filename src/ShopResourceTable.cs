using System.Collections.Generic;

/// <summary>
/// Shop items: what they sell, how much and the price.
/// </summary>
public class ShopResourceTable : Table<ShopResourceTable, ShopResourceTable.Item>
{
	public class Item : TableItem
	{
		public Defined.ShopResourcePage page;
		public int value;
		public Defined.ShopResourcePriceType priceType;
		public int price;
	}
}
