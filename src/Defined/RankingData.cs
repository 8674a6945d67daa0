using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// Rows of a ranking, friend or search list.
	/// </summary>
	public class RankingData
	{
		public List<ScoreRankingInfo> infos = new List<ScoreRankingInfo>();
	}
}
