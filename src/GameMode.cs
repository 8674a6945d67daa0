using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The battle scene's mode: holds the in-game UI and the stage, tells whether play runs, puts the
/// tank HUDs on screen and leaves the battle. Set in Awake and cleared in OnDestroy; never creates
/// itself.
/// </summary>
public class GameMode : MonoBehaviour
{
	[System.Serializable]
	public class WaitUI
	{
		public UIPanel panel;
		public UILabel state;
	}

	[System.Serializable]
	public class ButtonUI
	{
		public GameObject camera;
		public GameObject fire;
		public GameObject skillA;
		public GameObject target;
	}

	[System.Serializable]
	public class GameUI
	{
		public UIInterfaceGameRoom room;
		public UIInterfaceOutput output;
		public UILabel alert;
		public WaitUI wait;
		public UIInterfaceMainState state;
		public UIInterfaceGameResult result;
		public UIInterfaceMiniResult miniResult;
		public UIInterfaceRetry retry;
		public UILabel introLabel;
		public ButtonUI buttons;
		// Parent of the HUDs that follow the tanks.
		public Transform hud;
	}

	/// <summary>
	/// A HUD and the tank it follows.
	/// </summary>
	class HudLink
	{
		public Transform hud;
		public Transform target;
	}

	public static GameMode instance { get; private set; }

	public GameUI ui;
	// The scene may set it; otherwise Start finds the scene's stage.
	public GameStage stage;
	// Graphs the AI seekers may use (A* graph mask; -1 is every graph).
	public int gridPathMask = -1;

	private bool isPause = false;
	private bool isResult = false;
	private List<HudLink> huds = new List<HudLink>();

	/// <summary>
	/// The stage is in play, not paused and no result has come.
	/// </summary>
	public bool isPlaying
	{
		get { return stage != null && stage.IsRun() && !isPause && !isResult; }
	}

	/// <summary>
	/// Units, skills and effects advance only while this is true; the same as isPlaying.
	/// </summary>
	public bool isRun
	{
		get { return isPlaying; }
	}

	void Awake()
	{
		instance = this;

		// Identifiers are handed out anew every battle.
		Identifiers.instance.Clear();

		// The popups start hidden; the stage shows them when they are due.
		NGUITools.SetActive(ui.result.gameObject, false);
		NGUITools.SetActive(ui.miniResult.gameObject, false);
		NGUITools.SetActive(ui.retry.gameObject, false);
	}

	void Start()
	{
		if (stage == null)
		{
			GameStage[] stages = FindObjectsOfType(typeof(GameStage)) as GameStage[];
			if (stages.Length > 0)
				stage = stages[0];
		}
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	void LateUpdate()
	{
		// A HUD whose tank or itself is gone is dropped.
		huds.RemoveAll((HudLink link) => { return link.hud == null || link.target == null; });

		foreach (HudLink link in huds)
		{
			link.hud.position = link.target.position;
		}
	}

	void OnApplicationPause(bool pause)
	{
		if (stage != null)
			stage.OnAppBackground(pause);
	}

	public GameObject AddOutputHudDisplay(Transform target)
	{
		return AddHud(Shared.hudDisplay, target);
	}

	public GameObject AddOutputHudInfo(Transform target)
	{
		return AddHud(Shared.hudInfo, target);
	}

	/// <summary>
	/// The HUD is not a child of the tank: it lives under the HUD root and is moved to the tank
	/// every frame.
	/// </summary>
	GameObject AddHud(GameObject prefab, Transform target)
	{
		GameObject hud = NGUITools.AddChild(ui.hud.gameObject, prefab);
		hud.transform.position = target.position;

		HudLink link = new HudLink();
		link.hud = hud.transform;
		link.target = target;
		huds.Add(link);

		return hud;
	}

	/// <summary>
	/// Pause button: play stops and the stage shows its room.
	/// </summary>
	public void Pause()
	{
		if (!isPause && isPlaying)
		{
			isPause = true;
			stage.OnPause();
		}
	}

	/// <summary>
	/// Resume button: play goes on and the stage hides its room.
	/// </summary>
	public void Resume()
	{
		if (isPause)
		{
			isPause = false;
			stage.OnResume();
		}
	}

	/// <summary>
	/// Sent by the stage when the match result is in. The result panel is shown before the stage
	/// fills it, so its animations can start.
	/// </summary>
	void ResultGame()
	{
		isResult = true;
		isPause = false;

		NGUITools.SetActive(ui.result.gameObject, true);
		stage.OnResult();
	}

	/// <summary>
	/// The stage leaves its room, then the factory scene loads.
	/// </summary>
	public void LeaveGame()
	{
		stage.OnLeave();
		SceneLoader.instance.Load("factory");
	}
}
