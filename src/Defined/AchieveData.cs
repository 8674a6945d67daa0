/*
 * Eleven int counters travel inside ServerData through CustomMarshaler in declaration order, so
 * reordering them changes the message layout.
 */
using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// Counters the achievements are checked against.
	/// </summary>
	public class AchieveData
	{
		public int killCnt_A;
		public int killCnt_B;
		public int killCnt_C;
		public int killCnt_D;
		public int killCnt_E;
		public int killCnt_F;
		public int killCnt_G;
		public int totalKill;
		public int killCntRaid;
		public int battleTimeMiniute;
		public int killPointRaid;
	}
}
