using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// Who died and who killed, handed to the stage's ActiveKill.
	/// </summary>
	public struct ActiveKillInfo
	{
		public int deader;
		public int killer;
	}
}
