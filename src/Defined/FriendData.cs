using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The leader's friends for the invite list.
	/// </summary>
	public class FriendData
	{
		public List<FriendInfo> infos = new List<FriendInfo>();
	}
}
