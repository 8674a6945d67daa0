using System.Collections.Generic;

/// <summary>
/// Maps; type is the map's name key in the string table.
/// </summary>
public class MapTable : Table<MapTable, MapTable.Item>
{
	public class Item : TableItem
	{
		public string type;
	}
}
