using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The next waves of a campaign or raid with the reward of the last one.
	/// </summary>
	public class WaveData
	{
		public List<WaveInfo> waves = new List<WaveInfo>();
		public bool isShowReward;
		public bool isBomb;
		public int gold;
		public MetalInfo metal = new MetalInfo();
	}
}
