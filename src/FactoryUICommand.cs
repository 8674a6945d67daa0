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
	/// The selected tank: type, durability and part levels, and the quick repair price.
	/// </summary>
	public void RefreshInfo()
	{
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
		UpdateMainState();
	}

	public void SellCard(string guid)
	{
		sellCard = new System.Guid(guid);
		Server.instance.RequestSellCard(sellCard);
	}

	public void UpdateSellCard()
	{
		ServerData.instance.RemoveCardInfo(sellCard);
		UpdateMainState();
	}

	/// <summary>
	/// The crew card now on the tank, shown in the crew slot.
	/// </summary>
	public void ChangeTankCrew(System.Guid crewID, int tankType)
	{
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
	/// Opening the mailbox clears it and asks for the mail (mode 1).
	/// </summary>
	public void OpenMailbox()
	{
		ui.main.SelectMenu(FactoryMenuType.SOCIAL);
		ui.social.mailbox.DeleteAll();
		Server.instance.RequestUserMail(1);
	}

	public void SetRank(int index, int rank, string name, int score, int typeCard, int visible, int buddy)
	{
		if (index >= ui.ranking.items.Length)
			return;
		NGUITools.SetActive(ui.ranking.items[index].gameObject, true);
		ui.ranking.items[index].Set(rank, name, score, Shared.GetRankingCharacter(typeCard, "1"), visible, buddy);
	}

	/// <summary>
	/// count rows were filled; the rest are hidden.
	/// </summary>
	public void SetLastPage(int count)
	{
		for (int i = count; i < ui.ranking.items.Length; i++)
			NGUITools.SetActive(ui.ranking.items[i].gameObject, false);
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
	/// Entering a room shows the lobby and, the first time, its tutorial.
	/// </summary>
	public void UpdateLobbyTutorial()
	{
		NGUITools.SetActive(ui.room.panel.gameObject, true);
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
}
