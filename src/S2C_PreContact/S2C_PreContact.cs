/*
 * Defines a two-call remote interface over the Proud RMI library. A proxy encodes each call into a
 * message and sends it to one or several hosts, and a stub decodes received messages and hands
 * them to assignable handler delegates. Both sides share the Common ID constants, and the proxy's
 * write order (the ID, then the one argument through CustomMarshaler) must mirror the stub's read
 * order. The stub only dispatches; the real work happens in whatever delegates the owner assigns
 * to UpdateXMLDataSet and UpdateLocalData.
 */
using System;
using Nettention.Proud;

namespace S2C_PreContact
{
	// Common part of proxy and stub.
	class Common
	{
		/// <summary>
		/// 4501 and 4502 are the wire IDs for the two calls. The receiving stub matches on these
		/// exact values, so both ends must use the same numbers.
		/// </summary>
		public const RmiID UpdateXMLDataSet = (RmiID)4501;
		public const RmiID UpdateLocalData = (RmiID)4502;


		/// <summary>
		/// Both the proxy and the stub return this from GetRmiIDList, so it has to list every ID
		/// that the switch in ProcessReceivedMessage handles.
		/// </summary>
		public static RmiID[] RmiIDList = new RmiID[]{
			UpdateXMLDataSet,
			UpdateLocalData
		};
	}

	// Proxy part
	class Proxy : RmiProxy 
	{
		// RMI name declaration. They will be used for profiling and security logging purpose.
		// You can assign different RMI name for each RMI. However, to make the debugging easier, 
		// we recommend you to give names equal to C# method name as it is.
		
		private const string RmiName_UpdateXMLDataSet = "UpdateXMLDataSet";
		private const string RmiName_First = Proxy.RmiName_UpdateXMLDataSet;
		private const string RmiName_UpdateLocalData = "UpdateLocalData";

		public Proxy() : base() { }

		
		/// <summary>
		/// Single-host form: wraps the target in a one-element array and shares the send path with
		/// the array overload. The return value is whatever RmiSend reports.
		/// </summary>
		public bool UpdateXMLDataSet(HostID remote, RmiContext rmiContext, Defined.XMLDataSet data)
		{
			Message __msg = new Message();
			
			RmiID __rmiID = Common.UpdateXMLDataSet;
			__msg.Write(__rmiID);
			// The argument follows the ID directly. The stub reads it back with
			// CustomMarshaler.Read right after reading the ID, so the two must stay symmetric.
			CustomMarshaler.Write(__msg, data);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return base.RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateXMLDataSet, Common.UpdateXMLDataSet);
		}

		
		/// <summary>
		/// Builds the message once and passes it with the whole remotes array to a single RmiSend
		/// call.
		/// </summary>
		public bool UpdateXMLDataSet(HostID[] remotes, RmiContext rmiContext, Defined.XMLDataSet data)
		{
			Message __msg = new Message();
			
			RmiID __rmiID = Common.UpdateXMLDataSet;
			__msg.Write(__rmiID);
			CustomMarshaler.Write(__msg, data);
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_UpdateXMLDataSet, Common.UpdateXMLDataSet);
		}
		
		public bool UpdateLocalData(HostID remote, RmiContext rmiContext, Defined.LocalData lData)
		{
			Message __msg = new Message();
			
			RmiID __rmiID = Common.UpdateLocalData;
			__msg.Write(__rmiID);
			CustomMarshaler.Write(__msg, lData);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return base.RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateLocalData, Common.UpdateLocalData);
		}

		
		public bool UpdateLocalData(HostID[] remotes, RmiContext rmiContext, Defined.LocalData lData)
		{
			Message __msg = new Message();
			
			RmiID __rmiID = Common.UpdateLocalData;
			__msg.Write(__rmiID);
			CustomMarshaler.Write(__msg, lData);
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_UpdateLocalData, Common.UpdateLocalData);
		}

		public override RmiID[] GetRmiIDList() { return Common.RmiIDList; }
	}

// Stub part
	class Stub : RmiStub
	{
		// RMI name declaration. They will be used for profiling and security logging purpose.
		// You can assign different RMI name for each RMI. However, to make the debugging easier, 
		// we recommend you to give names equal to C# method name as it is.

		private const string RmiName_UpdateXMLDataSet = "UpdateXMLDataSet";
		private const string RmiName_First = RmiName_UpdateXMLDataSet;
		private const string RmiName_UpdateLocalData = "UpdateLocalData";

		/// <summary>
		/// In the handler signatures, remote and rmiContext describe the sender and are followed by
		/// the decoded argument. Returning true marks the call as implemented.
		/// </summary>
		public delegate bool UpdateXMLDataSetDelegate(HostID remote, RmiContext rmiContext, Defined.XMLDataSet data);
		public delegate bool UpdateLocalDataDelegate(HostID remote, RmiContext rmiContext, Defined.LocalData lData);
		
		/// <summary>
		/// The default handler returns false, which makes ProcessReceivedMessage call
		/// ShowNotImplementedRmiWarning. The owner replaces this field to handle the call.
		/// </summary>
		public UpdateXMLDataSetDelegate UpdateXMLDataSet = delegate (HostID remote, RmiContext rmiContext, Defined.XMLDataSet data) {
				return false; 
		};
		
		public UpdateLocalDataDelegate UpdateLocalData = delegate (HostID remote, RmiContext rmiContext, Defined.LocalData lData) {
				return false; 
		};
		
		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			HostID remote = pa.RemoteHostID;
			// An unknown sender only triggers a warning; decoding and dispatch still go ahead.
			if( remote == HostID.HostID_None ) 
				ShowUnknownHostIDWarning(remote);

			Message __msg = pa.ReadOnlyMessage;
			// Saved so that a message whose ID cannot be read, or is not one of this stub's IDs,
			// is rewound to where it started before false is returned.
			int __i=__msg.ReadOffset;
			RmiID __rmiID=RmiID.RmiID_None;
			if (!__msg.Read(out __rmiID))
			{
				__msg.ReadOffset = __i;
				return false;
			}
			switch(__rmiID)
			{
				case Common.UpdateXMLDataSet:
				{
					RmiContext __rmiContext = new RmiContext();
					__rmiContext.sentFrom = pa.RemoteHostID;
					__rmiContext.relayed = pa.IsRelayed;
					__rmiContext.hostTag = hostTag;
					Defined.XMLDataSet data;
					CustomMarshaler.Read(__msg, out data);
					// Runs after the argument is decoded and before any logging or handler call.
					core.PostCheckReadMessage(__msg, RmiName_UpdateXMLDataSet);

				
					if( enableNotifyCallFromStub )
					{
						string __logText="";
						__logText += data.ToString() + ",";
						NotifyCallFromStub(Common.UpdateXMLDataSet,RmiName_UpdateXMLDataSet,__logText);
					}

					if( enableStubProfiling )
					{
						BeforeRmiSummary __s = new BeforeRmiSummary();
						__s.rmiID = Common.UpdateXMLDataSet;
						__s.rmiName = RmiName_UpdateXMLDataSet;
						__s.hostID = remote;
						__s.hostTag = hostTag;
						BeforeRmiInvocation(__s);
					}

					// Start time for AfterRmiSummary.elapsedTime. It is taken even when profiling
					// is off, and the measured span covers only the handler call and its warning.
					System.Int64 __ms = PreciseCurrentTime.GetTimeMs();

					bool __ret = UpdateXMLDataSet(remote,__rmiContext, data);
					if (!__ret)
					{
						core.ShowNotImplementedRmiWarning(RmiName_UpdateXMLDataSet);
					}

					if( enableStubProfiling )
					{
						AfterRmiSummary __s = new AfterRmiSummary();
						__s.rmiID = Common.UpdateXMLDataSet;
						__s.rmiName = RmiName_UpdateXMLDataSet;
						__s.hostID = remote;
						__s.hostTag = hostTag;
						__s.elapsedTime = (PreciseCurrentTime.GetTimeMs() - __ms);
						AfterRmiInvocation(__s);
					}
				}
				break;
				case Common.UpdateLocalData:
				{
					RmiContext __rmiContext = new RmiContext();
					__rmiContext.sentFrom = pa.RemoteHostID;
					__rmiContext.relayed = pa.IsRelayed;
					__rmiContext.hostTag = hostTag;
					Defined.LocalData lData;
					CustomMarshaler.Read(__msg, out lData);
					core.PostCheckReadMessage(__msg, RmiName_UpdateLocalData);

				
					if( enableNotifyCallFromStub )
					{
						string __logText="";
						__logText += lData.ToString() + ",";
						NotifyCallFromStub(Common.UpdateLocalData,RmiName_UpdateLocalData,__logText);
					}

					if( enableStubProfiling )
					{
						BeforeRmiSummary __s = new BeforeRmiSummary();
						__s.rmiID = Common.UpdateLocalData;
						__s.rmiName = RmiName_UpdateLocalData;
						__s.hostID = remote;
						__s.hostTag = hostTag;
						BeforeRmiInvocation(__s);
					}

					System.Int64 __ms = PreciseCurrentTime.GetTimeMs();

					bool __ret = UpdateLocalData(remote,__rmiContext, lData);
					if (!__ret)
					{
						core.ShowNotImplementedRmiWarning(RmiName_UpdateLocalData);
					}

					if( enableStubProfiling )
					{
						AfterRmiSummary __s = new AfterRmiSummary();
						__s.rmiID = Common.UpdateLocalData;
						__s.rmiName = RmiName_UpdateLocalData;
						__s.hostID = remote;
						__s.hostTag = hostTag;
						__s.elapsedTime = (PreciseCurrentTime.GetTimeMs() - __ms);
						AfterRmiInvocation(__s);
					}
				}
				break;
				default:
					__msg.ReadOffset = __i;
					return false;
			}
			// True means the ID belonged to this stub, even if the handler itself returned false.
			return true;
		}

		/// <summary>
		/// Exposes the same shared ID table as the proxy, here as a property override.
		/// </summary>
		public override RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
	}



}
