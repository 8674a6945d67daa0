using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// Data of the player's location: the gem prices of the packages.
	/// </summary>
	public class LocalData
	{
		public List<GemPriceTable.Item> gemPrice = new List<GemPriceTable.Item>();
	}
}
