using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The pictures of a player's friends on the server.
	/// </summary>
	public class UserPicData
	{
		public List<FriendInfo> infos = new List<FriendInfo>();
	}
}
