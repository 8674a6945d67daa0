using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The daily gems of the premium service.
	/// </summary>
	public class PremiumServiceInfo
	{
		public int addCash;
	}
}
