using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The mail of a player.
	/// </summary>
	public class MailboxData
	{
		public List<MailboxInfo> data = new List<MailboxInfo>();
	}
}
