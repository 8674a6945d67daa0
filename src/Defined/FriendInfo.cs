using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// A friend as the invite list shows it.
	/// </summary>
	public class FriendInfo
	{
		public Guid guid;
		public string nickname;
		public int profileCardType;
		public int profileCardRank;
	}
}
