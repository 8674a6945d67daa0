using System;
using System.Collections.Generic;
using Nettention.Proud;
using UnityEngine;
using Xunit;

/// <summary>
/// A team match from StartMatch to ResultMatch: the player in the game (identifier 10, blue) and a
/// second one driven through the game's C2S proxy and C2C proxy (21, red), against the
/// in-process server.
/// </summary>
public class BattleTest
{
	/// <summary>
	/// The second player: logged in, in the room, writing down the match's messages.
	/// </summary>
	class Rival : RawClient
	{
		public List<string> events = new List<string>();
		public C2C.Proxy p2p = new C2C.Proxy();

		public Rival(int port) : base(port)
		{
			net.AttachProxy(p2p);
			receive.PlayMatch = (r, c, time) => Add("PlayMatch");
			receive.Dead = (r, c, deader, killer) => Add("Dead " + deader + " " + killer);
			receive.Regen = (r, c, identifier, gen) => Add("Regen " + identifier + " " + gen);
			receive.ResultMatch = (r, c, mvp, result) => Add("ResultMatch " + (result.isWin ? "win" : result.isDraw ? "draw" : "defeat"));
			send.Login(HostID.HostID_Server, RmiContext.ReliableSend, "rival@example.com", "rival", 0);
			WaitFor(() => loginResult.HasValue);
		}

		bool Add(string e)
		{
			events.Add(e);
			return true;
		}
	}

	static Server server { get { return Server.instance; } }

	static void Until(Game game, Rival rival, Func<bool> condition, string what)
	{
		game.RunUntil(() => { rival.net.FrameMove(); return condition(); }, what);
	}

	/// <summary>
	/// Logs the veteran in, makes a team room the rival joins, starts it and plays it: both have
	/// loaded and the countdown is over.
	/// </summary>
	static Rival Play(Game game)
	{
		game.ToFactory();
		server.RequestMatch(10001, Server.PlayType.PT_Team4, false);
		game.RunUntil(() => server.IsRoom(), "the room");

		Rival rival = new Rival(game.server.Port);
		rival.send.RequestMatch(HostID.HostID_Server, RmiContext.ReliableSend, 10001, (int)Server.PlayType.PT_Team4, false);
		rival.send.RequestReady(HostID.HostID_Server, RmiContext.ReliableSend);
		Until(game, rival, () => server.GetMember(rival.net.LocalHostID) != null && server.GetMember(rival.net.LocalHostID).state == Server.PlayState.PS_READY, "the rival");
		server.RequestAutoStart();
		Until(game, rival, () => Player.instance != null, "the map and the tanks");

		rival.send.RequestLoadComplete(HostID.HostID_Server, RmiContext.ReliableSend);
		Until(game, rival, () => GameMode.instance.isPlaying, "the countdown");
		return rival;
	}

	static ObjectState RivalTank()
	{
		return Identifiers.instance.GetObject(21);
	}

	[Fact]
	public void KillsToTheMaxPointWinTheMatch()
	{
		using (Game game = new Game())
		{
			game.server.data.match.regenSeconds = 0.5f;
			Rival rival = Play(game);
			int gold = game.server.users["veteran@example.com"].data.gold;
			GameMode mode = GameMode.instance;
			Assert.Equal("map1", Application.loadedLevelName);
			Assert.Equal(10, Player.instance.state.identifier);
			Assert.Equal("Rival", RivalTank().hudDisplay.userName.text);
			Assert.Contains("PlayMatch", rival.events);
			Assert.False(mode.ui.wait.panel.gameObject.activeSelf);

			// Skill casts the player's own, which the server gave: the veteran's bash.
			Assert.Equal(70001, ServerData.instance.selectSkill);
			Player.instance.state.skillPoint = 200;
			Host.Find("Controller").GetComponent<ControllerJoystick>().Skill();
			Assert.Equal(0, Player.instance.state.skillPoint);

			// The rival's owner reports its tank destroyed (P2P), then its death (the server).
			for (int kill = 1; kill <= 3; kill++)
			{
				rival.p2p.ActiveHit(server.roomHostID, RmiContext.ReliableSend, 0);
				Until(game, rival, () => RivalTank().isDead, "the hit");
				rival.send.RequestDead(HostID.HostID_Server, RmiContext.ReliableSend, 10);
				Until(game, rival, () => rival.events.Contains("Dead 21 10"), "the death");
				if (kill < 3)
				{
					Until(game, rival, () => RivalTank().isAlive && rival.events.Exists(e => e.StartsWith("Regen 21 ")), "the regen");
					Assert.Equal(kill + " Kill", mode.ui.state.playerPoint.text);
					rival.events.Clear();
				}
			}

			// 30 points: the result, victory for blue.
			Until(game, rival, () => mode.ui.result.gameObject.activeSelf, "the result");
			Until(game, rival, () => rival.events.Contains("ResultMatch defeat"), "the rival's result");
			UIInterfaceGameResult result = mode.ui.result;
			Assert.Equal(StringTable.instance.GetString("victory"), result.ret.text);
			Assert.Equal("Veteran", result.mvp.items[0].name.text);
			Assert.Equal("Rival", result.mvp.items[1].name.text);
			Assert.False(result.mvp.items[2].widget.gameObject.activeSelf);
			// Play 100, three kills 150, the win 200; the win's metal.
			Assert.Equal("450 gp", result.gpReward.text);
			Assert.Equal("20", result.rewardMetalItems[0].value.text);
			Assert.Equal(gold + 450, game.server.users["veteran@example.com"].data.gold);
			game.RunUntil(() => ServerData.instance.gold == gold + 450, "the gold");
			Assert.False(game.server.rooms[server.roomHostID].playing);

			// Ten seconds later the player leaves for the factory.
			Host.Run(10.5f);
			game.RunUntil(() => FactoryUICommand.instance != null, "the factory");
			Assert.DoesNotContain("Exception", game.log.ToString());
			rival.Dispose();
		}
	}

	[Fact]
	public void AtThePlayTimeEqualPointsDraw()
	{
		using (Game game = new Game())
		{
			game.server.data.match.playSeconds = 12;
			game.server.data.match.regenSeconds = 0.5f;
			Rival rival = Play(game);
			ObjectState me = Player.instance.state;

			// The rival's shell kills the player: its death reaches the server with the killer.
			GameObject shell = (GameObject)UnityEngine.Object.Instantiate(RivalTank().bullet, me.transform.position + Vector3.right * 5, Quaternion.identity);
			shell.GetComponent<BulletInfo>().shooter = RivalTank();
			shell.GetComponent<BulletInfo>().damage = 5000;
			Host.Touch(me.gameObject, shell);
			Assert.True(me.isDead);
			Until(game, rival, () => rival.events.Contains("Dead 10 21"), "the player's death");
			Until(game, rival, () => me.isAlive, "the player's regen");
			rival.send.RequestDead(HostID.HostID_Server, RmiContext.ReliableSend, 10);
			Until(game, rival, () => rival.events.Contains("Dead 21 10"), "the rival's death");

			// Gold picked up during play reaches the account.
			int gold = game.server.users["veteran@example.com"].data.gold;
			GameObject item = Shared.CreateItem(Shared.itemGold, me.transform.position, Quaternion.identity);
			item.SendMessage("SetValue", 120);
			Host.Run(2);
			Host.Touch(me.gameObject, item);
			game.RunUntil(() => ServerData.instance.gold == gold + 120, "the gold");

			Until(game, rival, () => rival.events.Contains("ResultMatch draw"), "the end of play time");
			Until(game, rival, () => GameMode.instance.ui.result.gameObject.activeSelf, "the result");
			Assert.Equal(StringTable.instance.GetString("draw"), GameMode.instance.ui.result.ret.text);
			rival.Dispose();
		}
	}

	[Fact]
	public void APausedPlayerLeavesTheMatch()
	{
		using (Game game = new Game())
		{
			game.server.data.match.playSeconds = 8;
			Rival rival = Play(game);
			HostID gone = rival.net.LocalHostID;

			rival.send.ApplicationPause(HostID.HostID_Server, RmiContext.ReliableSend);
			Until(game, rival, () => server.GetMember(gone) == null, "the leave");
			Assert.True(RivalTank().isDead);

			// Out of the group, what it still sends doesn't reach the player: a move, a ram.
			Vector3 at = RivalTank().transform.position;
			int hp = Player.instance.state.hp;
			rival.p2p.ActiveMove(server.playerHostID, RmiContext.ReliableSend, at + Vector3.forward * 10, Vector3.zero, 0);
			rival.p2p.ActiveRam(server.playerHostID, RmiContext.ReliableSend, 10, 50);
			Host.RunUntil(() => false, 0.5f);
			Assert.Equal(at, RivalTank().transform.position);
			Assert.Equal(hp, Player.instance.state.hp);
			Assert.DoesNotContain("Exception", game.log.ToString());

			// Alone at the end, the player wins.
			game.RunUntil(() => GameMode.instance.ui.result.gameObject.activeSelf, "the result");
			Assert.Equal(StringTable.instance.GetString("victory"), GameMode.instance.ui.result.ret.text);
			rival.Dispose();
		}
	}
}
