using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// A player's result of a match with its rewards.
	/// </summary>
	public class ResultInfo
	{
		public bool isWin;
		public bool isDraw;
		public List<int> golds = new List<int>();
		public List<int> ranks = new List<int>();
		public MetalInfo metal = new MetalInfo();
		public int kill;
		public int playTime;
		public int point;
		public int maxStage;
		public int star;
	}
}
