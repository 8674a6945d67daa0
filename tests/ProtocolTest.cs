/*
 * Checks the generated message modules over a real loopback connection: a NetServer starts on a
 * free port, NetClients connect to it, one side gets a module's proxy and the other a stub whose
 * handlers all record into the shared received queue. SendAll calls every proxy message once with
 * sample arguments, Pump drives the clients' frames until as many records have arrived, and each
 * record is compared by message name with what was sent. Peer-to-peer messages go from one client
 * to another in a P2P group.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using Nettention.Proud;
using Xunit;

/// <summary>
/// Every message of each generated module goes from its proxy, over loopback TCP through the
/// network replacement, to the matching stub handler with the same argument values.
/// </summary>
public class ProtocolTest : IDisposable
{
	NetServer server = new NetServer();
	List<NetClient> clients = new List<NetClient>();
	/// <summary>
	/// Handlers enqueue (message name, arguments) here; the concurrent queue lets them do so from
	/// whatever thread runs them.
	/// </summary>
	ConcurrentQueue<KeyValuePair<string, object[]>> received = new ConcurrentQueue<KeyValuePair<string, object[]>>();

	public ProtocolTest()
	{
		server.protocolVersion = GameServer.ProtocolVersion;
		// Port 0 takes a free port, read back through server.Port when clients connect.
		server.Start(0);
	}

	public void Dispose()
	{
		foreach (NetClient c in clients)
			c.Disconnect();
		server.Stop();
	}

	NetClient Connect()
	{
		NetClient client = new NetClient();
		clients.Add(client);
		NetConnectionParam param = new NetConnectionParam();
		param.protocolVersion = GameServer.ProtocolVersion;
		param.serverIP = "127.0.0.1";
		param.serverPort = (ushort)server.Port;
		Assert.True(client.Connect(param));
		// The host id is assigned once the connection is accepted, which only happens while the
		// client's frames run.
		Pump(() => client.LocalHostID != HostID.HostID_None);
		return client;
	}

	void Pump(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		// Only the clients are framed here; waiting stops after 10 seconds, and the final assert
		// turns a timeout into a failure.
		while (!done() && watch.Elapsed.TotalSeconds < 10)
		{
			foreach (NetClient c in clients)
				c.FrameMove();
			Thread.Sleep(2);
		}
		Assert.True(done());
	}

	/// <summary>
	/// Sets every handler of the stub to one that records its arguments.
	/// </summary>
	void Record(RmiStub stub)
	{
		MethodInfo add = typeof(ConcurrentQueue<KeyValuePair<string, object[]>>).GetMethod("Enqueue");
		foreach (FieldInfo f in stub.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
		{
			ParameterExpression[] ps = f.FieldType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
			// The first two parameters, the sender and the RmiContext, are left out and the others
			// boxed, so a handler (HostID, RmiContext, int, string) records its name with [int,
			// string].
			Expression args = Expression.NewArrayInit(typeof(object), ps.Skip(2).Select(p => Expression.Convert(p, typeof(object))));
			Expression entry = Expression.New(typeof(KeyValuePair<string, object[]>).GetConstructors()[0], Expression.Constant(f.Name), args);
			// Returning true tells the stub the message was handled.
			Expression body = Expression.Block(Expression.Call(Expression.Constant(received), add, entry), Expression.Constant(true));
			f.SetValue(stub, Expression.Lambda(f.FieldType, body, ps).Compile());
		}
	}

	/// <summary>
	/// Calls each message of the proxy once, to one host, with sample arguments.
	/// </summary>
	Dictionary<string, object[]> SendAll(RmiProxy proxy, HostID target)
	{
		Dictionary<string, object[]> sent = new Dictionary<string, object[]>();
		int seed = 0;
		foreach (MethodInfo m in proxy.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
		{
			ParameterInfo[] ps = m.GetParameters();
			// Only methods whose first parameters are the target host and an RmiContext are
			// messages; the rest, such as those inherited from object, are skipped.
			if (ps.Length < 2 || ps[0].ParameterType != typeof(HostID) || ps[1].ParameterType != typeof(RmiContext))
				continue;
			// The seed grows by 10 for each argument across all messages, so arguments get
			// different values: the first 10, the second 20, and so on.
			object[] args = ps.Skip(2).Select(p => Samples.Make(p.ParameterType, seed += 10)).ToArray();
			Assert.True((bool)m.Invoke(proxy, new object[] { target, RmiContext.ReliableSend }.Concat(args).ToArray()), m.Name);
			sent.Add(m.Name, args);
		}
		return sent;
	}

	[Theory]
	[InlineData("S2C")]
	[InlineData("C2S")]
	[InlineData("C2C")]
	[InlineData("S2C_PreContact")]
	[InlineData("C2S_PreContact")]
	[InlineData("C2E")]
	[InlineData("E2C")]
	public void EveryMessageArrivesWithItsArguments(string module)
	{
		NetClient client = Connect();
		Dictionary<string, object[]> sent;
		switch (module)
		{
		case "S2C": sent = ToClient(new S2C.Proxy(), new S2C.Stub(), client); break;
		case "S2C_PreContact": sent = ToClient(new S2C_PreContact.Proxy(), new S2C_PreContact.Stub(), client); break;
		case "E2C": sent = ToClient(new E2C.Proxy(), new E2C.Stub(), client); break;
		case "C2S": sent = ToServer(new C2S.Proxy(), new C2S.Stub(), client); break;
		case "C2S_PreContact": sent = ToServer(new C2S_PreContact.Proxy(), new C2S_PreContact.Stub(), client); break;
		case "C2E": sent = ToServer(new C2E.Proxy(), new C2E.Stub(), client); break;
		default:
			// Peer to peer: relayed through the server to the other client of the same group.
			NetClient other = Connect();
			server.CreateP2PGroup(new HostID[] { client.LocalHostID, other.LocalHostID });
			C2C.Stub stub = new C2C.Stub();
			Record(stub);
			other.AttachStub(stub);
			C2C.Proxy proxy = new C2C.Proxy();
			client.AttachProxy(proxy);
			sent = SendAll(proxy, other.LocalHostID);
			break;
		}
		Assert.NotEmpty(sent);
		// Records are looked up by name, so their order of arrival doesn't matter; Content
		// compares the values, not object identity.
		Pump(() => received.Count >= sent.Count);
		Assert.Equal(sent.Count, received.Count);
		foreach (KeyValuePair<string, object[]> r in received)
			Assert.Equal(Samples.Content(sent[r.Key]), Samples.Content(r.Value));
	}

	Dictionary<string, object[]> ToClient(RmiProxy proxy, RmiStub stub, NetClient client)
	{
		Record(stub);
		client.AttachStub(stub);
		server.AttachProxy(proxy);
		return SendAll(proxy, client.LocalHostID);
	}

	Dictionary<string, object[]> ToServer(RmiProxy proxy, RmiStub stub, NetClient client)
	{
		Record(stub);
		server.AttachStub(stub);
		client.AttachProxy(proxy);
		return SendAll(proxy, HostID.HostID_Server);
	}
}
