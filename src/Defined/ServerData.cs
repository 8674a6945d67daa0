/*
 * Marshaled field by field in declaration order: the scalars first, then each list as a count
 * followed by its items, then the nested AchieveData and MetalInfo inline, and recodes last.
 */
using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// A player's data as the server sends it after login.
	/// </summary>
	public class ServerData
	{
		public string nickname;
		public string name;
		public int gold;
		public int cash;
		public int rank;
		public int lastTank;
		public int playDate;
		public short tankRank;
		public short oil;
		public short oilMax;
		public short oilAddSec;
		public long lastOilTime;
		public bool isBuyStarterKit;
		public bool isBuy10OilMax;
		public bool isClearTutorial;
		public List<TankInfo> tanks = new List<TankInfo>();
		public List<CardInfo> cards = new List<CardInfo>();
		public List<int> achieves = new List<int>();
		public List<int> maps = new List<int>();
		public List<int> productBuys = new List<int>();
		public AchieveData achieveData = new AchieveData();
		public MetalInfo metal = new MetalInfo();
		public List<FriendInfo> friends = new List<FriendInfo>();
		/// <summary>
		/// Each entry goes as its key, then its value; a duplicate key in the stream keeps the
		/// later value.
		/// </summary>
		public Dictionary<int, int> recodes = new Dictionary<int, int>();
	}
}
