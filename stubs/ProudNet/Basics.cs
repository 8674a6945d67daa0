// Working replacement for the networking library's client/server: ids, errors, small containers,
// the clock and the per-call context types the generated RMI code uses.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Nettention.Proud
{
	// Peers: 0 none, 1 the server, 2 and up clients and P2P groups (one counter on the server).
	public enum HostID
	{
		HostID_None = 0,
		HostID_Server = 1,
	}

	public enum RmiID
	{
		RmiID_None = 0,
	}

	public enum ErrorType
	{
		ErrorType_Ok = 0,
		ErrorType_Unexpected,
		ErrorType_AlreadyConnected,
		ErrorType_TCPConnectFailure,
		ErrorType_ProtocolVersionMismatch,
		ErrorType_DisconnectFromRemote,
		ErrorType_DisconnectFromLocal,
		ErrorType_ServerPortListenFailure,
		ErrorType_InvalidHostID,
		ErrorType_UnknownRmiID,
		ErrorType_InvalidMessage,
		ErrorType_RmiNotImplemented,
		ErrorType_ExceptionFromUserFunction,
	}

	public class ErrorInfo
	{
		public ErrorType errorType;
		public string comment = "";
		public HostID remote;

		public ErrorInfo()
		{
		}

		public ErrorInfo(ErrorType type, string comment, HostID remote = HostID.HostID_None)
		{
			errorType = type;
			this.comment = comment ?? "";
			this.remote = remote;
		}

		public static string TypeToString(ErrorType type)
		{
			switch (type)
			{
				case ErrorType.ErrorType_Ok: return "Ok";
				case ErrorType.ErrorType_AlreadyConnected: return "Already connected";
				case ErrorType.ErrorType_TCPConnectFailure: return "TCP connection failed";
				case ErrorType.ErrorType_ProtocolVersionMismatch: return "Protocol version mismatch";
				case ErrorType.ErrorType_DisconnectFromRemote: return "Disconnected by the remote host";
				case ErrorType.ErrorType_DisconnectFromLocal: return "Disconnected locally";
				case ErrorType.ErrorType_ServerPortListenFailure: return "Server port listen failed";
				case ErrorType.ErrorType_InvalidHostID: return "Invalid host ID";
				case ErrorType.ErrorType_UnknownRmiID: return "Unknown RMI ID";
				case ErrorType.ErrorType_InvalidMessage: return "Invalid message";
				case ErrorType.ErrorType_RmiNotImplemented: return "RMI not implemented";
				case ErrorType.ErrorType_ExceptionFromUserFunction: return "Exception from user function";
				default: return "Unexpected error";
			}
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty(comment) ? TypeToString(errorType) : TypeToString(errorType) + ": " + comment;
		}
	}

	public class ByteArray
	{
		readonly List<byte> bytes = new List<byte>();

		public ByteArray()
		{
		}

		public ByteArray(byte[] data)
		{
			if (data != null)
				bytes.AddRange(data);
		}

		public int Count => bytes.Count;

		public byte this[int index]
		{
			get => bytes[index];
			set => bytes[index] = value;
		}

		public void Add(byte value)
		{
			bytes.Add(value);
		}

		public void Clear()
		{
			bytes.Clear();
		}

		public byte[] ToArray()
		{
			return bytes.ToArray();
		}
	}

	public class FastArray<T> : List<T>
	{
	}

	public static class PreciseCurrentTime
	{
		// Monotonic milliseconds (split so the multiplication cannot overflow).
		public static long GetTimeMs()
		{
			long ts = Stopwatch.GetTimestamp(), f = Stopwatch.Frequency;
			return ts / f * 1000 + ts % f * 1000 / f;
		}
	}

	public class BeforeRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
	}

	public class AfterRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
		public long elapsedTime;
	}

	// Every send goes reliably over TCP here, so the three presets differ only in name.
	public class RmiContext
	{
		public static readonly RmiContext ReliableSend = new RmiContext();
		public static readonly RmiContext UnreliableSend = new RmiContext();
		public static readonly RmiContext SecureReliableSend = new RmiContext();

		public HostID sentFrom;
		public bool relayed;
		public object hostTag;
	}

	public class ReceivedMessage
	{
		public HostID RemoteHostID { get; internal set; }
		public bool IsRelayed { get; internal set; }
		public Message ReadOnlyMessage { get; internal set; }
	}

	/// <summary>
	/// Only the server address, port, protocol version and user data are kept, which are all that
	/// NetClient.Connect here reads; the library's class has further connection options that this
	/// stub leaves out.
	/// </summary>
	public class NetConnectionParam
	{
		public Guid protocolVersion;
		public string serverIP;
		public ushort serverPort;
		public ByteArray userData = new ByteArray();
	}
}
