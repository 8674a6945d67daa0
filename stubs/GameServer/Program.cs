// Stand-in for the game's server (plain): the console program.
using System;
using System.Threading;

/// <summary>
/// dotnet run --project stubs/GameServer -- [--port 4150] [--data path/to/data.json]
/// Runs until Ctrl+C or SIGTERM.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		int port = 4150;
		string dataPath = null;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
			case "--port": port = int.Parse(args[i + 1]); break;
			case "--data": dataPath = args[i + 1]; break;
			default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		GameServer server = new GameServer(GameData.Load(dataPath));
		server.Start(port);
		ManualResetEvent stop = new ManualResetEvent(false);
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
		stop.WaitOne();
		server.Stop();
		return 0;
	}
}
