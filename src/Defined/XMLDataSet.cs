/*
 * Marshaled as one object: each table list goes as its count and then its rows, each row field by
 * field, in the order declared here, with config last. An empty table still costs one count of 0.
 * A table added anywhere but the end moves every later table in the stream.
 */
using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// Every game table as the server sends it before the title screen.
	/// </summary>
	public class XMLDataSet
	{
		public List<AchieveTable.Item> achieves = new List<AchieveTable.Item>();
		public List<ActiveSkillTable.Item> activeSkill = new List<ActiveSkillTable.Item>();
		public List<APCTable.Item> APCs = new List<APCTable.Item>();
		public List<CardTable.Item> cards = new List<CardTable.Item>();
		public List<DailyRewardTable.Item> dailyRewards = new List<DailyRewardTable.Item>();
		public List<DropItemTable.Item> dropItems = new List<DropItemTable.Item>();
		public List<InstanceBuffTable.Item> instanceBuffs = new List<InstanceBuffTable.Item>();
		public List<MapTable.Item> maps = new List<MapTable.Item>();
		public List<ReinforcePartTable.Item> rPart = new List<ReinforcePartTable.Item>();
		public List<ReinforcePriceTable.Item> rPrice = new List<ReinforcePriceTable.Item>();
		public List<ReinforceTable.Item> rStatus = new List<ReinforceTable.Item>();
		public List<ShopResourceTable.Item> shopResource = new List<ShopResourceTable.Item>();
		public List<StatusTable.Item> status = new List<StatusTable.Item>();
		public List<TankStatusTable.Item> tankStatus = new List<TankStatusTable.Item>();
		public List<TankTable.Item> tanks = new List<TankTable.Item>();
		public List<CampainInfoTable.Item> campains = new List<CampainInfoTable.Item>();
		public List<APCStatusTable.Item> apcStatus = new List<APCStatusTable.Item>();
		/// <summary>
		/// config is created with the set, so a ConfigInfo that was never filled in is still sent,
		/// holding its default zeros.
		/// </summary>
		public ConfigInfo config = new ConfigInfo();
	}
}
