// Stand-in for the game's server (plain): the campaign and raid matches (waves sent in turn as the
// leader reports the last one dead, objectives, retries for gems, the raid's time limit, the result
// with stage, stars and rewards) and the training center's clear.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

public partial class GameServer
{
	// ModeCommand's commands: the leader reports an objective reached (a trigger opened its gates);
	// a dead player pays gems to come back where it died.
	const int MODE_OBJECTIVE = 1, MODE_RETRY = 2;
	// The clients count down six seconds from PlayMatch before play starts; the first wave comes a
	// second into play.
	const long COUNTDOWN_MS = 6000;

	/// <summary>
	/// A wave of a stage: its tank groups (common, boss, truck), whether the stage bomber comes with
	/// it, and the reward for clearing it.
	/// </summary>
	public class StageWave
	{
		public List<Defined.WaveInfo> waves = new List<Defined.WaveInfo>();
		public bool isBomb;
		public int gold;
		public Defined.MetalInfo metal = new Defined.MetalInfo();
	}

	/// <summary>
	/// A campaign or raid map (data.json "stages", by map index): its play type, waves, time limit
	/// from PlayMatch in seconds (the clients count the campaign's from 246 and the raid's from 66),
	/// the seconds a cleared raid wave adds, the objectives for a star, the gold for the clear and
	/// how long all players may lie dead before the stage is lost.
	/// </summary>
	public class StageRules
	{
		public Server.PlayType mode;
		public List<StageWave> waves = new List<StageWave>();
		public int timeLimit;
		public int addTime;
		public int objectives;
		public int clearGold;
		public float retrySeconds;
	}

	/// <summary>
	/// The training center's clear (data.json "tutorial"): the starter tank of each choice and the
	/// gold it gives.
	/// </summary>
	public class TutorialRules
	{
		public Dictionary<int, int> starterTanks = new Dictionary<int, int>();
		public int gold;
	}

	/// <summary>
	/// A stage match's progress: the wave sent (-1 before the first), the tank types of it still
	/// alive, the time limit so far, the objectives reached, the rewards of the cleared waves and
	/// since when all players are dead (0 while one lives).
	/// </summary>
	class StageRun
	{
		public StageRules rules;
		public int wave = -1;
		public List<int> alive = new List<int>();
		public int timeLimit;
		public int objectives;
		public int gold;
		public Defined.MetalInfo metal = new Defined.MetalInfo();
		public bool anyDeath;
		public long allDeadSince;
	}

	Dictionary<HostID, StageRun> stageRuns = new Dictionary<HostID, StageRun>();
	// Each account's best wave per stage map.
	Dictionary<User, Dictionary<int, int>> stageRecords = new Dictionary<User, Dictionary<int, int>>();

	partial void InitStage()
	{
		receive.ModeCommand = ModeCommand;
		receive.ClearTutorial = ClearTutorial;
	}

	/// <summary>
	/// Campaign and raid rooms play the maps that have a stage of their mode; the other modes any.
	/// </summary>
	bool StageMapFits(Server.PlayType mode, int map)
	{
		if (mode != Server.PlayType.PT_Campain && mode != Server.PlayType.PT_RAID)
			return true;
		StageRules rules;
		return data.stages.TryGetValue(map, out rules) && rules.mode == mode;
	}

	/// <summary>
	/// The run of a stage match, made when first asked; null for other matches.
	/// </summary>
	StageRun StageOf(Match match)
	{
		StageRun run;
		if (stageRuns.TryGetValue(match.room.id, out run))
			return run;
		StageRules rules;
		if (!data.stages.TryGetValue(match.room.map, out rules) || rules.mode != match.room.mode)
			return null;
		run = new StageRun();
		run.rules = rules;
		run.timeLimit = rules.timeLimit;
		stageRuns[match.room.id] = run;
		return run;
	}

	/// <summary>
	/// A stage match's clock: the first wave once the countdown is over, defeat when the time limit
	/// runs out or all players stayed dead past the retry time. False for other matches.
	/// </summary>
	bool StageTick(Match match, long now)
	{
		StageRun run = StageOf(match);
		if (run == null)
			return false;
		long played = now - match.startTime;
		if (run.wave < 0 && played >= COUNTDOWN_MS + 1000)
			SendWave(match, run, 0);
		else if (run.timeLimit > 0 && played >= run.timeLimit * 1000L)
		{
			Log("stage of room " + match.room.id + ": time over");
			EndStage(match, run, false);
		}
		else if (run.allDeadSince > 0 && now - run.allDeadSince >= (long)(run.rules.retrySeconds * 1000))
		{
			Log("stage of room " + match.room.id + ": all players dead");
			EndStage(match, run, false);
		}
		return true;
	}

	/// <summary>
	/// UpdateWaveInfo with that wave's groups and the reward of the one cleared before it; the tanks
	/// that must die to clear it are its common and boss tanks (the truck only passes).
	/// </summary>
	void SendWave(Match match, StageRun run, int index)
	{
		StageWave wave = run.rules.waves[index];
		Defined.WaveData wData = new Defined.WaveData();
		wData.waves.AddRange(wave.waves);
		wData.isBomb = wave.isBomb;
		if (index > 0)
		{
			StageWave cleared = run.rules.waves[index - 1];
			wData.isShowReward = true;
			wData.gold = cleared.gold;
			wData.metal = cleared.metal;
		}
		run.wave = index;
		run.alive.Clear();
		foreach (Defined.WaveInfo info in wave.waves)
			if (info.category != Defined.WaveCategory.WC_TRUCK)
				run.alive.AddRange(Enumerable.Repeat(info.type, info.count));
		send.UpdateWaveInfo(match.room.id, RmiContext.ReliableSend, wData);
		Log("stage of room " + match.room.id + ": wave " + (index + 1));
	}

	/// <summary>
	/// The leader reported a wave tank dead: once none of the wave is left, its reward counts, the
	/// raid gains time, and the next wave comes or the stage is won.
	/// </summary>
	void StageAIDead(Match match, int tankIndex)
	{
		StageRun run = StageOf(match);
		if (run == null || run.wave < 0 || !run.alive.Remove(tankIndex) || run.alive.Count > 0)
			return;
		StageWave cleared = run.rules.waves[run.wave];
		run.gold += cleared.gold;
		AddMetal(run.metal, cleared.metal);
		if (run.wave + 1 >= run.rules.waves.Count)
		{
			EndStage(match, run, true);
			return;
		}
		if (run.rules.addTime > 0)
		{
			run.timeLimit += run.rules.addTime;
			send.UpdateRaidTimeLimit(match.room.id, RmiContext.ReliableSend, run.rules.addTime);
		}
		SendWave(match, run, run.wave + 1);
	}

	/// <summary>
	/// A player died in a stage: no regen comes by itself (a retry brings it back); the time all
	/// lie dead is noted.
	/// </summary>
	void StageDead(Match match, int identifier)
	{
		StageRun run = StageOf(match);
		if (run == null)
			return;
		match.regens.Remove(identifier);
		run.anyDeath = true;
		if (match.room.members.TrueForAll(m => match.ScoreOf(m.identifier).dead))
			run.allDeadSince = net.TimeMs;
	}

	static void AddMetal(Defined.MetalInfo to, Defined.MetalInfo metal)
	{
		to.copper += metal.copper;
		to.iron += metal.iron;
		to.aluminium += metal.aluminium;
		to.titanium += metal.titanium;
	}

	/// <summary>
	/// The leader's objective (1), or a dead player's retry (2): the gems its tank's rank asks (the
	/// rank's value plus one, as the retry window shows) buy its regen where it died.
	/// </summary>
	bool ModeCommand(HostID remote, RmiContext rmiContext, int cmd)
	{
		Match match = MatchOf(remote);
		StageRun run = Playing(match) ? StageOf(match) : null;
		if (run == null)
			return true;
		if (cmd == MODE_OBJECTIVE && remote == match.room.leader)
		{
			run.objectives++;
			Log("stage of room " + match.room.id + ": objective " + run.objectives);
		}
		else if (cmd == MODE_RETRY)
		{
			RoomMember member = match.room.Member(remote);
			Score score = match.ScoreOf(member.identifier);
			int gems = (int)TankRankOf(member.tank.type) + 1;
			if (!score.dead || member.user.data.cash < gems)
			{
				Log("retry of " + remote + " refused");
				return true;
			}
			member.user.data.cash -= gems;
			send.UpdateCash(remote, RmiContext.ReliableSend, member.user.data.cash);
			score.dead = false;
			run.allDeadSince = 0;
			send.Regen(match.room.id, RmiContext.ReliableSend, member.identifier, -1);
		}
		return true;
	}

	/// <summary>
	/// ResultMatch to each member: won or lost, the waves cleared (and the best so far on this map),
	/// the stars (the clear, no death, every objective), the cleared waves' gold and metal, the kills'
	/// and the clear's gold and rank points, which its account gets. The room waits again.
	/// </summary>
	void EndStage(Match match, StageRun run, bool win)
	{
		matches.Remove(match.room.id);
		stageRuns.Remove(match.room.id);
		match.room.playing = false;
		MatchRules rules = data.match;
		int cleared = win ? run.rules.waves.Count : run.wave;
		int star = win ? 1 + (run.anyDeath ? 0 : 1) + (run.objectives >= run.rules.objectives ? 1 : 0) : 0;

		Defined.MvpInfo mvp = MvpOf(match);

		int minutes = (int)((net.TimeMs - match.startTime + 59999) / 60000);
		foreach (RoomMember m in match.room.members)
		{
			Score score = match.ScoreOf(m.identifier);
			Dictionary<int, int> records;
			if (!stageRecords.TryGetValue(m.user, out records))
				stageRecords[m.user] = records = new Dictionary<int, int>();
			int best;
			records.TryGetValue(match.room.map, out best);
			records[match.room.map] = best = Math.Max(best, cleared);

			Defined.ResultInfo result = new Defined.ResultInfo();
			result.isWin = win;
			result.golds.AddRange(new[] { run.gold, rules.killGold * score.kills, win ? run.rules.clearGold : 0 });
			result.ranks.AddRange(new[] { rules.playRank, rules.killRank * score.kills, win ? rules.winRank : 0 });
			AddMetal(result.metal, run.metal);
			result.kill = score.kills;
			result.point = score.point;
			result.playTime = minutes;
			result.maxStage = best;
			result.star = star;
			send.ResultMatch(m.host, RmiContext.ReliableSend, mvp, result);

			Defined.ServerData user = m.user.data;
			user.gold += result.golds.Sum();
			user.rank += result.ranks.Sum();
			AddMetal(user.metal, result.metal);
			send.UpdateGold(m.host, RmiContext.ReliableSend, user.gold);
			send.UpdateMetal(m.host, RmiContext.ReliableSend, user.metal);
			send.UpdateRank(m.host, RmiContext.ReliableSend, user.rank);
		}
		Log("stage of room " + match.room.id + (win ? " won" : " lost") + ": " + cleared + " waves, " + star + " stars");
	}

	/// <summary>
	/// The training center is cleared once: the chosen starter tank (if not owned yet), the gold,
	/// UpdateTutorialReward; the next login skips the training center.
	/// </summary>
	bool ClearTutorial(HostID remote, RmiContext rmiContext, int type)
	{
		User user = UserOf(remote);
		int tankType;
		if (user == null || user.data.isClearTutorial || !data.tutorial.starterTanks.TryGetValue(type, out tankType))
		{
			Log("tutorial clear " + type + " from " + remote + " refused");
			return true;
		}
		user.data.isClearTutorial = true;
		if (!user.data.tanks.Exists(t => t.type == tankType))
		{
			Defined.TankInfo tank = new Defined.TankInfo { type = tankType, durability = 100 };
			user.data.tanks.Add(tank);
			send.UpdateTankCommand(remote, RmiContext.ReliableSend, tank, 0);
		}
		user.data.lastTank = tankType;
		user.data.gold += data.tutorial.gold;
		send.UpdateGold(remote, RmiContext.ReliableSend, user.data.gold);
		send.UpdateTutorialReward(remote, RmiContext.ReliableSend);
		Log(user.id + " cleared the tutorial with tank " + tankType);
		return true;
	}
}
