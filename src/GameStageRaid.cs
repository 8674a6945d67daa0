/*
 * Runs a cooperative raid stage in which room members fight waves of enemy AI tanks on a shared
 * timer. Start spawns a tank for each room member at group-0 spawn points, gives it HUD widgets,
 * registers it with Identifiers and then reports LoadComplete to the server. Update runs a
 * countdown state machine from intro to ready to play, and during play it types the intro text,
 * cycles the alert banner and shows the remaining time. Wave data spawns enemies through CreateMob
 * and adds to rewards, and kill data drives the retry panel and kill counter. OnResult fills the
 * result screen and adds the match totals to achievement counters.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

using Nettention.Proud;

public class GameStageRaid : GameStage
{
	/// <summary>
	/// Stages of the match, advanced only by Update; BATTLE_RESULT is entered once isPlaying turns
	/// false during play and does nothing further.
	/// </summary>
	private enum State
	{
		BATTLE_INTRO,
		BATTLE_READY,
		BATTLE_PLAY,
		BATTLE_RESULT,
	}

	/// <summary>
	/// Spawn points grouped by a group id that wave data and GetGen refer to.
	/// </summary>
	[System.Serializable]
	public class GenInfo
	{
		public int group;
		/// <summary>
		/// Rotation cursor for GetGen, changed at runtime, so it is hidden from the inspector.
		/// </summary>
		[HideInInspector]
		public int lastGenIndex;
		public List<GenManager> gens = new List<GenManager>();
	}

	public List<GenInfo> genInfo;
	
	private List<ObjectState> moveAIs = new List<ObjectState>();
	private List<Vector3> path = new List<Vector3>();
	private List<ObjectState> AIs = new List<ObjectState>();
	
	private State state;	
	private Server server;
	private bool isPlaying;
	private bool isBanish;
	private int playerTankType;
	private int cWaveCnt;


	/// <summary>
	/// Identifier counter for common wave mobs; CreateMob pre-increments it, so the first mob gets
	/// 101, the next 102, and so on.
	/// </summary>
	private int waveMobIndex = 100;
	private int count;
	private bool isResult;
	private bool isResultSend;
	private float resultWaitTime;
	private Defined.ResultMatchInfo resultInfo;

	private string introStr;
	/// <summary>
	/// Seconds between intro characters while the intro text is typed out.
	/// </summary>
	private float introInterval = 0.1f;
	private float nextUpdateIntroTime;
	private int cIntroIndex;
	private float time;
	/// <summary>
	/// Seconds each alert banner phase stays before the next phase runs.
	/// </summary>
	private float alertInterval = 3f;

	/// <summary>
	/// Last remaining-seconds value printed in the final countdown, so each second prints once even
	/// though Update runs many frames per second.
	/// </summary>
	private int lastOutputTimer = -1;
	/// <summary>
	/// Limit in seconds, measured from server.startTime, which includes the 6-second start
	/// countdown, so play itself gets 60 seconds unless UpdateTimeLimit adds more.
	/// </summary>
	private int currentLimitTime = 66;
	/// <summary>
	/// Last second at which the 15 or 30 second warning was shown, so each warning appears once.
	/// </summary>
	private int lastTimeWarningSec = -1;

	private UILabel notice;

	/// <summary>
	/// Selects the three-phase boss banner in Update; UpdateWaveInfo sets it, and the boss banner
	/// clears it after its last phase.
	/// </summary>
	private bool isBossGen;
	private float nextUpdateAlertTime;
	private int bossAlertPhaze;
	private int waveAlertPhaze;
	private bool isUseAlert;
	private ObjectState bossState;

	private int mapNumber;
	private int waveNumber;
	private CameraManager camMgr;

	void Awake() 
	{
		server = Server.instance;
		notice = GameMode.instance.ui.introLabel;
		camMgr = Camera.main.GetComponent<CameraManager>();
		
		// This also caches the camera manager, the intro label and the server before Start, which
		// relies on them.
		BgmManager.instance.PlayBattleBgm();

		Debug.Log(server.mapIndex);
		// The intro text comes from the campaign entry for the server's current map index and is
		// revealed character by character during play.
		introStr = StringTable.instance.GetString(CampainInfoTable.instance.GetItem(server.mapIndex).introKey);

		// 자동 로그아웃 처리를 막기위해 캠페인 시작할때 순위 데이터 초기화
		ServerData.instance.rank = 0;
	}

	void Start() 
	{
		// Tanks are only spawned while connected; otherwise only the in-game UI is set up and
		// playerTankType stays 0.
		if (server.IsConnect())
		{
			Server.RoomMember iam = server.GetMember(server.playerHostID);
			int playerAlliance = iam.identifier / 10;
			
			foreach(Server.RoomMember member in server.roomMembers.Values)				
			{		
				bool isPlayer = member.hostID == server.playerHostID;
		
				int identifier = member.identifier;
				// Integer division takes the tens digit as the alliance, e.g. identifier 12 gives
				// alliance 1.
				int alliance = member.identifier / 10;

				// Each call advances the group-0 rotation, so successive members spawn at
				// successive points.
				GenManager gen = GetGen(0);

				if (isPlayer)
					playerTankType = member.tank.type;
				
				GameObject prefab = isPlayer ? Shared.playerObject : Shared.friendObject;
				GameObject tank = Shared.CreateTank(prefab, member.tank, gen.GetPosition(), gen.GetRotation(), identifier, alliance);
				ObjectState state = tank.GetComponent<ObjectState>();

				if (member.card != null)
					tank.SendMessage("SetCard", member.card);
				
				tank.SendMessage("SetDurability", member.tank.durability);

				GameObject outputHudDisplay = GameMode.instance.AddOutputHudDisplay(tank.transform);
				state.hudDisplay = outputHudDisplay.GetComponent<UIInterfaceHudDisplay>();
				state.hudDisplay.userName.text = member.name;

				GameObject outputHudInfo = GameMode.instance.AddOutputHudInfo(tank.transform);
				state.hudInfo = outputHudInfo.GetComponent<UIInterfaceHudInfo>();
				// Every member of the room gets the blue team flag and the alliance color; only
				// the local player's name is white.
				state.hudInfo.teamFlag.color = Shared.teamColorBlue;
				state.hudDisplay.userName.color = isPlayer ? Color.white : Shared.allianceColor;
				state.hudDisplay.hpBar.color = Shared.allianceColor;

				member.objectState = state;
				// Registering by identifier lets kill and respawn handlers find this tank later
				// through Identifiers.GetObject.
				Identifiers.instance.AddObject(member.identifier, member.objectState);
				
				if (isPlayer)
				{
					camMgr.SetTarget(member.objectState, true);
					tank.SendMessage("PlayerTank");
				}
			}

			// Called only after every member's tank exists, so the server is told the load is done
			// once spawning is finished.
			server.LoadComplete();
		}

		InitIngameUI();
	}

	void Update()
	{
		// The room member list is refreshed every frame, whatever the state, but only while the
		// room panel is active.
		UpdateMemberState();

		int timer = -1;

		switch (state)
		{
		case State.BATTLE_INTRO:
		{
			if(!NGUITools.GetActive(GameMode.instance.ui.wait.panel.gameObject))
			{
				NGUITools.SetActive(GameMode.instance.ui.wait.panel.gameObject, true);
				NGUITools.SetActive(GameMode.instance.ui.room.gameObject, true);
			}

			if (server.playState == Server.PlayState.PS_PLAY)
			{
				// server.time and startTime are in milliseconds, so this counts whole seconds down
				// from 6. While the elapsed time is 0 to 2 seconds, the wait panel shows 6, 5 and
				// 4, and at timer 3 the stage moves to BATTLE_READY.
				timer = 6 - (int)((server.time - server.startTime) / 1000);
				if(timer > 3)
				{
					if (count != timer)
					{
						count = timer;
						GameMode.instance.ui.wait.state.text = string.Format(StringTable.instance.GetString("startcount"),count);
					}
				}
				else
				{
					state = State.BATTLE_READY;
					// Resetting count makes BATTLE_READY print 3 on its first frame, since 3
					// differs from 0.
					count = 0;

					NGUITools.SetActive(GameMode.instance.ui.room.gameObject, false);
					NGUITools.SetActive(GameMode.instance.ui.wait.panel.gameObject, false);									
				}
										
			}
			else
			{
				GameMode.instance.ui.wait.state.text = StringTable.instance.GetString(server.playState == Server.PlayState.PS_LOAD ? "loadingdata" : "waitinguser");
			}

		}			
		break;

		case State.BATTLE_READY:
		{
			// This continues the same countdown as the intro. It prints 3, 2 and 1 on the output
			// line, and once 6 seconds have passed since startTime, play begins.
			timer = 6 - (int)((server.time - server.startTime) / 1000);
			if (timer > 0)
			{
				if (count != timer)
				{
					count = timer;
					GameMode.instance.ui.output.Add(string.Format(StringTable.instance.GetString("startcount"), count), Color.white, 0.5f);
				}
			}
			else
			{
				state = State.BATTLE_PLAY;
				isPlaying = true;							
				GameMode.instance.ui.output.Add(StringTable.instance.GetString("battlestart"), Color.white, 0.5f);
			}		
		}
		break;
		case State.BATTLE_PLAY:
		{
			if (server.playState == Server.PlayState.PS_PLAY)
			{
				if (isPlaying)
				{
					int elapsedTime = (int)((server.time - server.startTime) / 1000);
				
					// time advances only while playing, so the intro typing and alert timers are
					// paused in every other state.
					time += Time.smoothDeltaTime;


					// The banner is driven in phases. A boss wave at time T shows "warning" at
					// T+3, switches to the boss text at T+6 and hides at T+9. Any other alert,
					// such as a kill notice, shows once and hides one interval later.
					if (isUseAlert && time > nextUpdateAlertTime)
					{
						if (isBossGen)
						{
							if (bossAlertPhaze == 0)
							{
								NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, true);
								nextUpdateAlertTime = time + alertInterval;
							}
							else if (bossAlertPhaze == 1)
							{
								GameMode.instance.ui.alert.text = StringTable.instance.GetString("bossAlert");
								nextUpdateAlertTime = time + alertInterval;
							}
							else
							{
								isUseAlert = false;
								isBossGen = false;
								NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, false);
							}

							bossAlertPhaze++;
						}
						else
						{
							if (waveAlertPhaze == 0)
							{
								NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, true);
								waveAlertPhaze++;
								nextUpdateAlertTime = time + alertInterval;
							}
							else
							{
								waveAlertPhaze = 0;
								isUseAlert = false;
								NGUITools.SetActive(GameMode.instance.ui.alert.gameObject, false);
							}
						}

						
					}

					// Each tick shows the first cIntroIndex characters with a typing sound. The
					// tick after the full length shows the whole text again and tweens the label,
					// and then the condition stops further ticks. For a 3-character string,
					// indexes 0 to 3 type and index 4 tweens.
					if (cIntroIndex <= introStr.Length + 1 && time >= nextUpdateIntroTime)
					{
						nextUpdateIntroTime = time + introInterval;
						
						string s = introStr.Substring(0, Mathf.Min(cIntroIndex, introStr.Length));
						notice.text = s;

						if (cIntroIndex <= introStr.Length)
						{
							NGUITools.PlaySound(Shared.typingSound, SaveData.instance.info.option.soundVolume);
						}
						else
						{
							Shared.UITween(notice.gameObject, 1);
						}

						cIntroIndex ++;
					}






				

					UIInterfaceMainState uiState = GameMode.instance.ui.state;

					Server.RoomMember member = server.GetMember(server.playerHostID);
					if (member != null)
					{
						float value = (float)(member.objectState.hp) / (float)(member.objectState.status.maxHP);
						uiState.UpdatePlayerGauge(value);

						// Example: at 6 seconds elapsed, remainTime is 66 - 6 = 60, shown as
						// "01:00".
						int remainTime = currentLimitTime - elapsedTime;
						uiState.timer.text = System.String.Format("{0:00}:{1:00}", remainTime / 60, remainTime % 60);

						// In the last 10 seconds, each new value is printed once in red, and the
						// value 1 is printed as "TimeOver".
						if (remainTime <= 10
							&& lastOutputTimer != remainTime)
						{
							lastOutputTimer = remainTime;
							GameMode.instance.ui.output.Add(remainTime != 1 ? remainTime.ToString() : "TimeOver", Color.red, 1f);
						}

						if (remainTime == 15 || remainTime == 30)
						{
							if (remainTime != lastTimeWarningSec)
							{
								lastTimeWarningSec = remainTime;
								GameMode.instance.ui.output.Add(System.String.Format(StringTable.instance.GetString("msgTimeWarning"), remainTime), Color.white, 1f);
							}
						}
					}
				}
				else
				{
					// Play ends when something else clears isPlaying, as OnResult and OnLeave do.
					state = State.BATTLE_RESULT;
				}
			}
		}
		break;
		case State.BATTLE_RESULT:
		break;
		}

		// This is set by OnEndEffect. Ten seconds of accumulated frame time later, LeaveGame is
		// called, and isResultSend keeps it to one call.
		if (isResult)
		{
			resultWaitTime += Time.smoothDeltaTime;
			if (!isResultSend && resultWaitTime >= 10f)
			{
				isResultSend = true;
				GameMode.instance.LeaveGame();
			}
		}
	}

	private void UpdateMemberState()
	{
		UIInterfaceGameRoom room = GameMode.instance.ui.room;
		
		if (NGUITools.GetActive(room.gameObject))
		{
			// This separate cursor walks roomMembers in order, and only slots without an AI use
			// it, so AI and human rows interleave by slot.
			int index = 0;						
			for (int i = 0; i < room.members.Length; i++)
			{
				UIInterfaceRoomMember uiMember = room.members[i];
				
				if (server.GetAIBySlot(i) != null)
				{
					NGUITools.SetActive(uiMember.gameObject, true);				
					uiMember.userName.text = "AI " + i;
					uiMember.player.enabled = false;					
					uiMember.leader.enabled = false;					
					uiMember.state.text = "playing";
					uiMember.picture.spriteName = "social_visit";
					
					if (server.currentPlayType == Server.PlayType.PT_Team4)
						uiMember.team.color = (((i % 2) + 1) == Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed);					
					
					for (int iPingIndex = 0; iPingIndex < uiMember.ping.Length; iPingIndex++)
						uiMember.ping[iPingIndex].enabled = true;											
				}			
				else if(index < server.roomMembers.Count)
				{				
					Server.RoomMember member = server.roomMembers.Values[index];											
					
					NGUITools.SetActive(uiMember.gameObject, true);
					uiMember.hostID = member.hostID;
					uiMember.userName.text = member.name;
					uiMember.player.enabled = member.hostID == server.playerHostID;
					uiMember.leader.enabled = member.hostID == server.leaderHostID;
					
					if (member.card != null)
					{			
						CardTable.Item item = CardTable.instance.GetItem(member.card.type);						
						uiMember.picture.atlas = Shared.GetCardMiniAtlas();
						uiMember.picture.spriteName = Shared.GetMiniCardCharacter(item.type, member.card.rank, item.sex);
					}

					if (server.currentPlayType == Server.PlayType.PT_Team4)
						uiMember.team.color = (((i % 2) + 1) == Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed);					

					string key = string.Empty;
					switch(member.state)
					{
					case Server.PlayState.PS_LOAD: key = "loading"; break;
					case Server.PlayState.PS_LOADOK: key = "waiting"; break;
					case Server.PlayState.PS_PLAY: key = "playing"; break;
					}					
					uiMember.state.text = key.Length > 0 ? StringTable.instance.GetString(key) : string.Empty;

					// pingDelay is split into ping.Length equal bands and clamped to 0..Length.
					// More delay lights fewer bars; with 4 bars and a delay of 0.5, pingCount is 2, so
					// 2 bars are lit.
					int pingCount = Mathf.Clamp((int)(member.pingDelay / (1.0f / uiMember.ping.Length)), 0, uiMember.ping.Length);
					for (int ir = 0; ir < uiMember.ping.Length; ir++)
					{
						if(uiMember.ping.Length - pingCount > ir)
							uiMember.ping[ir].enabled = true;
						else
							uiMember.ping[ir].enabled = false;
					}
					
					++index;
				}
				else
				{
					NGUITools.SetActive(uiMember.gameObject, false);				
				}
			}
		}
	}

	private void InitIngameUI()
	{
		for (int i = 0; i < GameMode.instance.ui.state.points.Length; i++)
		{
			NGUITools.SetActive(GameMode.instance.ui.state.points[i].gameObject, false);
		}

		NGUITools.SetActive(GameMode.instance.ui.state.reward.widget.gameObject, true);
		NGUITools.SetActive(GameMode.instance.ui.buttons.camera, false);

		// This shows "0 KILL" on the point label and zero rewards before any wave or kill arrives.
		UpdatePlayerKillCount();
		UpdateRewardUI();
	}


	/// <summary>
	/// These are per-metal reward tallies; totalReward counts every wave, and playerReward counts
	/// only waves received while the player is alive.
	/// </summary>
	struct Reward
	{
		public int gold;
		public int copper;
		public int iron;
		public int aluminium;
		public int titanium;
	}

	private void UpdateRewardUI()
	{
		UIInterfaceMainState.Reward reward = GameMode.instance.ui.state.reward;
		// D2 pads to at least two digits, e.g. 5 shows as "05" while 123 stays "123".
		reward.copper.text = playerReward.copper.ToString("D2");
		reward.iron.text = playerReward.iron.ToString("D2");
		reward.aluminium.text = playerReward.aluminium.ToString("D2");
		reward.titanium.text = playerReward.titanium.ToString("D2");
		reward.gold.text = playerReward.gold.ToString("D2");
	}

	/// <summary>
	/// This returns the spawn point after the group's cursor, wrapping to 0, so a group with three
	/// points yields indexes 1, 2, 0, 1 and so on. It returns null when no group matches and
	/// expects a matching group to hold at least one GenManager.
	/// </summary>
	private GenManager GetGen(int group)
	{
		for(int i=0; i<genInfo.Count; ++i)
		{
			if (genInfo[i].group == group)
			{
				++genInfo[i].lastGenIndex;
				if (genInfo[i].lastGenIndex >= genInfo[i].gens.Count)
					genInfo[i].lastGenIndex = 0;

				return genInfo[i].gens[genInfo[i].lastGenIndex];
			}
		}
		return null;
	}

	/// <summary>
	/// This is true from the end of the ready countdown until OnResult or OnLeave clears it.
	/// </summary>
	public override bool IsRun() { return isPlaying; }
	
	public override void OnPause()
	{
		// 인게임 대기실 보여주기
		NGUITools.SetActive(GameMode.instance.ui.room.gameObject, true);

	}

	public override void OnResume()
	{
		// 인게임 대기실 숨기기
		NGUITools.SetActive(GameMode.instance.ui.room.gameObject, false);
	}
		
	public override void OnLeave()
	{
		isPlaying = false;
		server.LeaveRoom();
	}

	/// <summary>
	/// Starts the 10-second wait in Update that ends with leaving the game.
	/// </summary>
	void OnEndEffect()
	{
		GameMode.instance.SendMessage("ResultGame");
		isResult = true;
	}

	void ResultMatch(Defined.ResultMatchInfo resultMatchInfo)
	{
		resultInfo = resultMatchInfo;
		// The win or lose message goes to this GameObject's components, and resultInfo is kept for
		// OnResult to read.
		SendMessage(resultInfo.result.isWin ? "Win" : "Lose");
	}
	
	public override void OnResult()
	{
		NGUITools.PlaySound(Shared.victoryFianlSound, SaveData.instance.info.option.soundVolume);
		if(NGUITools.GetActive(GameMode.instance.ui.room.gameObject))
			NGUITools.SetActive(GameMode.instance.ui.room.gameObject, false);

		isPlaying = false;

		// Every member's HUD is hidden and its objectState reference is dropped here, so the code
		// below reads only the member's card, not its tank state.
		foreach (Server.RoomMember member in server.roomMembers.Values)
		{
			NGUITools.SetActive(member.objectState.hudDisplay.gameObject, false);
			NGUITools.SetActive(member.objectState.hudInfo.gameObject, false);
			member.objectState = null;
		}			

		// 결과
		NGUITools.SetActive(GameMode.instance.ui.result.mvp.widget.gameObject, true);
		{
			UIInterfaceGameResult gameResult = GameMode.instance.ui.result;

			// 플레이어
			gameResult.playerName.text = ServerData.instance.nickName;			
						
			Server.RoomMember member = server.GetMember(server.playerHostID);
			if(member != null && member.card != null)
			{
				CardTable.Item item = CardTable.instance.GetItem(member.card.type);
				if (item != null)
				{
					// card
					gameResult.playerPicture.atlas = Shared.GetCardMiniAtlas();
					gameResult.playerPicture.spriteName = Shared.GetMiniCardCharacter(item.type, member.card.rank, item.sex);
				}
			}
									
			// Draw takes priority over win, and the label text and tint are chosen from the same
			// flags.
			gameResult.ret.text = resultInfo.result.isDraw ? StringTable.instance.GetString("draw") : (resultInfo.result.isWin ? StringTable.instance.GetString("victory") : StringTable.instance.GetString("defeat"));
			gameResult.ret.color = resultInfo.result.isDraw ? new Color(0.8f, 0.8f, 0.8f) : (resultInfo.result.isWin ? new Color(0.5f, 1.0f, 0.5f) : new Color(1.0f, 0.5f, 0.5f));
			
			// The result carries three gold entries, and the headline gp is their sum, with each
			// entry also shown on its own row.
			int totalGold = resultInfo.result.golds[0] + resultInfo.result.golds[1] + resultInfo.result.golds[2];
			int totalRank = resultInfo.result.ranks[0] + resultInfo.result.ranks[1] + resultInfo.result.ranks[2];

			// gp
			gameResult.gpReward.text = totalGold.ToString() + " gp";

			for (int i = 0; i < 3; i++)
			{
				gameResult.rewardGoldItems[i].value.text = resultInfo.result.golds[i].ToString() + " gp";
			}

			gameResult.rewardMetalItems[0].value.text = resultInfo.result.metal.copper.ToString();
			gameResult.rewardMetalItems[1].value.text = resultInfo.result.metal.iron.ToString();
			gameResult.rewardMetalItems[2].value.text = resultInfo.result.metal.aluminium.ToString();
			gameResult.rewardMetalItems[3].value.text = resultInfo.result.metal.titanium.ToString();
						
			for (int i = 0; i < 3; i++)
			{
				string userName = resultInfo.mvp.mvps[i].name;
				Nettention.Proud.HostID userHostID = resultInfo.mvp.mvps[i].id;
				
				Server.RoomMember member2 = server.GetMember(userHostID);				
				
				string spriteName = "user_pic_base";
				// An empty MVP name hides that slot; a filled one shows the name and, when the
				// member and card are found, the card picture.
				if (userName.Length > 0)
				{
					NGUITools.SetActive(gameResult.mvp.items[i].widget.gameObject, true);
					gameResult.mvp.items[i].name.text = userName;										

					if (member2 != null && member2.card != null)
					{
						CardTable.Item item = CardTable.instance.GetItem(member2.card.type);
						if (item != null)
						{
							// card
							spriteName = Shared.GetMiniCardCharacter(item.type, member2.card.rank, item.sex);
							gameResult.mvp.items[i].picture.atlas = Shared.GetCardMiniAtlas();
							gameResult.mvp.items[i].picture.spriteName = spriteName;							
						}
					}
				}
				else
				{
					NGUITools.SetActive(gameResult.mvp.items[i].widget.gameObject, false);
				}
			}


		}

		// Kills go to the counter for the player's tank rank; playerTankType is 0 only when Start
		// ran without a connection, and in that case this step is skipped.
		if (playerTankType > 0)
		{
			TankTable.Item tankItem = TankTable.instance.GetItem(playerTankType);
			switch (tankItem.rank)
			{
			case Defined.TankRank.A: ServerData.instance.achieveData.killCnt_A += resultInfo.result.kill; break;
			case Defined.TankRank.B: ServerData.instance.achieveData.killCnt_B += resultInfo.result.kill; break;
			case Defined.TankRank.C: ServerData.instance.achieveData.killCnt_C += resultInfo.result.kill; break;
			case Defined.TankRank.D: ServerData.instance.achieveData.killCnt_D += resultInfo.result.kill; break;
			case Defined.TankRank.E: ServerData.instance.achieveData.killCnt_E += resultInfo.result.kill; break;
			case Defined.TankRank.F: ServerData.instance.achieveData.killCnt_F += resultInfo.result.kill; break;
			case Defined.TankRank.G: ServerData.instance.achieveData.killCnt_G += resultInfo.result.kill; break;
			}
		}

		ServerData.instance.achieveData.killPointRaid += resultInfo.result.point;
		ServerData.instance.achieveData.killCntRaid += resultInfo.result.kill;

		ServerData.instance.achieveData.totalKill += resultInfo.result.kill;
		ServerData.instance.achieveData.battleTimeMiniute += resultInfo.result.playTime;
	}
	
	public override void OnResen(int identifier, int genIndex)
	{
		ObjectState state = Identifiers.instance.GetObject(identifier);
		if (state)
		{			
			// This keeps only the yaw so the revived tank stands upright, lifts it 2 units and
			// then revives it in place.
			Vector3 angle = state.transform.rotation.eulerAngles;
			state.transform.rotation = Quaternion.Euler(0.0f, angle.y, 0.0f);
			state.transform.position = state.transform.position + new Vector3(0.0f, 2.0f, 0.0f);
			state.Revival();
		}							
	}

	public override void OnAppBackground(bool focus)
	{
		// The pause is sent to the server only the first time the focus flag arrives, because
		// isBanish is never cleared here.
		if (focus && !isBanish)
		{
			isBanish = true;
			Server.instance.ApplicationPause();
		}
	}

	public override void CreateMoveAI(int aiSlot, int index, Defined.TankRank rank)
	{
		
	}

	private void UpdateWaveInfo(Defined.WaveData wData)
	{
		// Each wave entry is handled by category. Common entries spawn count mobs, boss entries
		// also start the boss music and alert banner, and truck entries are created by the leader
		// alone through a P2P call.
		cWaveCnt++;
		waveNumber++;
		foreach(Defined.WaveInfo waveInfo in wData.waves)
		{
			if(waveInfo.category == Defined.WaveCategory.WC_COMMON)
			{
				for(int i=0; i<waveInfo.count; ++i)				
					CreateMob(waveInfo.type, waveInfo.genGroup, waveInfo.modulus, false);				
			}
			else if(waveInfo.category == Defined.WaveCategory.WC_BOSS)
			{
				NGUITools.PlaySound(Shared.warningSound, SaveData.instance.info.option.soundVolume);
				BgmManager.instance.CamapainBossBgm();

				isBossGen = true;
				bossAlertPhaze = 0;
				GameMode.instance.ui.alert.text = StringTable.instance.GetString("warning");
				isUseAlert = true;
				// The first banner phase runs one interval later, so the warning sound plays about
				// 3 seconds before the banner appears.
				nextUpdateAlertTime = time + alertInterval;

				for (int i = 0; i < waveInfo.count; ++i)
					CreateMob(waveInfo.type, waveInfo.genGroup, waveInfo.modulus, true);
			}
			else if (waveInfo.category == Defined.WaveCategory.WC_TRUCK)
			{
				if(server.IsLeader())
				{
					server.P2PCreateMoveAI(0, 170000, waveInfo.rank);
				}
			}
		}

		totalReward.gold += wData.gold;
		totalReward.copper += wData.metal.copper;
		totalReward.iron += wData.metal.iron;
		totalReward.aluminium += wData.metal.aluminium;
		totalReward.titanium += wData.metal.titanium;
		// The player's reward only takes the waves cleared while alive, so waves cleared while
		// dead are not shown as earned.
		if(Player.instance.state.isAlive)
		{
			playerReward.gold += wData.gold;
			playerReward.copper += wData.metal.copper;
			playerReward.iron += wData.metal.iron;
			playerReward.aluminium += wData.metal.aluminium;
			playerReward.titanium += wData.metal.titanium;
		}
		UpdateRewardUI();

		
		if(wData.isBomb)
		{
			// The bomb is requested through a message to this GameObject's components.
			SendMessage("BombHost");
		}
	}

	private void UpdateWaveInfoLabel()
	{
		GameMode.instance.ui.state.playerPoint.text = isBossGen ? StringTable.instance.GetString("boss") : string.Format(StringTable.instance.GetString("ingameStageCnt"), mapNumber, waveNumber);
	}

	private void CreateMob(int type, int group, float modulus, bool isBoss)
	{
		// The boss always uses the same fixed identifier, and common mobs take the next counter
		// value.
		int identifier = isBoss ? 2222 : ++waveMobIndex;
		Server.AIMember aiMember = new Server.AIMember();
		aiMember.identifier = identifier;
		aiMember.slot = identifier;
		aiMember.name = "Wave";
		aiMember.info = new Defined.AIInfo();
		aiMember.info.type = type;
		// If the identifier is already registered, nothing is spawned, so a boss wave arriving
		// while an earlier boss is still registered adds no second boss.
		if (!server.aiMembers.ContainsKey(identifier))
		{
			server.aiMembers.Add(identifier, aiMember);

			int teamIndex = Shared.ALLIANCE_RED;
			GenManager gen = GetGen(group);
			GameObject tank = Shared.CreateAITank(Shared.aiObject, type, gen.GetPosition(), gen.GetRotation(), identifier, teamIndex);
			tank.SendMessage("SetModulus", modulus);
			// This component is added to every wave mob, boss or not.
			tank.AddComponent<TankDestroyer>();
			ObjectState objectState = tank.GetComponent<ObjectState>();
			GameObject outputHudDisplay = GameMode.instance.AddOutputHudDisplay(tank.transform);
			objectState.hudDisplay = outputHudDisplay.GetComponent<UIInterfaceHudDisplay>();
			objectState.hudDisplay.userName.text = StringTable.instance.GetString(TankTable.instance.GetItem(type).type);

			GameObject outputHudInfo = GameMode.instance.AddOutputHudInfo(tank.transform);
			objectState.hudInfo = outputHudInfo.GetComponent<UIInterfaceHudInfo>();
			objectState.hudInfo.teamFlag.color = Shared.teamColorRed;
			objectState.hudDisplay.userName.color = Shared.enemyColor;
			objectState.hudDisplay.hpBar.color = Shared.enemyColor;

			if (isBoss)
			{
				// The boss gets a distinct white flag sprite, resized to its native pixel size by
				// MakePixelPerfect.
				bossState = objectState;
				objectState.hudInfo.teamFlag.spriteName = "in_team_flag3";
				objectState.hudInfo.teamFlag.color = Color.white;
				objectState.hudInfo.teamFlag.MakePixelPerfect();
			}

			aiMember.objectState = objectState;
			Identifiers.instance.AddObject(aiMember.identifier, aiMember.objectState);
			
			AIs.Add(aiMember.objectState);
			// The slot equals the identifier, so wave mob slots do not collide with the room's
			// member slots.
			aiMember.objectState.slot = aiMember.slot;
		}
	}


	private void ActiveKill(Defined.ActiveKillInfo activeKillInfo)
	{
		ObjectState dead = Identifiers.instance.GetObject(activeKillInfo.deader);
		// When the local player dies, the retry panel opens and the combat buttons give way to the
		// camera button until OnRetry restores them.
		if (dead == Player.instance.state)
		{			
			UIInterfaceRetry retry = GameMode.instance.ui.retry;
			NGUITools.SetActive(retry.gameObject, true);

			TankTable.Item item = TankTable.instance.GetItem(Player.instance.state.model.name);
			// Retry cost in gems is the tank rank's underlying value plus one. With enough cash a
			// 10-second retry timer starts; otherwise the retry button is disabled.
			int gem = (int)(item.rank) + 1;
			retry.retry.gemValue.text = gem.ToString();
			if (gem <= ServerData.instance.cash)
				retry.SetTimer(10);
			else
				retry.retry.btn.isEnabled = false;

			NGUITools.SetActive(GameMode.instance.ui.buttons.fire, false);
			NGUITools.SetActive(GameMode.instance.ui.buttons.target, false);
			NGUITools.SetActive(GameMode.instance.ui.buttons.skillA, false);
			NGUITools.SetActive(GameMode.instance.ui.buttons.camera, true);
		}

		if (activeKillInfo.killer == Player.instance.state.identifier)
		{			
			playerKillCnt++;
			UpdatePlayerKillCount();			
			// Every tenth kill, e.g. 10 or 20, raises the kill banner through the shared alert
			// phases in Update.
			if (playerKillCnt % 10 == 0) 
			{				
				UpdatePlayerKillNotice();
			}
		}
	}
	private int playerKillCnt;

	private Reward totalReward;
	private Reward playerReward;
	private void UpdatePlayerKillCount()
	{
		GameMode.instance.ui.state.playerPoint.text = playerKillCnt + " KILL";
	}

	private void UpdatePlayerKillNotice()
	{
		// This uses the shared alert timer, so the banner appears one alert interval later and, if
		// no boss banner is running, hides after another.
		isUseAlert = true;
		nextUpdateAlertTime = time + alertInterval;
		GameMode.instance.ui.alert.text = playerKillCnt + " KILL!!";
	}

	private void OnRetry()
	{
		NGUITools.SetActive(GameMode.instance.ui.buttons.fire, true);
		NGUITools.SetActive(GameMode.instance.ui.buttons.target, true);
		// The skill button returns only when a skill is selected.
		NGUITools.SetActive(GameMode.instance.ui.buttons.skillA, ServerData.instance.selectSkill > 0);
		NGUITools.SetActive(GameMode.instance.ui.buttons.camera, false);

		// This puts the camera back on the player tank after it was freed while the player was
		// dead.
		camMgr.SetTarget(Player.instance.state, true);
	}


	private void UpdateTimeLimit(int addTime)
	{
		currentLimitTime += addTime;

		// Clearing this lets the 15 and 30 second warnings fire again if the added time lifts the
		// remaining time back above them.
		lastTimeWarningSec = -1;

		GameMode.instance.ui.output.Add(StringTable.instance.GetString("msgAddTime"), Color.white, 1f);
	}
}
