// The start: the factory scene, built as the editor would have made it.
using UnityEngine;

public static partial class Scenes
{
	static partial void RegisterFactory()
	{
		Host.RegisterScene("factory", BuildFactory);
	}

	/// <summary>
	/// FactoryUICommand with its screens wired: one menu button a tab, ten ranking rows, eight
	/// friend rows, four mails a mailbox page, four invite rows of two friends (each friend's
	/// picture and nickname on its widget); the windows that open later start hidden, with what
	/// they show on them.
	/// </summary>
	static void BuildFactory()
	{
		GameObject go = new GameObject("FactoryUICommand");
		go.SetActive(false);
		FactoryUICommand factory = Host.Add<FactoryUICommand>(go);
		FactoryUICommand.FactoryUI ui = factory.ui;

		UIInterfaceFactoryMainMenu menu = ui.main.mainMenu;
		menu.menus = new UIInterfaceFactoryMainMenuButton[System.Enum.GetValues(typeof(FactoryMenuType)).Length];
		Host.Wire(menu);
		for (int i = 0; i < menu.menus.Length; i++)
		{
			menu.menus[i].type = (FactoryMenuType)i;
			menu.menus[i].button.AddComponent<BoxCollider>();
		}
		menu.exclam.gameObject.SetActive(false);
		ui.main.inviteAlram.gameObject.SetActive(false);

		ui.ranking.items = new UIInterfaceFactoryRankingSlotItem[10];
		Host.Wire(ui.ranking);
		ui.social.friends.items = new UIInterfaceFactoryRankingSlotItem[8];
		Host.Wire(ui.social.friends);
		ui.social.mailbox.mailList.gameObject.AddComponent<TweenPosition>().enabled = false;
		ui.social.mailbox.mailList.maxPerLine = 4;

		UIInterfaceFactoryPlayerInviteList list = ui.invite.list;
		list.rows = new UIInterfaceFactoryPlayerInviteItem[4];
		Host.Wire(list);
		foreach (UIInterfaceFactoryPlayerInviteItem row in list.rows)
		{
			row.items = new UIInterfaceFactoryPlayerInviteItem.Item[2];
			Host.Wire(row);
			foreach (UIInterfaceFactoryPlayerInviteItem.Item item in row.items)
			{
				item.character.transform.parent = item.widget.transform;
				item.nickname.transform.parent = item.widget.transform;
			}
		}
		list.transform.parent = ui.invite.panel.transform;
		ui.inviteRooms.list.transform.parent = ui.inviteRooms.panel.transform;
		foreach (Component c in new Component[] { ui.room.map, ui.room.aiRank, ui.room.tutorial, ui.room.members, ui.room.chat, ui.room.timer })
			c.transform.parent = ui.room.panel.transform;
		ui.invite.panel.gameObject.SetActive(false);
		ui.inviteRooms.panel.gameObject.SetActive(false);
		ui.room.panel.gameObject.SetActive(false);
		go.SetActive(true);
	}
}
