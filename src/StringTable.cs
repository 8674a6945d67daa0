using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game's texts by key, loaded once from Resources Table/StringTable ("key text" a line, a tab
/// between, \n for a line break). Persistent like the other tables.
/// </summary>
public class StringTable : PersistentSingleton<StringTable>
{
	private Dictionary<string, string> strings = new Dictionary<string, string>();

	protected override void Awake() {
		base.Awake();
		TextAsset text = Resources.Load("Table/StringTable", typeof(TextAsset)) as TextAsset;
		foreach (string line in text.text.Split('\n')) {
			int tab = line.IndexOf('\t');
			if (tab > 0) {
				strings[line.Substring(0, tab)] = line.Substring(tab + 1).TrimEnd('\r').Replace("\\n", "\n");
			}
		}
	}

	/// <summary>
	/// Returns null for an unknown key.
	/// </summary>
	public string GetString(string key) {
		string str;
		return strings.TryGetValue(key, out str) ? str : null;
	}
}
