using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// A group of tanks of one wave.
	/// </summary>
	public class WaveInfo
	{
		public WaveCategory category;
		public int count;
		public int type;
		public int genGroup;
		public float modulus;
		public TankRank rank;
	}
}
