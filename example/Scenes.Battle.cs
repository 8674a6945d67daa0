// The start: the battle maps' scenes, built as the editor would have made them.
using UnityEngine;

public static partial class Scenes
{
	// The battle maps of the data set (MapTable types), which StartMatch names as the scene to load.
	public static readonly string[] BattleMaps = { "map1", "map2", "map3", "map4" };

	// Room slots: eight members at most, so eight gen groups, score rows and room rows.
	const int SLOTS = 8;

	static partial void RegisterBattle()
	{
		for (int i = 0; i < BattleMaps.Length; i++)
		{
			int map = i + 1;
			Host.RegisterScene(BattleMaps[i], () => BuildBattle(map));
		}
		Host.RegisterScene("trainingcenter", BuildTrainingCenter);
	}

	/// <summary>
	/// A battle map: a flat terrain, the camera, the effects' parent, the A* object, GameMode with
	/// its UI and the joystick, and the stage of the room's play type with its gens. Maps differ
	/// only in size here (blank art).
	/// </summary>
	static void BuildBattle(int map)
	{
		float half = 60.0f + 20.0f * map;
		BuildField(half);

		switch (Server.instance.currentPlayType)
		{
		case Server.PlayType.PT_FreeForAll8:
		case Server.PlayType.PT_Team4:
			BuildNetBattle(half);
			break;
		case Server.PlayType.PT_Campain:
			BuildCampain(half);
			break;
		case Server.PlayType.PT_RAID:
			BuildRaid(half);
			break;
		default:
			Debug.LogError("No stage is built for play type " + Server.instance.currentPlayType);
			break;
		}
	}

	/// <summary>
	/// What every battle scene holds: the flat terrain, the camera, the effects' parent, the A*
	/// object, GameMode with its UI and the joystick.
	/// </summary>
	static void BuildField(float half)
	{
		GameObject ground = new GameObject("Terrain");
		ground.layer = LayerMask.NameToLayer("Ground");
		Terrain terrain = ground.AddComponent<Terrain>();
		terrain.terrainData.size = new Vector3(half * 2.0f, 0.0f, half * 2.0f);
		ground.transform.position = new Vector3(-half, 0.0f, -half);

		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<CameraManager>();

		new GameObject("DummyObject").AddComponent<DummyObject>();
		new GameObject("AstarPath").AddComponent<AstarPath>();

		BuildGameMode();

		GameObject controller = new GameObject("Controller");
		Host.Add<ControllerJoystick>(controller);
	}

	/// <summary>
	/// GameMode with its whole UI; the popups, the room and wait panels and the result's campaign
	/// and best-player parts (result/cam, result/mvp) start hidden. The wait count is on its panel,
	/// the stages and stars on the campaign part, each best player's row on the best-player part,
	/// its name and picture on the row's widget.
	/// </summary>
	static void BuildGameMode()
	{
		GameObject go = new GameObject("GameMode");
		go.SetActive(false);
		GameMode mode = Host.Add<GameMode>(go);
		GameMode.GameUI ui = mode.ui;

		ui.state.points = new UIInterfaceMainStatePoint[SLOTS];
		Host.Wire(ui.state);
		ui.room.members = new UIInterfaceRoomMember[SLOTS];
		Host.Wire(ui.room);
		foreach (UIInterfaceRoomMember member in ui.room.members)
		{
			member.ping = new UISprite[4];
			Host.Wire(member);
		}
		ui.result.rewardGoldItems = new UIInterfaceGameResult.RewardItem[3];
		ui.result.rewardMetalItems = new UIInterfaceGameResult.RewardItem[4];
		ui.result.mvp.items = new UIInterfaceGameResult.MvpItem[3];
		ui.result.cam.stars = new UISprite[3];
		Host.Wire(ui.result);
		ui.result.mvp.widget.name = "mvp";
		ui.result.cam.widget.name = "cam";
		foreach (UIInterfaceGameResult.MvpItem item in ui.result.mvp.items)
		{
			item.widget.transform.parent.parent = ui.result.mvp.widget.transform;	// the row, items[i]
			item.name.transform.parent = item.widget.transform;
			item.picture.transform.parent = item.widget.transform;
		}
		ui.result.cam.stage.transform.parent = ui.result.cam.widget.transform;
		ui.result.cam.maxStage.transform.parent = ui.result.cam.widget.transform;
		foreach (UISprite star in ui.result.cam.stars)
			star.transform.parent = ui.result.cam.widget.transform;
		ui.wait.state.transform.parent = ui.wait.panel.transform;

		ui.result.mvp.widget.gameObject.SetActive(false);
		ui.result.cam.widget.gameObject.SetActive(false);
		ui.room.gameObject.SetActive(false);
		ui.wait.panel.gameObject.SetActive(false);
		ui.alert.gameObject.SetActive(false);
		ui.output.label.gameObject.SetActive(false);
		go.SetActive(true);
	}

	/// <summary>
	/// The network battle: one gen group a room slot, the blue slots (even) on the south side and
	/// the red ones (odd) on the north; in free-for-all each slot is an alliance of its own. The
	/// bonus tank drives from the west edge across to the east. Four mines lie at fixed spots, two
	/// on each side of its road.
	/// </summary>
	static void BuildNetBattle(float half)
	{
		bool team = Server.instance.currentPlayType == Server.PlayType.PT_Team4;
		GameObject go = new GameObject("GameStage");
		go.SetActive(false);
		GameStageNetBattle stage = Host.Add<GameStageNetBattle>(go);

		stage.genInfos = new GameStageNetBattle.GenInfo[SLOTS];
		for (int i = 0; i < SLOTS; i++)
		{
			GameStageNetBattle.GenInfo info = new GameStageNetBattle.GenInfo();
			info.alliance = team ? i % 2 + 1 : i + 1;
			info.gens = new GenManager[1];
			stage.genInfos[i] = info;
		}
		stage.moveAIInfo.path = new Transform[3];
		Host.Wire(stage);

		float edge = half - 10.0f;
		for (int i = 0; i < SLOTS; i++)
		{
			Transform gen = stage.genInfos[i].gens[0].transform;
			bool south = i % 2 == 0;
			gen.position = new Vector3((i / 2 - 1.5f) * 12.0f, 0.0f, south ? -edge : edge);
			gen.rotation = Quaternion.Euler(0.0f, south ? 0.0f : 180.0f, 0.0f);
		}

		stage.applyMoveAI = true;
		stage.moveAIInfo.gen.transform.position = new Vector3(-edge, 0.0f, 0.0f);
		stage.moveAIInfo.gen.transform.rotation = Quaternion.Euler(0.0f, 90.0f, 0.0f);
		for (int i = 0; i < stage.moveAIInfo.path.Length; i++)
			stage.moveAIInfo.path[i].position = new Vector3(-edge + edge * (i + 1) * 2.0f / stage.moveAIInfo.path.Length, 0.0f, 0.0f);

		// A mine: a trigger that costs the tank that drives onto it 100 hp, and goes.
		Vector3[] mines = { new Vector3(-20.0f, 0.0f, -10.0f), new Vector3(20.0f, 0.0f, -10.0f), new Vector3(-20.0f, 0.0f, 10.0f), new Vector3(20.0f, 0.0f, 10.0f) };
		for (int i = 0; i < mines.Length; i++)
		{
			GameObject mine = new GameObject("Mine" + i);
			mine.tag = Shared.mine;
			mine.transform.position = mines[i];
			SphereCollider trigger = mine.AddComponent<SphereCollider>();
			trigger.isTrigger = true;
			trigger.radius = 1.5f;
			mine.AddComponent<MineInfo>().damage = 100;
			mine.AddComponent<MineManager>();
		}
		go.SetActive(true);
	}

	/// <summary>
	/// A spawn point under that parent.
	/// </summary>
	static GenManager Gen(Transform parent, string name, Vector3 position, float yaw)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = position;
		go.transform.rotation = Quaternion.Euler(0.0f, yaw, 0.0f);
		return go.AddComponent<GenManager>();
	}

	/// <summary>
	/// A bunker as the editor would have placed it: a pillbox that fires its own shell; a campaign's
	/// stays dead (a trigger counts it), a battle map's changes owner.
	/// </summary>
	public static ObjectState Bunker(string name, Vector3 position, float yaw, bool isChangeOwner)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = position;
		go.transform.rotation = Quaternion.Euler(0.0f, yaw, 0.0f);
		ObjectState state = go.AddComponent<ObjectState>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<ActiveModelManager>().SetModel("pillbox");
		go.AddComponent<ActiveStatusManager>();
		go.AddComponent<AIManager>();
		go.AddComponent<AIHelthManager>();
		go.AddComponent<AITransmitState>();
		go.AddComponent<AIReceiveState>();
		go.AddComponent<BunkerReceiveState>();
		go.AddComponent<ActiveHudManager>();
		BunkerManager bunker = go.AddComponent<BunkerManager>();
		bunker.bullet = (GameObject)Resources.Load("Bullet/bullet_37mm");
		bunker.isChangeOwner = isChangeOwner;
		go.SetActive(true);
		return state;
	}

	/// <summary>
	/// The players' gens (group 0) on the south side, the wave gens (group 1) and the boss gen
	/// (group 2) on the north side.
	/// </summary>
	static GenManager[][] StageGens(Transform parent, float half)
	{
		float edge = half - 10.0f;
		GenManager[][] gens = new GenManager[3][];
		gens[0] = new GenManager[4];
		for (int i = 0; i < gens[0].Length; i++)
			gens[0][i] = Gen(parent, "PlayerGen" + i, new Vector3((i - 1.5f) * 8.0f, 0.0f, -edge), 0.0f);
		gens[1] = new GenManager[] { Gen(parent, "WaveGen0", new Vector3(-15.0f, 0.0f, 20.0f), 180.0f), Gen(parent, "WaveGen1", new Vector3(15.0f, 0.0f, 20.0f), 180.0f) };
		gens[2] = new GenManager[] { Gen(parent, "BossGen", new Vector3(0.0f, 0.0f, edge), 180.0f) };
		return gens;
	}

	/// <summary>
	/// The campaign: the players south, the waves north; two bunkers guard a gate in the middle
	/// (a trigger opens it once both are dead); the bonus vehicle drives from the west edge across
	/// to the east; the retry window pays for a regen.
	/// </summary>
	static void BuildCampain(float half)
	{
		// The stage first: its Start makes the player's tank before the bunkers' HUDs start.
		GameObject go = new GameObject("GameStage");
		go.SetActive(false);
		GameStageCampain stage = Host.Add<GameStageCampain>(go);
		GameObject gate = new GameObject("Gate");
		gate.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
		ObjectState[] guards = { Bunker("Bunker0", new Vector3(-6.0f, 0.0f, 5.0f), 180.0f, false), Bunker("Bunker1", new Vector3(6.0f, 0.0f, 5.0f), 180.0f, false) };
		GenManager[][] gens = StageGens(go.transform, half);
		stage.genInfo = new GameStageCampain.GenInfo[gens.Length];
		for (int i = 0; i < gens.Length; i++)
		{
			stage.genInfo[i] = new GameStageCampain.GenInfo();
			stage.genInfo[i].group = i;
			stage.genInfo[i].gens = gens[i];
		}
		stage.moveAIInfo.path = new Transform[3];
		for (int i = 0; i < stage.moveAIInfo.path.Length; i++)
		{
			stage.moveAIInfo.path[i] = new GameObject("path[" + i + "]").transform;
			stage.moveAIInfo.path[i].parent = stage.moveAIInfo.gen.transform.parent;
		}
		// The bonus vehicle's road: 24 units across the south, between the players and the gate.
		stage.moveAIInfo.gen.transform.position = new Vector3(-12.0f, 0.0f, -20.0f);
		stage.moveAIInfo.gen.transform.rotation = Quaternion.Euler(0.0f, 90.0f, 0.0f);
		for (int i = 0; i < stage.moveAIInfo.path.Length; i++)
			stage.moveAIInfo.path[i].position = new Vector3(-12.0f + 24.0f * (i + 1) / stage.moveAIInfo.path.Length, 0.0f, -20.0f);

		GameStageCampain.BunkerInfo bunkers = new GameStageCampain.BunkerInfo();
		bunkers.aliance = 2;
		bunkers.states = guards;
		stage.bunkers = new GameStageCampain.BunkerInfo[] { bunkers };
		GameStageCampain.TriggerInfo trigger = new GameStageCampain.TriggerInfo();
		trigger.group = 1;
		trigger.states = guards;
		stage.triggers = new GameStageCampain.TriggerInfo[] { trigger };
		GameStageCampain.ActiveInfo opens = new GameStageCampain.ActiveInfo();
		opens.group = 1;
		opens.anim = new Animator[0];
		opens.activeObjs = new GameObject[0];
		opens.inactiveObjs = new GameObject[] { gate };
		stage.actives = new GameStageCampain.ActiveInfo[] { opens };
		// The scene's A* object, not one of the stage's own.
		Object.Destroy(stage.astar.gameObject);
		stage.astar = GameObject.Find("AstarPath").GetComponent<AstarPath>();

		go.SetActive(true);
	}

	/// <summary>
	/// The raid: gens as in the campaign; the stage bomber (by the waves, not by its own clock) and
	/// the win and lose effects (a camera each) on the stage object; the retry window pays for a
	/// regen.
	/// </summary>
	static void BuildRaid(float half)
	{
		GameObject go = new GameObject("GameStage");
		go.SetActive(false);
		GameStageRaid stage = Host.Add<GameStageRaid>(go);
		GenManager[][] gens = StageGens(go.transform, half);
		stage.genInfo = new System.Collections.Generic.List<GameStageRaid.GenInfo>();
		for (int i = 0; i < gens.Length; i++)
		{
			GameStageRaid.GenInfo info = new GameStageRaid.GenInfo();
			info.group = i;
			info.gens.AddRange(gens[i]);
			stage.genInfo.Add(info);
		}

		StageBomberSystem bomber = Host.Add<StageBomberSystem>(go);
		bomber.bomberPrefab = (GameObject)Resources.Load("Skill/ActiveSkill/bomber");
		bomber.bombPrefab = (GameObject)Resources.Load("Skill/ActiveSkill/bomb");
		bomber.isAuto = false;

		StageEffectManager effects = Host.Add<StageEffectManager>(go);
		effects.win.effectDuration = 3.0f;
		effects.lose.effectDuration = 3.0f;
		effects.win.cam.gameObject.SetActive(false);
		effects.lose.cam.gameObject.SetActive(false);

		go.SetActive(true);
	}

	/// <summary>
	/// The training center: the player's gen, the enemies' gens, three move targets (triggers the
	/// player's tank drives into), the buttons the steps enable, the starter-tank choice (its
	/// buttons send ChoiceM1 and ChoicePanzer1A to the stage) and the label of the step's task.
	/// </summary>
	static void BuildTrainingCenter()
	{
		BuildField(60.0f);
		GameMode.ButtonUI buttons = GameMode.instance.ui.buttons;

		GameObject go = new GameObject("GameStage");
		go.SetActive(false);
		GameStageTutorial stage = Host.Add<GameStageTutorial>(go, false);
		stage.playerGen = Gen(go.transform, "PlayerGen", new Vector3(0.0f, 0.0f, -30.0f), 0.0f);
		stage.firstMobGen = Gen(go.transform, "FirstMobGen", new Vector3(0.0f, 0.0f, -10.0f), 180.0f);
		stage.secMobGens = new GenManager[] { Gen(go.transform, "SecMobGen0", new Vector3(-8.0f, 0.0f, -12.0f), 180.0f), Gen(go.transform, "SecMobGen1", new Vector3(8.0f, 0.0f, -12.0f), 180.0f) };
		stage.trdMobGen = Gen(go.transform, "TrdMobGen", new Vector3(0.0f, 0.0f, -8.0f), 180.0f);
		stage.inactiveBtns = new UIButton[] { buttons.camera.AddComponent<UIButton>() };
		stage.fireBtns = new UIButton[] { buttons.fire.AddComponent<UIButton>(), buttons.target.AddComponent<UIButton>() };
		stage.skillBtn = buttons.skillA.AddComponent<UIButton>();
		stage.moveTargets = new GameObject[3];
		Vector3[] targets = { new Vector3(0.0f, 0.0f, -20.0f), new Vector3(15.0f, 0.0f, -20.0f), new Vector3(15.0f, 0.0f, -35.0f) };
		for (int i = 0; i < targets.Length; i++)
		{
			GameObject target = new GameObject("MoveTarget" + i);
			target.transform.parent = go.transform;
			target.transform.position = targets[i];
			SphereCollider trigger = target.AddComponent<SphereCollider>();
			trigger.isTrigger = true;
			trigger.radius = 3.0f;
			target.AddComponent<TutorialMoveTarget>();
			stage.moveTargets[i] = target;
		}
		stage.itemPos = new Vector3(0.0f, 0.0f, -25.0f);
		Host.Wire(stage);
		new GameObject("M1").transform.parent = stage.choice.transform;
		new GameObject("Panzer1A").transform.parent = stage.choice.transform;
		stage.choice.gameObject.SetActive(false);
		go.SetActive(true);
	}
}
