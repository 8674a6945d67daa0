using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The active skill chosen by each room member, by host.
	/// </summary>
	public class SkillInfo
	{
		public List<Nettention.Proud.HostID> ids = new List<Nettention.Proud.HostID>();
		public List<int> skills = new List<int>();
	}
}
