// Working replacement for the networking library's server: listens on loopback, joins clients,
// runs stubs and handlers on one dispatcher thread, keeps P2P groups and relays between clients.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	public class NetServer : NetCore
	{
		public delegate void ClientJoinDelegate(HostID clientHostID, ByteArray userData);
		public delegate void ClientLeaveDelegate(HostID clientHostID);

		public ClientJoinDelegate ClientJoinHandler;
		public ClientLeaveDelegate ClientLeaveHandler;

		// Clients presenting another version are refused with ErrorType_ProtocolVersionMismatch.
		public Guid protocolVersion;

		sealed class Client
		{
			public HostID id;
			public Connection conn;
		}

		readonly object sync = new object();
		readonly long clockBase = PreciseCurrentTime.GetTimeMs();
		readonly Dictionary<HostID, Client> clients = new Dictionary<HostID, Client>();
		readonly Dictionary<HostID, List<HostID>> groups = new Dictionary<HostID, List<HostID>>();
		readonly HashSet<Connection> connections = new HashSet<Connection>();
		int nextHostID = (int)HostID.HostID_Server + 1;
		TcpListener listener;
		BlockingCollection<Action> work;
		Thread dispatcher;
		volatile bool running;

		public int Port { get; private set; }

		// The server clock; clients' ServerTimeMs follows it.
		public long TimeMs => PreciseCurrentTime.GetTimeMs() - clockBase;

		// Listens on 127.0.0.1 (port 0 picks a free port, see Port).
		public void Start(int port)
		{
			lock (sync)
			{
				if (running)
					throw new InvalidOperationException("server already started");
				// Only the loopback address is bound, so just clients on the same machine can
				// connect, unlike the library's server, which accepts clients from other machines.
				listener = new TcpListener(IPAddress.Loopback, port);
				listener.Start();
				Port = ((IPEndPoint)listener.LocalEndpoint).Port;
				work = new BlockingCollection<Action>();
				running = true;
				BlockingCollection<Action> queue = work;
				TcpListener l = listener;
				dispatcher = new Thread(() => Dispatch(queue)) { IsBackground = true, Name = "NetServer dispatcher" };
				dispatcher.Start();
				new Thread(() => Accept(l)) { IsBackground = true, Name = "NetServer accept" }.Start();
			}
		}

		// Closes the listener and every connection; clients get LeaveServer.
		public void Stop()
		{
			Thread d;
			lock (sync)
			{
				if (!running)
					return;
				running = false;
				listener.Stop();
				foreach (Connection c in connections)
					c.Close();
				connections.Clear();
				clients.Clear();
				groups.Clear();
				work.CompleteAdding();
				d = dispatcher;
			}
			if (Thread.CurrentThread != d)
				d.Join();
		}

		public HostID CreateP2PGroup(HostID[] members)
		{
			lock (sync)
			{
				HostID group = (HostID)nextHostID++;
				List<HostID> list = new List<HostID>();
				foreach (HostID m in members ?? Array.Empty<HostID>())
					if (clients.ContainsKey(m) && !list.Contains(m))
						list.Add(m);
				groups[group] = list;
				foreach (HostID to in list)
					foreach (HostID x in list)
						Notify(to, FrameKind.MemberJoin, x, group, list.Count);
				return group;
			}
		}

		public bool JoinP2PGroup(HostID member, HostID group)
		{
			lock (sync)
			{
				if (!groups.TryGetValue(group, out List<HostID> list) || !clients.ContainsKey(member) || list.Contains(member))
					return false;
				list.Add(member);
				foreach (HostID x in list)
					Notify(member, FrameKind.MemberJoin, x, group, list.Count);
				foreach (HostID x in list)
					if (x != member)
						Notify(x, FrameKind.MemberJoin, member, group, list.Count);
				return true;
			}
		}

		public bool LeaveP2PGroup(HostID member, HostID group)
		{
			lock (sync)
				return RemoveMember(member, group);
		}

		public bool DestroyP2PGroup(HostID group)
		{
			lock (sync)
			{
				if (!groups.Remove(group, out List<HostID> list))
					return false;
				foreach (HostID to in list)
					foreach (HostID x in list)
						Notify(to, FrameKind.MemberLeave, x, group, 0);
				return true;
			}
		}

		// Server proxy sends: a group reaches every member, a client that client.
		internal override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			lock (sync)
			{
				if (!running)
					return false;
				bool all = Resolve(HostID.HostID_Server, remotes, out List<Client> targets, out bool toServer);
				if (toServer)
					all = false;
				Message frame = RmiFrame(HostID.HostID_Server, false, msg);
				foreach (Client c in targets)
					c.conn.Send(frame);
				return all;
			}
		}

		// Caller holds sync. Leaver gets a leave for every member (itself included), the rest for it.
		bool RemoveMember(HostID member, HostID group)
		{
			if (!groups.TryGetValue(group, out List<HostID> list) || !list.Contains(member))
				return false;
			HostID[] before = list.ToArray();
			list.Remove(member);
			foreach (HostID x in list)
				Notify(x, FrameKind.MemberLeave, member, group, list.Count);
			foreach (HostID x in before)
				Notify(member, FrameKind.MemberLeave, x, group, list.Count);
			return true;
		}

		// Caller holds sync.
		void Notify(HostID to, FrameKind kind, HostID member, HostID group, int count)
		{
			if (!clients.TryGetValue(to, out Client c))
				return;
			Message frame = Connection.NewFrame(kind);
			Marshaler.Write(frame, (int)member);
			Marshaler.Write(frame, (int)group);
			Marshaler.Write(frame, count);
			c.conn.Send(frame);
		}

		// Caller holds sync. Expands groups to members, without duplicates; false if a target is unknown.
		// A client (from) reaches a group it is in and hosts that share a group with it; the server any.
		bool Resolve(HostID from, HostID[] remotes, out List<Client> targets, out bool toServer)
		{
			targets = new List<Client>();
			toServer = false;
			bool all = true;
			foreach (HostID r in remotes)
			{
				if (r == HostID.HostID_Server)
					toServer = true;
				else if (groups.TryGetValue(r, out List<HostID> list))
				{
					if (from != HostID.HostID_Server && !list.Contains(from))
						continue;
					foreach (HostID m in list)
						if (clients.TryGetValue(m, out Client c) && !targets.Contains(c))
							targets.Add(c);
				}
				else if (clients.TryGetValue(r, out Client c))
				{
					if (!targets.Contains(c) && (from == HostID.HostID_Server || groups.Values.Any(g => g.Contains(from) && g.Contains(r))))
						targets.Add(c);
				}
				else
					all = false;
			}
			return all;
		}

		static Message RmiFrame(HostID sender, bool relayed, Message msg)
		{
			Message frame = Connection.NewFrame(FrameKind.Rmi);
			Marshaler.Write(frame, (int)sender);
			Marshaler.Write(frame, relayed);
			frame.WriteRaw(msg.Bytes);
			return frame;
		}

		void Accept(TcpListener l)
		{
			while (true)
			{
				TcpClient tcp;
				try
				{
					tcp = l.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				Connection conn = new Connection(tcp);
				lock (sync)
				{
					if (!running)
					{
						conn.Close();
						return;
					}
					connections.Add(conn);
				}
				new Thread(() => Serve(conn)) { IsBackground = true, Name = "NetServer receive" }.Start();
			}
		}

		// One thread per connection: handshake, then hand every frame to the dispatcher in order.
		void Serve(Connection conn)
		{
			if (!conn.Receive(out FrameKind kind, out Message m) || kind != FrameKind.Hello || !Marshaler.Read(m, out Guid version))
			{
				Drop(conn);
				return;
			}
			if (version != protocolVersion)
			{
				Message refuse = Connection.NewFrame(FrameKind.JoinRefused);
				Marshaler.Write(refuse, (int)ErrorType.ErrorType_ProtocolVersionMismatch);
				conn.Send(refuse);
				Drop(conn);
				return;
			}
			Client client = new Client { conn = conn };
			ByteArray userData = new ByteArray(m.Rest().Bytes.ToArray());
			Post(() => Join(client, userData));
			while (conn.Receive(out kind, out m))
				if (kind == FrameKind.Send)
				{
					Message frame = m;
					Post(() => Route(client, frame));
				}
			Drop(conn);
			Post(() => Leave(client));
		}

		void Drop(Connection conn)
		{
			conn.Close();
			lock (sync)
				connections.Remove(conn);
		}

		// Runs the action on the dispatcher thread, after what is queued before it (the server's own
		// timers use it, so that all of the server's work stays on that one thread).
		public void Post(Action action)
		{
			try
			{
				work.Add(action);
			}
			catch (InvalidOperationException)
			{
			}
		}

		void Dispatch(BlockingCollection<Action> queue)
		{
			foreach (Action action in queue.GetConsumingEnumerable())
				if (running)
					action();
		}

		void Join(Client c, ByteArray userData)
		{
			lock (sync)
			{
				if (!running)
					return;
				c.id = (HostID)nextHostID++;
				clients[c.id] = c;
				Message ok = Connection.NewFrame(FrameKind.JoinOk);
				Marshaler.Write(ok, (int)c.id);
				Marshaler.Write(ok, TimeMs);
				c.conn.Send(ok);
			}
			Guarded(c.id, () => ClientJoinHandler?.Invoke(c.id, userData));
		}

		void Leave(Client c)
		{
			lock (sync)
			{
				if (c.id == HostID.HostID_None || !clients.Remove(c.id))
					return;
				foreach (var g in groups.Where(g => g.Value.Contains(c.id)).Select(g => g.Key).ToArray())
					RemoveMember(c.id, g);
			}
			Guarded(c.id, () => ClientLeaveHandler?.Invoke(c.id));
		}

		// A client's send: to the server's stubs, or relayed to clients and group members (sender included).
		void Route(Client c, Message m)
		{
			if (!Marshaler.Read(m, out int n) || n < 0)
				return;
			HostID[] remotes = new HostID[n];
			for (int i = 0; i < n; i++)
			{
				if (!Marshaler.Read(m, out int r))
					return;
				remotes[i] = (HostID)r;
			}
			Message rmi = m.Rest();
			bool toServer, all;
			lock (sync)
			{
				if (!clients.ContainsKey(c.id))
					return;
				all = Resolve(c.id, remotes, out List<Client> targets, out toServer);
				// Every client-to-client message goes through the server over TCP and is marked as
				// relayed, whereas the library sends peer-to-peer messages directly between
				// clients when it can and relays through the server only as a fallback.
				if (targets.Count > 0)
				{
					Message frame = RmiFrame(c.id, true, rmi);
					foreach (Client t in targets)
						t.conn.Send(frame);
				}
			}
			if (!all)
				Report(false, ErrorType.ErrorType_InvalidHostID, "client " + (int)c.id + " sent to an unknown host", c.id);
			if (toServer)
				Guarded(c.id, () => Deliver(c.id, false, rmi));
		}

		void Guarded(HostID remote, Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				if (ExceptionHandler != null)
					ExceptionHandler(remote, e);
				else
					Console.WriteLine("Exception from " + (int)remote + ": " + e);
			}
		}
	}
}
