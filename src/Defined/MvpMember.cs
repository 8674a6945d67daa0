using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// One of the best players of a match.
	/// </summary>
	public class MvpMember
	{
		public string name;
		public Nettention.Proud.HostID id;
	}
}
