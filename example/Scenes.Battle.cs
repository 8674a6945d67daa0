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
	}

	/// <summary>
	/// A battle map: a flat terrain, the camera, the effects' parent, the A* object, GameMode with
	/// its UI and the joystick, and the stage of the room's play type with its gens. Maps differ
	/// only in size here (blank art).
	/// </summary>
	static void BuildBattle(int map)
	{
		float half = 60.0f + 20.0f * map;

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

		switch (Server.instance.currentPlayType)
		{
		case Server.PlayType.PT_FreeForAll8:
		case Server.PlayType.PT_Team4:
			BuildNetBattle(half);
			break;
		default:
			Debug.LogError("No stage is built for play type " + Server.instance.currentPlayType);
			break;
		}
	}

	/// <summary>
	/// GameMode with its whole UI; the popups and the room and wait panels start hidden.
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

		ui.room.gameObject.SetActive(false);
		ui.wait.panel.gameObject.SetActive(false);
		ui.alert.gameObject.SetActive(false);
		ui.output.label.gameObject.SetActive(false);
		go.SetActive(true);
	}

	/// <summary>
	/// The network battle: one gen group a room slot, the blue slots (even) on the south side and
	/// the red ones (odd) on the north; in free-for-all each slot is an alliance of its own. The
	/// bonus tank drives from the west edge across to the east.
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
		go.SetActive(true);
	}
}
