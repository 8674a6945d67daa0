// Stand-in for the game's server (plain): listens on 127.0.0.1 and answers the client's requests
// from data.json and what it keeps in memory.
using System;
using System.Collections.Generic;
using Nettention.Proud;

/// <summary>
/// The game server stand-in. A connection whose first user-data byte is 100 is a pre-contact one
/// (data set and local data); the others are game connections. All handlers run on the network
/// replacement's dispatcher thread, one at a time. Each area's requests are answered in a part of
/// this class of its own (GameServer.*.cs).
/// </summary>
public partial class GameServer
{
	public const byte PRE_CONTACT = 100;
	public static readonly Guid ProtocolVersion = new Guid("{0x415b171b,0x6159,0x4f4a,{0x84,0x9f,0x19,0x16,0x48,0x74,0x37,0xb9}}");

	/// <summary>
	/// An account, kept in memory while the server runs.
	/// </summary>
	public class User
	{
		public string id;
		public string password;
		public Defined.ServerData data;
		// The active skill its tanks take into a room (data.json; 0: the data set's first).
		public int skill;
		public HostID host = HostID.HostID_None;
	}

	public GameData data;
	public Dictionary<string, User> users = new Dictionary<string, User>();
	// The logged-in account of each game connection.
	public Dictionary<HostID, User> sessions = new Dictionary<HostID, User>();

	NetServer net = new NetServer();
	C2S_PreContact.Stub preReceive = new C2S_PreContact.Stub();
	S2C_PreContact.Proxy preSend = new S2C_PreContact.Proxy();
	C2S.Stub receive = new C2S.Stub();
	S2C.Proxy send = new S2C.Proxy();

	public int Port { get { return net.Port; } }

	public GameServer(GameData data)
	{
		this.data = data;
		foreach (User user in data.users)
			users[user.id] = user;
		net.protocolVersion = ProtocolVersion;
		net.AttachStub(preReceive);
		net.AttachProxy(preSend);
		net.AttachStub(receive);
		net.AttachProxy(send);
		net.ClientJoinHandler = OnClientJoin;
		net.ClientLeaveHandler = OnClientLeave;
		net.ExceptionHandler = (HostID id, Exception e) => Log("exception from " + id + ": " + e);

		preReceive.ReqXMLDataSet = ReqXMLDataSet;
		preReceive.ReqLocalData = ReqLocalData;
		InitTitle();
		InitFactory();
		InitRoom();
		InitMatch();
		InitStage();
	}

	partial void InitTitle();
	partial void InitFactory();
	partial void InitRoom();
	partial void InitMatch();
	partial void InitStage();
	partial void OnUserLeave(HostID client, User user);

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

	/// <summary>
	/// The account logged in on that connection, or null.
	/// </summary>
	User UserOf(HostID client)
	{
		User user;
		return sessions.TryGetValue(client, out user) ? user : null;
	}

	void OnClientJoin(HostID client, ByteArray userData)
	{
		bool preContact = userData.Count > 0 && userData[0] == PRE_CONTACT;
		Log((preContact ? "pre-contact " : "game ") + "connection " + client);
		if (!preContact)
			send.JoinResult(client, RmiContext.ReliableSend, (int)Server.Result.RESULT_OK);
	}

	void OnClientLeave(HostID client)
	{
		Log("connection " + client + " left");
		User user = UserOf(client);
		if (user == null)
			return;
		OnUserLeave(client, user);
		sessions.Remove(client);
		user.host = HostID.HostID_None;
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
