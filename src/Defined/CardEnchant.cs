using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// A card bonus: the status it raises (70001..70018) and by how much.
	/// </summary>
	public class CardEnchant
	{
		public int type;
		public float value;
	}
}
