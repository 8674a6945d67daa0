using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// One ranking row.
	/// </summary>
	public class ScoreRankingInfo
	{
		public int rank;
		public string nickname;
		public int score;
		public int typeCard;
		public int buddy;
	}
}
