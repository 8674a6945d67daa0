using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The centre message lines of the battle screen. Each line stays for its own seconds; the newest
/// is at the bottom and gives the colour.
/// </summary>
public class UIInterfaceOutput : MonoBehaviour
{
	class Line
	{
		public string text;
		public Color color;
		public float endTime;
	}

	public UILabel label;

	private List<Line> lines = new List<Line>();

	public void Add(string text, Color color, float seconds)
	{
		Line line = new Line();
		line.text = text;
		line.color = color;
		line.endTime = Time.time + seconds;
		lines.Add(line);

		Refresh();
	}

	void Update()
	{
		if (lines.RemoveAll((Line line) => { return line.endTime <= Time.time; }) > 0)
			Refresh();
	}

	void Refresh()
	{
		if (lines.Count == 0)
		{
			NGUITools.SetActive(label.gameObject, false);
			return;
		}

		string[] texts = new string[lines.Count];
		for (int index = 0; index < lines.Count; index++)
			texts[index] = lines[index].text;

		label.text = string.Join("\n", texts);
		label.color = lines[lines.Count - 1].color;
		NGUITools.SetActive(label.gameObject, true);
	}
}
