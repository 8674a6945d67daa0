using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The last chat line of a room member and how long it stays shown.
	/// </summary>
	public class RoomChatData
	{
		public string msg;
		public float ignoreTime;
	}
}
