using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The best players of a match, best first.
	/// </summary>
	public class MvpInfo
	{
		public List<MvpMember> mvps = new List<MvpMember>();
	}
}
