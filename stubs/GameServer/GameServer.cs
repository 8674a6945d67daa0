// Stand-in for the game's server (plain): listens on 127.0.0.1 and answers the client's requests
// from data.json and what it keeps in memory.
using System;
using Nettention.Proud;

/// <summary>
/// The game server stand-in. A connection whose first user-data byte is 100 is a pre-contact one
/// (data set and local data); the others are game connections. All handlers run on the network
/// replacement's dispatcher thread, one at a time.
/// </summary>
public class GameServer
{
	public const byte PRE_CONTACT = 100;
	public static readonly Guid ProtocolVersion = new Guid("{0x415b171b,0x6159,0x4f4a,{0x84,0x9f,0x19,0x16,0x48,0x74,0x37,0xb9}}");

	public GameData data;

	NetServer net = new NetServer();
	C2S_PreContact.Stub preReceive = new C2S_PreContact.Stub();
	S2C_PreContact.Proxy preSend = new S2C_PreContact.Proxy();

	public int Port { get { return net.Port; } }

	public GameServer(GameData data)
	{
		this.data = data;
		net.protocolVersion = ProtocolVersion;
		net.AttachStub(preReceive);
		net.AttachProxy(preSend);
		net.ClientJoinHandler = OnClientJoin;
		net.ClientLeaveHandler = OnClientLeave;
		net.ExceptionHandler = (HostID id, Exception e) => Log("exception from " + id + ": " + e);

		preReceive.ReqXMLDataSet = ReqXMLDataSet;
		preReceive.ReqLocalData = ReqLocalData;
	}

	/// <summary>
	/// Listens on 127.0.0.1; port 0 takes a free one (see Port).
	/// </summary>
	public void Start(int port)
	{
		net.Start(port);
		Log("listening on 127.0.0.1:" + net.Port);
	}

	public void Stop()
	{
		net.Stop();
	}

	static void Log(string text)
	{
		Console.WriteLine("Server: " + text);
	}

	void OnClientJoin(HostID client, ByteArray userData)
	{
		bool preContact = userData.Count > 0 && userData[0] == PRE_CONTACT;
		Log((preContact ? "pre-contact " : "game ") + "connection " + client);
	}

	void OnClientLeave(HostID client)
	{
		Log("connection " + client + " left");
	}

	bool ReqXMLDataSet(HostID remote, RmiContext rmiContext)
	{
		Log("data set to " + remote);
		preSend.UpdateXMLDataSet(remote, RmiContext.ReliableSend, data.dataSet);
		return true;
	}

	bool ReqLocalData(HostID remote, RmiContext rmiContext, int type)
	{
		Defined.LocalData local;
		if (!data.localData.TryGetValue((Defined.LoactionType)type, out local))
			local = new Defined.LocalData();
		Log("local data " + (Defined.LoactionType)type + " to " + remote);
		preSend.UpdateLocalData(remote, RmiContext.ReliableSend, local);
		return true;
	}
}
