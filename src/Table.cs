using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A game table: a persistent singleton holding the rows the server sent (PreContact fills items
/// and parents the table under the persistent "Table" object).
/// </summary>
public class Table<TTable, TItem> : MonoBehaviour where TTable : Table<TTable, TItem> where TItem : TableItem
{
	private static Table<TTable, TItem> s_instance = null;

	/// <summary>
	/// Lazily creates a host object on first access, so callers never get null.
	/// </summary>
	public static TTable instance {
		get {
			if(s_instance == null) {
				GameObject go = new GameObject(typeof(TTable).Name);
				s_instance = go.AddComponent<TTable>();
			}
			return (TTable)s_instance;
		}
	}

	public List<TItem> items = new List<TItem>();

	protected virtual void Awake() {
		if (s_instance == null) {
			s_instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if (s_instance != this) {
			Debug.LogError(typeof(TTable).Name + " is singleton");
			Destroy(gameObject);
		}
	}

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
