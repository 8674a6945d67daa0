using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Nettention.Proud;
using UnityEngine;
using Xunit;

/// <summary>
/// The stages beside the network battle against the in-process server: the training center from
/// the title to ClearTutorial and the factory, a campaign and a raid from StartMatch to the result,
/// and the raid lost when its time runs out.
/// </summary>
public class StageTest
{
	static Server server { get { return Server.instance; } }

	/// <summary>
	/// The veteran's room of that mode, started alone or with a second member that joins, is
	/// ready and loads: the stage's map, loaded and counted down.
	/// </summary>
	static void Play(Game game, Server.PlayType mode, RawClient second = null)
	{
		game.ToFactory();
		server.RequestMatch(10001, mode, false);
		game.RunUntil(() => server.IsRoom(), "the room");
		if (second != null)
		{
			second.send.RequestMatch(HostID.HostID_Server, RmiContext.ReliableSend, 10001, (int)mode, false);
			second.send.RequestReady(HostID.HostID_Server, RmiContext.ReliableSend);
			game.RunUntil(() => server.GetMember(second.net.LocalHostID) != null && server.GetMember(second.net.LocalHostID).state == Server.PlayState.PS_READY, "the second member");
		}
		server.RequestAutoStart();
		if (second != null)
		{
			game.RunUntil(() => Player.instance != null, "the map");
			second.send.RequestLoadComplete(HostID.HostID_Server, RmiContext.ReliableSend);
		}
		game.RunUntil(() => GameMode.instance != null && GameMode.instance.isPlaying, "the map and the countdown");
	}

	/// <summary>
	/// The living wave tanks.
	/// </summary>
	static List<ObjectState> Wave()
	{
		return server.aiMembers.Values.Where(a => a.name == "Wave" && a.objectState && a.objectState.isAlive).Select(a => a.objectState).ToList();
	}

	/// <summary>
	/// A shell of the shooter's hits the tank (the engine's contact) with damage enough to kill.
	/// </summary>
	static void Shoot(ObjectState shooter, ObjectState tank)
	{
		GameObject shell = (GameObject)UnityEngine.Object.Instantiate(shooter.bullet, tank.transform.position, Quaternion.identity);
		shell.GetComponent<BulletInfo>().shooter = shooter;
		shell.GetComponent<BulletInfo>().damage = 5000;
		Host.Touch(tank.gameObject, shell);
	}

	/// <summary>
	/// Kills the wave that arrived and waits for the next one (the server counts the leader's
	/// reports).
	/// </summary>
	static List<ObjectState> ClearWave(Game game, List<ObjectState> wave)
	{
		foreach (ObjectState tank in wave)
			Shoot(Player.instance.state, tank);
		game.RunUntil(() => Wave().Count > 0 || GameMode.instance.ui.result.gameObject.activeSelf, "the next wave or the result");
		Host.Frame();
		return Wave();
	}

	/// <summary>
	/// The training center's living enemies.
	/// </summary>
	static List<ObjectState> Enemies()
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(ObjectState)).Cast<ObjectState>().Where(o => o.alliance == 2 && o.isAlive).ToList();
	}

	static string Output()
	{
		UILabel label = GameMode.instance.ui.output.label;
		return label.gameObject.activeSelf ? label.text : string.Empty;
	}

	[Fact]
	public void ANewPlayerGoesThroughTheTrainingCenterToTheFactory()
	{
		using (Game game = new Game())
		{
			GameServer.User recruit = new GameServer.User { id = "recruit@example.com", password = "secret" };
			recruit.data = JsonSerializer.Deserialize<Defined.ServerData>(JsonSerializer.Serialize(game.server.users["veteran@example.com"].data, GameData.Options), GameData.Options);
			recruit.data.nickname = "Recruit";
			recruit.data.isClearTutorial = false;
			game.server.users[recruit.id] = recruit;
			game.LogIn(recruit.id, "secret", () => GameMode.instance != null && Player.instance != null, "the training center");
			Assert.Equal("trainingcenter", Application.loadedLevelName);
			GameStageTutorial stage = (GameStageTutorial)GameMode.instance.stage;
			ObjectState me = Player.instance.state;
			GameObject controller = GameObject.Find("Controller");
			Func<string, bool> says = key => CharacterMessageBox.IsActive() && CharacterMessageBox.instance.message.text == StringTable.instance.GetString(key);
			Action ok = () => CharacterMessageBox.instance.SendMessage("NextAction");

			// Step 1: the welcome, then drive to the marked points.
			game.RunUntil(() => says("inTutStep1_1"), "the welcome");
			ok();
			game.RunUntil(() => stage.moveTargets[0].activeSelf, "the first move target");
			// The first point reached at once, before step 2 begins, counts.
			Host.Touch(stage.moveTargets[0], me.gameObject);
			controller.SendMessage("UpPress");
			Host.Run(0.5f);
			controller.SendMessage("UpRelease");
			Assert.Equal(StringTable.instance.GetString("tutMove"), stage.target.text);
			game.RunUntil(() =>
			{
				if (CharacterMessageBox.IsActive())
					ok();
				return !stage.moveTargets[0].activeSelf;
			}, "move target 0");
			for (int i = 1; i < 3; i++)
			{
				int at = i;
				game.RunUntil(() =>
				{
					if (CharacterMessageBox.IsActive())
						ok();
					Host.Touch(stage.moveTargets[at], me.gameObject);
					return !stage.moveTargets[at].activeSelf;
				}, "move target " + i);
			}

			// Step 3: target and kill the first enemy, switch targets, kill two, then the skill.
			game.RunUntil(() => says("inTutStep3_1"), "the first enemy");
			Host.Frame();
			Assert.True(stage.fireBtns[0].isEnabled);
			ok();
			controller.SendMessage("FindTarget");
			ObjectState enemy = me.target;
			Assert.NotNull(enemy);
			Shoot(me, enemy);
			game.RunUntil(() => says("inTutStep3_2"), "two enemies");
			ok();
			game.RunUntil(() =>
			{
				controller.SendMessage("FindTarget");
				return says("inTutStep3_3");
			}, "the target switch");
			ok();
			foreach (ObjectState other in Enemies())
				Shoot(me, other);
			game.RunUntil(() => says("inTutStep3_4"), "the skill step");
			Assert.True(stage.skillBtn.isEnabled);
			Assert.False(stage.fireBtns[0].isEnabled);
			ok();
			controller.SendMessage("Skill");
			game.RunUntil(() => Enemies().Count > 0, "the third enemy");
			Host.Frame();
			Shoot(me, Enemies()[0]);

			// Step 4: pick up each item where it lies, then choose the starter tank.
			game.RunUntil(() =>
			{
				if (CharacterMessageBox.IsActive())
					ok();
				foreach (DropItemInfo item in UnityEngine.Object.FindObjectsOfType(typeof(DropItemInfo)))
					Host.Touch(me.gameObject, item.gameObject);
				return stage.choice.gameObject.activeSelf;
			}, "the tank choice");
			stage.ChoicePanzer1A();
			game.RunUntil(() => FactoryUICommand.instance != null, "the factory");
			GameServer.User user = game.server.users[recruit.id];
			Assert.True(user.data.isClearTutorial);
			Assert.Contains(user.data.tanks, t => t.type == 10002);
			Assert.Contains(ServerData.instance.tanks, t => t.type == 10002);
			Assert.DoesNotContain("Exception", game.log.ToString());
		}
	}

	[Fact]
	public void ACampaignRunsItsWavesToTheResultWithStars()
	{
		using (Game game = new Game())
		{
			Play(game, Server.PlayType.PT_Campain);
			Assert.Equal("map2", Application.loadedLevelName);
			GameObject gate = GameObject.Find("Gate");
			int cash = game.server.users["veteran@example.com"].data.cash;

			// Wave 1: one tank at a wave gen.
			game.RunUntil(() => Wave().Count == 1, "the first wave");
			Host.Frame();
			List<ObjectState> wave = Wave();
			Assert.Equal("m4a3", wave[0].model.name);

			// Killed by a wave tank, the player retries for the gems the window shows.
			Shoot(wave[0], Player.instance.state);
			game.RunUntil(() => GameMode.instance.ui.retry.gameObject.activeSelf, "the retry window");
			GameMode.instance.ui.retry.SendMessage("OnRetryButton");
			game.RunUntil(() => Player.instance.state.isAlive, "the regen");
			Assert.Equal(cash - 7, game.server.users["veteran@example.com"].data.cash);

			// Wave 2 with the bonus truck, which drives its path and leaves.
			wave = ClearWave(game, wave);
			Assert.Equal("m1", wave[0].model.name);
			game.RunUntil(() => Output().Contains(string.Format(StringTable.instance.GetString("bonusAIIn"), StringTable.instance.GetString("truck"))), "the truck");
			for (int frame = 0; frame < 3000 && !Output().Contains(string.Format(StringTable.instance.GetString("bonusAIOut"), StringTable.instance.GetString("truck"))); frame++)
				Host.Frame();
			Assert.Contains(string.Format(StringTable.instance.GetString("bonusAIOut"), StringTable.instance.GetString("truck")), Output());

			// Both bunkers dead: the trigger opens the gate and reports the objective.
			foreach (ObjectState bunker in new[] { GameObject.Find("Bunker0"), GameObject.Find("Bunker1") }.Select(b => b.GetComponent<ObjectState>()))
				Shoot(Player.instance.state, bunker);
			game.RunUntil(() => !gate.activeSelf, "the gate");

			// Wave 3, the boss, with its alert; then the result.
			wave = ClearWave(game, wave);
			Assert.Equal("t34", wave[0].model.name);
			Assert.Equal(2222, wave[0].identifier);
			game.RunUntil(() => GameMode.instance.ui.alert.gameObject.activeSelf, "the boss alert");
			ClearWave(game, wave);
			UIInterfaceGameResult result = GameMode.instance.ui.result;
			Assert.Equal(StringTable.instance.GetString("victory"), result.ret.text);
			Assert.Equal("Stage 2-3", result.cam.stage.text);
			Assert.Equal("Stage 2-3", result.cam.maxStage.text);
			// Clear and objective, not without a death: two stars. Waves 100+150+300, one kill
			// each 50 (three), the clear 500.
			game.RunUntil(() => result.cam.stars[1].gameObject.activeSelf, "the stars");
			Assert.False(result.cam.stars[2].gameObject.activeSelf);
			Assert.Equal("1200 gp", result.gpReward.text);
			Assert.Equal("20", result.rewardMetalItems[0].value.text);
			Assert.DoesNotContain("Exception", game.log.ToString());
		}
	}

	[Fact]
	public void ACampaignOfTwoGivesTheBonusTruckItsPathOnce()
	{
		using (Game game = new Game())
		{
			RoomClient rival = new RoomClient(game.server.Port, "rival@example.com", "rival");
			Play(game, Server.PlayType.PT_Campain, rival);
			GameStageCampain stage = (GameStageCampain)GameMode.instance.stage;
			List<Vector3> path = (List<Vector3>)typeof(GameStageCampain).GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(stage);
			Assert.Equal(2, server.roomMembers.Count);
			Assert.Equal(stage.moveAIInfo.path.Select(p => p.position), path);
			rival.Dispose();
		}
	}

	[Fact]
	public void ARaidWinsTimeAndItsBossBeforeTheLimit()
	{
		using (Game game = new Game())
		{
			Play(game, Server.PlayType.PT_RAID);
			Assert.Equal("map3", Application.loadedLevelName);

			// Wave 1 comes with the stage bomber: the peers get it (P2P) and it drops its bombs.
			game.RunUntil(() => Wave().Count == 1, "the first wave");
			game.RunUntil(() => UnityEngine.Object.FindObjectsOfType(typeof(BombardmentInfo)).Length > 0, "the bombs");

			// The cleared wave adds time; the boss comes.
			List<ObjectState> wave = ClearWave(game, Wave());
			game.RunUntil(() => Output().Contains(StringTable.instance.GetString("msgAddTime")), "the added time");
			Assert.Equal(2222, wave[0].identifier);
			// The boss's warning, then its alert.
			UILabel alert = GameMode.instance.ui.alert;
			game.RunUntil(() => alert.gameObject.activeSelf && alert.text == StringTable.instance.GetString("warning"), "the boss warning");
			game.RunUntil(() => alert.gameObject.activeSelf && alert.text == StringTable.instance.GetString("bossAlert"), "the boss alert");
			Assert.Equal("15", GameMode.instance.ui.state.reward.copper.text);

			// The boss dead: the win effect, then the result with the raid's rewards.
			ClearWave(game, wave);
			UIInterfaceGameResult result = GameMode.instance.ui.result;
			Assert.Equal(StringTable.instance.GetString("victory"), result.ret.text);
			Assert.Equal("Veteran", result.mvp.items[0].name.text);
			Assert.Equal("900 gp", result.gpReward.text);
			Assert.Equal("1", result.rewardMetalItems[3].value.text);
			Assert.DoesNotContain("Exception", game.log.ToString());
		}
	}

	[Fact]
	public void ARaidIsLostWhenItsTimeRunsOut()
	{
		using (Game game = new Game())
		{
			game.server.data.stages[3].timeLimit = 9;
			Play(game, Server.PlayType.PT_RAID);
			StageEffectManager effects = GameMode.instance.stage.GetComponent<StageEffectManager>();

			// Nobody kills the wave: at the limit the lose effect plays, then the defeat.
			game.RunUntil(() => effects.lose.cam.gameObject.activeSelf, "the lose effect");
			Assert.False(effects.win.cam.gameObject.activeSelf);
			game.RunUntil(() => GameMode.instance.ui.result.gameObject.activeSelf, "the result");
			Assert.Equal(StringTable.instance.GetString("defeat"), GameMode.instance.ui.result.ret.text);
			Assert.Equal("0 gp", GameMode.instance.ui.result.gpReward.text);
		}
	}
}
