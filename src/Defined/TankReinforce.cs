using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// Level of one reinforce part (ReinforcePartTable index) of a tank.
	/// </summary>
	public class TankReinforce
	{
		public int index;
		public int level;
	}
}
