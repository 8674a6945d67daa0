using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// An AI member of a room: its TankTable index.
	/// </summary>
	public class AIInfo
	{
		public int type;
	}
}
