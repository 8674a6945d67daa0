// Stand-in for the game's server (plain): the match of a room that started: loading, play from the
// server's time, deaths, regens at free gens, points per alliance, the result and the items'
// rewards.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nettention.Proud;

public partial class GameServer
{
	/// <summary>
	/// The match settings (data.json "match"): the play time from PlayMatch (the clients' six
	/// seconds of countdown included), the regen delay, and the rewards: gold and rank points for
	/// playing, a kill and a win (half the win's for a draw), metal for a win.
	/// </summary>
	public class MatchRules
	{
		public int playSeconds;
		public float regenSeconds;
		public int playGold, killGold, winGold;
		public int playRank, killRank, winRank;
		public Defined.MetalInfo winMetal = new Defined.MetalInfo();
	}

	/// <summary>
	/// A unit's tally in a match, by identifier.
	/// </summary>
	public class Score
	{
		public int kills;
		public int point;
		public bool dead;
	}

	/// <summary>
	/// A started room's match: who has loaded, the start (server ms, 0 before PlayMatch), the
	/// alliances' points, the units' scores, the gens the leader reports free and the regens due.
	/// </summary>
	public class Match
	{
		public Room room;
		public HashSet<HostID> loaded = new HashSet<HostID>();
		public long startTime;
		public Dictionary<int, int> points = new Dictionary<int, int>();
		public Dictionary<int, Score> scores = new Dictionary<int, Score>();
		public Dictionary<int, bool> freeGens = new Dictionary<int, bool>();
		public Dictionary<int, long> regens = new Dictionary<int, long>();

		public Score ScoreOf(int identifier)
		{
			Score score;
			if (!scores.TryGetValue(identifier, out score))
				scores[identifier] = score = new Score();
			return score;
		}
	}

	// Item rewards by RequestGetRewardItem's type: 1 gold, 2 copper, 3 iron, 4 candy, 5 pumpkin.
	static readonly Defined.DropItemType[] rewardItems = { Defined.DropItemType.NONE, Defined.DropItemType.GOLD,
		Defined.DropItemType.COPPER, Defined.DropItemType.IRON, Defined.DropItemType.CANDY, Defined.DropItemType.PUMPKIN };

	public Dictionary<HostID, Match> matches = new Dictionary<HostID, Match>();
	// Ticks regens and play time while a match runs, on the network's dispatcher thread like the
	// handlers.
	Timer clock;

	partial void InitMatch()
	{
		receive.RequestLoadComplete = RequestLoadComplete;
		receive.RequestDead = RequestDead;
		receive.RequestAIDead = RequestAIDead;
		receive.NotifyStageGenInfo = NotifyStageGenInfo;
		receive.RequestGetRewardItem = RequestGetRewardItem;
		receive.ApplicationPause = ApplicationPause;
	}

	/// <summary>
	/// The match of the started room that player is in (made on its first request), or null.
	/// </summary>
	Match MatchOf(HostID client)
	{
		Room room = RoomOf(client);
		if (room == null || !room.playing)
			return null;
		Match match;
		if (!matches.TryGetValue(room.id, out match))
		{
			match = new Match();
			match.room = room;
			matches[room.id] = match;
			if (clock == null)
				clock = new Timer(state => net.Post(Tick), null, 100, 100);
		}
		return match;
	}

	/// <summary>
	/// LoadComplete for that member to all; PlayMatch with the server's time once all have loaded.
	/// </summary>
	bool RequestLoadComplete(HostID remote, RmiContext rmiContext)
	{
		Match match = MatchOf(remote);
		if (match == null || match.startTime != 0 || !match.loaded.Add(remote))
			return true;
		send.LoadComplete(match.room.id, RmiContext.ReliableSend, (int)remote);
		if (match.room.members.TrueForAll(m => match.loaded.Contains(m.host)))
		{
			match.startTime = Math.Max(1, net.TimeMs);
			send.PlayMatch(match.room.id, RmiContext.ReliableSend, match.startTime);
			Log("match of room " + match.room.id + " plays");
		}
		return true;
	}

	/// <summary>
	/// The three best members by points, then kills; empty places when fewer play.
	/// </summary>
	Defined.MvpInfo MvpOf(Match match)
	{
		Defined.MvpInfo mvp = new Defined.MvpInfo();
		foreach (RoomMember m in match.room.members.OrderByDescending(m => match.ScoreOf(m.identifier).point).ThenByDescending(m => match.ScoreOf(m.identifier).kills).Take(3))
			mvp.mvps.Add(new Defined.MvpMember { name = m.user.data.nickname, id = m.host });
		while (mvp.mvps.Count < 3)
			mvp.mvps.Add(new Defined.MvpMember { name = "", id = HostID.HostID_None });
		return mvp;
	}

	bool Playing(Match match)
	{
		return match != null && match.startTime != 0;
	}

	/// <summary>
	/// A member's tank died: Dead to all, the kill's points, its regen after the delay.
	/// </summary>
	bool RequestDead(HostID remote, RmiContext rmiContext, int killer)
	{
		Match match = MatchOf(remote);
		if (!Playing(match))
			return true;
		RoomMember member = match.room.Member(remote);
		if (match.ScoreOf(member.identifier).dead)
			return true;
		send.Dead(match.room.id, RmiContext.ReliableSend, member.identifier, killer);
		Killed(match, member.identifier, killer, member.tank.type);
		// Stage: no regen by itself (GameServer.Stage.cs).
		StageDead(match, member.identifier);
		return true;
	}

	/// <summary>
	/// The leader reports an AI's death: AIDead to all, the kill's points; a room AI comes back.
	/// </summary>
	bool RequestAIDead(HostID remote, RmiContext rmiContext, int aiSlot, int killer, int tankIndex)
	{
		Match match = MatchOf(remote);
		if (!Playing(match) || match.room.leader != remote)
			return true;
		RoomAI ai = match.room.AI(aiSlot);
		// Scene AIs have no room slot: they count by slot and don't come back.
		int identifier = ai != null ? ai.identifier : aiSlot;
		if (match.ScoreOf(identifier).dead)
			return true;
		send.AIDead(match.room.id, RmiContext.ReliableSend, aiSlot, killer);
		Killed(match, identifier, killer, tankIndex);
		if (ai == null)
			match.regens.Remove(identifier);
		// Stage: the wave's progress (GameServer.Stage.cs).
		StageAIDead(match, tankIndex);
		return true;
	}

	/// <summary>
	/// The dead unit waits for its regen; an enemy killer's alliance wins the dead tank's kill
	/// points (1 for what the tank table doesn't know); the max point ends the match.
	/// </summary>
	void Killed(Match match, int deader, int killer, int tankType)
	{
		match.ScoreOf(deader).dead = true;
		match.regens[deader] = net.TimeMs + (long)(data.match.regenSeconds * 1000);
		int alliance = killer / 10;
		if (killer == 0 || alliance == deader / 10)
			return;
		TankTable.Item tank = data.dataSet.tanks.Find(t => t.index == tankType);
		int point = tank != null ? tank.point : 1;
		Score score = match.ScoreOf(killer);
		score.kills++;
		score.point += point;
		int total;
		match.points.TryGetValue(alliance, out total);
		match.points[alliance] = total + point;
		if (match.room.maxPoint > 0 && total + point >= match.room.maxPoint)
			EndMatch(match);
	}

	/// <summary>
	/// The leader tells whether a gen group (room slot) is free of living units.
	/// </summary>
	bool NotifyStageGenInfo(HostID remote, RmiContext rmiContext, byte index, bool isUseble)
	{
		Match match = MatchOf(remote);
		if (match != null && match.room.leader == remote && index < match.room.slots)
			match.freeGens[index] = isUseble;
		return true;
	}

	/// <summary>
	/// The gen group a unit comes back at: its own slot's if free, else a free one of its alliance,
	/// else -1 (the client takes the unit's own).
	/// </summary>
	int RegenGen(Match match, int identifier)
	{
		int own = identifier % 10;
		bool free;
		if (match.freeGens.TryGetValue(own, out free) && free)
			return own;
		for (int slot = 0; slot < match.room.slots; slot++)
			if (match.freeGens.TryGetValue(slot, out free) && free && match.room.Identifier(slot) / 10 == identifier / 10)
				return slot;
		return -1;
	}

	void Tick()
	{
		long now = net.TimeMs;
		foreach (Match match in matches.Values.ToArray())
		{
			if (!Playing(match))
				continue;
			foreach (KeyValuePair<int, long> regen in match.regens.ToArray())
			{
				if (regen.Value > now)
					continue;
				match.regens.Remove(regen.Key);
				match.ScoreOf(regen.Key).dead = false;
				send.Regen(match.room.id, RmiContext.ReliableSend, regen.Key, RegenGen(match, regen.Key));
			}
			// Stage: its own end rules (GameServer.Stage.cs).
			if (StageTick(match, now))
				continue;
			if (now - match.startTime >= data.match.playSeconds * 1000L)
				EndMatch(match);
		}
		if (matches.Count == 0 && clock != null)
		{
			clock.Dispose();
			clock = null;
		}
	}

	/// <summary>
	/// ResultMatch to each member: the best three players, victory for the alliances with the most
	/// points (a draw when several share them), the rewards, which its account gets (UpdateGold,
	/// UpdateMetal, UpdateRank). The room waits again.
	/// </summary>
	void EndMatch(Match match)
	{
		matches.Remove(match.room.id);
		match.room.playing = false;
		MatchRules rules = data.match;
		int best = match.points.Count > 0 ? match.points.Values.Max() : 0;
		HashSet<int> alliances = new HashSet<int>(match.room.members.Select(m => m.identifier / 10).Concat(match.room.ais.Select(a => a.identifier / 10)));
		bool shared = alliances.Count(a => Points(match, a) == best) > 1;

		Defined.MvpInfo mvp = MvpOf(match);

		int minutes = (int)((net.TimeMs - match.startTime + 59999) / 60000);
		foreach (RoomMember m in match.room.members)
		{
			Score score = match.ScoreOf(m.identifier);
			Defined.ResultInfo result = new Defined.ResultInfo();
			bool top = Points(match, m.identifier / 10) == best;
			result.isDraw = top && shared;
			result.isWin = top && !shared;
			int win = result.isWin ? 2 : result.isDraw ? 1 : 0;
			result.golds.AddRange(new[] { rules.playGold, rules.killGold * score.kills, rules.winGold * win / 2 });
			result.ranks.AddRange(new[] { rules.playRank, rules.killRank * score.kills, rules.winRank * win / 2 });
			if (result.isWin)
				result.metal = rules.winMetal;
			result.kill = score.kills;
			result.point = score.point;
			result.playTime = minutes;
			send.ResultMatch(m.host, RmiContext.ReliableSend, mvp, result);

			Defined.ServerData user = m.user.data;
			user.gold += result.golds.Sum();
			user.rank += result.ranks.Sum();
			user.metal.copper += result.metal.copper;
			user.metal.iron += result.metal.iron;
			user.metal.aluminium += result.metal.aluminium;
			user.metal.titanium += result.metal.titanium;
			send.UpdateGold(m.host, RmiContext.ReliableSend, user.gold);
			send.UpdateMetal(m.host, RmiContext.ReliableSend, user.metal);
			send.UpdateRank(m.host, RmiContext.ReliableSend, user.rank);
		}
		Log("match of room " + match.room.id + " ends: best " + best + (shared ? ", shared" : ""));
	}

	static int Points(Match match, int alliance)
	{
		int points;
		match.points.TryGetValue(alliance, out points);
		return points;
	}

	/// <summary>
	/// A picked item's reward during play, within the data set's range for it: gold and metals to
	/// the account (UpdateGold, UpdateMetal), candy and pumpkins counted in its records
	/// (UpdateRecodeData with the new count).
	/// </summary>
	bool RequestGetRewardItem(HostID remote, RmiContext rmiContext, int type, int value)
	{
		Match match = MatchOf(remote);
		if (!Playing(match) || type < 1 || type >= rewardItems.Length)
			return true;
		Defined.DropItemType item = rewardItems[type];
		DropItemTable.Item row = data.dataSet.dropItems.Find(d => d.type == item);
		bool inRange = row != null ? value >= row.from && value <= row.to : value == 1;
		if (!inRange)
		{
			Log("reward item " + item + " " + value + " from " + remote + " refused");
			return true;
		}
		Defined.ServerData user = match.room.Member(remote).user.data;
		switch (item)
		{
		case Defined.DropItemType.GOLD:
			user.gold += value;
			send.UpdateGold(remote, RmiContext.ReliableSend, user.gold);
			break;
		case Defined.DropItemType.COPPER:
		case Defined.DropItemType.IRON:
			if (item == Defined.DropItemType.COPPER)
				user.metal.copper += value;
			else
				user.metal.iron += value;
			send.UpdateMetal(remote, RmiContext.ReliableSend, user.metal);
			break;
		default:
			int count;
			user.recodes.TryGetValue(type, out count);
			user.recodes[type] = count + value;
			send.UpdateRecodeData(remote, RmiContext.ReliableSend, type, count + value);
			break;
		}
		return true;
	}

	/// <summary>
	/// A player who put the game in the background is out of the match: it leaves the room (the
	/// others see its tank leave the group).
	/// </summary>
	bool ApplicationPause(HostID remote, RmiContext rmiContext)
	{
		Match match = MatchOf(remote);
		if (match == null)
			return true;
		Log(remote + " paused: out of the match");
		match.loaded.Remove(remote);
		RemoveFromRoom(match.room, match.room.Member(remote), true);
		return true;
	}
}
