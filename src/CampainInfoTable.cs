using System.Collections.Generic;

/// <summary>
/// Campaign and raid maps by map index; introKey is the intro text's key.
/// </summary>
public class CampainInfoTable : Table<CampainInfoTable, CampainInfoTable.Item>
{
	public class Item : TableItem
	{
		public string introKey;
	}
}
