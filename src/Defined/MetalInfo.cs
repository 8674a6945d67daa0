using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// Amounts of the four metals.
	/// </summary>
	public class MetalInfo
	{
		public int copper;
		public int iron;
		public int aluminium;
		public int titanium;
	}
}
