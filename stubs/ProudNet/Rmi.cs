// Working replacement for the networking library's client/server: the proxy and stub bases the
// generated RMI classes derive from.
using System;

namespace Nettention.Proud
{
	public abstract class RmiProxy
	{
		internal NetCore owner;

		public abstract RmiID[] GetRmiIDList();

		// Hands the message to the NetClient or NetServer this proxy is attached to.
		public bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
		{
			NetCore core = owner;
			return core != null && remotes != null && msg != null && core.Send(remotes, rmiContext, msg);
		}
	}

	public abstract class RmiStub
	{
		internal NetCore owner;
		public readonly RmiStubCore core;
		public bool enableNotifyCallFromStub;
		public bool enableStubProfiling;

		protected RmiStub()
		{
			core = new RmiStubCore(this);
		}

		public abstract bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag);

		public abstract RmiID[] GetRmiIDList { get; }

		public void ShowUnknownHostIDWarning(HostID remote)
		{
			Report(false, ErrorType.ErrorType_InvalidHostID, "message from unknown host " + (int)remote, remote);
		}

		public virtual void NotifyCallFromStub(RmiID rmiID, string rmiName, string paramText)
		{
			Report(true, ErrorType.ErrorType_Ok, "RMI " + rmiName + " (" + (int)rmiID + ") " + paramText, HostID.HostID_None);
		}

		public virtual void BeforeRmiInvocation(BeforeRmiSummary summary)
		{
			Report(true, ErrorType.ErrorType_Ok, "before RMI " + summary.rmiName + " from " + (int)summary.hostID, summary.hostID);
		}

		public virtual void AfterRmiInvocation(AfterRmiSummary summary)
		{
			Report(true, ErrorType.ErrorType_Ok, "after RMI " + summary.rmiName + " from " + (int)summary.hostID + ", " + summary.elapsedTime + " ms", summary.hostID);
		}

		internal void Report(bool information, ErrorType type, string text, HostID remote)
		{
			NetCore core = owner;
			if (core != null)
				core.Report(information, type, text, remote);
			else
				Console.WriteLine((information ? "Information: " : "Warning: ") + text);
		}
	}

	public class RmiStubCore
	{
		readonly RmiStub stub;

		internal RmiStubCore(RmiStub stub)
		{
			this.stub = stub;
		}

		// Called after a stub read all parameters: complains about bytes left over or missing.
		public void PostCheckReadMessage(Message msg, string rmiName)
		{
			if (msg.readFailed)
				stub.Report(false, ErrorType.ErrorType_InvalidMessage, "RMI " + rmiName + ": message ended before all parameters were read", HostID.HostID_None);
			else if (msg.ReadOffset != msg.Length)
				stub.Report(false, ErrorType.ErrorType_InvalidMessage, "RMI " + rmiName + ": " + (msg.Length - msg.ReadOffset) + " bytes left unread", HostID.HostID_None);
		}

		public void ShowNotImplementedRmiWarning(string rmiName)
		{
			stub.Report(false, ErrorType.ErrorType_RmiNotImplemented, "RMI " + rmiName + " has no handler (or it returned false)", HostID.HostID_None);
		}
	}
}
