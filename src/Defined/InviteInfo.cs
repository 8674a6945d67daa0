using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// An invitation to a room.
	/// </summary>
	public class InviteInfo
	{
		public int roomID;
		public string inviter;
	}
}
