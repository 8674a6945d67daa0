// Working replacement for the networking library's client/server: the shared base of NetClient and
// NetServer (handlers, attached proxies and stubs) and the framed TCP connection both use.
// Frame: int32 length (of what follows), 1 byte kind, payload written with Marshaler.
using System;
using System.IO;
using System.Net.Sockets;

namespace Nettention.Proud
{
	public abstract class NetCore
	{
		public delegate void ErrorInfoDelegate(ErrorInfo errorInfo);
		public delegate void ExceptionDelegate(HostID remote, Exception e);

		public ErrorInfoDelegate ErrorHandler;
		public ErrorInfoDelegate WarningHandler;
		public ErrorInfoDelegate InformationHandler;
		public ExceptionDelegate ExceptionHandler;

		readonly object attachLock = new object();
		RmiStub[] stubs = Array.Empty<RmiStub>();

		public void AttachProxy(RmiProxy proxy)
		{
			if (proxy.owner != null && proxy.owner != this)
				throw new InvalidOperationException("proxy is already attached to another host");
			proxy.owner = this;
		}

		public void AttachStub(RmiStub stub)
		{
			lock (attachLock)
			{
				if (stub.owner != null)
					throw new InvalidOperationException("stub is already attached");
				stub.owner = this;
				stubs = [.. stubs, stub];
			}
		}

		internal abstract bool Send(HostID[] remotes, RmiContext rmiContext, Message msg);

		// Offers the message to the stubs in attach order until one takes it.
		internal void Deliver(HostID remote, bool relayed, Message msg)
		{
			ReceivedMessage pa = new ReceivedMessage { RemoteHostID = remote, IsRelayed = relayed, ReadOnlyMessage = msg };
			foreach (RmiStub stub in stubs)
			{
				msg.ReadOffset = 0;
				msg.readFailed = false;
				if (stub.ProcessReceivedMessage(pa, null))
					return;
			}
			msg.ReadOffset = 0;
			string id = msg.Read(out RmiID rmiID) ? ((int)rmiID).ToString() : "(none)";
			Report(false, ErrorType.ErrorType_UnknownRmiID, "unhandled RMI id " + id + " from " + (int)remote, remote);
		}

		internal void Report(bool information, ErrorType type, string text, HostID remote)
		{
			ErrorInfoDelegate handler = information ? InformationHandler : WarningHandler;
			if (handler != null)
				handler(new ErrorInfo(type, text, remote));
			else
				Console.WriteLine((information ? "Information: " : "Warning: ") + text);
		}
	}

	internal enum FrameKind : byte
	{
		Hello = 1,       // client: Guid version, rest = user data
		JoinOk = 2,      // server: int hostID, long server time ms
		JoinRefused = 3, // server: int ErrorType
		Send = 4,        // client: int n, n x int target, rest = RMI message
		Rmi = 5,         // server: int sender, bool relayed, rest = RMI message
		MemberJoin = 6,  // server: int member, int group, int count
		MemberLeave = 7, // server: int member, int group, int count
	}

	internal sealed class Connection
	{
		const int MaxFrame = 64 << 20;
		readonly TcpClient tcp;
		readonly NetworkStream stream;
		readonly object sendLock = new object();
		int closed;

		public Connection(TcpClient tcp)
		{
			this.tcp = tcp;
			tcp.NoDelay = true;
			stream = tcp.GetStream();
		}

		public static Message NewFrame(FrameKind kind)
		{
			Message frame = new Message();
			Marshaler.Write(frame, 0);
			Marshaler.Write(frame, (byte)kind);
			return frame;
		}

		public bool Send(Message frame)
		{
			byte[] bytes = frame.Bytes.ToArray();
			System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bytes, bytes.Length - 4);
			lock (sendLock)
			{
				if (closed != 0)
					return false;
				try
				{
					stream.Write(bytes, 0, bytes.Length);
					return true;
				}
				catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
				{
					return false;
				}
			}
		}

		// Blocks for the next frame; false when the connection is gone.
		public bool Receive(out FrameKind kind, out Message payload)
		{
			kind = 0;
			payload = null;
			try
			{
				byte[] head = new byte[4];
				if (!ReadExact(head))
					return false;
				int count = System.Buffers.Binary.BinaryPrimitives.ReadInt32LittleEndian(head);
				if (count < 1 || count > MaxFrame)
					return false;
				byte[] body = new byte[count];
				if (!ReadExact(body))
					return false;
				kind = (FrameKind)body[0];
				payload = new Message(body, 1, count - 1);
				return true;
			}
			catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
			{
				return false;
			}
		}

		bool ReadExact(byte[] buffer)
		{
			for (int got = 0; got < buffer.Length; )
			{
				int n = stream.Read(buffer, got, buffer.Length - got);
				if (n <= 0)
					return false;
				got += n;
			}
			return true;
		}

		// Lets data already written reach the peer, then closes.
		public void Close()
		{
			if (System.Threading.Interlocked.Exchange(ref closed, 1) != 0)
				return;
			try
			{
				tcp.Client.Shutdown(SocketShutdown.Both);
			}
			catch (Exception)
			{
			}
			tcp.Close();
		}
	}
}
