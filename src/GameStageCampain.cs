/*
 * Runs a cooperative campaign stage. Start spawns a tank for each room member at the group 0 spawn
 * points, registers the placed bunkers as AI members and then reports loading complete to the
 * server. Update runs an intro, ready and play sequence timed by the server clock; during play it
 * drives the alerts, the typed intro text, the status bar, bonus move-AI cleanup and trigger
 * groups. Waves, kills and match results are handled by UpdateWaveInfo, ActiveKill, ResultMatch
 * and the GameStage overrides. Every spawned AI takes an identifier from one shared counter and is
 * registered both in Identifiers and in server.aiMembers.
 */
using UnityEngine;
using System.Collections.Generic;

using Nettention.Proud;

using Pathfinding.Examples;
using Pathfinding;

public class GameStageCampain : GameStage {

	[System.Serializable]
	public class GenInfo {
		public int group;
		public GenManager[] gens;
		
		[HideInInspector]
		public int lastGenIndex;
	}

	[System.Serializable]
	public class MoveAIInfo {
		public GenManager gen;
		public Transform[] path;
	}

	[System.Serializable]
	public class ActiveInfo {
		public int group;
		public Animator[] anim;
		public GameObject[] activeObjs;
		public GameObject[] inactiveObjs;

		[HideInInspector]
		public bool isActive;

		public void Active() {
			if(!isActive) {
				isActive = true;
				for(int index=0; index<anim.Length; index++) {
					anim[index].enabled = true;
				}
				for(int index=0; index<activeObjs.Length; index++) {
					activeObjs[index].SetActive(true);
				}
				for(int index=0; index<inactiveObjs.Length; index++) {
					inactiveObjs[index].SetActive(false);
				}
			}
		}
	}

	[System.Serializable]
	public class TriggerInfo {
		public int group;
		public ObjectState[] states;

		[HideInInspector]
		public bool isSend;
	}

	[System.Serializable]
	public class BunkerInfo {
		public int aliance;
		public ObjectState[] states;
	}

	public MoveAIInfo moveAIInfo;
	public GenInfo[] genInfo;
	public ActiveInfo[] actives;
	public TriggerInfo[] triggers;
	public BunkerInfo[] bunkers;
	public AstarPath astar;

	enum State {
		BATTLE_INTRO = 0,
		BATTLE_READY,
		BATTLE_PLAY,
		BATTLE_RESULT,
	};

	List<ObjectState> moveAIs = new List<ObjectState> ();
	List<Vector3> path = new List<Vector3> ();
	List<ObjectState> AIs = new List<ObjectState> ();
	/// <summary>
	/// Shared identifier counter for bunkers, wave mobs and move AIs. It is pre-incremented, so the
	/// first identifier handed out is 101.
	/// </summary>
	int waveMobIndex = 100;

	State state;
	Server server;
	bool isPlaying;
	bool isBanish;
	int playerTankType;

	int cWaveCnt;

	/// <summary>
	/// Last countdown value shown, so the text changes only once per second. It is reset to 0 when
	/// leaving the intro so the first ready value (3) is shown.
	/// </summary>
	int count;

	// 게임 관련 ↑

	// 보상 처리 관련 ↓

	bool isResult;			// 결과창 출력 단계여부
	bool isResultSend;		// 결과가 전송됬는지 여부
	/// <summary>
	/// Accumulated with smoothDeltaTime once isResult is set; Update leaves the game when it
	/// reaches 10 seconds.
	/// </summary>
	float resultWaitTime;	// 결과 전송까지의 대기 시간
	Defined.ResultMatchInfo resultInfo;

	float introInterval = 0.1f;
	string introStr;
	float nextUpdateIntroTime;
	int cIntroIndex;
	/// <summary>
	/// Local play clock built from smoothDeltaTime. The alert and intro timers compare against it,
	/// not against the server clock.
	/// </summary>
	float time;
	UILabel notice;

	float alertInterval = 3.0f;
	bool isBossGen;
	float nextUpdateAlertTime;
	/// <summary>
	/// Starts at -1 so the first countdown value of 10 differs from it and is printed.
	/// </summary>
	int lastOutputTimer = -1;

	/// <summary>
	/// Boss alert step: 0 shows the panel, 1 switches to the boss text, and 2 or more hides it and
	/// ends the alert. Each step lasts alertInterval.
	/// </summary>
	int bossAlertPhaze;
	int waveAlertPhaze;
	bool isUseAlert;

	ObjectState bossState;

	int mapNumber;
	int waveNumber;

	CameraManager camMgr;

	/// <summary>
	/// Spawns players only while connected. The intro text is loaded and the UI is set up in every
	/// case.
	/// </summary>
	void Start() {
		server = Server.instance;
		notice = GameMode.instance.ui.introLabel;
		camMgr = Camera.main.GetComponent<CameraManager> ();
		if(server.IsConnect()) {

			// 우선 '나'를 생성
			Server.RoomMember master = server.GetMember(server.playerHostID);
			// Identifiers are read as alliance times ten plus a slot, so identifier 23 gives
			// alliance 2.
			int team = master.identifier / 10;

			foreach(Server.RoomMember roomMember in server.roomMembers.Values) {
				bool isOwner = roomMember.hostID == server.playerHostID;
				int alliance = roomMember.identifier / 10;

				// 플레이어 생성
				GenManager gm = GetGen(0);
				
				if(isOwner) {
					playerTankType = roomMember.tank.type;
				}
				
				GameObject prefabToCreate = isOwner ? Shared.playerObject : Shared.friendObject;
				// The local player gets the player prefab and every other member gets the friend
				// prefab.
				GameObject tankInstance = Shared.CreateTank(prefabToCreate, roomMember.tank, gm.GetPosition(), gm.GetRotation(), roomMember.identifier, alliance);
				ObjectState state = tankInstance.GetComponent<ObjectState>();

				if(roomMember.card != null) {
					tankInstance.SendMessage("SetCard", roomMember.card);
				}
				tankInstance.SendMessage("SetDurability", roomMember.tank.durability);

				// 출력 정보 부착
				GameObject displayObject = GameMode.instance.AddOutputHudDisplay(tankInstance.transform);
				state.hudDisplay = displayObject.GetComponent<UIInterfaceHudDisplay>();
				state.hudDisplay.userName.text = roomMember.name;
				
				GameObject infoObject = GameMode.instance.AddOutputHudInfo(tankInstance.transform);
				state.hudInfo = infoObject.GetComponent<UIInterfaceHudInfo>();
				state.hudInfo.teamFlag.color = Shared.teamColorBlue;
				state.hudDisplay.userName.color = isOwner ? Color.white : Shared.allianceColor;
				state.hudDisplay.hpBar.color = Shared.allianceColor;
				
				roomMember.objectState = state;
				// Registering by identifier lets later lookups (OnResen, ActiveKill) find this
				// tank.
				Identifiers.instance.AddObject(roomMember.identifier, roomMember.objectState);
				 
				if(isOwner) {
					// Only the local player's tank becomes the camera target and receives
					// PlayerTank.
					camMgr.SetTarget(roomMember.objectState, true);
					tankInstance.SendMessage("PlayerTank");
				}
			}

			for(int index=0; index<moveAIInfo.path.Length; index++) {
				path.Add(moveAIInfo.path[index].position);
			}

			// Bunkers must be registered before LoadComplete tells the server this client has
			// finished loading.
			InitBunkers();
			

			server.LoadComplete();
		}

		BgmManager.instance.PlayBattleBgm ();

		introStr = StringTable.instance.GetString(CampainInfoTable.instance.GetItem(server.mapIndex).introKey);
		InitIngameUI();
	}

	void InitBunkers() {
		// Each bunker state is given its alliance, a fresh identifier from the shared counter and
		// a matching slot, and is added as an AI member so it is treated like the other AIs.
		for(int sn=0; sn<bunkers.Length; sn++) {

			for(int index=0; index<bunkers[sn].states.Length; index++) {
				ObjectState state = bunkers[sn].states[index];
				state.alliance = bunkers[sn].aliance;
				state.identifier = ++waveMobIndex;
				state.slot = state.identifier;
				
				Identifiers.instance.AddObject(state.identifier, state);
				Server.AIMember aiMember = new Server.AIMember();
				aiMember.identifier = state.identifier;
				aiMember.name = "AI";
				aiMember.objectState = state;
				aiMember.slot = state.identifier;
				
				server.aiMembers.Add(state.identifier, aiMember);
			}
		}
	}

	/// <summary>
	/// Hides all point markers, then reads mapNumber from the map type string. That string needs
	/// digits followed by a '.' at index 1 or 2; for "3.x" the dot is at index 1, so mapNumber is
	/// 3.
	/// </summary>
	void InitIngameUI() {
		for(int index=0; index<GameMode.instance.ui.state.points.Length; index++) {
			NGUITools.SetActive(GameMode.instance.ui.state.points[index].gameObject, false);
		}

		string typeString = StringTable.instance.GetString(MapTable.instance.GetItem(server.mapIndex).type);
		int length = 0;
		for(int index=0; index<3; index++) {
			if(typeString[index] == '.') {
				length = index;
				break;
			}
		}

		mapNumber = int.Parse(typeString.Substring(0, length));
		UpdateWaveInfoLabel();
	}

	void Update() {
		// 멤버 정보 갱신
		UpdateMemberState();

		// Seconds left before play: 6 minus the whole seconds elapsed since the server start time.
		int deltaTime = -1;

		switch(state) {
		case State.BATTLE_INTRO:
			// 대기창이 보이지 않는 상태라면
			if(NGUITools.GetActive(GameMode.instance.ui.wait.panel.gameObject) == false) {
				// 기다리는 창 보이기
				NGUITools.SetActive(GameMode.instance.ui.wait.panel.gameObject, true);
				NGUITools.SetActive(GameMode.instance.ui.room.gameObject, true);
			}

			// 게임이 시작한 경우
			if(server.playState == Server.PlayState.PS_PLAY) {
				// 시간 계산
				deltaTime = 6 - (int)((server.time - server.startTime) / 1000);
				// Values 6, 5 and 4 appear in the wait panel. At 3 or below the stage moves to
				// BATTLE_READY and closes the panels.
				if(deltaTime > 3) {
					if(count != deltaTime) {
						count = deltaTime;
						GameMode.instance.ui.wait.state.text = string.Format(StringTable.instance.GetString("startcount"), count);
					}
				}
				else {
					state = State.BATTLE_READY;
					count = 0;
					NGUITools.SetActive(GameMode.instance.ui.room.gameObject, false);
					NGUITools.SetActive(GameMode.instance.ui.wait.panel.gameObject, false);
				}
			}
			// 시작하지 않은 경우
			else {
				// Before play starts the wait panel shows loading text while the server is in
				// PS_LOAD, and waiting-for-users text otherwise.
				GameMode.instance.ui.wait.state.text = StringTable.instance.GetString(server.playState == Server.PlayState.PS_LOAD ? "loadingdata" : "waitinguser");
			}
			break;
		case State.BATTLE_READY:
			deltaTime = 6 - (int)((server.time - server.startTime) / 1000);
			// Ready phase: 3, 2 and 1 go to the output log, then at 0 or below play begins and
			// isPlaying is set.
			if(deltaTime > 0) {
				if(count != deltaTime) {
					count = deltaTime;
					GameMode.instance.ui.output.Add(string.Format(StringTable.instance.GetString("startcount"), count), Color.white, 0.5f);
				}
			}
			else {
				state = State.BATTLE_PLAY;
				isPlaying = true;
				GameMode.instance.ui.output.Add(StringTable.instance.GetString("battlestart"), Color.white, 0.5f);
			}
			break;
		case State.BATTLE_PLAY:
			// 게임이 진행중인 경우에는 항상 갱신
			if(server.playState == Server.PlayState.PS_PLAY) {
				// isPlaying drops to false through OnResult or OnLeave, which moves the stage to
				// BATTLE_RESULT on the next frame.
				if(isPlaying) {
					// 게임 경과 시간 계산
					int time = (int)((server.time - server.startTime) / 1000);

					// -------------------------------------------------------- ▼UPDATE▼ --- UIInterfaceGameMain.cs ----
					// OnRelativeTime()를 대신한다.
					this.time += Time.smoothDeltaTime;

					// 알림 갱신
					if(isUseAlert && this.time > nextUpdateAlertTime) {
						if(isBossGen) {	// 보스 알림
							if(bossAlertPhaze == 0) {
								NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, true);
								nextUpdateAlertTime = this.time + alertInterval;
							}
							else if(bossAlertPhaze == 1) {
								GameMode.instance.ui.alert.text = StringTable.instance.GetString("bossAlert");
								nextUpdateAlertTime = this.time + alertInterval;
							}
							else {
								isUseAlert = false;
								isBossGen = false;

								NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, false);
							}
							bossAlertPhaze++;
						}
						else {	// 일반 웨이브 알림
							// Wave alert: step 0 shows the panel, and after alertInterval the next
							// pass hides it and resets the step for the next wave.
							if(waveAlertPhaze == 0) {
								NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, true);
								waveAlertPhaze++;
								nextUpdateAlertTime = this.time + alertInterval;
							}
							else {
								waveAlertPhaze = 0;
								isUseAlert = false;

								NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, false);
							}
						}
					}

					// 소개 문자열 갱신
					if(cIntroIndex <= introStr.Length + 1 && this.time >= nextUpdateIntroTime) {
						nextUpdateIntroTime = this.time + introInterval;

						string message = introStr.Substring(0, System.Math.Min(cIntroIndex, introStr.Length));
						notice.text = message;

						if(cIntroIndex <= introStr.Length) {
							NGUITools.PlaySound(Shared.typingSound, SaveData.instance.info.option.soundVolume);
						}
						else {
							Shared.UITween(notice.gameObject, 1);
						}

						cIntroIndex++;
					}

					// 상태창 갱신
					UIInterfaceMainState stateUI = GameMode.instance.ui.state;
					Server.RoomMember member = server.GetMember(server.playerHostID);
					if(member != null) {
						float hpPercent = (float)member.objectState.hp / (float)member.objectState.status.maxHP;
						stateUI.UpdatePlayerGauge(hpPercent);

						// Remaining time is a fixed 246 seconds minus the server elapsed seconds.
						// After 100 seconds it is 146, shown as "02:26".
						int deltaTimer = 246 - time;
						stateUI.timer.text = string.Format("{0:00}:{1:00}", deltaTimer / 60, deltaTimer % 60);

						// 기지 유지 시간 10초 전
						if(deltaTimer <= 10 && lastOutputTimer != deltaTimer) {
							lastOutputTimer = deltaTimer;
							GameMode.instance.ui.output.Add(deltaTimer.ToString(), Color.red, 1.0f);
						}
					}
					// ------------------------------------------------------- ▲UPDATE▲ --- UIInterfaceGameMain.cs ----

					UpdateMoveAI();
					UpdateTrigger();

					// 원래라면 위치해 있어야할 OnRelativeTime()도 가볍게 여기서 해결완료
				}
				// 게임이 종료된 경우
				else {
					state = State.BATTLE_RESULT;
				}
			}
			break;
		case State.BATTLE_RESULT:
			break;
		}

		if(isResult) {
			resultWaitTime += Time.smoothDeltaTime;
			if(!isResultSend && resultWaitTime >= 10.0f) {
				isResultSend = true;
				GameMode.instance.LeaveGame();
			}
		}
	}

	void UpdateMoveAI() {
		// Removes move AIs that have finished their path. index-- is needed because RemoveAt
		// shifts the next item into the current index.
		for(int index=0; index<moveAIs.Count; index++) {
			if(moveAIs[index].isMoveComplete) {
				DeleteMoveAI(moveAIs[index]);
				moveAIs.RemoveAt(index);
				index--;
			}
		}
	}

	void DeleteMoveAI(ObjectState state) {
		// Resets the player's target point before the object is destroyed, then destroys both HUD
		// objects and the tank and logs that the bonus AI left.
		Player.instance.ResetTargetPoint();

		Destroy(state.hudInfo.gameObject);
		Destroy(state.hudDisplay.gameObject);
		Destroy(state.gameObject);

		string output = string.Format(StringTable.instance.GetString("bonusAIOut"), StringTable.instance.GetString(state.model.name));
		GameMode.instance.ui.output.Add(output, Color.red, 1.0f);
	}

	/// <summary>
	/// Fills the room panel only while it is visible. Slots that hold an AI are filled first, and
	/// the remaining slots take room members in order through memberSN, which counts only the
	/// members already placed.
	/// </summary>
	void UpdateMemberState() {
		UIInterfaceGameRoom room = GameMode.instance.ui.room;

		if(NGUITools.GetActive(room.gameObject))
		{
			int memberSN = 0;

			for(int slot=0; slot<room.members.Length; slot++) {
				UIInterfaceRoomMember member = room.members[slot];
				// AI가 속해있는 방번호에 해당하는 아이템인 경우 AI 정보 갱신
				if(server.GetAIBySlot(slot) != null) {
					NGUITools.SetActive(member.gameObject, true);
					
					member.userName.text = "AI " + slot;
					member.player.enabled = false;
					member.leader.enabled = false;

					member.state.text = "playing";
					member.picture.spriteName = "social_visit";

					if(server.currentPlayType == Server.PlayType.PT_Team4) {
						// Odd and even slots alternate teams in four-player team play: slot % 2 +
						// 1 is compared with the blue alliance value.
						member.team.color = ((slot % 2) + 1 == Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed);
					}

					for(int i=0; i<member.ping.Length; i++)
						member.ping[i].enabled = true;
				}
				// 정상적인 멤버에 대한 정보 갱신
				else if(memberSN < server.roomMembers.Count) {
					Server.RoomMember roomMember = server.roomMembers.Values[memberSN];
					NGUITools.SetActive(member.gameObject, true);

					member.hostID = roomMember.hostID;
					member.userName.text = roomMember.name;

					member.player.enabled = roomMember.hostID == server.playerHostID;
					member.leader.enabled = roomMember.hostID == server.leaderHostID;

					if(roomMember.card != null) {
						CardTable.Item cardItem = CardTable.instance.GetItem(roomMember.card.type);

						member.picture.atlas = Shared.GetCardMiniAtlas();
						member.picture.spriteName = Shared.GetMiniCardCharacter(cardItem.type, roomMember.card.rank, cardItem.sex);
					}

					if(server.currentPlayType == Server.PlayType.PT_Team4) {
						member.team.color = ((slot % 2) + 1 == Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed);
					}

					// 게임 상태에 대한 별도의 처리
					string key = string.Empty;
					switch(roomMember.state) {
					case Server.PlayState.PS_LOAD:		key = "loading";	break;
					case Server.PlayState.PS_LOADOK:	key = "waiting";	break;
					case Server.PlayState.PS_PLAY:		key = "playing";	break;
					}
					member.state.text = key.Length > 0 ? StringTable.instance.GetString(key) : string.Empty;

					// 핑 정보
					int pingCount = Mathf.Clamp((int)(roomMember.pingDelay / (1.0f / member.ping.Length)), 0, member.ping.Length);
					for(int index=0; index<member.ping.Length; index++) {
						if(member.ping.Length - pingCount > index)
							member.ping[index].enabled = true;
						else
							member.ping[index].enabled = false;
					}

					memberSN++;
				}
				else {
					NGUITools.SetActive(member.gameObject, false);
				}
			}
		}
	}

	// ==================================================================================
	//	외부에서 조회되는 함수들
	// ==================================================================================
	public override bool IsRun() {
		// True only from the start of play until OnResult or OnLeave clears it.
		return isPlaying;
	}

	public override void OnPause() {
		NGUITools.SetActive(GameMode.instance.ui.room.gameObject, true);
	}

	public override void OnResume() {
		NGUITools.SetActive(GameMode.instance.ui.room.gameObject, false);
	}

	public override void OnLeave() {
		isPlaying = false;
		server.LeaveRoom();
	}

	// ==================================================================================
	//	게임 결과에 관한 처리
	// ==================================================================================
	void ResultMatch(Defined.ResultMatchInfo resultMatchInfo) {
		isResult = true;
		resultInfo = resultMatchInfo;

		// 실제 게임 진행 중지, 
		GameMode.instance.SendMessage("ResultGame");
	}

	/// <summary>
	/// Ends play on the client: stops the music, hides the room and retry panels and the HUDs,
	/// fills the result screen and adds this match's kills and play time to the achievement data.
	/// </summary>
	public override void OnResult() {
		// 게임이 종연스럽게 끝났다면 BGM을 꺼준다.
		BgmManager.instance.BgmOff ();
		NGUITools.PlaySound(Shared.victoryFianlSound, SaveData.instance.info.option.soundVolume);
		// 방정보창이 나타나 있다면 지운다.
		if(NGUITools.GetActive(GameMode.instance.ui.room.gameObject)) {
			NGUITools.SetActive(GameMode.instance.ui.room.gameObject, false);
		}

		// 갈등 매치의 정보 대기 창을 닫는다.
		if(NGUITools.GetActive(GameMode.instance.ui.retry.gameObject)) {
			NGUITools.SetActive(GameMode.instance.ui.retry.gameObject, false);
		}

		isPlaying = false;

		//앞-액티브 오브젝트 정보들 정리
		//뒤-UI정보와 이러저러한 것들 정리

		// ---------------------------------------------------------------- AddResult를 대신한다.
		// 플레이어들의 정보 정리
		foreach(Server.RoomMember member in server.roomMembers.Values) {
			NGUITools.SetActive(member.objectState.hudDisplay.gameObject, false);
			NGUITools.SetActive(member.objectState.hudInfo.gameObject, false);
			// Clears the member's link to the tank now that its HUD is hidden.
			member.objectState = null;
		}
		
		// AI 정보 정리
		foreach(ObjectState state in AIs) {
			if(state != null) {
				NGUITools.SetActive(state.hudDisplay.gameObject, false);
				NGUITools.SetActive(state.hudInfo.gameObject, false);
			}
		}

		// 게임 결과 UI 설정
		UIInterfaceGameResult game = GameMode.instance.ui.result;
		game.playerName.text = ServerData.instance.nickName;
		Server.RoomMember me = server.GetMember(server.playerHostID);
		if(me.card != null) {
			CardTable.Item cardItem = CardTable.instance.GetItem(me.card.type);
			if(cardItem != null) {
				game.playerPicture.atlas = Shared.GetCardMiniAtlas();
				game.playerPicture.spriteName = Shared.GetMiniCardCharacter(cardItem.type, me.card.rank, cardItem.sex);
			}
		}
		// A draw takes precedence over a win; otherwise the result is victory or defeat.
		game.ret.text = resultInfo.result.isDraw ? StringTable.instance.GetString("draw") : resultInfo.result.isWin ? StringTable.instance.GetString("victory") : StringTable.instance.GetString("defeat");
		game.ret.color = resultInfo.result.isDraw ? new Color(0.8f, 0.8f, 0.8f) : resultInfo.result.isWin ? new Color(0.5f, 1.0f, 0.5f) : new Color(1.0f, 0.5f, 0.5f);


		// The reward arrays are read at indices 0–2, so they must hold at least three entries.
		int totalGps = resultInfo.result.golds[0] + resultInfo.result.golds[1] + resultInfo.result.golds[2];
		int totalRank = resultInfo.result.ranks[0] + resultInfo.result.ranks[1] + resultInfo.result.ranks[2];

		game.gpReward.text = totalGps.ToString() + " gp";
		for(int index=0; index<3; index++) {
			game.rewardGoldItems[index].value.text = resultInfo.result.golds[index] + " gp";
		}
		game.rewardMetalItems[0].value.text = resultInfo.result.metal.copper.ToString();
		game.rewardMetalItems[1].value.text = resultInfo.result.metal.iron.ToString();
		game.rewardMetalItems[2].value.text = resultInfo.result.metal.aluminium.ToString();
		game.rewardMetalItems[3].value.text = resultInfo.result.metal.titanium.ToString();
		
		NGUITools.SetActive(GameMode.instance.ui.result.cam.widget.gameObject, true);
		GameMode.instance.ui.result.SetData(mapNumber, waveNumber, resultInfo.result.maxStage, resultInfo.result.star);
		GameMode.instance.ui.result.StartStep();

		// playerTankType stays 0 unless Start found the owner, and in that case no per-rank kill
		// count is updated.
		if(playerTankType > 0) {
			TankTable.Item tankItem = TankTable.instance.GetItem(playerTankType);
			switch(tankItem.rank) {
			case Defined.TankRank.A: ServerData.instance.achieveData.killCnt_A += resultInfo.result.kill; break;
			case Defined.TankRank.B: ServerData.instance.achieveData.killCnt_B += resultInfo.result.kill; break;
			case Defined.TankRank.C: ServerData.instance.achieveData.killCnt_C += resultInfo.result.kill; break;
			case Defined.TankRank.D: ServerData.instance.achieveData.killCnt_D += resultInfo.result.kill; break;
			case Defined.TankRank.E: ServerData.instance.achieveData.killCnt_E += resultInfo.result.kill; break;
			case Defined.TankRank.F: ServerData.instance.achieveData.killCnt_F += resultInfo.result.kill; break;
			case Defined.TankRank.G: ServerData.instance.achieveData.killCnt_G += resultInfo.result.kill; break;
			}
		}
		
		ServerData.instance.achieveData.totalKill += resultInfo.result.kill;
		ServerData.instance.achieveData.battleTimeMiniute += resultInfo.result.playTime;
		// ---------------------------------------------------------------- AddResult를 대신한다.
	}

	// ==================================================================================
	//	각 오브젝트 상태 처리
	// ==================================================================================
	public override void OnResen(int identifier, int genIndex) {
		// Revives the object where it died: only its yaw is kept, so the tank is set upright, and
		// it is raised 2 units before Revival.
		ObjectState obj = Identifiers.instance.GetObject(identifier);
		if(obj) {
			// 죽은 자리에 생성되도록 처리
			Vector3 rotate = obj.transform.rotation.eulerAngles;
			obj.transform.rotation = Quaternion.Euler(0, rotate.y, 0);
			obj.transform.position += new Vector3(0, 2, 0);

			obj.Revival();
		}
	}

	public override void OnAppBackground(bool focus) {
		// Acts only on the first call with focus true; isBanish blocks any later calls to
		// ApplicationPause.
		if(focus && !isBanish) {
			isBanish = true;						// 서버 종료 조건 체크
			Server.instance.ApplicationPause();		// 서버 종료
		}
	}

	// ==================================================================================
	//	게임 각종 규칙들 처리
	// ==================================================================================
	public override void CreateMoveAI(int aiSlot, int index, Defined.TankRank rank) {
		Debug.Log("Receive!");
		APCTable.Item apc = APCTable.instance.GetItem(index);
		int identifier = ++waveMobIndex;

		Server.AIMember aiMember = new Server.AIMember();
		aiMember.identifier = identifier;
		aiMember.slot = identifier;
		aiMember.name = "AI";
		aiMember.info = new Defined.AIInfo();
		aiMember.info.type = index;			// 이동 AI

		if(!server.aiMembers.ContainsKey(identifier)) {

			server.aiMembers.Add(identifier, aiMember);

			int cTeam = Shared.ALLIANCE_RED;
			GenManager gen = moveAIInfo.gen;
			GameObject tankInstance = Shared.CreateAIMove(Shared.aiObject, aiMember.info.type, gen.GetPosition(), gen.GetRotation(), aiMember.identifier, cTeam, path);
			tankInstance.SendMessage("SetRank", rank);
			
			// -------- 보너스 몹 전용
			tankInstance.AddComponent<TankDestroyer>();
			// --------

			ObjectState state = tankInstance.GetComponent<ObjectState>();
			// Marked as client-only and as dropping a reward item; it is then tracked in moveAIs
			// so UpdateMoveAI removes it once its path is complete.
			state.isClientOnly = true;
			state.isDropRewardItem = true;

			// 출력 정보 부착
			GameObject displayObject = GameMode.instance.AddOutputHudDisplay(tankInstance.transform);
			state.hudDisplay = displayObject.GetComponent<UIInterfaceHudDisplay>();
			state.hudDisplay.userName.text = StringTable.instance.GetString(apc.type);
			state.hudDisplay.userName.color = Shared.enemyColor;
			state.hudDisplay.hpBar.color = Shared.enemyColor;
			
			GameObject infoObject = GameMode.instance.AddOutputHudInfo(tankInstance.transform);
			state.hudInfo = infoObject.GetComponent<UIInterfaceHudInfo>();
			
			aiMember.objectState = state;
			Identifiers.instance.AddObject(aiMember.identifier, aiMember.objectState);
			aiMember.objectState.slot = aiMember.slot;

			string output = string.Format(StringTable.instance.GetString("bonusAIIn"), StringTable.instance.GetString(apc.type));
			GameMode.instance.ui.output.Add(output, Color.red, 1.0f);

			moveAIs.Add(state);
		}
	}

	/// <summary>
	/// Applies one wave: both counters advance, each entry spawns common mobs or a boss, or for a
	/// truck entry the leader alone requests a move AI. The label is then refreshed, and from the
	/// second wave on, when the wave shows a reward, the alert and mini result panels are started.
	/// </summary>
	void UpdateWaveInfo(Defined.WaveData wData) {
		cWaveCnt++;
		waveNumber++;


		for(int index=0; index<wData.waves.Count; index++) {
			Defined.WaveInfo waveInfo = wData.waves[index];

			Debug.Log(waveInfo.category);

			switch(waveInfo.category) {
			case Defined.WaveCategory.WC_COMMON:
				for(int i=0; i<waveInfo.count; i++) {
					CreateMob(waveInfo.type, waveInfo.genGroup, waveInfo.modulus);
				}
				break;
			case Defined.WaveCategory.WC_BOSS:
				NGUITools.PlaySound(Shared.warningSound, SaveData.instance.info.option.soundVolume);
				BgmManager.instance.CamapainBossBgm();
				// Set before the label and alert code below, which read it to choose the boss text
				// and colors.
				isBossGen = true;
				bossAlertPhaze = 0;
				
				for(int i=0; i<waveInfo.count; i++) {
					CreateMob(waveInfo.type, waveInfo.genGroup, waveInfo.modulus, true);
				}
				break;
			case Defined.WaveCategory.WC_TRUCK:
				if(server.IsLeader()) {
					server.P2PCreateMoveAI(0, 170000, waveInfo.rank);
				}
				break;
			}
		}

		UpdateWaveInfoLabel();
		
		// 보상에 관한 정보 갱신
		if(cWaveCnt > 1 && wData.isShowReward) {
			if(isBossGen) {
				GameMode.instance.ui.alert.text = StringTable.instance.GetString("warning");
				GameMode.instance.ui.alert.color = Color.black;
				GameMode.instance.ui.alert.effectColor = new Color32(248, 32, 07, 255);
			}
			else {
				GameMode.instance.ui.alert.text = string.Format(StringTable.instance.GetString("waveCome"), mapNumber, waveNumber);
				GameMode.instance.ui.alert.color = new Color32(227, 227, 227, 255);
				GameMode.instance.ui.alert.effectColor = Color.black;
			}

			isUseAlert = true;
			// Uses the float play clock field, because no local time variable is in scope here.
			nextUpdateAlertTime = time + alertInterval;

			GameMode.instance.ui.miniResult.SetData(wData.gold, wData.metal
			                                        , string.Format(StringTable.instance.GetString("ingameStageCnt"), mapNumber, waveNumber - 1) + " " + StringTable.instance.GetString("ingameClear"));
			GameMode.instance.ui.miniResult.StepStart();
		}
	}

	void UpdateWaveInfoLabel() {
		// Shows the boss text while isBossGen is set, and otherwise the map and wave numbers.
		GameMode.instance.ui.state.playerPoint.text = isBossGen ? StringTable.instance.GetString("boss") : string.Format(StringTable.instance.GetString("ingameStageCnt"), mapNumber, waveNumber);
	}

	void CreateMob(int type, int group, float modulus, bool isBoss=false) {
		// Every boss uses the fixed identifier 2222, so a second boss is skipped while the first
		// is still in aiMembers. Other mobs take the next counter value.
		int identifier = isBoss ? 2222 : ++waveMobIndex;

		Server.AIMember aiMember = new Server.AIMember();
		aiMember.identifier = identifier;
		aiMember.slot = identifier;
		aiMember.name = "Wave";
		aiMember.info = new Defined.AIInfo();
		aiMember.info.type = type;

		if(!server.aiMembers.ContainsKey(identifier)) {
		
			server.aiMembers.Add(identifier, aiMember);
		
			int cTeam = Shared.ALLIANCE_RED;
			// GetGen returns null when no GenInfo has this group, so every wave group must be set
			// in the inspector.
			GenManager gen = GetGen(group);
			GameObject tankInstance = Shared.CreateAITank(Shared.aiObject, type, gen.GetPosition(), gen.GetRotation(), aiMember.identifier, cTeam);
			tankInstance.SendMessage("SetModulus", modulus);

			// -------- 보너스 몹 전용
			tankInstance.AddComponent<TankDestroyer>();
			// --------
		
			ObjectState state = tankInstance.GetComponent<ObjectState>();
			
			// 출력 정보 부착
			GameObject displayObject = GameMode.instance.AddOutputHudDisplay(tankInstance.transform);
			state.hudDisplay = displayObject.GetComponent<UIInterfaceHudDisplay>();
			state.hudDisplay.userName.text = StringTable.instance.GetString(TankTable.instance.GetItem(type).type);

			GameObject infoObject = GameMode.instance.AddOutputHudInfo(tankInstance.transform);
			state.hudInfo = infoObject.GetComponent<UIInterfaceHudInfo>();
			state.hudInfo.teamFlag.color = Shared.teamColorRed;
			state.hudDisplay.userName.color = Shared.enemyColor;
			state.hudDisplay.hpBar.color = Shared.enemyColor;

			if(isBoss) {
				// Kept as bossState, and given its own team flag sprite in white at pixel-perfect
				// size.
				bossState = state;
				state.hudInfo.teamFlag.spriteName = "in_team_flag3";
				state.hudInfo.teamFlag.color = Color.white;
				state.hudInfo.teamFlag.MakePixelPerfect();
			}
			
			aiMember.objectState = state;
			Identifiers.instance.AddObject(aiMember.identifier, aiMember.objectState);
			AIs.Add(aiMember.objectState);
			aiMember.objectState.slot = aiMember.slot;
		}
	}

	/// <summary>
	/// Returns the next spawn point of the first GenInfo whose group matches, advancing its cursor
	/// with wraparound. A single point always returns index 0.
	/// </summary>
	GenManager GetGen(int group) {
		for(int index=0; index<genInfo.Length; index++) {
			if(genInfo[index].group == group) {
				genInfo[index].lastGenIndex++;
				if(genInfo[index].lastGenIndex >= genInfo[index].gens.Length) {
					genInfo[index].lastGenIndex = 0;
				}
				return genInfo[index].gens[genInfo[index].lastGenIndex];
			}
		}

		return null;
	}

	/// <summary>
	/// Direct lookup without wraparound; index must be inside gens for the matching group.
	/// </summary>
	GenManager GetGen(int group, int index) {
		for(int i=0; i<genInfo.Length; i++) {
			if(genInfo[i].group == group) {
				return genInfo[i].gens[index];
			}
		}

		return null;
	}

	// 죽인 상황이 감지될 경우 처리
	void ActiveKill(Defined.ActiveKillInfo activeKillInfo) {
		ObjectState kill = Identifiers.instance.GetObject(activeKillInfo.deader);
		if(kill == Player.instance.state) {
			UIInterfaceRetry retry = GameMode.instance.ui.retry;
			NGUITools.SetActive(retry.gameObject, true);

			int needGold = (int)TankTable.instance.GetItem(Player.instance.state.model.name).rank + 1;
			retry.retry.gemValue.text = needGold.ToString();
			// 인게임에서는 다이아몬드 전환이 불가능하다.
			if(needGold <= ServerData.instance.cash) {
				retry.SetTimer(10.0f);
			} else {
				retry.retry.btn.isEnabled = false;
			}
		}
	}

	void UpdateTrigger() {
		// A trigger fires once, when none of its states is alive; a trigger with no states fires
		// on the first pass. Only the leader sends ModeCommand(1), but every client activates the
		// matching groups.
		for(int index=0; index<triggers.Length; index++) {
			if(!triggers[index].isSend) {
				bool isNice = true;
				for(int i=0; i<triggers[index].states.Length; i++) {
					if(triggers[index].states[i].isAlive) {
						isNice = false;
						break;
					}
				}
				
				// 보스를 끝낸경우
				if(isNice) {
					triggers[index].isSend = true;
					
					if(server.IsLeader()) {
						server.ModeCommand(1);
					}
					
					for(int i=0; i<actives.Length; i++) {
						if(actives[i].group == triggers[index].group) {
							actives[i].Active();
						}
					}
				}
			}
		}
	}

	void OnDestroyObject() {
		// Rescans the A* pathfinding graphs so that paths take account of a destroyed object.
		astar.Scan ();
	}
}
