using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A game table: a persistent singleton holding the rows the server sent (PreContact fills items
/// and parents the table under the persistent "Table" object).
/// </summary>
public class Table<TTable, TItem> : PersistentSingleton<TTable> where TTable : Table<TTable, TItem> where TItem : TableItem
{
	public List<TItem> items = new List<TItem>();

	/// <summary>
	/// Returns null when no row has that index.
	/// </summary>
	public TItem GetItem(int index) {
		return items.Find(delegate(TItem item) {
			return item.index == index;
		});
	}

	public void SortByIndex() {
		items.Sort(delegate(TItem a, TItem b) {
			return a.index.CompareTo(b.index);
		});
	}
}
