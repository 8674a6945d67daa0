using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// One crew card: its CardTable index, rank and enchants.
	/// </summary>
	public class CardInfo
	{
		public Guid guid;
		public int type;
		public int rank;
		public List<CardEnchant> enchants = new List<CardEnchant>();
	}
}
