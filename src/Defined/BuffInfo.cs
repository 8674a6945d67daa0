using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// A timed status change; time counts down while the game plays.
	/// </summary>
	public class BuffInfo
	{
		public BuffType type;
		public float value;
		public float time;
	}
}
