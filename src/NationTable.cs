using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Nations of the crew cards, loaded from the game's own resources.
/// </summary>
public class NationTable : Table<NationTable, NationTable.Item>
{
	public class Item : TableItem
	{
		public string abbreviation;
	}

	/// <summary>
	/// Rows come from Resources Table/NationTable: "index abbreviation" a line.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		TextAsset text = Resources.Load("Table/NationTable", typeof(TextAsset)) as TextAsset;
		foreach (string line in text.text.Split('\n'))
		{
			string[] cols = line.Trim().Split('\t');
			if (cols.Length == 2)
			{
				Item item = new Item();
				item.index = int.Parse(cols[0]);
				item.abbreviation = cols[1];
				items.Add(item);
			}
		}
	}
}
