using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// One owned tank: its TankTable index, durability in percent and part levels.
	/// </summary>
	public class TankInfo
	{
		public int type;
		public int durability;
		public Guid crew;
		public List<TankReinforce> reinforces = new List<TankReinforce>();

		public void Set(TankInfo info)
		{
			type = info.type;
			durability = info.durability;
			crew = info.crew;
			reinforces = info.reinforces;
		}
	}
}
