using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;
using UnityEngine;
using Xunit;

/// <summary>
/// P2P sync in a team match: the player in the game (identifier 21, red) and the room's leader, a
/// peer (RoomClient) in the same P2P group that sends through the game's C2C proxy and
/// writes down what its C2C stub receives. The leader's AI tank is in slot 2 (12, blue).
/// </summary>
public class SyncTest
{
	const int AI_SLOT = 2, AI = 12, LEADER = 10, ME = 21;

	/// <summary>
	/// The leader as the peers see it: the game's P2P messages it receives, one line each.
	/// </summary>
	class Leader : RoomClient
	{
		public List<string> p2p = new List<string>();

		public Leader(int port) : base(port, "rival@example.com", "rival")
		{
			p2pReceive.ActiveMove = (r, c, pos, rot, bits) => Add(r, "ActiveMove " + bits);
			p2pReceive.ActiveTarget = (r, c, identifier) => Add(r, "ActiveTarget " + identifier);
			p2pReceive.ActiveAttack = (r, c, isFire) => Add(r, "ActiveAttack " + isFire);
			p2pReceive.ActiveHit = (r, c, hp) => Add(r, "ActiveHit " + hp);
			p2pReceive.ActiveErect = (r, c) => Add(r, "ActiveErect");
			p2pReceive.ActiveSkill = (r, c) => Add(r, "ActiveSkill");
		}

		// Its own group sends come back to it too; only the other client's count.
		bool Add(HostID remote, string e)
		{
			if (remote != Host)
				p2p.Add(e);
			return true;
		}

		public void ToAll(Action<C2C.Proxy, HostID, RmiContext> send)
		{
			send(p2pSend, Room, RmiContext.ReliableSend);
		}
	}

	/// <summary>
	/// Frames of the game, each also delivering what reached the leader.
	/// </summary>
	static void Until(Game game, Leader leader, Func<bool> condition, string what)
	{
		game.RunUntil(() => { leader.net.FrameMove(); return condition(); }, what);
	}

	static void Frames(Game game, Leader leader, float seconds)
	{
		for (int i = 0; i < (int)(seconds * 30); i++)
		{
			leader.net.FrameMove();
			Host.Frame();
		}
	}

	/// <summary>
	/// The leader makes a team room with an AI in slot 2; the player joins it and is ready; the
	/// leader starts it, both load, and the countdown is over. A bunker stands on the map (as a
	/// map's scene would hold one for the stage) when withBunker.
	/// </summary>
	static Leader Play(Game game, bool withBunker = false)
	{
		game.ToFactory();

		Leader leader = new Leader(game.server.Port);
		leader.send.RequestMatch(HostID.HostID_Server, RmiContext.ReliableSend, 10001, (int)Server.PlayType.PT_Team4, false);
		leader.WaitFor(() => leader.roomID != 0);
		leader.send.RequestAddAI(HostID.HostID_Server, RmiContext.ReliableSend, AI_SLOT);
		Server server = Server.instance;
		server.RequestMatch(10001, Server.PlayType.PT_Team4, false);
		Until(game, leader, () => server.IsRoom() && server.GetAIBySlot(AI_SLOT) != null && server.GetAIBySlot(AI_SLOT).identifier == AI, "the room");
		Assert.False(server.IsLeader());
		server.RequestReady();
		Until(game, leader, () => leader.events.Contains("Ready " + (int)server.playerHostID), "ready");
		leader.send.RequestAutoStart(HostID.HostID_Server, RmiContext.ReliableSend);
		Until(game, leader, () => UnityEngine.Object.FindObjectsOfType(typeof(GameStageNetBattle)).Length > 0, "the map");
		if (withBunker)
			Bunker((GameStageNetBattle)UnityEngine.Object.FindObjectsOfType(typeof(GameStageNetBattle))[0]);
		Until(game, leader, () => Player.instance != null, "the tanks");
		leader.send.RequestLoadComplete(HostID.HostID_Server, RmiContext.ReliableSend);
		Until(game, leader, () => GameMode.instance.isPlaying, "the countdown");
		return leader;
	}

	/// <summary>
	/// A pillbox as the editor would have placed it for the stage's AI objects: the stage numbers
	/// it (from 100) when it starts.
	/// </summary>
	static void Bunker(GameStageNetBattle stage)
	{
		stage.aiObjects.states.Add(Scenes.Bunker("Bunker", new Vector3(0, 0, 20), 0.0f, true));
	}

	/// <summary>
	/// Fails with the log around the first exception the game logged.
	/// </summary>
	static void NoException(Game game)
	{
		string log = game.log.ToString();
		int at = Math.Max(0, log.IndexOf("Exception") - 200);
		Assert.True(!log.Contains("Exception"), log.Substring(at, Math.Min(1500, log.Length - at)));
	}

	static ObjectState Tank(int identifier)
	{
		return Identifiers.instance.GetObject(identifier);
	}

	[Fact]
	public void ThePlayersTanksKeepInStep()
	{
		using (Game game = new Game())
		{
			Leader leader = Play(game);
			ObjectState me = Player.instance.state;
			ObjectState copy = Tank(LEADER);
			Assert.Equal(ME, me.identifier);
			Assert.NotNull(copy.GetComponent<ActiveReceiveState>());

			// The leader's own tank: moved (down and left packed as signed bytes), turned, aiming
			// at the player and firing.
			Vector3 at = me.transform.position + new Vector3(3, 0, -20);
			leader.ToAll((p, to, c) => p.ActiveMove(to, c, at, new Vector3(0, 90, 0), 0xffff));
			leader.ToAll((p, to, c) => p.ActiveTarget(to, c, ME));
			leader.ToAll((p, to, c) => p.ActiveAttack(to, c, true));
			Until(game, leader, () => copy.isFire, "the fire");
			Assert.Equal(at, copy.transform.position);
			Assert.Equal(90, copy.transform.eulerAngles.y, 1);
			Assert.Equal((-1, -1), (copy.moveVertical, copy.moveHorizontal));
			Assert.Same(me, copy.target);

			// Hit and heal set its hp; NOS speeds it up.
			int hp = copy.hp;
			float speed = copy.status.moveSpeed;
			leader.ToAll((p, to, c) => p.ActiveHit(to, c, hp - 100));
			leader.ToAll((p, to, c) => p.ActiveHeal(to, c, hp - 40));
			leader.ToAll((p, to, c) => p.ActiveBuff(to, c, InstanceBuffTable.NOS_BUFF));
			Until(game, leader, () => copy.buffs.Count == 1, "the buff");
			Assert.Equal(hp - 40, copy.hp);
			Assert.Equal(speed + InstanceBuffTable.instance.GetNosBuff().value, copy.status.moveSpeed);

			// Overturned, it stands up again; with the points, its skill (the rival's bombardment) fires.
			leader.ToAll((p, to, c) => p.ActiveMove(to, c, at, new Vector3(0, 90, 120), 0));
			Until(game, leader, () => copy.isOverturn, "the overturn");
			leader.ToAll((p, to, c) => p.ActiveErect(to, c));
			Until(game, leader, () => !copy.isOverturn, "the erect");
			copy.skillPoint = 300;
			leader.ToAll((p, to, c) => p.ActiveSkill(to, c));
			Until(game, leader, () => UnityEngine.Object.FindObjectsOfType(typeof(ActiveSkillBombardment)).Length > 0, "the skill");
			Assert.InRange(copy.skillPoint, 0, 1);

			// Its ram on the player costs the player hp, which the player reports to all.
			int myHP = me.hp;
			leader.ToAll((p, to, c) => p.ActiveRam(to, c, ME, 50));
			Until(game, leader, () => leader.p2p.Contains("ActiveHit " + me.hp), "the ram's report");
			Assert.True(me.hp < myHP);

			// The other way: the player's joystick reaches the leader.
			ControllerJoystick pad = Host.Find("Controller").GetComponent<ControllerJoystick>();
			pad.UpRightPress();
			pad.FindTarget();
			pad.FirePress();
			Until(game, leader, () => leader.p2p.Contains("ActiveAttack True"), "the player's fire");
			Assert.Contains("ActiveMove " + (1 | 1 << 8), leader.p2p);
			Assert.NotNull(me.target);
			Assert.Contains("ActiveTarget " + me.target.identifier, leader.p2p);
			pad.UpRightRelease();
			pad.FireRelease();
			Until(game, leader, () => leader.p2p.Contains("ActiveAttack False") && leader.p2p.Last(e => e.StartsWith("ActiveMove")) == "ActiveMove 0", "the release");
			NoException(game);
			leader.Dispose();
		}
	}

	[Fact]
	public void TheLeadersAIKeepsInStep()
	{
		using (Game game = new Game())
		{
			Leader leader = Play(game, true);
			ObjectState me = Player.instance.state;
			ObjectState ai = Tank(AI);
			Assert.NotNull(ai.GetComponent<AIReceiveState>());

			// Placed and turned, aiming at the player and firing.
			Vector3 at = ai.transform.position + new Vector3(-5, 0, 5);
			leader.ToAll((p, to, c) => p.UpdateAIMove(to, c, AI_SLOT, new Vector3(0, 45, 0), at));
			leader.ToAll((p, to, c) => p.UpdateAITarget(to, c, AI_SLOT, ME));
			leader.ToAll((p, to, c) => p.UpdateAIAttack(to, c, AI_SLOT, true));
			Until(game, leader, () => ai.isFire, "the AI's fire");
			Assert.Equal(at, ai.transform.position);
			Assert.Equal(45, ai.transform.eulerAngles.y, 1);
			Assert.Same(me, ai.target);

			// A path from where the leader has it: the copy searches it and drives along.
			Vector3 goal = at + new Vector3(20, 0, 20);
			leader.ToAll((p, to, c) => p.UpdateAIPathPos(to, c, AI_SLOT, goal, at));
			Until(game, leader, () => ai.pathPos == goal, "the path");
			Frames(game, leader, 2);
			Assert.True(Vector3.Distance(ai.transform.position, goal) < Vector3.Distance(at, goal) - 0.5f, "the AI drives toward " + goal + ", at " + ai.transform.position);
			Assert.True(Vector3.Angle(ai.transform.position - at, goal - at) < 10, "the AI drives on its heading, at " + ai.transform.position);

			// Its ram costs the player hp; its hits take the copy's hp down to its death.
			int myHP = me.hp;
			leader.ToAll((p, to, c) => p.UpdateAIRam(to, c, AI_SLOT, ME, 50));
			Until(game, leader, () => me.hp < myHP, "the AI's ram");
			int hp = ai.hp;
			leader.ToAll((p, to, c) => p.UpdateAIHit(to, c, AI_SLOT, hp - 30));
			Until(game, leader, () => ai.hp == hp - 30, "the AI's hit");
			leader.ToAll((p, to, c) => p.UpdateAIHit(to, c, AI_SLOT, 0));
			Until(game, leader, () => ai.isDead, "the AI's death");

			// The bunker changes hands to the leader's side.
			ObjectState bunker = Tank(100);
			Assert.Equal(10, bunker.alliance);
			leader.ToAll((p, to, c) => p.UpdateAIChangeState(to, c, 100, 0, LEADER));
			Until(game, leader, () => bunker.alliance == 1, "the bunker's new owner");
			Assert.Equal(Shared.teamColorBlue, bunker.hudInfo.teamFlag.color);
			Assert.Equal(Shared.enemyColor, bunker.hudDisplay.hpBar.color);

			// The bonus tank the leader creates drives the path it is given.
			leader.ToAll((p, to, c) => p.CreateMoveAI(to, c, 102, 170000, (byte)Defined.TankRank.C));
			Until(game, leader, () => Tank(102) != null && Tank(102).model != null, "the bonus tank");
			ObjectState bonus = Tank(102);
			Assert.Equal("truck", bonus.model.name);
			Vector3 from = bonus.transform.position;
			leader.ToAll((p, to, c) => p.UpdateAIPathPos(to, c, 102, from + new Vector3(40, 0, 0), from));
			Frames(game, leader, 2);
			Assert.True(bonus.transform.position.x > from.x, "the bonus tank drives");
			NoException(game);
			leader.Dispose();
		}
	}
}
