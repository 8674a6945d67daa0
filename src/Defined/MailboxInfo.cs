using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// One mail: its kind (Define.MAIL_ID_*), sender, gift and when it came.
	/// </summary>
	public class MailboxInfo
	{
		public Guid guid;
		public int msgType;
		public string fromNick;
		public int gift;
		public int value;
		public PnTimeInfo recvTime = new PnTimeInfo();

		public void Set(MailboxInfo info)
		{
			guid = info.guid;
			msgType = info.msgType;
			fromNick = info.fromNick;
			gift = info.gift;
			value = info.value;
			recvTime = info.recvTime;
		}
	}
}
