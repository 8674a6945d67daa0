/*
 * Keeps the player's account state from the server in one object that is created on demand and
 * survives scene loads. Extract loads a full snapshot, Update methods replace single values, and
 * the helper methods search or edit the lists. Update also counts roomTimer down in wall-clock
 * seconds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ServerData : MonoBehaviour 
{
	private static ServerData s_instance = null;

	/// <summary>
	/// AddComponent runs Awake, which already registers the new component and marks it
	/// DontDestroyOnLoad.
	/// </summary>
	public static ServerData instance {
		get {
			if(s_instance == null) {
				GameObject go = new GameObject("ServerData");
				s_instance = go.AddComponent<ServerData>();
			}
			return s_instance;
		}
	}

	void Awake() {
		if (s_instance == null) {
			s_instance = this;
			DontDestroyOnLoad(gameObject);
	    }
	    else if (s_instance != this) {
			Debug.LogError("ServerData is singleton");
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// -1 means no second has been recorded yet, so the first tick removes exactly 1.
	/// </summary>
	private long lastTimeSecond = -1;

	void Update() {
		if(roomTimer > 0) {
			// Counts down by the wall-clock seconds passed since the last change, so a frame gap
			// longer than a second removes them all.
			long second = System.DateTime.UtcNow.Ticks / System.TimeSpan.TicksPerSecond;
			if(lastTimeSecond != second) {
				// Example: roomTimer 10 becomes 9 on the first tick; if the next change comes 3
				// seconds later it becomes 6.
				roomTimer -= (lastTimeSecond < 0) ? 1 : (int)(second - lastTimeSecond);
				lastTimeSecond = second;
			}
		}
		else {
			// Reset whenever the timer is not positive, so a restarted timer again starts with a
			// 1-second step.
			lastTimeSecond = -1;
		}
	}

	public string userName;
	public string nickName;
	public int selectSkill = -1;
	/// <summary>
	/// Counting runs only while the value is above zero.
	/// </summary>
	public int roomTimer = -1;

	public int gold;
	public int cash;

	public int rank;
	public short tankRank;

	public int lastTank;

	public short oil;
	public short oilMax;
	public short oilAddSec;
	public long lastOilTime;

	public bool isBuyStarterKit;
	public bool isBuyOilMax10;
	public bool isClearTutorial;

	public bool isNewInviteGame;
	public int playDate;

	public Defined.MetalInfo metal;

	public List<Defined.TankInfo> tanks = new List<Defined.TankInfo>();
	public List<Defined.CardInfo> cards = new List<Defined.CardInfo>();
	public List<Defined.FriendInfo> friends = new List<Defined.FriendInfo>();
	public List<Defined.InviteInfo> invites = new List<Defined.InviteInfo>();
	public List<int> achieves = new List<int>();
	public List<int> maps = new List<int>();
	public Defined.VersionInfo version;
	public List<int> productBuys;

	public Dictionary<Nettention.Proud.HostID, Defined.RoomChatData> roomChat = new Dictionary<Nettention.Proud.HostID, Defined.RoomChatData>();

	public Defined.PremiumServiceInfo premiumServiceInfo;

	public Defined.NoticeData notice;
	public bool isReadyNotice;

	public Defined.AchieveData achieveData;

	public bool isShowPremiumService;

	/// <summary>
	/// The lists and dictionary are assigned from data as the same objects, not copied. productBuys
	/// and recodes have no initializer, so IsBoughtTankPackage and UpdateRecode need Extract to run
	/// first.
	/// </summary>
	public void Extract(Defined.ServerData data) {
		this.nickName = data.nickname;
		this.userName = data.name;
		this.gold = data.gold;
		this.cash = data.cash;
		this.rank = data.rank;
		this.lastTank = data.lastTank;
		this.tankRank = data.tankRank;
		this.isBuyStarterKit = data.isBuyStarterKit;
		this.isBuyOilMax10 = data.isBuy10OilMax;
		this.isClearTutorial = data.isClearTutorial;
		this.playDate = data.playDate;
		this.oil = data.oil;
		this.oilMax = data.oilMax;
		this.oilAddSec = data.oilAddSec;
		this.lastOilTime = data.lastOilTime;
		this.tanks = data.tanks;
		this.cards = data.cards;
		this.achieves = data.achieves;
		this.achieveData = data.achieveData;
		this.metal = data.metal;
		this.maps = data.maps;
		this.friends = data.friends;
		this.productBuys = data.productBuys;
		this.recodes = data.recodes;
	}

	/// <summary>
	/// Removes only the first card with that guid; with no match it does nothing.
	/// </summary>
	public void RemoveCardInfo(System.Guid crewID) {
		int findIndex = cards.FindIndex(delegate(Defined.CardInfo obj) {
			return obj.guid == crewID;
		});
		if(findIndex >= 0) {
			cards.RemoveAt(findIndex);
		}
	}

	/// <summary>
	/// Returns the first tank of that type, or null.
	/// </summary>
	public Defined.TankInfo GetTankInfo(int type) {
		int index = tanks.FindIndex(delegate(Defined.TankInfo obj) {
			return obj.type == type;
		});
		if(index >= 0) {
			return tanks[index];
		}
		return null;
	}

	public void UpdateTankInfo(Defined.TankInfo tank) {
		Defined.TankInfo info = GetTankInfo(tank.type);
		if(info == null) {
			tanks.Add(tank);
		} else {
			// Updated in place, so anything holding the existing TankInfo sees the new values.
			info.Set(tank);
		}
	}

	public void UpdateAchieve(int type) {
		// Added without a duplicate check; isClearAchieve only tests membership.
		achieves.Add(type);
	}

	public void CreateCard(Defined.CardInfo info) {
		cards.Add(info);
	}

	public void UpdateOil(short oil, long lastTime) {
		this.oil = oil;
		this.lastOilTime = lastTime;
	}

	public void UpdateGold(int gold) {
		this.gold = gold;
	}

	public void UpdateRank(int rank) {
		this.rank = rank;
	}

	public void UpdateCash(int cash) {
		this.cash = cash;
	}

	public void UpdateTankRank(short tankRank) {
		this.tankRank = tankRank;
	}

	public void UpdateMetal(Defined.MetalInfo metal) {
		// Copies the four amounts into the held metal instead of replacing it.
		this.metal.copper = metal.copper;
		this.metal.iron = metal.iron;
		this.metal.aluminium = metal.aluminium;
		this.metal.titanium = metal.titanium;
	}

	public void UpdateNickname(string nickName) {
		this.nickName = nickName;
	}

	public bool isClearAchieve(int type) {
		return achieves.Contains(type);
	}

	public bool isPlayableMap(int map) {
		int findIndex = maps.FindIndex(delegate(int cMap) {
			return map == cMap;
		});
		return findIndex != -1;
	}

	public void DeleteInvaildInvite(int roomID) {
		// Removes every invite for that room.
		invites.RemoveAll(delegate(Defined.InviteInfo info) {
			return info.roomID == roomID;
		});
	}

	public bool IsBoughtTankPackage(int product) {
		for(int i = 0; i < productBuys.Count; ++ i) {
			if(productBuys[i] == product) {
				return true;
			}
		}
		return false;
	}

	public Dictionary<int, int> recodes;
	public void UpdateRecode(int target, int value) {
		// Inserts a new key or overwrites the existing value.
		if(recodes.ContainsKey(target)) {
			recodes[target] = value;
		} else {
			recodes.Add(target, value);
		}
	}

	public void SetRoomChatMessage(Nettention.Proud.HostID hostID, string msg) {
		// Creates a host's entry on its first message. Later messages overwrite the text and
		// restart ignoreTime at 3, so only the latest message per host is kept.
		if(!roomChat.ContainsKey(hostID)) {
			roomChat.Add(hostID, new Defined.RoomChatData());
		}
		roomChat[hostID].msg = msg;
		roomChat[hostID].ignoreTime = 3.0f;
	}
}
