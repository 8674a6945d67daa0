using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// A ram: who rammed and how hard.
	/// </summary>
	public class RamData
	{
		public ObjectState rammer;
		public float power;
	}
}
