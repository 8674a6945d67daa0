using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The factory scene's screens: the resource bar, tanks, cards and crew, shop, mail, rankings and
/// friends, options, and the waiting room with its invites. It shows ServerData and sends the
/// player's commands through Server. Lives only in the factory scene.
/// </summary>
public class FactoryUICommand : MonoBehaviour
{
	[System.Serializable]
	public class SocialUI
	{
		public UIInterfaceFactoryFriends friends;
		public UIInterfaceFactoryMailBox mailbox;
	}

	[System.Serializable]
	public class ShopUI
	{
		public GameObject starterKit;
		public GameObject oilMax10;
		public GameObject premiumService;
	}

	[System.Serializable]
	public class RoomUI
	{
		public UIPanel panel;
		public UILabel map;
		public UILabel aiRank;
		public UILabel tutorial;
		// Members and AI slots, each member's last chat line, the auto-start count.
		public UITextList members;
		public UITextList chat;
		public UILabel timer;
	}

	[System.Serializable]
	public class InviteRoomUI
	{
		public UIPanel panel;
		public UITextList list;
	}

	[System.Serializable]
	public class FactoryUI
	{
		public UIInterfaceFactoryMain main;
		public UILabel nickname;
		public UILabel tankInfo;
		public UILabel tankList;
		public UILabel cardList;
		public UILabel effect;
		public UIInterfaceFactoryQuickRepair quickRepair;
		public ShopUI shop;
		public SocialUI social;
		public UIInterfaceFactoryRanking ranking;
		public UIInterfaceFactoryOptionState option;
		public UIInterfaceFactoryPlayerInvite invite;
		public InviteRoomUI inviteRooms;
		public RoomUI room;
	}

	public static FactoryUICommand instance { get; private set; }

	public FactoryUI ui;

	// The tank the tank, lab and crew screens work on.
	public int selectTank;

	// The card being sold, removed from ServerData when the sale succeeds.
	private System.Guid sellCard;

	// The ranking page shown (from 0) and how many rows it has.
	public int rankingPage;
	private int rankingCount;

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	void Start()
	{
		selectTank = ServerData.instance.lastTank;
		ui.main.SelectMenu(FactoryMenuType.MAIN);
		UpdateMainState();
		UpdateShopResource();
		RefreshInfo();
		// Mode 0 asks only for the number of mails, for the badge.
		Server.instance.RequestUserMail(0);
	}

	/// <summary>
	/// Gold, gems, metal, oil and invites change in ServerData without a word to the factory (a
	/// mail's gift, an invite): the top bar follows ServerData.
	/// </summary>
	void Update()
	{
		UpdateMainState();
	}

	/// <summary>
	/// The top bar: oil and its maximum, gold, gems and the metals, the nickname and the invite
	/// alarm.
	/// </summary>
	public void UpdateMainState()
	{
		ServerData data = ServerData.instance;
		ui.main.oil.label.text = data.oil.ToString();
		ui.main.oil.label2.text = "/ " + data.oilMax;
		ui.main.gp.label.text = data.gold.ToString();
		ui.main.jem.label.text = data.cash.ToString();
		ui.main.copper.label.text = data.metal.copper.ToString();
		ui.main.iron.label.text = data.metal.iron.ToString();
		ui.main.aluminium.label.text = data.metal.aluminium.ToString();
		ui.main.titanium.label.text = data.metal.titanium.ToString();
		ui.nickname.text = data.nickName;
		NGUITools.SetActive(ui.main.inviteAlram.gameObject, data.isNewInviteGame);
	}

	/// <summary>
	/// A tab of the main menu.
	/// </summary>
	public void SelectMenu(int menu)
	{
		ui.main.SelectMenu((FactoryMenuType)menu);
	}

	/// <summary>
	/// Packages that can be bought only once leave the shop.
	/// </summary>
	public void UpdateShopResource()
	{
		ServerData data = ServerData.instance;
		NGUITools.SetActive(ui.shop.starterKit, !data.isBuyStarterKit);
		NGUITools.SetActive(ui.shop.oilMax10, !data.isBuyOilMax10);
		NGUITools.SetActive(ui.shop.premiumService, !data.isShowPremiumService);
	}

	/// <summary>
	/// The package popup (System/Package) for one of Shared.PACKAGE_*.
	/// </summary>
	public void OpenPackage(int product)
	{
		GameObject popup = Instantiate(Shared.package) as GameObject;
		popup.GetComponent<UIInterfaceFactoryPackage>().SetPackage(product);
	}

	public void UpdatePremiumService(Defined.PremiumServiceInfo info)
	{
		UpdateMainState();
		UpdateShopResource();
	}

	/// <summary>
	/// The owned tanks and cards, the selected tank: type, durability and part levels, and the
	/// quick repair price.
	/// </summary>
	public void RefreshInfo()
	{
		string tanks = string.Empty;
		foreach (Defined.TankInfo owned in ServerData.instance.tanks)
			tanks += owned.type + " ";
		ui.tankList.text = tanks.Trim();
		string cards = string.Empty;
		foreach (Defined.CardInfo card in ServerData.instance.cards)
			cards += CardTable.instance.GetItem(card.type).type + " " + card.rank + " " + card.guid + "\n";
		ui.cardList.text = cards.Trim();
		Defined.TankInfo tank = ServerData.instance.GetTankInfo(selectTank);
		if (tank == null)
		{
			ui.tankInfo.text = string.Empty;
			return;
		}
		TankTable.Item item = TankTable.instance.GetItem(tank.type);
		string text = StringTable.instance.GetString(item.type) + " " + tank.durability + "%";
		foreach (Defined.TankReinforce reinforce in tank.reinforces)
			text += " " + reinforce.index + ":" + reinforce.level;
		ui.tankInfo.text = text;
		ui.quickRepair.bar.value = tank.durability * 0.01f;
		ui.quickRepair.persent.text = tank.durability + "%";
		ui.quickRepair.price.text = RepairPrice(tank).ToString();
		UpdateMainState();
	}

	/// <summary>
	/// One gold for each missing point of durability.
	/// </summary>
	int RepairPrice(Defined.TankInfo tank)
	{
		return 100 - tank.durability;
	}

	public void SelectTank(int type)
	{
		selectTank = type;
		RefreshInfo();
	}

	public void OnQuickRepair()
	{
		Server.instance.TankRepair(selectTank);
	}

	/// <summary>
	/// Reinforces a part (its ReinforcePartTable index) of the selected tank with gold, at the
	/// part's chance.
	/// </summary>
	public void Reinforce(int part)
	{
		Server.instance.TankReinforce(selectTank, part, false);
	}

	/// <summary>
	/// The same with gems, which always succeed.
	/// </summary>
	public void ReinforceByGem(int part)
	{
		Server.instance.TankReinforce(selectTank, part, true);
	}

	/// <summary>
	/// After a tank command: 1 bought, 2 repaired, 3 reinforced.
	/// </summary>
	public void UpdateTankEffect(int type)
	{
		switch (type)
		{
		case 1: ui.effect.text = "purchase"; break;
		case 2: ui.effect.text = "repair"; break;
		default: ui.effect.text = "reinforce"; break;
		}
		ui.main.robotArmsAnim.Play();
	}

	public void FailTankReinforce()
	{
		ui.effect.text = "reinforce failed";
	}

	public void CreateCardEffect(Defined.CardInfo info)
	{
		CardTable.Item item = CardTable.instance.GetItem(info.type);
		ui.effect.text = "card " + item.type + " " + info.rank;
		RefreshInfo();
	}

	public void SellCard(System.Guid guid)
	{
		sellCard = guid;
		Server.instance.RequestSellCard(sellCard);
	}

	public void UpdateSellCard()
	{
		ServerData.instance.RemoveCardInfo(sellCard);
		RefreshInfo();
	}

	/// <summary>
	/// That card becomes the selected tank's crew.
	/// </summary>
	public void ChangeCrew(System.Guid card)
	{
		Server.instance.RequestTankCrewChange(card, selectTank);
	}

	/// <summary>
	/// The crew card now on the tank, shown in the crew slot.
	/// </summary>
	public void ChangeTankCrew(System.Guid crewID, int tankType)
	{
		// A card crews one tank at a time.
		foreach (Defined.TankInfo other in ServerData.instance.tanks)
		{
			if (other.crew == crewID)
				other.crew = System.Guid.Empty;
		}
		Defined.TankInfo tank = ServerData.instance.GetTankInfo(tankType);
		if (tank != null)
			tank.crew = crewID;
		Defined.CardInfo card = ServerData.instance.cards.Find(delegate(Defined.CardInfo c) {
			return c.guid == crewID;
		});
		if (card != null)
		{
			CardTable.Item item = CardTable.instance.GetItem(card.type);
			ui.main.crew.character.spriteName = Shared.GetMiniCardCharacter(item.type, card.rank, item.sex);
		}
	}

	public void AchieveComplete(int type)
	{
		ui.effect.text = AchieveTable.instance.GetItem(type).type;
	}

	/// <summary>
	/// Buys a shop item priced in gems (store orders come through GoogleBilling).
	/// </summary>
	public void BuyShopResource(int index)
	{
		Server.instance.RequestShopResource(index, string.Empty);
	}

	/// <summary>
	/// Opening the mailbox clears it and asks for the mail (mode 1).
	/// </summary>
	public void OpenMailbox()
	{
		ui.main.SelectMenu(FactoryMenuType.SOCIAL);
		ui.social.mailbox.DeleteAll();
		Server.instance.RequestUserMail(1);
	}

	public void OpenFriends()
	{
		ui.main.SelectMenu(FactoryMenuType.SOCIAL);
		ui.social.friends.OnMyFriends();
	}

	public void OpenRanking()
	{
		ui.main.SelectMenu(FactoryMenuType.RANKING);
		rankingPage = 0;
		Server.instance.RequestRanking(rankingPage);
	}

	public void OnRankingLeft()
	{
		if (rankingPage > 0)
			Server.instance.RequestRanking(--rankingPage);
	}

	/// <summary>
	/// Only a full page can have one after it.
	/// </summary>
	public void OnRankingRight()
	{
		if (rankingCount == ui.ranking.items.Length)
			Server.instance.RequestRanking(++rankingPage);
	}

	public void SetRank(int index, int rank, string name, int score, int typeCard, int visible, int buddy)
	{
		if (index >= ui.ranking.items.Length)
			return;
		NGUITools.SetActive(ui.ranking.items[index].gameObject, true);
		ui.ranking.items[index].Set(rank, name, score, Shared.GetRankingCharacter(typeCard, "1"), visible, buddy);
	}

	/// <summary>
	/// count rows were filled; the rest are hidden. An empty page past the first goes back one.
	/// </summary>
	public void SetLastPage(int count)
	{
		rankingCount = count;
		for (int i = count; i < ui.ranking.items.Length; i++)
			NGUITools.SetActive(ui.ranking.items[i].gameObject, false);
		if (count == 0 && rankingPage > 0)
			Server.instance.RequestRanking(--rankingPage);
	}

	public void SetMyRank(int rank, string name, int score, int typeCard)
	{
		ui.ranking.me.Set(rank, name, score, Shared.GetRankingCharacter(typeCard, "1"));
	}

	/// <summary>
	/// The account was deleted: forget it on the device; the alert goes back to the title.
	/// </summary>
	public void MemberLogout()
	{
		SaveData save = SaveData.instance;
		save.info.id = string.Empty;
		save.info.name = string.Empty;
		save.info.nickname = string.Empty;
		save.info.usePassword = false;
		save.Save();
	}

	public void UpdatePlayerInviteList()
	{
		NGUITools.SetActive(ui.invite.panel.gameObject, true);
		ui.invite.list.SetFriends(ServerData.instance.friends);
	}

	public void RequestInvitePlayer(Defined.FriendInfo info)
	{
		Server.instance.ReqeustPlayerInvite(info.guid);
		NGUITools.SetActive(ui.invite.panel.gameObject, false);
	}

	/// <summary>
	/// The rooms this player is invited to, if their window is open.
	/// </summary>
	public void UpdateInviteRoomInfo()
	{
		if (!NGUITools.GetActive(ui.inviteRooms.panel.gameObject))
			return;
		ui.inviteRooms.list.Clear();
		foreach (Defined.InviteInfo invite in ServerData.instance.invites)
			ui.inviteRooms.list.Add(invite.inviter + " (" + invite.roomID + ")");
	}

	public void OpenInviteRooms()
	{
		NGUITools.SetActive(ui.inviteRooms.panel.gameObject, true);
		ServerData.instance.isNewInviteGame = false;
		UpdateMainState();
		UpdateInviteRoomInfo();
		Server.instance.RequestUpdateInviteRoomInfo();
	}

	/// <summary>
	/// Joins the room of that invite (by its place in the list) with the selected tank.
	/// </summary>
	public void OnAcceptInvite(int index)
	{
		List<Defined.InviteInfo> invites = ServerData.instance.invites;
		if (index < invites.Count)
			Server.instance.AcceptInvite(invites[index].roomID, selectTank);
	}

	public void AcceptInvite()
	{
		NGUITools.SetActive(ui.inviteRooms.panel.gameObject, false);
		ServerData.instance.isNewInviteGame = false;
		ui.main.SelectMenu(FactoryMenuType.LOBBY);
		UpdateMainState();
	}

	/// <summary>
	/// Entering a room shows the lobby (kept up to date while in the room) and, the first time, its
	/// tutorial.
	/// </summary>
	public void UpdateLobbyTutorial()
	{
		NGUITools.SetActive(ui.room.panel.gameObject, true);
		CancelInvoke("UpdateRoom");
		InvokeRepeating("UpdateRoom", 0f, 0.2f);
		bool first = !PlayerPrefs.HasKey(Shared.confKeyTutorialLobby);
		NGUITools.SetActive(ui.room.tutorial.gameObject, first);
		if (first)
		{
			PlayerPrefs.SetString(Shared.confKeyTutorialLobby, "1");
			PlayerPrefs.Save();
		}
	}

	public void UpdateRoomMapPanel(int mapIndex)
	{
		MapTable.Item map = MapTable.instance.GetItem(mapIndex);
		ui.room.map.text = map != null ? StringTable.instance.GetString(map.type) : string.Empty;
	}

	public void UpdateAIRank(int aiRank)
	{
		ui.room.aiRank.text = ((Defined.TankRank)aiRank).ToString();
	}

	/// <summary>
	/// Matching for a play type (Server.PlayType) with the selected tank.
	/// </summary>
	public void OnMatch(int playType)
	{
		Server.instance.RequestMatch(selectTank, (Server.PlayType)playType, false);
	}

	/// <summary>
	/// A room of one's own for a play type, which only invited friends join.
	/// </summary>
	public void OnCreateRoom(int playType)
	{
		Server.instance.RequestMatch(selectTank, (Server.PlayType)playType, true);
	}

	/// <summary>
	/// The leader sends the member with that host id out of the room.
	/// </summary>
	public void OnBan(int hostID)
	{
		Server.instance.RequestBanPlayer((Nettention.Proud.HostID)hostID);
	}

	/// <summary>
	/// The waiting room while in it: each member (host id, name, leader, ready, ping), each AI
	/// slot with its tank, each member's last chat line and the auto-start count. Out of the room
	/// the lobby closes.
	/// </summary>
	public void UpdateRoom()
	{
		Server server = Server.instance;
		if (!server.IsRoom())
		{
			CancelInvoke("UpdateRoom");
			NGUITools.SetActive(ui.room.panel.gameObject, false);
			return;
		}
		StringTable strings = StringTable.instance;
		ui.room.members.Clear();
		foreach (Server.RoomMember member in server.roomMembers.Values)
		{
			string leader = member.hostID == server.leaderHostID ? " (" + strings.GetString("roomLeader") + ")" : string.Empty;
			string state = strings.GetString(member.state == Server.PlayState.PS_READY ? "ready" : "waiting");
			ui.room.members.Add((int)member.hostID + " " + member.name + leader + " " + state + " " + Mathf.RoundToInt(member.pingDelay * 1000) + "ms");
		}
		foreach (Server.AIMember ai in server.aiMembers.Values)
		{
			TankTable.Item tank = ai.info != null ? TankTable.instance.GetItem(ai.info.type) : null;
			ui.room.members.Add("AI " + ai.slot + " " + ai.name + (tank != null ? " " + strings.GetString(tank.type) : string.Empty));
		}
		ui.room.chat.Clear();
		foreach (KeyValuePair<Nettention.Proud.HostID, Defined.RoomChatData> chat in ServerData.instance.roomChat)
		{
			Server.RoomMember member = server.GetMember(chat.Key);
			ui.room.chat.Add((member != null ? member.name : chat.Key.ToString()) + ": " + chat.Value.msg);
		}
		int timer = ServerData.instance.roomTimer;
		ui.room.timer.text = timer > 0 ? timer.ToString() : string.Empty;
	}
}
