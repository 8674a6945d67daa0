// The start: a console program that does the engine's part: it loads the first scene, runs frames
// at 30 a second of real time and turns each line of standard input into what the engine would do.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// dotnet run --project example -- [--server 127.0.0.1] [--port 4150]
/// Commands, one a line: wait &lt;seconds&gt;, send &lt;path&gt; &lt;method&gt; [arg], type &lt;path&gt; &lt;text&gt;,
/// toggle &lt;path&gt; &lt;true/false&gt;, key &lt;KeyCode&gt;, touch &lt;path&gt; &lt;other path&gt;,
/// place &lt;path&gt; &lt;x&gt; &lt;z&gt;, screen, quit.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		string server = "127.0.0.1";
		ushort port = 4150;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
			case "--server": server = args[i + 1]; break;
			case "--port": port = ushort.Parse(args[i + 1]); break;
			default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		// The game connects to the address in Shared; the settings point it at the server to use.
		Shared.serverIP = server;
		Shared.serverPort = port;

		Scenes.Register();
		Host.realTime = true;
		Host.LoadScene(Scenes.First);

		BlockingCollection<string> commands = new BlockingCollection<string>();
		new Thread(() =>
		{
			string line;
			while ((line = Console.In.ReadLine()) != null)
				commands.Add(line);
			commands.CompleteAdding();
		}) { IsBackground = true }.Start();

		float waitUntil = 0;
		while (!Host.quitRequested)
		{
			Host.Frame();
			if (Time.time < waitUntil)
				continue;
			string command;
			if (commands.TryTake(out command))
			{
				string[] words = command.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				if (words[0] == "quit")
					break;
				if (words[0] == "wait")
					waitUntil = Time.time + float.Parse(words[1], CultureInfo.InvariantCulture);
				else
					Run(words);
			}
			else if (commands.IsCompleted)
				break;
		}
		return 0;
	}

	/// <summary>
	/// One command; paths are object names from a scene root joined by '/'.
	/// </summary>
	static void Run(string[] words)
	{
		GameObject go = words.Length > 1 ? Host.Find(words[1]) : null;
		switch (words[0])
		{
		case "screen":
			Screen();
			return;
		case "key":
			Host.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			return;
		}
		if (go == null)
		{
			Console.WriteLine("no active object at " + (words.Length > 1 ? words[1] : "?"));
			return;
		}
		switch (words[0])
		{
		case "send":
			if (words.Length < 3)
				break;
			string[] call = words[2].Split(new[] { ' ' }, 2);
			if (call.Length > 1)
				go.SendMessage(call[0], Argument(call[1]));
			else
				go.SendMessage(call[0]);
			return;
		case "type":
			UIInput input = go.GetComponent<UIInput>();
			input.value = words.Length > 2 ? words[2] : string.Empty;
			UIInput.current = input;
			return;
		case "toggle":
			UIToggle toggle = go.GetComponent<UIToggle>();
			toggle.value = bool.Parse(words[2]);
			UIToggle.current = toggle;
			return;
		case "place":
			// Moves a body to x z on the ground as the engine's physics would (no tank mover in src).
			string[] at = words.Length > 2 ? words[2].Split(' ') : new string[0];
			if (at.Length < 2)
				break;
			go.transform.position = new Vector3(float.Parse(at[0], CultureInfo.InvariantCulture), go.transform.position.y, float.Parse(at[1], CultureInfo.InvariantCulture));
			return;
		case "touch":
			GameObject other = Host.Find(words[2]);
			if (other == null)
				Console.WriteLine("no active object at " + words[2]);
			else
				Host.Touch(go, other);
			return;
		}
		Console.WriteLine("unknown command: " + string.Join(" ", words));
	}

	/// <summary>
	/// A handler's argument as the UI would pass it: a whole number, a decimal number, a bool, a guid,
	/// @path for the UIWidget of the active object there (or, with no object there, the prefab of that
	/// resource path), or text.
	/// </summary>
	static object Argument(string text)
	{
		GameObject widget = text.StartsWith("@") ? Host.Find(text.Substring(1)) : null;
		if (widget != null && widget.GetComponent<UIWidget>() != null)
			return widget.GetComponent<UIWidget>();
		// A prefab, as the editor hands one to a handler (the turret's shell for Fire).
		if (text.StartsWith("@") && widget == null)
			return Resources.Load(text.Substring(1), typeof(GameObject));
		int i;
		float f;
		bool b;
		System.Guid g;
		if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
			return i;
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
			return f;
		if (bool.TryParse(text, out b))
			return b;
		if (System.Guid.TryParse(text, out g))
			return g;
		return text;
	}

	/// <summary>
	/// What is shown: each active object's path with its label text, sprite, input value, toggle
	/// state, slider value, and a body's place.
	/// </summary>
	static void Screen()
	{
		StringBuilder sb = new StringBuilder("--- screen ---\n");
		foreach (GameObject go in Host.ActiveObjects())
		{
			sb.Append(Host.PathOf(go));
			UILabel label = go.GetComponent<UILabel>();
			UISprite sprite = go.GetComponent<UISprite>();
			UIInput input = go.GetComponent<UIInput>();
			UIToggle toggle = go.GetComponent<UIToggle>();
			UITextList list = go.GetComponent<UITextList>();
			UISlider slider = go.GetComponent<UISlider>();
			if (label != null)
				sb.Append(" label=\"").Append(label.text).Append('"');
			if (sprite != null)
				sb.Append(" sprite=").Append(sprite.spriteName);
			if (input != null)
				sb.Append(" input=\"").Append(input.value).Append('"');
			if (toggle != null)
				sb.Append(" toggle=").Append(toggle.value);
			if (list != null)
				sb.Append(" lines=\"").Append(string.Join(" | ", list.lines)).Append('"');
			if (slider != null)
				sb.Append(" slider=").Append(slider.value.ToString("0.00", CultureInfo.InvariantCulture));
			// Where a tank (a body) stands on the map.
			if (go.GetComponent<Rigidbody>() != null)
				sb.Append(" at=").Append(go.transform.position.ToString());
			sb.Append('\n');
		}
		Console.Write(sb.Append("--- end ---\n").ToString());
	}
}
