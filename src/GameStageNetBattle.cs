/*
 * Runs one networked battle scene. Start spawns a tank, HUD and identifier entry for every room
 * member and server AI member, seeds the per-alliance score table and schedules the leader-only
 * spawn point check. Update then moves a state machine from the intro countdown through the ready
 * countdown into play, where it refreshes the timer, gauge, typed intro text and the optional
 * moving bonus AI. Kill and result events arrive through ActiveKill and ResultMatch, which update
 * the counters read by UpdateIngameUI and store resultInfo for OnResult. Identifiers encode
 * alliance as identifier/10 and slot index as identifier%10, so 23 means alliance 2, index 3.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Defined;
using Nettention.Proud;

public class GameStageNetBattle : GameStage
{
	/// <summary>
	/// True only from the end of the BATTLE_READY countdown until OnLeave or OnResult clears
	/// isPlaying.
	/// </summary>
	public override bool IsRun()
	{
		return isPlaying;
	}
		
	public override void OnPause()
	{
		NGUITools.SetActive (GameMode.instance.ui.room.gameObject, true);
	}
	
	public override void OnResume()
	{
		NGUITools.SetActive (GameMode.instance.ui.room.gameObject, false);
	}
	
	/// <summary>
	/// isPlaying is cleared before leaving so Update's play branch stops reading member state.
	/// </summary>
	public override void OnLeave()
	{
		isPlaying = false;
		server.LeaveRoom();
	}

	/// <summary>
	/// Fills the result screen from resultInfo, which ResultMatch stores, so ResultMatch must have
	/// run first. isPlaying is cleared before the members' objectState links are dropped, because
	/// Update reads the local member's objectState only while isPlaying is true.
	/// </summary>
	public override void OnResult()
	{
		NGUITools.PlaySound (Shared.victoryFianlSound, SaveData.instance.info.option.soundVolume);
		if (NGUITools.GetActive(GameMode.instance.ui.room.gameObject)) {
			NGUITools.SetActive(GameMode.instance.ui.room.gameObject, false);
		}
		isPlaying = false;
		foreach (Server.RoomMember other in server.roomMembers.Values) {
			NGUITools.SetActive(other.objectState.hudDisplay.gameObject, false);
			NGUITools.SetActive(other.objectState.hudInfo.gameObject, false);
			other.objectState = null;
		}
		NGUITools.SetActive(GameMode.instance.ui.result.mvp.widget.gameObject, true);
		UIInterfaceGameResult ui = GameMode.instance.ui.result;
		ui.playerName.text = ServerData.instance.nickName;
		Server.RoomMember roomMember = server.GetMember(server.playerHostID);
		if (roomMember.card != null) {
			CardTable.Item itemCard = CardTable.instance.GetItem(roomMember.card.type);
			if (itemCard != null) {
				ui.playerPicture.atlas = Shared.GetCardMiniAtlas();
				ui.playerPicture.spriteName = Shared.GetMiniCardCharacter(itemCard.type, roomMember.card.rank, itemCard.sex);
			}
		}
		// Draw takes priority over win. The label is grey for a draw, green for a win and red for
		// a defeat.
		ui.ret.text = resultInfo.result.isDraw ? StringTable.instance.GetString("draw") : (resultInfo.result.isWin ? StringTable.instance.GetString("victory") : StringTable.instance.GetString("defeat"));
		ui.ret.color = resultInfo.result.isDraw ? new Color(0.8f, 0.8f, 0.8f) : (resultInfo.result.isWin ? new Color(0.5f, 1f, 0.5f) : new Color(1f, 0.5f, 0.5f));
		// Total gold reward is the sum of the three gold entries; totalRank is summed but not shown.
		int totalGold = resultInfo.result.golds [0] + resultInfo.result.golds [1] + resultInfo.result.golds [2];
		int totalRank = resultInfo.result.ranks [0] + resultInfo.result.ranks [1] + resultInfo.result.ranks [2];
		ui.gpReward.text = totalGold.ToString() + " gp";
		// Exactly three gold entries are shown, matching the three summed above.
		for (int i = 0; i < 3; i++) {
			ui.rewardGoldItems [i].value.text = resultInfo.result.golds [i].ToString() + " gp";
		}
		// The four metal slots are filled in the fixed order copper, iron, aluminium, titanium.
		ui.rewardMetalItems [0].value.text = resultInfo.result.metal.copper.ToString();
		ui.rewardMetalItems [1].value.text = resultInfo.result.metal.iron.ToString();
		ui.rewardMetalItems [2].value.text = resultInfo.result.metal.aluminium.ToString();
		ui.rewardMetalItems [3].value.text = resultInfo.result.metal.titanium.ToString();
		
		// mvp
		for (int i = 0; i < 3; i++) {
			string name = resultInfo.mvp.mvps[i].name;
			HostID id = resultInfo.mvp.mvps[i].id;
			Server.RoomMember info = server.GetMember(id);
			string defaultImage = "user_pic_base";
			if (name.Length > 0) {
				NGUITools.SetActive(ui.mvp.items[i].widget.gameObject, true);
				ui.mvp.items[i].name.text = name;
				if (info != null && info.card != null) {
					CardTable.Item card = CardTable.instance.GetItem(info.card.type);
					if (card != null) {
						string imageName = Shared.GetMiniCardCharacter(card.type, info.card.rank, card.sex);
						ui.mvp.items[i].picture.atlas = Shared.GetCardMiniAtlas();
						ui.mvp.items[i].picture.spriteName = imageName;
					}
				}
			}
			else {
				NGUITools.SetActive(ui.mvp.items[i].widget.gameObject, false);
			}
		}
		// playerTankType is set in Start only for the local player, so 0 means no local tank type
		// was found. The match's kills go to the counter for the tank's rank, while totalKill and
		// battle time grow in every case.
		if (playerTankType > 0) {
			TankTable.Item item = TankTable.instance.GetItem(playerTankType);
			switch (item.rank) {
			case Defined.TankRank.A:
				ServerData.instance.achieveData.killCnt_A += resultInfo.result.kill;
				break;
			case Defined.TankRank.B:
				ServerData.instance.achieveData.killCnt_B += resultInfo.result.kill;
				break;
			case Defined.TankRank.C:
				ServerData.instance.achieveData.killCnt_C += resultInfo.result.kill;
				break;
			case Defined.TankRank.D:
				ServerData.instance.achieveData.killCnt_D += resultInfo.result.kill;
				break;
			case Defined.TankRank.E:
				ServerData.instance.achieveData.killCnt_E += resultInfo.result.kill;
				break;
			case Defined.TankRank.F:
				ServerData.instance.achieveData.killCnt_F += resultInfo.result.kill;
				break;
			case Defined.TankRank.G:
				ServerData.instance.achieveData.killCnt_G += resultInfo.result.kill;
				break;
			}
		}
		ServerData.instance.achieveData.totalKill += resultInfo.result.kill;
		ServerData.instance.achieveData.battleTimeMiniute += resultInfo.result.playTime;
	}
	
	/// <summary>
	/// Only the first call with focus true triggers ApplicationPause, because isBanish is never
	/// reset here.
	/// </summary>
	public override void OnAppBackground(bool focus)
	{
		Debug.Log (focus);
		if (focus && isBanish == false) {
			isBanish = true;
			Server.instance.ApplicationPause();
		}
	}
	
	/// <summary>
	/// A non-negative genIndex respawns at the first gen of that GenInfo. Otherwise the spawn point
	/// comes from the identifier through GetGen. Position and rotation are set before Revival.
	/// </summary>
	public override void OnResen(int identifier, int genIndex)
	{
		ObjectState objectState = Identifiers.instance.GetObject(identifier);
		if (objectState) {
			GenManager gen = genIndex >= 0 ? GetFirstGen(genIndex) : GetGen(identifier);
			objectState.transform.position = gen.GetPosition();
			objectState.transform.rotation = gen.GetRotation();
			objectState.Revival();
		}
	}

	/// <summary>
	/// A slot already in aiMembers is ignored, so a repeated call spawns no second tank. Alliance
	/// is slot/10, so slot 103 gives alliance 10. The tank follows the path built in Start and is
	/// added to moveAIs, so UpdateMoveAI removes it once its move completes.
	/// </summary>
	public override void CreateMoveAI(int aiSlot, int index, Defined.TankRank rank)
	{
		APCTable.Item item = APCTable.instance.GetItem (index);
		Server.AIMember member = new Server.AIMember();
		member.identifier = aiSlot;
		member.slot = aiSlot;
		member.name = "AI";
		member.info = new Defined.AIInfo();
		member.info.type = index;
		if (server.aiMembers.ContainsKey (aiSlot) == false) {
			server.aiMembers.Add(aiSlot, member);
			int alliance = member.identifier/10;
			GenManager gen = moveAIInfo.gen;
			GameObject tank = Shared.CreateAIMove(Shared.aiObject, member.info.type, gen.GetPosition(), gen.GetRotation(), member.identifier, alliance, path);
			// SetRank, SetCard, SetDurability and PlayerTank are delivered through Unity
			// SendMessage to components on the tank.
			tank.SendMessage("SetRank", rank);
			ObjectState state = tank.GetComponent<ObjectState>();
			state.isClientOnly = true;
			state.isDropRewardItem = true;

			GameObject hudDisplay = GameMode.instance.AddOutputHudDisplay(tank.transform);
			state.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
			state.hudDisplay.userName.text = StringTable.instance.GetString(item.type);
			state.hudDisplay.userName.color = Shared.enemyColor;
			state.hudDisplay.hpBar.color = Shared.enemyColor;

			GameObject hudInfo = GameMode.instance.AddOutputHudInfo(tank.transform);
			state.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();

			member.objectState = state;
			Identifiers.instance.AddObject(member.identifier, member.objectState);
			member.objectState.slot = member.slot;

			string message = string.Format(StringTable.instance.GetString("bonusAIIn"), StringTable.instance.GetString(item.type));
			GameMode.instance.ui.output.Add(message, Color.red, 1.0f);
			
			moveAIs.Add (state);
		}
	}
	
	/// <summary>
	/// Only Team4 and FreeForAll8 set runningTime, so other play types keep 0 and the timer counts
	/// negative from the start.
	/// </summary>
	private void Start()
	{
		server = Server.instance;
		points = new SortedList<int, int>();
		notice = GameMode.instance.ui.introLabel;
		introStr = StringTable.instance.GetString("pvpMission");
		switch (server.currentPlayType) {
		case Server.PlayType.PT_Team4:
		case Server.PlayType.PT_FreeForAll8:
			runningTime = TIME_TEAM;
			break;
		}
		if (server.IsConnect()) {
			Server.RoomMember member = server.GetMember(server.playerHostID);
			// The local player's alliance is used to colour FreeForAll8 HUDs relative to the
			// player.
			int playerAlliance = member.identifier/10;
			foreach (Server.RoomMember info in server.roomMembers.Values) {
				bool isPlayer = (info.hostID == server.playerHostID);
				int alliance = info.identifier/10;
				if (isPlayer==true) {
					playerTankType = info.tank.type;
				}
				GameObject prefab = isPlayer ? Shared.playerObject : Shared.friendObject;
				GenManager gen = GetGen(info.identifier);
				GameObject tank = Shared.CreateTank(prefab, info.tank, gen.GetPosition(), gen.GetRotation(), info.identifier, alliance);
				ObjectState state = tank.GetComponent<ObjectState>();
				if (info.card != null) {
					tank.SendMessage("SetCard", info.card);
				}
				tank.SendMessage("SetDurability", info.tank.durability);

				GameObject hudDisplay = GameMode.instance.AddOutputHudDisplay(tank.transform);
				state.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
				state.hudDisplay.userName.text = info.name;

				GameObject hudInfo = GameMode.instance.AddOutputHudInfo(tank.transform);
				state.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();

				switch(server.currentPlayType)
				{
				case Server.PlayType.PT_FreeForAll8:
					// In FreeForAll8, colours depend on whether the alliance matches the player's.
					// In Team4, the fixed blue alliance is always shown as friendly.
					state.hudDisplay.userName.color = isPlayer ? Color.white : (alliance == playerAlliance ? Shared.allianceColor : Shared.enemyColor);
					state.hudDisplay.hpBar.color = alliance == playerAlliance ? Shared.allianceColor : Shared.enemyColor;
					state.hudInfo.teamFlag.color = alliance == playerAlliance ? Shared.teamColorBlue : Shared.teamColorRed;
					break;
				case Server.PlayType.PT_Team4:
					state.hudDisplay.userName.color = isPlayer ? Color.white : (alliance == Shared.ALLIANCE_BLUE ? Shared.allianceColor : Shared.enemyColor);
					state.hudDisplay.hpBar.color = alliance == Shared.ALLIANCE_BLUE ? Shared.allianceColor : Shared.enemyColor;
					state.hudInfo.teamFlag.color = alliance == Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed;
					break;
				}
				info.objectState = state;
				Identifiers.instance.AddObject(info.identifier, info.objectState);
				if (isPlayer) {
					CameraManager camera = Camera.main.GetComponent<CameraManager>();
					camera.SetTarget(info.objectState, true);
					tank.SendMessage("PlayerTank");
				}

				// FreeForAll8 adds a score key for each alliance seen, and Team4 always has
				// exactly the blue and red keys. ActiveKill credits only alliances present in
				// points.
				switch(server.currentPlayType)
				{
				case Server.PlayType.PT_FreeForAll8:
					if (points.ContainsKey(alliance) == false) points.Add(alliance, 0);
					break;
				case Server.PlayType.PT_Team4:
					if (points.ContainsKey(Shared.ALLIANCE_BLUE) == false) points.Add(Shared.ALLIANCE_BLUE, 0);
					if (points.ContainsKey(Shared.ALLIANCE_RED) == false) points.Add(Shared.ALLIANCE_RED, 0);
					break;
				}
			}
			// Server AI members spawn at the gen chosen by their identifier, the same way as
			// players.
			foreach (Server.AIMember aiMember in server.aiMembers.Values) {
				int alliance = aiMember.identifier/10;
				GenManager gen = GetGen(aiMember.identifier);
				Debug.Log(aiMember.info.type);
				GameObject tank = Shared.CreateAITank(Shared.aiObject, aiMember.info.type, gen.GetPosition(), gen.GetRotation(), aiMember.identifier, alliance);
				ObjectState state = tank.GetComponent<ObjectState>();

				GameObject hudDisplay = GameMode.instance.AddOutputHudDisplay(tank.transform);
				state.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
				state.hudDisplay.userName.text = aiMember.name;

				GameObject hudInfo = GameMode.instance.AddOutputHudInfo(tank.transform);
				state.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();

				switch(server.currentPlayType)
				{
				case Server.PlayType.PT_FreeForAll8:
					state.hudDisplay.userName.color = alliance == playerAlliance ? Shared.allianceColor : Shared.enemyColor;
					state.hudDisplay.hpBar.color = alliance == playerAlliance ? Shared.allianceColor : Shared.enemyColor;
					state.hudInfo.teamFlag.color = alliance == playerAlliance ? Shared.teamColorBlue : Shared.teamColorRed;
					break;
				case Server.PlayType.PT_Team4:
					state.hudDisplay.userName.color = alliance == Shared.ALLIANCE_BLUE ? Shared.allianceColor : Shared.enemyColor;
					state.hudDisplay.hpBar.color = alliance == Shared.ALLIANCE_BLUE ? Shared.allianceColor : Shared.enemyColor;
					state.hudInfo.teamFlag.color = alliance == Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed;
					break;
				}
				aiMember.objectState = state;
				Identifiers.instance.AddObject(aiMember.identifier, aiMember.objectState);
				aiMember.objectState.slot = aiMember.slot;
			}
			// Only the leader picks the spawn time, because only the leader spawns the move AI in
			// Update. Random.Range with ints excludes 60, so a delayTime of 60 gives a time from
			// 60 to 119 seconds. Every client builds path, because CreateMoveAI uses it wherever
			// it runs.
			if (applyMoveAI) {
				if (server.IsLeader()) {
					moveAIInfo.genTime = moveAIInfo.delayTime + UnityEngine.Random.Range(0, 60);
				}
				for (int i = 0; i < moveAIInfo.path.Length; i++) {
					path.Add(moveAIInfo.path[i].position);
				}
			}
			switch (server.currentPlayType) {
			case Server.PlayType.PT_FreeForAll8:
				UpdateIngameUI();
				break;
			case Server.PlayType.PT_Team4:
				UIInterfaceMainState main = GameMode.instance.ui.state;
				for (int i = 0; i < main.points.Length; i++) {
					NGUITools.SetActive(main.points[i].widget.gameObject, i<2);
					NGUITools.SetActive(main.points[i].rank.gameObject, false);
				}
				main.points[0].sprite.color = Shared.teamColorBlue;
				main.points[0].name.color = Shared.teamColorBlue;
				main.points[0].name.text = StringTable.instance.GetString("teamblue");
				main.points[0].point.text = "0 Kill";
				main.points[1].sprite.color = Shared.teamColorRed;
				main.points[1].name.color = Shared.teamColorRed;
				main.points[1].name.text = StringTable.instance.GetString("teamred");
				main.points[1].point.text = "0 Kill";
				break;
			}
			// Scene AI are registered with identifiers before the server is told that loading is
			// complete.
			InitAIObject();
			server.LoadComplete();
			// One flag per GenInfo index, compared against by CheckGenPoints, so genInfos must
			// have at most eight entries.
			for (int i = 0; i < 8; i++) {
				currentGenUseble.Add(false);
			}
			// Runs every 3 seconds after a 3 second delay.
			InvokeRepeating("CheckGenPoints", 3, 3);
		}
		BgmManager.instance.PlayBattleBgm ();
	}

	/// <summary>
	/// Only the leader checks, and it notifies the server only when a gen's empty state changes.
	/// The flags start false, so the first pass reports only gens that are already empty.
	/// </summary>
	private void CheckGenPoints()
	{
		if (isPlaying) {
			if (server.IsLeader()) {
				bool newState = false;
				for(int i = 0; i < genInfos.Length; i++) {
					newState = genInfos[i].IsEmptyGen();
					if (currentGenUseble[i] != newState) {
						currentGenUseble[i] = newState;
						server.NotifyUpdateGenInfo(i, newState);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Scene AI identifiers come from cOnlyClientAISlotCnt with post-increment, so the first gets
	/// 100 (alliance 10) and the next 101. aiMembers.Add throws if an identifier is already
	/// present.
	/// </summary>
	private void InitAIObject()
	{
		foreach (ObjectState state in aiObjects.states) {
			state.identifier = cOnlyClientAISlotCnt ++;
			state.alliance = state.identifier/10;
			state.slot = state.identifier;
			Identifiers.instance.AddObject(state.identifier, state);
			Server.AIMember member = new Server.AIMember();
			member.identifier = state.identifier;
			member.name = "AI";
			member.objectState = state;
			member.slot = state.identifier;
			server.aiMembers.Add(state.identifier, member);
		}
	}
	
	/// <summary>
	/// While the server is not complete, only the disconnect alert is shown and nothing else
	/// updates. Escape opens a quit confirmation once.
	/// </summary>
	private void Update()
	{
		if (!server.IsComplete()) {
			if (ServerAlert.IsActive() == false) {
				ServerAlert.instance.Active(StringTable.instance.GetString("serverdisconnect"), false);
			}
			return;
		}
		if (Input.GetKey (KeyCode.Escape)) {
			if (AlertYesNo.IsActive () == false) {
				AlertYesNo.instance.Active(StringTable.instance.GetString("quitmessage"), delegate() {
					Application.Quit();
				});
			}
		}
		UpdateMemberState ();
		int value = -1;
		switch (this.state) {
		case State.BATTLE_INTRO: {
			if (NGUITools.GetActive(GameMode.instance.ui.wait.panel.gameObject) == false) {
				NGUITools.SetActive(GameMode.instance.ui.wait.panel.gameObject, true);
				NGUITools.SetActive(GameMode.instance.ui.room.gameObject, true);
			}
			if (server.playState == Server.PlayState.PS_PLAY) {
				// value counts down from 6 whole seconds after startTime, truncated, so 2.9 s
				// gives 4. The intro shows values above 3 and hands over to BATTLE_READY at 3
				// seconds elapsed.
				value = 6 - (int)((server.time - server.startTime)/1000);
				if (value > 3) {
					if (count != value) {
						count = value;
						GameMode.instance.ui.wait.state.text = string.Format(StringTable.instance.GetString("startcount"), count);
					}
				}
				else {
					this.state = State.BATTLE_READY;
					// Resetting count makes the first READY value differ from count, so it is
					// printed.
					count = 0;
					NGUITools.SetActive(GameMode.instance.ui.room.gameObject, false);
					NGUITools.SetActive(GameMode.instance.ui.wait.panel.gameObject, false);
				}
			}
			else {
				GameMode.instance.ui.wait.state.text = StringTable.instance.GetString(server.playState == Server.PlayState.PS_LOAD ? "loadingdata" : "waitinguser");
			}
			break;
		}
		case State.BATTLE_READY: {
			// Prints 3, 2 and 1 as the seconds pass, and at 6 seconds elapsed value reaches 0 and
			// play begins.
			value = 6 - (int)((server.time - server.startTime)/1000);
			if (value > 0) {
				if (count != value) {
					count = value;
					GameMode.instance.ui.output.Add(string.Format(StringTable.instance.GetString("startcount"), count), Color.white, 0.5f);
				}
			}
			else {
				this.state = State.BATTLE_PLAY;
				isPlaying = true;
				GameMode.instance.ui.output.Add(StringTable.instance.GetString("battlestart"), Color.white, 0.5f);
			}
			break;
		}
		case State.BATTLE_PLAY: {
			if (server.playState == Server.PlayState.PS_PLAY) {
				if (isPlaying) {
					// Whole seconds since the server start time; the timer, move AI spawn check and
					// remaining time all use it.
					int elapsedTime = (int)((server.time - server.startTime)/1000);
					time += Time.smoothDeltaTime;
					// The leader spawns the move AI once, when elapsed seconds reach genTime, and
					// isGen blocks repeats. The type is 170000 or 170001 by the parity of the
					// second. The slot uses pre-increment, so after scene AI 100 and 101 it gets
					// 103.
					if (applyMoveAI && server.IsLeader () && elapsedTime >= moveAIInfo.genTime && !moveAIInfo.isGen) {
						moveAIInfo.isGen = true;
						int aiType = 170000+(elapsedTime%2);
						int aiSlot = ++ cOnlyClientAISlotCnt;
						server.P2PCreateMoveAI(aiSlot, aiType, (Defined.TankRank)server.aiRank);
					}
					UIInterfaceMainState main = GameMode.instance.ui.state;
					Server.RoomMember member = server.GetMember(server.playerHostID);
					if (member != null) {
						// HP ratio from 0 to 1 for the player gauge.
						float hp = (float)member.objectState.hp/(float)member.objectState.status.maxHP;
						main.UpdatePlayerGauge(hp);
						main.playerPoint.text = killCntMy + " Kill";
						// Play starts 6 seconds after startTime, so with TIME_TEAM 306 the timer
						// first reads 300 as "05:00". At 120 seconds elapsed, 186 shows as
						// "03:06". Each of the last ten seconds is echoed once, with
						// lastOutputTimer blocking repeats within the same second.
						int remainTime = runningTime-elapsedTime;
						main.timer.text = string.Format("{0:00}:{1:00}", remainTime/60, remainTime%60);
						if (remainTime <= 10 && lastOutputTimer != remainTime) {
							lastOutputTimer = remainTime;
							GameMode.instance.ui.output.Add(remainTime.ToString(), Color.red, 1.0f);
						}
					}
					UpdateMoveAI ();
				}
				else {
					// Once OnLeave or OnResult clears isPlaying, the state stops in BATTLE_RESULT.
					state = State.BATTLE_RESULT;
				}
				// One more character is revealed every introInterval of accumulated time. time
				// advances only while playing. cIntroIndex runs to Length+1, so the last step
				// shows the full text without a typing sound and starts the tween once.
				if (cIntroIndex <= introStr.Length+1 && time >= nextUpdateIntroTime) {
					nextUpdateIntroTime = time + introInterval;
					string intro = introStr.Substring(0, Math.Min(cIntroIndex, introStr.Length));
					notice.text = intro;
					if (cIntroIndex <= introStr.Length) {
						NGUITools.PlaySound(Shared.typingSound, SaveData.instance.info.option.soundVolume);
					}
					else {
						Shared.UITween(notice.gameObject, 1);
					}
					cIntroIndex++;
				}
			}
			break;
		}
		case State.BATTLE_RESULT: {
			break;
		}
		}
		// Ten seconds after ResultMatch, LeaveGame is called exactly once.
		if (isResult) {
			resultWaitTime += Time.smoothDeltaTime;
			if (isResultSend == false && resultWaitTime >= 10.0f) {
				isResultSend = true;
				GameMode.instance.LeaveGame();
			}
		}
	}

	/// <summary>
	/// After RemoveAt the index is stepped back so the element that shifted into its place is not
	/// skipped.
	/// </summary>
	private void UpdateMoveAI()
	{
		for (int index = 0; index < moveAIs.Count; index++) {
			if (moveAIs[index].isMoveComplete) {
				DeleteMoveAI(moveAIs[index]);
				moveAIs.RemoveAt(index);
				index--;
			}
		}
	}

	/// <summary>
	/// Object.Destroy takes effect at the end of the frame, so the state's model name and transform
	/// can still be read below. The first child named with the Targetpoint prefix is unparented so
	/// it is not destroyed with the tank.
	/// </summary>
	private void DeleteMoveAI(ObjectState state)
	{
		GameObject.Destroy(state.hudInfo.gameObject);
		GameObject.Destroy(state.hudDisplay.gameObject);
		GameObject.Destroy(state.gameObject);
		
		string name = StringTable.instance.GetString (state.model.name);
		string message = string.Format (StringTable.instance.GetString ("bonusAIOut"), name);
		GameMode.instance.ui.output.Add(message, Color.red, 1.0f);

		for (int i = 0; i < state.transform.childCount; i++) {
			if (state.transform.GetChild(i).name.StartsWith("Targetpoint")) {
				state.transform.GetChild(i).parent = null;
				break;
			}
		}
	}

	/// <summary>
	/// Runs only while the room panel is visible. Each panel slot shows the AI in that slot if one
	/// exists, otherwise the next room member in order, and otherwise it is hidden.
	/// </summary>
	private void UpdateMemberState()
	{
		UIInterfaceGameRoom room = GameMode.instance.ui.room;
		if (NGUITools.GetActive(room.gameObject)) {
			int memberCnt = 0;
			for (int i = 0; i < room.members.Length; i++) {
				UIInterfaceRoomMember member = room.members [i];
				Server.AIMember aiMember = Server.instance.GetAIBySlot(i);
				if (aiMember != null) {
					NGUITools.SetActive(member.gameObject, true);
					member.userName.text = aiMember.name;
					
					member.player.enabled = false;
					member.leader.enabled = false;
					
					member.state.text = StringTable.instance.GetString("playing");
					
					member.picture.spriteName = "ai_thumbnail";
					
					switch(server.currentPlayType)
					{
					case Server.PlayType.PT_Team4:
						// Even slots map to alliance 1 and odd slots to alliance 2 for the Team4
						// colour.
						member.team.color = (i%2+1)==Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed;
						break;
					}
					
					for (int v = 0; v < member.ping.Length; v++) {
						member.ping [v].enabled = true;
					}
				}
				else if (memberCnt < server.roomMembers.Count) {
					Server.RoomMember info = server.roomMembers.Values [memberCnt];
					NGUITools.SetActive (member.gameObject, true);
					member.hostID = info.hostID;
					member.userName.text = info.name;
					
					member.player.enabled = (info.hostID == server.playerHostID);
					member.leader.enabled = (info.hostID == server.leaderHostID);
					
					if (info.card != null) {
						CardTable.Item item = CardTable.instance.GetItem (info.card.type);
						member.picture.atlas = Shared.GetCardMiniAtlas();
						member.picture.spriteName = Shared.GetMiniCardCharacter (item.type, info.card.rank, item.sex);
					}
					
					switch(server.currentPlayType)
					{
					case Server.PlayType.PT_Team4:
						member.team.color = (i%2+1)==Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed;
						break;
					}
					
					string stateSource = string.Empty;
					switch (info.state) {
					case Server.PlayState.PS_LOAD:
						stateSource = "loading";
						break;
					case Server.PlayState.PS_LOADOK:
						stateSource = "waiting";
						break;
					case Server.PlayState.PS_PLAY:
						stateSource = "playing";
						break;
					}
					member.state.text = stateSource.Length > 0 ? StringTable.instance.GetString (stateSource) : string.Empty;
					
					// pingDelay times the bar count, clamped to 0 through the bar count, gives the
					// number of unlit bars. With 4 bars, 0.3 gives 1, so 3 bars stay lit. A delay
					// of 1.0 or more lights none.
					int ping = Mathf.Clamp ((int)(info.pingDelay / (1.0f / member.ping.Length)), 0, member.ping.Length);
					for (int v = 0; v < member.ping.Length; v++) {
						if (member.ping.Length - ping > v) {
							member.ping [v].enabled = true;
						} else {
							member.ping [v].enabled = false;
						}
					}
						
					memberCnt ++;
				}
				else {
					NGUITools.SetActive(member.gameObject, false);
				}
			}
		}
	}
	
	/// <summary>
	/// The kill is worth the dead object's killpoint, or 1 if it cannot be found. The points go to
	/// the killer and to its alliance total, and the red, blue and local counters feed
	/// UpdateIngameUI.
	/// </summary>
	private void ActiveKill(ActiveKillInfo activeKillInfo)
	{
		int point = 1;
		ObjectState deader = Identifiers.instance.GetObject(activeKillInfo.deader);
		if (deader) {
			point = deader.killpoint;
		}
		ObjectState killer = Identifiers.instance.GetObject(activeKillInfo.killer);
		if (killer) {
			if (points.ContainsKey (killer.alliance)) {
				points[killer.alliance] += point;
			}
			killer.point += point;
			if (killer.alliance == Shared.ALLIANCE_RED) {
				killCntRed ++;
			}
			else if (killer.alliance == Shared.ALLIANCE_BLUE) {
				killCntBlue ++;
			}
			if (killer == Player.instance.state) {
				killCntMy ++;
			}
		}
		UpdateIngameUI ();
		string format = StringTable.instance.GetString("activekill");
		string message = string.Format (format, (killer!=null) ? killer.hudDisplay.userName.text : string.Empty, (deader!=null) ? deader.hudDisplay.userName.text : string.Empty);
		// The message is in the enemy colour when the dead object is on the player's alliance, in
		// the alliance colour when the killer is, and white otherwise.
		bool dieIsAlliance = (deader != null) ? (deader.alliance == Player.instance.state.alliance) : false;
		bool killIsAlliance = (killer != null) ? (killer.alliance == Player.instance.state.alliance) : false;
		GameMode.instance.ui.output.Add(message, dieIsAlliance ? Shared.enemyColor : (killIsAlliance ? Shared.allianceColor : Color.white), 3.0f);
	}

	/// <summary>
	/// Setting isResult starts the 10 second leave timer in Update.
	/// </summary>
	private void ResultMatch(Defined.ResultMatchInfo resultMatchInfo)
	{
		isResult = true;
		resultInfo = resultMatchInfo;
		GameMode.instance.SendMessage ("ResultGame");
	}

	/// <summary>
	/// FreeForAll8 picks the GenInfo whose alliance matches and wraps the index over its gens, so
	/// identifier 13 with two gens gives gen 1. Team4 picks the GenInfo by index and its first gen.
	/// Returns null for other play types, no alliance match or a caught exception.
	/// </summary>
	private GenManager GetGen(int identifier)
	{
		int alliance = identifier / 10;
		int index = identifier % 10;
		switch (server.currentPlayType) {
		case Server.PlayType.PT_FreeForAll8:
			try {
				foreach (GenInfo info in genInfos) {
					if (info.alliance == alliance) {
						return info.gens[index%info.gens.Length];
					}
				}
			} catch (Exception e) {
				UnityEngine.Debug.Log(e);
			}
			break;
		case Server.PlayType.PT_Team4:
			try {
				return genInfos[index].gens[0];
			} catch (Exception e) {
				UnityEngine.Debug.Log(e);
			}
			break;
		}
		return null;
	}

	/// <summary>
	/// Returns the first gen of the given GenInfo, or null if the index is out of range.
	/// </summary>
	private GenManager GetFirstGen(int index)
	{
		try {
			GenInfo info = genInfos[index];
			return info.gens[0];
		} catch (Exception e) {
			UnityEngine.Debug.Log(e);
		}
		return null;
	}

	/// <summary>
	/// Match length in seconds for Team4 and FreeForAll8, including the 6 second countdown.
	/// </summary>
	private const int TIME_TEAM = 306;

	/// <summary>
	/// FreeForAll8 insertion-sorts members by point, highest first, with ties broken by higher
	/// killpoint. An equal member goes after those already placed, and panels beyond the member
	/// count are hidden. Team4 puts blue in the first panel only if it strictly leads in points, so
	/// a tie shows red first. The panels show kill counts.
	/// </summary>
	private void UpdateIngameUI()
	{
		switch (server.currentPlayType) {
		case Server.PlayType.PT_FreeForAll8:
			rank.Clear();
			UIInterfaceMainState main = GameMode.instance.ui.state;
			for (int i = 0; i < server.roomMembers.Count; i++) {
				Server.RoomMember info = server.roomMembers.Values[i];
				int j = 0;
				for (j = 0; j < rank.Count; j++) {
					Server.RoomMember info2 = server.GetMember(rank[j]);
					if ((info2.objectState.point < info.objectState.point) || 
					    (info2.objectState.point == info.objectState.point &&
					 	info2.objectState.killpoint < info.objectState.killpoint)) {
						rank.Insert(j, info.identifier);
						break;
					}
				}
				if (j == rank.Count) rank.Add(info.identifier);
			}
			for (int i = 0; i < main.points.Length; i++) {
				if (i < rank.Count) {
					if(NGUITools.GetActive(main.points[i].gameObject) == false) NGUITools.SetActive(main.points[i].gameObject, true);
					Server.RoomMember info = server.GetMember(rank[i]);
					main.points[i].point.text = info.objectState.point + " pt";
					main.points[i].name.text = info.name;
				} else {
					NGUITools.SetActive(main.points[i].gameObject, false);
				}
			}
			break;
		case Server.PlayType.PT_Team4:
			int blue = points[Shared.ALLIANCE_BLUE] > points[Shared.ALLIANCE_RED] ? 0 : 1;
			int red = blue > 0 ? 0 : 1;
			UIInterfaceMainState main2 = GameMode.instance.ui.state;
			main2.points[blue].sprite.color = Shared.teamColorBlue;
			main2.points[blue].name.color = Shared.teamColorBlue;
			main2.points[blue].name.text = StringTable.instance.GetString("teamblue");
			main2.points[blue].point.text = killCntBlue + " Kill";
			main2.points[red].sprite.color = Shared.teamColorRed;
			main2.points[red].name.color = Shared.teamColorRed;
			main2.points[red].name.text = StringTable.instance.GetString("teamred");
			main2.points[red].point.text = killCntRed + " Kill";
			break;
		}
	}

	/// <summary>
	/// Enables the moving bonus AI, which CreateMoveAI spawns along moveAIInfo.path.
	/// </summary>
	public bool applyMoveAI = false;
	public MoveAIInfo moveAIInfo;
	public GenInfo[] genInfos;
	public AIObject aiObjects;
	private Server server;
	private State state = State.BATTLE_INTRO;
	/// <summary>
	/// Maps alliance to score, and holds only the keys added in Start.
	/// </summary>
	private SortedList<int, int> points;
	private bool isPlaying = false;
	private ResultMatchInfo resultInfo;
	private int count = 0;
	private bool isBanish = false;
	private bool isResult = false;
	private bool isResultSend = false;
	private float resultWaitTime = 0.0f;
	private int playerTankType = 0;
	private int maxPointAlliance = -1;
	private int runningTime = 0;
	private int lastOutputTimer = -1;
	private int killCntRed = 0;
	private int killCntBlue = 0;
	private int killCntMy = 0;
	/// <summary>
	/// Starts at 100, shared by scene AI in InitAIObject and move AI slots in Update.
	/// </summary>
	private int cOnlyClientAISlotCnt = 100;
	private List<Vector3> path = new List<Vector3>();
	private List<ObjectState> moveAIs = new List<ObjectState>();
	private List<int> rank = new List<int>();
	/// <summary>
	/// Last reported empty state for each GenInfo index, compared by CheckGenPoints.
	/// </summary>
	private List<bool> currentGenUseble = new List<bool>();

	/// <summary>
	/// genTime and isGen are hidden runtime state, set by Start and Update.
	/// </summary>
	[Serializable]
	public class MoveAIInfo
	{
		public GenManager gen;
		public int delayTime = 60;
		public Transform[] path;

		[HideInInspector]
		public int genTime;
		[HideInInspector]
		public bool isGen;
	}

	[Serializable]
	public class GenInfo
	{
		public int alliance;
		public GenManager[] gens;

		/// <summary>
		/// True as soon as any gen reports IsNearEmpty. An empty gens array gives false.
		/// </summary>
		public bool IsEmptyGen()
		{
			bool ret = false;
			for (int i = 0; i < gens.Length; i++) {
				ret = gens[i].IsNearEmpty();
				if (ret) {
					break;
				}
			}
			return ret;
		}
	}
	
	/// <summary>
	/// AI objects placed in the scene and registered by InitAIObject.
	/// </summary>
	[Serializable]
	public class AIObject
	{
		public List<ObjectState> states = new List<ObjectState>();
	}
	
	/// <summary>
	/// Update moves through these in declared order, and BATTLE_RESULT does nothing itself.
	/// </summary>
	private enum State
	{
		BATTLE_INTRO,
		BATTLE_READY,
		BATTLE_PLAY,
		BATTLE_RESULT,
	}
	
	private string introStr;
	/// <summary>
	/// Seconds between revealed characters of the intro text.
	/// </summary>
	private float introInterval = 0.1f;
	private float nextUpdateIntroTime;
	private int cIntroIndex;
	private UILabel notice;
	private float time = 0;

}
