// Working replacement for the networking library's client: connects over TCP, joins the server,
// sends RMIs and queues everything received so FrameMove can deliver it on the caller's thread.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	public class NetClient : NetCore
	{
		public delegate void JoinServerCompleteDelegate(ErrorInfo info, ByteArray replyFromServer);
		public delegate void LeaveServerDelegate(ErrorInfo errorInfo);
		public delegate void P2PMemberJoinDelegate(HostID memberHostID, HostID groupHostID, int memberCount, ByteArray customField);
		public delegate void P2PMemberLeaveDelegate(HostID memberHostID, HostID groupHostID, int memberCount);

		public JoinServerCompleteDelegate JoinServerCompleteHandler;
		public LeaveServerDelegate LeaveServerHandler;
		public P2PMemberJoinDelegate P2PMemberJoinHandler;
		public P2PMemberLeaveDelegate P2PMemberLeaveHandler;

		// One connection attempt; its events are dropped once it is closed locally.
		sealed class Session
		{
			public Connection conn;
			public volatile bool joined;
			public volatile bool ended;
			public bool closedLocally;
		}

		readonly object sync = new object();
		readonly Queue<(Session session, HostID remote, Action action)> events = new Queue<(Session, HostID, Action)>();
		Session session;
		HostID localHostID = HostID.HostID_None;
		long timeOffset;

		public HostID LocalHostID => localHostID;

		/// <summary>
		/// The offset is measured once, from the server time in the join reply, with no allowance
		/// for the time the reply spent on the network; the library keeps refining its server-time
		/// estimate while connected instead.
		/// </summary>
		public long ServerTimeMs => PreciseCurrentTime.GetTimeMs() + Interlocked.Read(ref timeOffset);

		// Starts connecting in the background; the outcome arrives through JoinServerCompleteHandler.
		public bool Connect(NetConnectionParam param)
		{
			if (param == null || string.IsNullOrEmpty(param.serverIP) || param.serverPort == 0)
				return false;
			string ip = param.serverIP;
			int port = param.serverPort;
			Guid version = param.protocolVersion;
			byte[] userData = param.userData != null ? param.userData.ToArray() : Array.Empty<byte>();
			Session s;
			lock (sync)
			{
				if (session != null && !session.ended)
					return false;
				session = s = new Session();
			}
			new Thread(() => Run(s, ip, port, version, userData)) { IsBackground = true, Name = "NetClient receive" }.Start();
			return true;
		}

		public void Disconnect()
		{
			Session s;
			lock (sync)
			{
				s = session;
				if (s == null)
					return;
				s.closedLocally = true;
				session = null;
				events.Clear();
				localHostID = HostID.HostID_None;
			}
			s.conn?.Close();
		}

		// Delivers queued events (join result, RMIs, P2P membership, leave) on the calling thread.
		public void FrameMove()
		{
			(Session session, HostID remote, Action action)[] pending;
			lock (sync)
			{
				if (events.Count == 0)
					return;
				pending = events.ToArray();
				events.Clear();
			}
			foreach (var e in pending)
			{
				if (e.session.closedLocally)
					continue;
				try
				{
					e.action();
				}
				catch (Exception ex)
				{
					if (ExceptionHandler == null)
						throw;
					ExceptionHandler(e.remote, ex);
				}
			}
		}

		internal override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			Session s = session;
			if (s == null || !s.joined || s.conn == null)
				return false;
			Message frame = Connection.NewFrame(FrameKind.Send);
			Marshaler.Write(frame, remotes.Length);
			foreach (HostID remote in remotes)
				Marshaler.Write(frame, (int)remote);
			frame.WriteRaw(msg.Bytes);
			return s.conn.Send(frame);
		}

		void Post(Session s, HostID remote, Action action)
		{
			lock (sync)
			{
				if (!s.closedLocally)
					events.Enqueue((s, remote, action));
			}
		}

		void Run(Session s, string ip, int port, Guid version, byte[] userData)
		{
			Connection conn;
			try
			{
				TcpClient tcp = new TcpClient();
				tcp.Connect(ip, port);
				conn = new Connection(tcp);
			}
			catch (Exception e)
			{
				s.ended = true;
				Post(s, HostID.HostID_Server, () => JoinFailed(s, ErrorType.ErrorType_TCPConnectFailure, e.Message));
				return;
			}
			lock (sync)
			{
				s.conn = conn;
				if (s.closedLocally)
				{
					conn.Close();
					return;
				}
			}
			Message hello = Connection.NewFrame(FrameKind.Hello);
			Marshaler.Write(hello, version);
			hello.WriteRaw(userData);
			conn.Send(hello);
			while (conn.Receive(out FrameKind kind, out Message m))
			{
				if (kind == FrameKind.JoinOk)
				{
					Marshaler.Read(m, out int id);
					Marshaler.Read(m, out long serverTime);
					long offset = serverTime - PreciseCurrentTime.GetTimeMs();
					s.joined = true;
					Post(s, HostID.HostID_Server, () => Joined(s, (HostID)id, offset));
				}
				else if (kind == FrameKind.JoinRefused)
				{
					Marshaler.Read(m, out int type);
					conn.Close();
					s.ended = true;
					Post(s, HostID.HostID_Server, () => JoinFailed(s, (ErrorType)type, "refused by the server"));
					return;
				}
				else if (kind == FrameKind.Rmi)
				{
					Marshaler.Read(m, out int sender);
					Marshaler.Read(m, out bool relayed);
					Message rmi = m.Rest();
					Post(s, (HostID)sender, () => Deliver((HostID)sender, relayed, rmi));
				}
				else if (kind == FrameKind.MemberJoin || kind == FrameKind.MemberLeave)
				{
					Marshaler.Read(m, out int member);
					Marshaler.Read(m, out int group);
					Marshaler.Read(m, out int count);
					// The custom field handed to the join handler is always an empty ByteArray in
					// this stub, whereas the library passes on the custom field given when the
					// member was added to the group.
					if (kind == FrameKind.MemberJoin)
						Post(s, (HostID)member, () => P2PMemberJoinHandler?.Invoke((HostID)member, (HostID)group, count, new ByteArray()));
					else
						Post(s, (HostID)member, () => P2PMemberLeaveHandler?.Invoke((HostID)member, (HostID)group, count));
				}
			}
			conn.Close();
			s.ended = true;
			if (s.joined)
				Post(s, HostID.HostID_Server, () => Left(s));
			else
				Post(s, HostID.HostID_Server, () => JoinFailed(s, ErrorType.ErrorType_DisconnectFromRemote, "connection closed before join"));
		}

		void Joined(Session s, HostID id, long offset)
		{
			localHostID = id;
			Interlocked.Exchange(ref timeOffset, offset);
			// replyFromServer is always an empty ByteArray in this stub, whereas the library
			// passes on the reply data the server supplied when it accepted the connection.
			JoinServerCompleteHandler?.Invoke(new ErrorInfo(ErrorType.ErrorType_Ok, "", HostID.HostID_Server), new ByteArray());
		}

		void JoinFailed(Session s, ErrorType type, string comment)
		{
			Finish(s);
			JoinServerCompleteHandler?.Invoke(new ErrorInfo(type, comment, HostID.HostID_Server), new ByteArray());
		}

		void Left(Session s)
		{
			Finish(s);
			LeaveServerHandler?.Invoke(new ErrorInfo(ErrorType.ErrorType_DisconnectFromRemote, "the server closed the connection", HostID.HostID_Server));
		}

		void Finish(Session s)
		{
			lock (sync)
			{
				if (session == s)
				{
					session = null;
					localHostID = HostID.HostID_None;
				}
			}
		}
	}
}
