using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: the game server stand-in in-process on a free loopback port, and a
/// fresh engine with the game's scenes, its preferences in a temporary folder, pointed at that
/// server.
/// </summary>
public class Game : IDisposable
{
	public GameServer server;
	public StringWriter log = new StringWriter();
	TextWriter console;

	public Game(bool startServer = true)
	{
		console = Console.Out;
		Console.SetOut(log);
		Host.Reset();
		Host.prefsFolder = Directory.CreateTempSubdirectory("prefs").FullName;
		// A new device: SaveData loads again from the empty preferences.
		typeof(SaveData).GetField("s_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Scenes.Register();
		if (startServer)
		{
			server = new GameServer(GameData.Load());
			server.Start(0);
			Shared.serverPort = (ushort)server.Port;
		}
		Shared.serverIP = "127.0.0.1";
	}

	/// <summary>
	/// Runs frames until the condition holds, failing the test after ten seconds.
	/// </summary>
	public void RunUntil(Func<bool> condition, string what)
	{
		Assert.True(Host.RunUntil(condition, 10), "timed out waiting for " + what + "\n" + log);
	}

	/// <summary>
	/// Logs that account in by e-mail from the first scene, then goes on from the title as
	/// NextAction leads until the condition holds.
	/// </summary>
	public void LogIn(string id, string password, Func<bool> until, string what)
	{
		Host.LoadScene(Scenes.First);
		RunUntil(() => TitleCommand.instance != null, "the title scene");
		Host.Frame();
		TitleCommand title = TitleCommand.instance;
		title.OnBtnEvrenixLogin();
		title.ui.loginEvrenix.id.value = id;
		title.ui.loginEvrenix.password.value = password;
		title.OnLogin();
		RunUntil(() => Server.instance.IsComplete(), "the login");
		RunUntil(() =>
		{
			if (TitleCommand.instance != null)
				title.NextAction();
			return until();
		}, what);
	}

	/// <summary>
	/// The veteran in the factory.
	/// </summary>
	public FactoryUICommand ToFactory()
	{
		LogIn("veteran@example.com", "secret", () => FactoryUICommand.instance != null, "the factory");
		Host.Frame();
		return FactoryUICommand.instance;
	}

	public void Dispose()
	{
		Host.Reset();
		if (server != null)
			server.Stop();
		Console.SetOut(console);
	}
}

/// <summary>
/// Sample values of any type the messages carry, every field filled, and a comparison by content.
/// </summary>
public static class Samples
{
	public static object Make(Type t, int seed)
	{
		if (t == typeof(int)) return seed;
		if (t == typeof(short)) return (short)seed;
		if (t == typeof(long)) return seed * 100000L;
		if (t == typeof(byte)) return (byte)seed;
		if (t == typeof(bool)) return (seed / 10) % 2 == 1;
		if (t == typeof(float)) return seed + 0.5f;
		if (t == typeof(string)) return "text" + seed;
		if (t == typeof(Guid)) return new Guid(seed, 1, 2, new byte[8]);
		if (t == typeof(Vector3)) return new Vector3(seed, seed + 1, seed + 2);
		if (t.IsEnum)
		{
			Array values = Enum.GetValues(t);
			return values.GetValue(seed % values.Length);
		}
		if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
		{
			IList list = (IList)Activator.CreateInstance(t);
			list.Add(Make(t.GetGenericArguments()[0], seed + 1));
			list.Add(Make(t.GetGenericArguments()[0], seed + 2));
			return list;
		}
		if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
		{
			IDictionary dict = (IDictionary)Activator.CreateInstance(t);
			dict[Make(t.GetGenericArguments()[0], seed + 1)] = Make(t.GetGenericArguments()[1], seed + 2);
			return dict;
		}
		object o = Activator.CreateInstance(t);
		int i = 0;
		foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (!typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType))
				f.SetValue(o, Make(f.FieldType, seed + ++i));
		}
		return o;
	}

	/// <summary>
	/// The values of the public fields, recursively, lists and dictionaries item by item.
	/// </summary>
	public static string Content(object o)
	{
		if (o == null)
			return "null";
		Type t = o.GetType();
		if (t.IsPrimitive || t.IsEnum || o is string || o is Guid)
			return o.ToString();
		if (o is IDictionary)
			return "{" + string.Join(",", ((IDictionary)o).Keys.Cast<object>().Select(k => Content(k) + ":" + Content(((IDictionary)o)[k]))) + "}";
		if (o is IEnumerable)
			return "[" + string.Join(",", ((IEnumerable)o).Cast<object>().Select(Content)) + "]";
		return t.Name + "(" + string.Join(",", t.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Content(f.GetValue(o)))) + ")";
	}
}

/// <summary>
/// A second player driven through the game's own C2S proxy and S2C stub, without an engine.
/// </summary>
internal class RawClient : IDisposable
{
	public Nettention.Proud.NetClient net = new Nettention.Proud.NetClient();
	public C2S.Proxy send = new C2S.Proxy();
	public S2C.Stub receive = new S2C.Stub();
	public int? loginResult;

	public RawClient(int port)
	{
		net.AttachProxy(send);
		net.AttachStub(receive);
		receive.LoginResult = (remote, context, result) => { loginResult = result; return true; };
		Nettention.Proud.NetConnectionParam param = new Nettention.Proud.NetConnectionParam();
		param.protocolVersion = GameServer.ProtocolVersion;
		param.serverIP = "127.0.0.1";
		param.serverPort = (ushort)port;
		net.Connect(param);
		WaitFor(() => net.LocalHostID != Nettention.Proud.HostID.HostID_None);
	}

	public void WaitFor(Func<bool> condition)
	{
		System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
		while (!condition() && watch.Elapsed.TotalSeconds < 10)
		{
			net.FrameMove();
			System.Threading.Thread.Sleep(2);
		}
		Assert.True(condition());
	}

	public void Dispose()
	{
		net.Disconnect();
	}
}
