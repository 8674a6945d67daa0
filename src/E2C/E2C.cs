using System;
using Nettention.Proud;

namespace E2C
{
	// Common part of proxy and stub.
	class Common
	{
		/// <summary>
		/// Message id written first in every UpdateServerInfo message; sender and receiver must
		/// agree on it, so changing it breaks compatibility with the other side.
		/// </summary>
		public const RmiID UpdateServerInfo = (RmiID)5001;

		/// <summary>
		/// Every id this stub handles must appear here, since the stub reports its ids through this
		/// list.
		/// </summary>
		public static RmiID[] RmiIDList = new RmiID[]{
			UpdateServerInfo
		};
	}

	// Proxy part
	class Proxy : RmiProxy 
	{
		// RMI name declaration. They will be used for profiling and security logging purpose.
		// You can assign different RMI name for each RMI. However, to make the debugging easier, 
		// we recommend you to give names equal to C# method name as it is.
		
		private const string RmiName_UpdateServerInfo = "UpdateServerInfo";
		private const string RmiName_First = Proxy.RmiName_UpdateServerInfo;

		public Proxy() : base() { }

		
		/// <summary>
		/// Writes the id, then state, str and msgStr in that order; the stub reads them back in the
		/// same order, so any reordering must change both sides together.
		/// </summary>
		public bool UpdateServerInfo(HostID remote, RmiContext rmiContext, byte state, string str, string msgStr)
		{
			Message __msg = new Message();
			
			RmiID __rmiID = Common.UpdateServerInfo;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, state);
			Marshaler.Write(__msg, str);
			Marshaler.Write(__msg, msgStr);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return base.RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateServerInfo, Common.UpdateServerInfo);
		}

		
		/// <summary>
		/// Same wire format as the single-target overload, sent to every host in remotes.
		/// </summary>
		public bool UpdateServerInfo(HostID[] remotes, RmiContext rmiContext, byte state, string str, string msgStr)
		{
			Message __msg = new Message();
			
			RmiID __rmiID = Common.UpdateServerInfo;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, state);
			Marshaler.Write(__msg, str);
			Marshaler.Write(__msg, msgStr);
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_UpdateServerInfo, Common.UpdateServerInfo);
		}

		public override RmiID[] GetRmiIDList() { return Common.RmiIDList; }
	}

// Stub part
	class Stub : RmiStub
	{
		// RMI name declaration. They will be used for profiling and security logging purpose.
		// You can assign different RMI name for each RMI. However, to make the debugging easier, 
		// we recommend you to give names equal to C# method name as it is.

		private const string RmiName_UpdateServerInfo = "UpdateServerInfo";
		private const string RmiName_First = RmiName_UpdateServerInfo;

		public delegate bool UpdateServerInfoDelegate(HostID remote, RmiContext rmiContext, byte state, string str, string msgStr);
		
		/// <summary>
		/// Default handler returns false, which makes the stub log a not-implemented warning until
		/// the game assigns its own handler.
		/// </summary>
		public UpdateServerInfoDelegate UpdateServerInfo = delegate (HostID remote, RmiContext rmiContext, byte state, string str, string msgStr) {
				return false; 
		};
		
		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			HostID remote = pa.RemoteHostID;
			if( remote == HostID.HostID_None ) 
				ShowUnknownHostIDWarning(remote);

			Message __msg = pa.ReadOnlyMessage;
			// Saved so the read offset can be rewound when this stub does not handle the message,
			// leaving it intact for another stub.
			int __i=__msg.ReadOffset;
			RmiID __rmiID=RmiID.RmiID_None;
			if (!__msg.Read(out __rmiID))
			{
				__msg.ReadOffset = __i;
				return false;
			}
			switch(__rmiID)
			{
				case Common.UpdateServerInfo:
				{
					RmiContext __rmiContext = new RmiContext();
					__rmiContext.sentFrom = pa.RemoteHostID;
					__rmiContext.relayed = pa.IsRelayed;
					__rmiContext.hostTag = hostTag;
					byte state;
					Marshaler.Read(__msg, out state);
					string str;
					Marshaler.Read(__msg, out str);
					string msgStr;
					Marshaler.Read(__msg, out msgStr);
					// Called after all arguments are read, so it sees the offset at the end of the
					// parameters.
					core.PostCheckReadMessage(__msg, RmiName_UpdateServerInfo);

				
					if( enableNotifyCallFromStub )
					{
						string __logText="";
						__logText += state.ToString() + ",";
						__logText += str.ToString() + ",";
						// Log text ends with a trailing comma after the last argument, for example
						// "1,a,b,".
						__logText += msgStr.ToString() + ",";
						NotifyCallFromStub(Common.UpdateServerInfo,RmiName_UpdateServerInfo,__logText);
					}

					if( enableStubProfiling )
					{
						BeforeRmiSummary __s = new BeforeRmiSummary();
						__s.rmiID = Common.UpdateServerInfo;
						__s.rmiName = RmiName_UpdateServerInfo;
						__s.hostID = remote;
						__s.hostTag = hostTag;
						BeforeRmiInvocation(__s);
					}

					// Taken before the handler runs so elapsedTime in the after-summary covers
					// only the handler call.
					System.Int64 __ms = PreciseCurrentTime.GetTimeMs();

					bool __ret = UpdateServerInfo(remote,__rmiContext, state, str, msgStr);
					if (!__ret)
					{
						core.ShowNotImplementedRmiWarning(RmiName_UpdateServerInfo);
					}

					if( enableStubProfiling )
					{
						AfterRmiSummary __s = new AfterRmiSummary();
						__s.rmiID = Common.UpdateServerInfo;
						__s.rmiName = RmiName_UpdateServerInfo;
						__s.hostID = remote;
						__s.hostTag = hostTag;
						__s.elapsedTime = (PreciseCurrentTime.GetTimeMs() - __ms);
						AfterRmiInvocation(__s);
					}
				}
				break;
				default:
					// Unknown id: rewind and return false so the message can be offered to another
					// stub.
					__msg.ReadOffset = __i;
					return false;
			}
			return true;
		}

		public override RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
	}



}
