// Stand-in for the game's server (plain): the factory's requests: tanks, cards and crew, the shop
// and purchases, mail, rankings and friends, leaving as a member, and the achievements they
// complete.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Nettention.Proud;

public partial class GameServer
{
	/// <summary>
	/// The factory's rules and data (data.json "factory").
	/// </summary>
	public class FactoryRules
	{
		public List<TankPrice> tankPrices = new List<TankPrice>();
		// Reinforcing a part from a level; its gold is the data set's rPrice row of that level.
		public List<ReinforceRule> reinforce = new List<ReinforceRule>();
		public List<CardDraw> cardDraws = new List<CardDraw>();
		// Gold a sold card gives for each rank.
		public int cardSellGold;
		// Days a mail stays in the mailbox.
		public int mailDays;
		public int rankingPageSize;
		// Players who aren't accounts here, for rankings, search and friends.
		public List<Player> players = new List<Player>();
		// The mail and the friends (nicknames) accounts start with, by account id.
		public Dictionary<string, List<Mail>> mail = new Dictionary<string, List<Mail>>();
		public Dictionary<string, List<string>> friends = new Dictionary<string, List<string>>();
		public List<AchieveRule> achieves = new List<AchieveRule>();
	}

	public class TankPrice
	{
		public int type;
		public int gold;
		public int cash;
	}

	/// <summary>
	/// From this level: the chance in percent with gold, the gems that buy a sure success instead,
	/// and the metal either way takes.
	/// </summary>
	public class ReinforceRule
	{
		public int level;
		public int chance;
		public int cash;
		public Defined.MetalInfo metal = new Defined.MetalInfo();
	}

	/// <summary>
	/// A card draw (the type RequestCreateCard names): its price and the ranks it gives.
	/// </summary>
	public class CardDraw
	{
		public int type;
		public int gold;
		public int cash;
		public int minRank;
		public int maxRank;
	}

	public class Player
	{
		public string nickname;
		public int score;
		public int typeCard;
		public int cardRank;
	}

	public class Mail
	{
		public int msgType;
		public string fromNick;
		public int gift;
		public int value;
		public int hoursAgo;
	}

	/// <summary>
	/// Complete when the count of what (TANKS, CARDS, FRIENDS or KILLS) reaches least.
	/// </summary>
	public class AchieveRule
	{
		public int index;
		public string what;
		public int least;
	}

	// The effect type of UpdateTankCommand, as FactoryUICommand.UpdateTankEffect shows it.
	const int TANK_PURCHASED = 1, TANK_REPAIRED = 2, TANK_REINFORCED = 3;
	// UpdateAddFriend's results, as Server.cs shows them; -1 is a refused request.
	const int FRIEND_REQUESTED = 0, FRIEND_ADDED = 1, FRIEND_REMOVED = 2, FRIEND_REFUSED = -1;
	// RequestRanking's index for the friends list.
	const int RANKING_FRIENDS = -2;

	public Random random = new Random();
	// The mail of each account, by account id.
	Dictionary<string, List<Defined.MailboxInfo>> mailboxes = new Dictionary<string, List<Defined.MailboxInfo>>();

	FactoryRules Rules { get { return data.factory; } }

	partial void InitFactory()
	{
		receive.RequestTankPurchase = RequestTankPurchase;
		receive.RequestTankRepair = RequestTankRepair;
		receive.RequestTankReinforce = RequestTankReinforce;
		receive.CreateCard = CreateCard;
		receive.RequestSellCard = RequestSellCard;
		receive.RequestTankCrewChange = RequestTankCrewChange;
		receive.RequestBuyShopResource = RequestBuyShopResource;
		receive.RequestPurchaseVerification = RequestPurchaseVerification;
		receive.RequestUserMail = RequestUserMail;
		receive.RequestSelectMailItem = RequestSelectMailItem;
		receive.RequestRanking = RequestRanking;
		receive.RequestMyFriendOnServer = RequestMyFriendOnServer;
		receive.RequestSearchID = RequestSearchID;
		receive.RequestAddFriend = RequestAddFriend;
		receive.RequestRemoveFriend = RequestRemoveFriend;
		receive.RequestMemberLeave = RequestMemberLeave;

		DateTime now = DateTime.Now;
		foreach (KeyValuePair<string, List<Mail>> box in Rules.mail)
		{
			foreach (Mail mail in box.Value)
				MailOf(box.Key).Add(NewMail(mail.msgType, mail.fromNick, mail.gift, mail.value, now.AddHours(-mail.hoursAgo)));
		}
		foreach (KeyValuePair<string, List<string>> list in Rules.friends)
		{
			foreach (string nickname in list.Value)
				AddFriend(users[list.Key], nickname);
		}
	}

	/// <summary>
	/// Takes the gold, gems and metal if the player has them all; else takes nothing.
	/// </summary>
	static bool Pay(User user, int gold, int cash, Defined.MetalInfo metal)
	{
		Defined.ServerData d = user.data;
		metal = metal ?? new Defined.MetalInfo();
		if (d.gold < gold || d.cash < cash || d.metal.copper < metal.copper || d.metal.iron < metal.iron
			|| d.metal.aluminium < metal.aluminium || d.metal.titanium < metal.titanium)
			return false;
		d.gold -= gold;
		d.cash -= cash;
		d.metal.copper -= metal.copper;
		d.metal.iron -= metal.iron;
		d.metal.aluminium -= metal.aluminium;
		d.metal.titanium -= metal.titanium;
		return true;
	}

	/// <summary>
	/// The player's gold, gems and metal as they are now.
	/// </summary>
	void SendWallet(HostID remote, User user)
	{
		send.UpdateGold(remote, RmiContext.ReliableSend, user.data.gold);
		send.UpdateCash(remote, RmiContext.ReliableSend, user.data.cash);
		send.UpdateMetal(remote, RmiContext.ReliableSend, user.data.metal);
	}

	static Defined.TankInfo OwnTank(User user, int type)
	{
		return user.data.tanks.Find(t => t.type == type);
	}

	bool RequestTankPurchase(HostID remote, RmiContext rmiContext, int type)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		TankPrice price = Rules.tankPrices.Find(p => p.type == type);
		if (price == null || OwnTank(user, type) != null || !Pay(user, price.gold, price.cash, null))
		{
			send.CancelTankCommand(remote, RmiContext.ReliableSend);
			return true;
		}
		Defined.TankInfo tank = new Defined.TankInfo { type = type, durability = 100 };
		// Each part the data set reinforces on this tank starts at level 1.
		foreach (ReinforcePartTable.Item part in data.dataSet.rPart)
		{
			if (data.dataSet.rStatus.Exists(r => r.index == type && r.part == part.type))
				tank.reinforces.Add(new Defined.TankReinforce { index = part.index, level = 1 });
		}
		user.data.tanks.Add(tank);
		Log(user.id + " bought tank " + type);
		SendWallet(remote, user);
		send.UpdateTankCommand(remote, RmiContext.ReliableSend, tank, TANK_PURCHASED);
		CheckAchieves(remote, user);
		return true;
	}

	bool RequestTankRepair(HostID remote, RmiContext rmiContext, int type)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		Defined.TankInfo tank = OwnTank(user, type);
		if (tank == null || tank.durability >= 100 || !Pay(user, 100 - tank.durability, 0, null))
		{
			send.CancelTankCommand(remote, RmiContext.ReliableSend);
			return true;
		}
		tank.durability = 100;
		send.UpdateGold(remote, RmiContext.ReliableSend, user.data.gold);
		send.UpdateTankCommand(remote, RmiContext.ReliableSend, tank, TANK_REPAIRED);
		return true;
	}

	/// <summary>
	/// One level up for a part (its ReinforcePartTable index): gold and the level's chance, or gems
	/// and a sure success; a failure keeps what it cost. A level without a rule is the last.
	/// </summary>
	bool RequestTankReinforce(HostID remote, RmiContext rmiContext, int tankType, int partType, bool isGem)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		Defined.TankInfo tank = OwnTank(user, tankType);
		Defined.TankReinforce part = tank == null ? null : tank.reinforces.Find(r => r.index == partType);
		ReinforceRule rule = part == null ? null : Rules.reinforce.Find(r => r.level == part.level);
		ReinforcePriceTable.Item price = part == null ? null : data.dataSet.rPrice.Find(p => p.level == part.level);
		if (rule == null || price == null || !Pay(user, isGem ? 0 : price.gold, isGem ? rule.cash : 0, rule.metal))
		{
			send.CancelTankCommand(remote, RmiContext.ReliableSend);
			return true;
		}
		SendWallet(remote, user);
		if (!isGem && random.Next(100) >= rule.chance)
		{
			send.FailedTankPartReinforce(remote, RmiContext.ReliableSend);
			return true;
		}
		part.level++;
		send.UpdateTankCommand(remote, RmiContext.ReliableSend, tank, TANK_REINFORCED);
		return true;
	}

	/// <summary>
	/// A new card of a random kind of the data set, its rank within the draw's.
	/// </summary>
	bool CreateCard(HostID remote, RmiContext rmiContext, int type)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		CardDraw draw = Rules.cardDraws.Find(d => d.type == type);
		if (draw == null || data.dataSet.cards.Count == 0 || !Pay(user, draw.gold, draw.cash, null))
		{
			send.CancelCreateCard(remote, RmiContext.ReliableSend);
			return true;
		}
		Defined.CardInfo card = new Defined.CardInfo();
		card.guid = Guid.NewGuid();
		card.type = data.dataSet.cards[random.Next(data.dataSet.cards.Count)].index;
		card.rank = random.Next(draw.minRank, draw.maxRank + 1);
		user.data.cards.Add(card);
		SendWallet(remote, user);
		send.CreateCard(remote, RmiContext.ReliableSend, card);
		CheckAchieves(remote, user);
		return true;
	}

	/// <summary>
	/// A card crewing a tank can't be sold.
	/// </summary>
	bool RequestSellCard(HostID remote, RmiContext rmiContext, Guid cID)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		Defined.CardInfo card = user.data.cards.Find(c => c.guid == cID);
		if (card == null || user.data.tanks.Exists(t => t.crew == cID))
		{
			send.CancelSellCard(remote, RmiContext.ReliableSend);
			return true;
		}
		user.data.cards.Remove(card);
		user.data.gold += card.rank * Rules.cardSellGold;
		send.UpdateGold(remote, RmiContext.ReliableSend, user.data.gold);
		send.SuccessSellCard(remote, RmiContext.ReliableSend);
		return true;
	}

	/// <summary>
	/// A card crews one tank at a time: it leaves any other.
	/// </summary>
	bool RequestTankCrewChange(HostID remote, RmiContext rmiContext, Guid crewID, int tankType)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		Defined.TankInfo tank = OwnTank(user, tankType);
		if (tank == null || !user.data.cards.Exists(c => c.guid == crewID))
		{
			send.CancelTankCrewChange(remote, RmiContext.ReliableSend);
			return true;
		}
		foreach (Defined.TankInfo other in user.data.tanks)
		{
			if (other.crew == crewID)
				other.crew = Guid.Empty;
		}
		tank.crew = crewID;
		send.UpdateTankCrewChange(remote, RmiContext.ReliableSend, tankType, crewID);
		return true;
	}

	/// <summary>
	/// Items priced in gems are paid here; those priced in money come only with a verified
	/// purchase, and the stand-in verifies none.
	/// </summary>
	bool RequestBuyShopResource(HostID remote, RmiContext rmiContext, int shopIndex, string orderId)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		ShopResourceTable.Item item = data.dataSet.shopResource.Find(i => i.index == shopIndex);
		if (item == null || item.priceType != Defined.ShopResourcePriceType.GEM || !Pay(user, 0, item.price, null))
		{
			send.CancelBuyShopResource(remote, RmiContext.ReliableSend);
			return true;
		}
		Defined.ServerData d = user.data;
		switch (item.page)
		{
		case Defined.ShopResourcePage.GEM: d.cash += item.value; break;
		case Defined.ShopResourcePage.GOLD: d.gold += item.value; break;
		case Defined.ShopResourcePage.OIL: d.oil += (short)item.value; break;
		case Defined.ShopResourcePage.COPPER: d.metal.copper += item.value; break;
		case Defined.ShopResourcePage.IRON: d.metal.iron += item.value; break;
		case Defined.ShopResourcePage.ALUMINIUM: d.metal.aluminium += item.value; break;
		case Defined.ShopResourcePage.TITANIUM: d.metal.titanium += item.value; break;
		}
		// The client adds the item's value itself; the gems it paid come first.
		send.UpdateCash(remote, RmiContext.ReliableSend, d.cash);
		send.UpdateBuyShopResource(remote, RmiContext.ReliableSend, shopIndex);
		return true;
	}

	bool RequestPurchaseVerification(HostID remote, RmiContext rmiContext, string purchaseData, string signature, int indexPublicKey)
	{
		Log("purchase verification refused: " + purchaseData);
		send.ResultVerify(remote, RmiContext.ReliableSend, 0);
		return true;
	}

	static Defined.MailboxInfo NewMail(int msgType, string fromNick, int gift, int value, DateTime received)
	{
		Defined.MailboxInfo mail = new Defined.MailboxInfo();
		mail.guid = Guid.NewGuid();
		mail.msgType = msgType;
		mail.fromNick = fromNick;
		mail.gift = gift;
		mail.value = value;
		mail.recvTime = new Defined.PnTimeInfo { year = received.Year, month = received.Month, day = received.Day, hour = received.Hour };
		return mail;
	}

	/// <summary>
	/// The account's mail, without what is older than mailDays.
	/// </summary>
	List<Defined.MailboxInfo> MailOf(string id)
	{
		List<Defined.MailboxInfo> mail;
		if (!mailboxes.TryGetValue(id, out mail))
			mailboxes[id] = mail = new List<Defined.MailboxInfo>();
		DateTime oldest = DateTime.Now.AddDays(-Rules.mailDays);
		mail.RemoveAll(m => new DateTime(m.recvTime.year, m.recvTime.month, m.recvTime.day, m.recvTime.hour, 0, 0) < oldest);
		return mail;
	}

	/// <summary>
	/// Mode 0 asks for the count (the menu's badge), any other for the mail.
	/// </summary>
	bool RequestUserMail(HostID remote, RmiContext rmiContext, int mode)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		List<Defined.MailboxInfo> mail = MailOf(user.id);
		if (mode == 0)
		{
			send.UpdateMailCount(remote, RmiContext.ReliableSend, mail.Count);
			return true;
		}
		Defined.MailboxData box = new Defined.MailboxData();
		box.data.AddRange(mail);
		send.UpdateMailbox(remote, RmiContext.ReliableSend, box);
		return true;
	}

	/// <summary>
	/// Receiving a mail: a gift is added, a friend request makes the two friends; the mail goes.
	/// </summary>
	bool RequestSelectMailItem(HostID remote, RmiContext rmiContext, Guid mid)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		List<Defined.MailboxInfo> mail = MailOf(user.id);
		Defined.MailboxInfo item = mail.Find(m => m.guid == mid);
		if (item != null)
		{
			mail.Remove(item);
			if (item.msgType == (int)Define.MAIL_ID_ADD_FRIEND)
			{
				AddFriend(user, item.fromNick);
				send.UpdateAddFriend(remote, RmiContext.ReliableSend, FRIEND_ADDED);
				CheckAchieves(remote, user);
			}
			else
				Gift(remote, user, item.gift, item.value);
		}
		send.UpdateMailCount(remote, RmiContext.ReliableSend, mail.Count);
		return true;
	}

	/// <summary>
	/// A mail's gift: 0 gold, 1 oil, 2 copper, 3 iron, 4 gems, 5 aluminium, 6 titanium.
	/// </summary>
	void Gift(HostID remote, User user, int gift, int value)
	{
		Defined.ServerData d = user.data;
		switch (gift)
		{
		case 0: d.gold += value; break;
		case 1: d.oil += (short)value; break;
		case 2: d.metal.copper += value; break;
		case 3: d.metal.iron += value; break;
		case 4: d.cash += value; break;
		case 5: d.metal.aluminium += value; break;
		case 6: d.metal.titanium += value; break;
		}
		SendWallet(remote, user);
		send.UpdateOil(remote, RmiContext.ReliableSend, d.oil, d.lastOilTime, d.oilMax);
	}

	User AccountOf(string nickname)
	{
		foreach (User user in users.Values)
		{
			if (user.data.nickname == nickname)
				return user;
		}
		return null;
	}

	/// <summary>
	/// The card crewing the player's last tank, or null.
	/// </summary>
	static Defined.CardInfo ProfileCard(User user)
	{
		Defined.TankInfo tank = OwnTank(user, user.data.lastTank);
		return tank == null ? null : user.data.cards.Find(c => c.guid == tank.crew);
	}

	/// <summary>
	/// Everyone ranked, best first: accounts with a nickname by their rank points, and the players
	/// of data.json.
	/// </summary>
	List<Player> Ranked()
	{
		List<Player> all = new List<Player>(Rules.players);
		foreach (User user in users.Values)
		{
			if (string.IsNullOrEmpty(user.data.nickname))
				continue;
			Defined.CardInfo card = ProfileCard(user);
			all.Add(new Player { nickname = user.data.nickname, score = user.data.rank, typeCard = card == null ? 0 : card.type, cardRank = card == null ? 0 : card.rank });
		}
		all.Sort((a, b) => a.score != b.score ? b.score.CompareTo(a.score) : string.CompareOrdinal(a.nickname, b.nickname));
		return all;
	}

	static bool IsFriend(User user, string nickname)
	{
		return user.data.friends.Exists(f => f.nickname == nickname);
	}

	/// <summary>
	/// 1 a friend, 2 (Define.RANK_BUDDY_PENDING) asked and not answered yet, else 0.
	/// </summary>
	int Buddy(User user, string nickname)
	{
		if (IsFriend(user, nickname))
			return 1;
		User other = AccountOf(nickname);
		if (other != null && MailOf(other.id).Exists(m => m.msgType == (int)Define.MAIL_ID_ADD_FRIEND && m.fromNick == user.data.nickname))
			return (int)Define.RANK_BUDDY_PENDING;
		return 0;
	}

	Defined.ScoreRankingInfo Row(User user, List<Player> ranked, Player player)
	{
		Defined.ScoreRankingInfo row = new Defined.ScoreRankingInfo();
		row.rank = ranked.IndexOf(player) + 1;
		row.nickname = player.nickname;
		row.score = player.score;
		row.typeCard = player.typeCard;
		row.buddy = Buddy(user, player.nickname);
		return row;
	}

	/// <summary>
	/// A page (from 0) of rankingPageSize rows and the player's own row; a page past the last is
	/// empty. RANKING_FRIENDS asks for the friends instead.
	/// </summary>
	bool RequestRanking(HostID remote, RmiContext rmiContext, int index)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		List<Player> ranked = Ranked();
		if (index == RANKING_FRIENDS)
		{
			SendFriends(remote, user, ranked);
			return true;
		}
		int size = Rules.rankingPageSize;
		Defined.RankingData page = new Defined.RankingData();
		for (int i = index * size; i >= 0 && i < ranked.Count && i < (index + 1) * size; i++)
			page.infos.Add(Row(user, ranked, ranked[i]));
		send.UpdateRankingData(remote, RmiContext.ReliableSend, page);
		Defined.RankingData own = new Defined.RankingData();
		Player me = ranked.Find(p => p.nickname == user.data.nickname);
		if (me != null)
			own.infos.Add(Row(user, ranked, me));
		send.UpdateRankingUser(remote, RmiContext.ReliableSend, own);
		return true;
	}

	void SendFriends(HostID remote, User user, List<Player> ranked)
	{
		Defined.RankingData rows = new Defined.RankingData();
		foreach (Defined.FriendInfo friend in user.data.friends)
		{
			Player player = ranked.Find(p => p.nickname == friend.nickname);
			if (player != null)
				rows.infos.Add(Row(user, ranked, player));
		}
		send.UpdateRankingFriends(remote, RmiContext.ReliableSend, rows);
	}

	bool RequestMyFriendOnServer(HostID remote, RmiContext rmiContext)
	{
		User user = UserOf(remote);
		if (user != null)
			SendFriends(remote, user, Ranked());
		return true;
	}

	/// <summary>
	/// The players whose nickname holds the text, the asker left out.
	/// </summary>
	bool RequestSearchID(HostID remote, RmiContext rmiContext, string searchID)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		List<Player> ranked = Ranked();
		Defined.RankingData rows = new Defined.RankingData();
		foreach (Player player in ranked)
		{
			if (searchID.Length > 0 && player.nickname != user.data.nickname && player.nickname.IndexOf(searchID, StringComparison.OrdinalIgnoreCase) >= 0)
				rows.infos.Add(Row(user, ranked, player));
		}
		send.UpdateSearchID(remote, RmiContext.ReliableSend, rows);
		return true;
	}

	/// <summary>
	/// A stable id for a player, from the nickname.
	/// </summary>
	static Guid PlayerGuid(string nickname)
	{
		return new Guid(MD5.HashData(Encoding.UTF8.GetBytes(nickname)));
	}

	/// <summary>
	/// Makes the named player a friend of the account, and when that player is an account, the
	/// account a friend of theirs.
	/// </summary>
	void AddFriend(User user, string nickname)
	{
		User other = AccountOf(nickname);
		Player player = Ranked().Find(p => p.nickname == nickname);
		if (player != null && !IsFriend(user, nickname))
			user.data.friends.Add(new Defined.FriendInfo { guid = PlayerGuid(nickname), nickname = nickname, profileCardType = player.typeCard, profileCardRank = player.cardRank });
		if (other != null && !IsFriend(other, user.data.nickname))
		{
			Defined.CardInfo card = ProfileCard(user);
			other.data.friends.Add(new Defined.FriendInfo { guid = PlayerGuid(user.data.nickname), nickname = user.data.nickname, profileCardType = card == null ? 0 : card.type, profileCardRank = card == null ? 0 : card.rank });
		}
	}

	/// <summary>
	/// An account is asked by mail and becomes a friend when it receives that mail; a player who
	/// isn't an account here can't answer and is added at once.
	/// </summary>
	bool RequestAddFriend(HostID remote, RmiContext rmiContext, string nickname, int type)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		User other = AccountOf(nickname);
		int result;
		if (!Ranked().Exists(p => p.nickname == nickname) || nickname == user.data.nickname || Buddy(user, nickname) != 0)
			result = FRIEND_REFUSED;
		else if (other == null)
		{
			AddFriend(user, nickname);
			result = FRIEND_ADDED;
		}
		else
		{
			MailOf(other.id).Add(NewMail((int)Define.MAIL_ID_ADD_FRIEND, user.data.nickname, 0, 0, DateTime.Now));
			result = FRIEND_REQUESTED;
		}
		Log(user.id + " adds friend " + nickname + ": " + result);
		send.UpdateAddFriend(remote, RmiContext.ReliableSend, result);
		if (result == FRIEND_ADDED)
			CheckAchieves(remote, user);
		return true;
	}

	bool RequestRemoveFriend(HostID remote, RmiContext rmiContext, string nickname)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		int removed = user.data.friends.RemoveAll(f => f.nickname == nickname);
		User other = AccountOf(nickname);
		if (other != null)
			other.data.friends.RemoveAll(f => f.nickname == user.data.nickname);
		send.UpdateAddFriend(remote, RmiContext.ReliableSend, removed > 0 ? FRIEND_REMOVED : FRIEND_REFUSED);
		return true;
	}

	/// <summary>
	/// The account is deleted: it leaves the accounts, its mailbox and its friends' lists.
	/// </summary>
	bool RequestMemberLeave(HostID remote, RmiContext rmiContext)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		users.Remove(user.id);
		mailboxes.Remove(user.id);
		foreach (User other in users.Values)
			other.data.friends.RemoveAll(f => f.nickname == user.data.nickname);
		Log(user.id + " left as a member");
		send.NotifyMemberLeave(remote, RmiContext.ReliableSend);
		return true;
	}

	int CountOf(User user, string what)
	{
		switch (what)
		{
		case "TANKS": return user.data.tanks.Count;
		case "CARDS": return user.data.cards.Count;
		case "FRIENDS": return user.data.friends.Count;
		case "KILLS": return user.data.achieveData.totalKill;
		}
		return 0;
	}

	/// <summary>
	/// Completes each achievement whose condition the player now meets, and tells the client.
	/// </summary>
	void CheckAchieves(HostID remote, User user)
	{
		foreach (AchieveRule rule in Rules.achieves)
		{
			if (!user.data.achieves.Contains(rule.index) && CountOf(user, rule.what) >= rule.least)
			{
				user.data.achieves.Add(rule.index);
				send.AchieveComplete(remote, RmiContext.ReliableSend, rule.index);
			}
		}
	}
}
