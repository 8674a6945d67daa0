/*
 * Runs the scripted tutorial stage as a chain of coroutines, Step1 to Step4. Start spawns the
 * player tank and locks the UI, then NextStep arms a two-second delay that Update counts down
 * before Step dispatches the next StepN by name. Each step shows messages and spawns enemies or
 * items, then polls every half second until its goal is met, using the shared isClear flag, and
 * calls NextStep to chain on; Step4 instead ends by loading the "factory" scene. Outside the
 * loops, isClear is also set by a message box callback, MoveClear and GetTutReward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameStageTutorial : GameStage
{
	/// <summary>
	/// Spawn points: playerGen for the player, firstMobGen for Step3's first enemy, secMobGens[0]
	/// and [1] for the pair the player switches between, and trdMobGen for the skill target.
	/// </summary>
	public GenManager playerGen;
	public GenManager firstMobGen;
	public GenManager[] secMobGens;
	public GenManager trdMobGen;

	/// <summary>
	/// All are locked in InitIngameUI. Step3 enables fireBtns and skillBtn and toggles fireBtns[0]
	/// around its lessons; nothing here re-enables inactiveBtns.
	/// </summary>
	public UIButton[] inactiveBtns;
	public UIButton[] fireBtns;
	public UIButton skillBtn;
	/// <summary>
	/// Waypoints for the movement lesson, hidden in Awake and shown one at a time in Step1 and
	/// Step2; indexes 0 to 2 are used.
	/// </summary>
	public GameObject[] moveTargets;
	public UIPanel choice;
	public Vector3 itemPos;

	public UILabel target;

	/// <summary>
	/// Index of the next StepN to dispatch; it starts at 1, so the first Step call runs Step1.
	/// </summary>
	int currentStepIndex = 1;
	float time = 0;
	float tutStepInterval = 2.0f;
	float nextTutStepTime = 0.0f;
	/// <summary>
	/// True while a step is scheduled but not yet dispatched, so each NextStep call makes Update
	/// fire Step just once.
	/// </summary>
	bool isStanbyStep = false;
	/// <summary>
	/// Shared completion flag polled by the wait loops; most loops reset it first, so a true left
	/// over from the previous goal cannot skip the next one.
	/// </summary>
	bool isClear = false;
	long startTime;

	Server server;
	/// <summary>
	/// Enemies from the targeting and skill lessons; Step3's kill-all check walks this list.
	/// </summary>
	List<ObjectState> targetStates = new List<ObjectState>();

	Camera mainCamera;

	void Awake()
	{
		mainCamera = Camera.main;
		server = Server.instance;
        // Captures server time at load so the on-screen timer in Update starts from 00:00.
        startTime = server.time;

		for (int i = 0; i < moveTargets.Length; i++)
		{
			moveTargets[i].SetActive(false);
		}

		BgmManager.instance.TutorialBgm();
	}

	void Start()
	{
		// Player Tank
		Defined.TankInfo info = new Defined.TankInfo();
		info.durability = 100;
		info.reinforces.Clear();
		info.type = 10003;
		// Spawned at playerGen with blue alliance; the HUD name, flag and bar colours set below
		// mark it as the player's own tank.
		GameObject playerObj = Shared.CreateTank(Shared.playerObject, info, playerGen.GetPosition(), playerGen.GetRotation(), 10, Shared.ALLIANCE_BLUE);
		playerObj.SendMessage("SetDurability", info.durability);
		ObjectState playerState = playerObj.GetComponent<ObjectState>();
		GameObject hudDisplay = GameMode.instance.AddOutputHudDisplay(playerObj.transform);
		playerState.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
		playerState.hudDisplay.userName.text = StringTable.instance.GetString("player");
		GameObject hudInfo = GameMode.instance.AddOutputHudInfo(playerObj.transform);
		playerState.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();
		playerState.hudInfo.teamFlag.color = Shared.teamColorBlue;
		playerState.hudDisplay.userName.color = Color.white;
		playerState.hudDisplay.hpBar.color = Shared.allianceColor;
		CameraManager cameraMgr = Camera.main.GetComponent<CameraManager>();
		cameraMgr.SetTarget(playerState, true);
		playerObj.SendMessage("PlayerTank");

		InitIngameUI();

		// Arms Step1 two seconds after the stage starts instead of running it at once.
		NextStep();
	}

	void InitIngameUI()
	{
		// The score point labels are hidden, and the player's point label shows the tutorial
		// caption instead.
		for (int i = 0; i < GameMode.instance.ui.state.points.Length; i++)
		{
			NGUITools.SetActive(GameMode.instance.ui.state.points[i].gameObject, false);
		}

		GameMode.instance.ui.state.playerPoint.text = StringTable.instance.GetString("tutorial");

		for (int i = 0; i < inactiveBtns.Length; i++)
		{
			inactiveBtns[i].isEnabled = false;
		}
		for (int i = 0; i < fireBtns.Length; i++)
		{
			fireBtns[i].isEnabled = false;
		}
		skillBtn.isEnabled = false;

		GameMode.instance.ui.alert.color = new Color32(227, 227, 227, 255);
		GameMode.instance.ui.alert.effectColor = Color.black;
	}

	void Update()
	{
		// Elapsed server time divided by 1000 and shown as minutes and seconds; for example,
		// 125000 gives 125, shown as 02:05.
		int seconds = (int)((server.time - startTime) / 1000);
		GameMode.instance.ui.state.timer.text = string.Format("{0:00}:{1:00}", (seconds / 60), (seconds % 60));

		time += Time.smoothDeltaTime;
		if (isStanbyStep && time >= nextTutStepTime) Step();
	}

	void NextStep()
	{
		isStanbyStep = true;
		// Scheduled on the running clock: at time 7.5, the step fires once time reaches 9.5.
		nextTutStepTime = time + tutStepInterval;
	}

	void Step()
	{
		isStanbyStep = false;
		// SendMessage finds the method by name, so Step1 to Step4 must keep these exact names. The
		// index is advanced after dispatch, so code that StepN runs before its first yield still
		// sees N, and later code sees N+1.
		SendMessage("Step" + currentStepIndex);
		++currentStepIndex;
	}

	IEnumerator Step1()
	{
		// Formats 0 and currentStepIndex into the "waveCome" string and shows the alert for two
		// seconds; each of the first three steps opens this way.
		GameMode.instance.ui.alert.text = string.Format(StringTable.instance.GetString("waveCome"), 0, currentStepIndex);
		NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, true);
		yield return new WaitForSeconds(2.0f);
		NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, false);

		// The box's callback sets isClear. If a box is already open, no callback is attached, and
		// the loop waits for isClear to be set some other way.
		if (!CharacterMessageBox.IsActive())
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep1_1"), delegate()
			{
				isClear = true;
			});
		do
		{
			yield return new WaitForSeconds(0.5f);
		} while (!isClear);

		if (!CharacterMessageBox.IsActive())
		{
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep1_2"));
			target.text = StringTable.instance.GetString("tutMove");
		}

		// Cleared before the target shows, so reaching it before Step2 still counts.
		isClear = false;
		moveTargets[0].SetActive(true);
		NextStep();
	}

	IEnumerator Step2()
	{
		GameMode.instance.ui.alert.text = string.Format(StringTable.instance.GetString("waveCome"), 0, currentStepIndex);
		NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, true);
		yield return new WaitForSeconds(2.0f);
		NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, false);

		do
		{
			yield return new WaitForSeconds(0.5f);
		} while (!isClear);

		if (!CharacterMessageBox.IsActive())
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep2_1"));
		// Each met goal hides its waypoint and reveals the next, from 0 to 1 to 2, resetting
		// isClear between them.
		moveTargets[0].SetActive(false);
		moveTargets[1].SetActive(true);

		isClear = false;
		do
		{
			yield return new WaitForSeconds(0.5f);
		} while (!isClear);

		if (!CharacterMessageBox.IsActive())
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep2_2"));
		moveTargets[1].SetActive(false);
		moveTargets[2].SetActive(true);

		isClear = false;
		do
		{
			yield return new WaitForSeconds(0.5f);
		} while (!isClear);
		moveTargets[2].SetActive(false);

		yield return new WaitForSeconds(1.0f);

		NextStep();
	}

	IEnumerator Step3()
	{
		GameMode.instance.ui.alert.text = string.Format(StringTable.instance.GetString("waveCome"), 0, currentStepIndex);
		NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, true);
		yield return new WaitForSeconds(2.0f);
		NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, false);

		if (!CharacterMessageBox.IsActive())
		{
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep3_1"));
			target.text = StringTable.instance.GetString("tutTarget");
		}

		for (int i = 0; i < fireBtns.Length; i++)
		{
			fireBtns[i].isEnabled = true;
		}
		Defined.TankInfo info = new Defined.TankInfo();
		info.durability = 20;
		info.reinforces.Clear();
		info.type = 10003;
		// Enemy tanks reuse info with durability 20 and red alliance. This first one is sent
		// Tutorial with false; the later ones get Tutorial with no argument.
		GameObject obj = Shared.CreateTank(Shared.aiObject, info, firstMobGen.GetPosition(), firstMobGen.GetRotation(), 21, Shared.ALLIANCE_RED);
		obj.SendMessage("SetDurability", info.durability);
		obj.SendMessage("Tutorial", false);
		ObjectState state = obj.GetComponent<ObjectState>();
		GameObject hudDisplay = GameMode.instance.AddOutputHudDisplay(obj.transform);
		state.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
		state.hudDisplay.userName.text = StringTable.instance.GetString("enemy");
		GameObject hudInfo = GameMode.instance.AddOutputHudInfo(obj.transform);
		state.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();
		state.hudInfo.teamFlag.color = Shared.teamColorRed;
		state.hudDisplay.userName.color = Shared.enemyColor;
		state.hudDisplay.hpBar.color = Shared.enemyColor;

		isClear = false;
		do
		{
			yield return new WaitForSeconds(0.5f);
			// Polls this enemy's isDead in place of any outside signal, so only its death ends the
			// wait.
			isClear = state.isDead;
		} while (!isClear);

		if (!CharacterMessageBox.IsActive())
		{
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep3_2"));
			target.text = StringTable.instance.GetString("tutTargetAgain");
		}

		// fireBtns[0] is locked during the target-switch lesson and unlocked once the player has
		// switched.
		fireBtns[0].isEnabled = false;

		obj = Shared.CreateTank(Shared.aiObject, info, secMobGens[0].GetPosition(), secMobGens[0].GetRotation(), 21, Shared.ALLIANCE_RED);
		obj.SendMessage("SetDurability", info.durability);
		obj.SendMessage("Tutorial");
		state = obj.GetComponent<ObjectState>();
		// Both tanks of the pair go into targetStates, so the later kill-all check covers them.
		targetStates.Add(state);
		hudDisplay = GameMode.instance.AddOutputHudDisplay(obj.transform);
		state.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
		state.hudDisplay.userName.text = StringTable.instance.GetString("enemy");
		hudInfo = GameMode.instance.AddOutputHudInfo(obj.transform);
		state.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();
		state.hudInfo.teamFlag.color = Shared.teamColorRed;
		state.hudDisplay.userName.color = Shared.enemyColor;
		state.hudDisplay.hpBar.color = Shared.enemyColor;

		obj = Shared.CreateTank(Shared.aiObject, info, secMobGens[1].GetPosition(), secMobGens[1].GetRotation(), 21, Shared.ALLIANCE_RED);
		obj.SendMessage("SetDurability", info.durability);
		obj.SendMessage("Tutorial");
		state = obj.GetComponent<ObjectState>();
		targetStates.Add(state);
		hudDisplay = GameMode.instance.AddOutputHudDisplay(obj.transform);
		state.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
		state.hudDisplay.userName.text = StringTable.instance.GetString("enemy");
		hudInfo = GameMode.instance.AddOutputHudInfo(obj.transform);
		state.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();
		state.hudInfo.teamFlag.color = Shared.teamColorRed;
		state.hudDisplay.userName.color = Shared.enemyColor;
		state.hudDisplay.hpBar.color = Shared.enemyColor;

		ObjectState lastTarget = null;
		isClear = false;
		do
		{
			// The player's target is sampled before each half-second wait and compared after it.
			// Going from null to A does not count; going from A to B counts, and so does going
			// from A to null.
			lastTarget = Player.instance.state.target;
			yield return new WaitForSeconds(0.5f);
			isClear = (lastTarget != null && lastTarget != Player.instance.state.target);
		} while (!isClear);

		if (!CharacterMessageBox.IsActive())
		{
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep3_3"));
			target.text = StringTable.instance.GetString("tutKill");
		}

		fireBtns[0].isEnabled = true;

		isClear = false;
		do
		{
			yield return new WaitForSeconds(0.5f);
			isClear = true;
			// Clear only when no listed target is alive; one living tank sets isClear back to
			// false and stops the scan.
			for (int i = 0; i < targetStates.Count; i++)
			{
				if (targetStates[i].isAlive)
				{
					isClear = false;
					break;
				}
			}
		} while (!isClear);

		if (!CharacterMessageBox.IsActive())
		{
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep3_4"));
			target.text = StringTable.instance.GetString("tutUseSkill");
		}

		// For the skill lesson, skillBtn unlocks and fireBtns[0] stays locked until the third
		// enemy dies.
		skillBtn.isEnabled = true;
		fireBtns[0].isEnabled = false;

		obj = Shared.CreateTank(Shared.aiObject, info, trdMobGen.GetPosition(), trdMobGen.GetRotation(), 21, Shared.ALLIANCE_RED);
		obj.SendMessage("SetDurability", info.durability);
		obj.SendMessage("Tutorial");
		state = obj.GetComponent<ObjectState>();
		// This tank also joins targetStates, but the wait below reads only its own isDead.
		targetStates.Add(state);
		hudDisplay = GameMode.instance.AddOutputHudDisplay(obj.transform);
		state.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
		state.hudDisplay.userName.text = StringTable.instance.GetString("enemy");
		hudInfo = GameMode.instance.AddOutputHudInfo(obj.transform);
		state.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();
		state.hudInfo.teamFlag.color = Shared.teamColorRed;
		state.hudDisplay.userName.color = Shared.enemyColor;
		state.hudDisplay.hpBar.color = Shared.enemyColor;

		isClear = false;
		do
		{
			yield return new WaitForSeconds(0.5f);
			isClear = state.isDead;
		} while (!isClear);

		if (!CharacterMessageBox.IsActive())
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep3_5"));

		fireBtns[0].isEnabled = true;

		NextStep();
	}

	IEnumerator Step4()
	{
		// Halves the player's hp before the lifepoint item is offered; for example, 100 becomes
		// 50.
		Player.instance.state.hp /= 2;
		GameObject item = Shared.CreateItem(Shared.itemLifepoint, itemPos, Quaternion.identity);

		if (!CharacterMessageBox.IsActive())
		{
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep4_1"));
			target.text = StringTable.instance.GetString("tutGetItem");
		}

		isClear = false;
		do
		{
			yield return new WaitForSeconds(0.5f);
			// A destroyed Unity object compares equal to null, so each of these waits ends once
			// its item object has been destroyed.
			isClear = (item == null);
		} while (!isClear);

		item = Shared.CreateItem(Shared.itemNos, itemPos, Quaternion.identity);

		if (!CharacterMessageBox.IsActive())
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep4_2"));

		isClear = false;
		do
		{
			yield return new WaitForSeconds(0.5f);
			isClear = (item == null);
		} while (!isClear);

		item = Shared.CreateItem(Shared.itemSkillpoint, itemPos, Quaternion.identity);

		if (!CharacterMessageBox.IsActive())
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep4_3"));

		isClear = false;
		do
		{
			yield return new WaitForSeconds(0.5f);
			isClear = (item == null);
		} while (!isClear);

		// Copper and gold drop together with SetValue 10 and 100, and both must be gone before the
		// choice panel opens.
		item = Shared.CreateItem(Shared.itemCopper, itemPos, Quaternion.identity);
		item.SendMessage("SetValue", 10);
		GameObject item2 = Shared.CreateItem(Shared.itemGold, itemPos, Quaternion.identity);
		item2.SendMessage("SetValue", 100);

		if (!CharacterMessageBox.IsActive())
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("inTutStep4_4"));

		isClear = false;
		do
		{
			yield return new WaitForSeconds(0.5f);
			isClear = (item == null && item2 == null);
		} while (!isClear);

		NGUITools.SetActive(choice.gameObject, true);

		// The panel's Choice handlers do not set isClear, so this final wait ends only when
		// isClear is set elsewhere, for example by MoveClear or GetTutReward.
		isClear = false;
		do
		{
			yield return new WaitForSeconds(0.5f);
		} while (!isClear);

		// Step4 never calls NextStep; loading the "factory" scene ends the tutorial.
		SceneLoader.instance.Load("factory");
	}

	/// <summary>
	/// The stage always reports that it is running; the remaining GameStage overrides do nothing
	/// here.
	/// </summary>
	public override bool IsRun()
	{
		return true;
	}

	public override void OnPause()
	{
		
	}

	public override void OnResume()
	{
		
	}

	public override void OnLeave()
	{

	}

	public override void OnResult()
	{
		
	}

	public override void OnResen(int identifier, int genIndex)
	{
		
	}

	public override void OnAppBackground(bool focus)
	{
		
	}

	public override void CreateMoveAI(int aiSlot, int index, Defined.TankRank rank)
	{
	}

	/// <summary>
	/// Sets the shared flag so whichever loop is polling moves on, such as a waypoint wait in
	/// Step2.
	/// </summary>
	void MoveClear()
	{
		isClear = true;
	}

	/// <summary>
	/// Reports 11010 to the server's ClearTutorial and hides the choice panel; ChoicePanzer1A does
	/// the same with 11020.
	/// </summary>
	public void ChoiceM1()
	{
		Server.instance.ClearTutorial(11010);
		NGUITools.SetActive(choice.gameObject, false);
	}

	public void ChoicePanzer1A()
	{
		Server.instance.ClearTutorial(11020);
		NGUITools.SetActive(choice.gameObject, false);
	}

	void GetTutReward()
	{
		isClear = true;
	}
}
