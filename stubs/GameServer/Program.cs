// Stand-in for the game's server (plain): the console program.
using System;
using System.Threading;

/// <summary>
/// dotnet run --project stubs/GameServer -- [--port 4150] [--data path/to/data.json] [--version 1.0.0]
/// (--version: the client version the server requires instead of data.json's)
/// Runs until Ctrl+C or SIGTERM.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		int port = 4150;
		string dataPath = null;
		string version = null;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
			case "--port": port = int.Parse(args[i + 1]); break;
			case "--data": dataPath = args[i + 1]; break;
			case "--version": version = args[i + 1]; break;
			default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		GameData data = GameData.Load(dataPath);
		if (version != null)
		{
			string[] parts = version.Split('.');
			data.version = new Defined.VersionInfo { major = int.Parse(parts[0]), minor = parts.Length > 1 ? int.Parse(parts[1]) : 0, build = parts.Length > 2 ? int.Parse(parts[2]) : 0 };
		}
		GameServer server = new GameServer(data);
		server.Start(port);
		ManualResetEvent stop = new ManualResetEvent(false);
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
		stop.WaitOne();
		server.Stop();
		return 0;
	}
}
