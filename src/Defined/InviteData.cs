using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The rooms a player is invited to.
	/// </summary>
	public class InviteData
	{
		public List<InviteInfo> infos = new List<InviteInfo>();
	}
}
