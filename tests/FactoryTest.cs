/*
 * Drives the factory screen end to end: each test starts a Game, enters the factory, then calls UI
 * handlers or Server.instance commands and runs frames until the in-process server's reply shows
 * on the client. Client state (ServerData, SaveData, PlayerPrefs, the UI) is read to check what
 * arrived, while game.server's user records are read or changed to check or steer the server's
 * side. Command keeps one request and its reply together, so the asserts after it read settled
 * values; two tests clear the server's achievement list first so that an achievement's name can't
 * take over the effect label they check.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The factory: the player's resources, tanks, cards, shop, mail, rankings and friends, options and
/// achievements, each from the client's input against the in-process server.
/// </summary>
public class FactoryTest
{
	/// <summary>
	/// Logs in as veteran@example.com on the title, then goes on to the factory as the player would.
	/// </summary>
	static FactoryUICommand Enter(Game game)
	{
		return game.ToFactory();
	}

	/// <summary>
	/// Sets the field's text and makes it UIInput.current, so a handler that reads the current
	/// input finds this field holding this text, as if the player had typed it.
	/// </summary>
	static void Type(UIInput input, string text)
	{
		input.value = text;
		UIInput.current = input;
	}

	/// <summary>
	/// A command that waits for its reply (update or cancel) before the next.
	/// </summary>
	static void Command(Game game, Action command)
	{
		command();
		// Checked right after the call: a command that sent nothing leaves the client able to
		// command, and the test fails here at once instead of waiting for a reply that never
		// comes.
		Assert.False(Server.instance.IsCommandAble());
		// Runs frames until the reply unlocks the client, so the next command is not sent while
		// this one is pending and the asserts after it read the answered state.
		game.RunUntil(() => Server.instance.IsCommandAble(), "the command's reply");
	}

	static T Find<T>() where T : UnityEngine.Object
	{
		// Returns the first live object of type T, or null when there is none; it is used for
		// popups that exist only while open and aren't reached through the factory's UI fields.
		return (T)UnityEngine.Object.FindObjectsOfType(typeof(T)).FirstOrDefault();
	}

	static GameServer.User Veteran(Game game)
	{
		// The server's own record of the account: changing it steers what the server checks
		// without touching the client's ServerData copy, as the gold case shows, with server gold
		// set to 100 and client gold still 16780.
		return game.server.users["veteran@example.com"];
	}

	[Fact]
	public void MainScreenShowsTheResourcesAndATabSelectsOnlyItself()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = Enter(game);
			UIInterfaceFactoryMain main = factory.ui.main;
			// Frames run until the mail badge shows, so the labels below are read after the
			// factory has heard from the server.
			game.RunUntil(() => main.mainMenu.exclam.gameObject.activeSelf, "the mail badge");
			// Oil is split over two labels, current and maximum, so 25 of 30 reads as "25" and "/
			// 30"; the rest are gold, gems and the four metals in the order listed.
			Assert.Equal(new[] { "25", "/ 30", "20000", "200", "300", "200", "20", "5" }, new[] { main.oil.label.text, main.oil.label2.text,
				main.gp.label.text, main.jem.label.text, main.copper.label.text, main.iron.label.text, main.aluminium.label.text, main.titanium.label.text });
			Assert.Equal("Veteran", factory.ui.nickname.text);
			Assert.False(main.inviteAlram.gameObject.activeSelf);
			// Only the client flag changes, with no server message: one Host.Frame later the
			// invite alarm follows it.
			ServerData.instance.isNewInviteGame = true;
			Host.Frame();
			Assert.True(main.inviteAlram.gameObject.activeSelf);

			factory.SelectMenu((int)FactoryMenuType.RANKING);
			Assert.Equal(FactoryMenuType.RANKING, main.menuType);
			// Selection must be exclusive: filtering the menu buttons by their selected marker has
			// to give RANKING alone, so a marker left lit from an earlier selection fails here.
			Assert.Equal(new[] { FactoryMenuType.RANKING }, main.mainMenu.menus.Where(m => m.selected.activeSelf).Select(m => m.type));
		}
	}

	[Fact]
	public void TankCommandsChargeTheDataSetsCostsOrCancel()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = Enter(game);
			ServerData data = ServerData.instance;
			// Without this, buying the tank also clears an achievement, whose name then takes over
			// the effect label (as the achievement test shows) and the "purchase" check below
			// would fail.
			game.server.data.factory.achieves.Clear();
			Command(game, () => Server.instance.TankPurchase(10002));
			// The purchase takes 3000 from 20000, and the new tank arrives with the reinforce
			// slots 110001 and 110003.
			Assert.Equal(17000, data.gold);
			Assert.Equal(new[] { 110001, 110003 }, data.GetTankInfo(10002).reinforces.Select(r => r.index));
			Assert.Equal("10001 10002", factory.ui.tankList.text);
			Assert.Equal("purchase", factory.ui.effect.text);

			// Quick repair: one gold a missing point; a whole tank has nothing to repair.
			Assert.Equal("20", factory.ui.quickRepair.price.text);
			// A price of 20 means 20 missing points; repairing takes 17000 to 16980 and leaves the
			// tank at 100% with a price of 0, so the second repair changes no gold.
			Command(game, factory.OnQuickRepair);
			Assert.Equal(16980, data.gold);
			Assert.Equal("100%", factory.ui.quickRepair.persent.text);
			Assert.Equal("0", factory.ui.quickRepair.price.text);
			Command(game, factory.OnQuickRepair);
			Assert.Equal(16980, data.gold);

			// Reinforce from level 2: 200 gold, 40 copper, 20 iron, 5 aluminium; a failed roll keeps the cost.
			game.server.data.factory.reinforce[1].chance = 0;
			// A chance of 0 on the server's entry makes the roll fail every time, so the cost of a
			// failure is checked: gold 16980 - 200 = 16780, copper 300 - 40 = 260, iron 200 - 20 =
			// 180, aluminium 20 - 5 = 15, and the slot stays at level 2.
			Command(game, () => factory.Reinforce(110001));
			Assert.Equal("reinforce failed", factory.ui.effect.text);
			Assert.Equal(new[] { 16780, 260, 180, 15 }, new[] { data.gold, data.metal.copper, data.metal.iron, data.metal.aluminium });
			Assert.Equal(2, data.GetTankInfo(10001).reinforces[0].level);
			// Gems always succeed.
			Command(game, () => factory.ReinforceByGem(110001));
			// Paid with gems, the same slot goes from level 2 to 3 in spite of the zero chance,
			// and the gems drop from 200 to 180.
			Assert.Equal(180, data.cash);
			Assert.Equal(3, data.GetTankInfo(10001).reinforces[0].level);
			Assert.Equal("reinforce", factory.ui.effect.text);

			// Not enough gold.
			Veteran(game).data.gold = 100;
			// Only the server's copy of the gold is lowered, so the server decides the refusal;
			// the client keeps its two tanks and 16780 gold, showing the cancel reply changed
			// nothing.
			Command(game, () => Server.instance.TankPurchase(10003));
			Assert.Equal(2, data.tanks.Count);
			Assert.Equal(16780, data.gold);
		}
	}

	[Fact]
	public void CardsAreDrawnSoldAndCrewATank()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = Enter(game);
			ServerData data = ServerData.instance;
			game.server.data.factory.achieves.Clear();
			// Type 0 pays in gold, 20000 - 1000 = 19000; the random rank is only bounded to 1 or
			// 2, not fixed.
			Command(game, () => Server.instance.RequestCreateCard(0));
			Defined.CardInfo card = Assert.Single(data.cards);
			Assert.Equal(19000, data.gold);
			Assert.InRange(card.rank, 1, 2);
			// The card table maps the card's type to the kind named in the effect text, which
			// reads "card <kind> <rank>".
			string kind = CardTable.instance.GetItem(card.type).type;
			Assert.Equal("card " + kind + " " + card.rank, factory.ui.effect.text);
			Assert.Contains(card.guid.ToString(), factory.ui.cardList.text);

			// Crewing links the card's guid to tank 10001 and puts a character sprite in the main
			// screen's crew slot.
			Command(game, () => factory.ChangeCrew(card.guid));
			Assert.Equal(card.guid, data.GetTankInfo(10001).crew);
			Assert.StartsWith("ui_minicard_ch_", factory.ui.main.crew.character.spriteName);

			// A crew card is refused.
			Command(game, () => factory.SellCard(card.guid));
			// The sale is refused while the card crews a tank: the card stays in the list and the
			// tank keeps it.
			Assert.Single(data.cards);
			Assert.Equal(card.guid, data.GetTankInfo(10001).crew);

			// A card that crews nothing sells for 300 gold a rank.
			Command(game, () => Server.instance.RequestCreateCard(1));
			// Type 1 pays in gems, 200 - 30 = 170; the new card is second in the list.
			Defined.CardInfo second = data.cards[1];
			Assert.Equal(170, data.cash);
			Command(game, () => factory.SellCard(second.guid));
			Assert.Equal(new[] { card.guid }, data.cards.Select(c => c.guid));
			// A rank 2 card, for example, sells for 19000 + 2 * 300 = 19600; the crew card is then
			// the only one left.
			Assert.Equal(19000 + second.rank * 300, data.gold);
			Assert.DoesNotContain(second.guid.ToString(), factory.ui.cardList.text);
		}
	}

	[Fact]
	public void ShopSellsForGemsAndTheStoreBuysNothing()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = Enter(game);
			ServerData data = ServerData.instance;
			// Resource pack 1 turns 10 gems into 1000 gold: 200 to 190 gems and 20000 to 21000
			// gold; the message box is closed after, so the next message is read fresh.
			Command(game, () => factory.BuyShopResource(1));
			Assert.Equal(21000, data.gold);
			Assert.Equal(190, data.cash);
			Assert.Equal(StringTable.instance.GetString("buyComplete"), CharacterMessageBox.instance.message.text);
			CharacterMessageBox.instance.Inactive();

			// Not enough gems.
			Veteran(game).data.cash = 0;
			// With the server's gems at 0 the same pack is refused and gold stays 21000.
			Command(game, () => factory.BuyShopResource(1));
			Assert.Equal(21000, data.gold);

			// Each package shows its own price; the store answers unpaid.
			GemPriceTable.instance.GetItem(Shared.PACKAGE_TANK_M4A3E8_KOREA).value = 1.5f;
			// The price is set on the client's table before the package opens, so the label must
			// be built from the table through the "gemPrice" format.
			factory.OpenPackage(Shared.PACKAGE_TANK_M4A3E8_KOREA);
			Host.Frame();
			UIInterfaceFactoryPackage package = Find<UIInterfaceFactoryPackage>();
			Assert.Equal(string.Format(StringTable.instance.GetString("gemPrice"), 1.5f), package.tankPackage.price.text);
			package.Buy();
			// An unpaid store answer closes the package popup (the destroyed object compares as
			// false), shows the cancel message, and leaves no pending purchase and no recorded
			// product.
			Host.Frame();
			Assert.False(package);
			Assert.Equal(StringTable.instance.GetString("purchaseCancelled"), CharacterMessageBox.instance.message.text);
			Assert.Null(Server.instance.purchase);
			Assert.Empty(data.productBuys);
		}
	}

	[Fact]
	public void APaidPurchaseIsRefusedByTheServer()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = Enter(game);
			factory.OpenPackage(Shared.PACKAGE_STARTER_KIT);
			Host.Frame();
			// The flag is set only around Buy, and the finally puts it back even if Buy throws, so
			// later tests see an unpaid store.
			Billing.Store.paid = true;
			try
			{
				Find<UIInterfaceFactoryPackage>().Buy();
			}
			finally
			{
				Billing.Store.paid = false;
			}
			// The server's refusal shows as a disconnect alert; the client has already recorded
			// the purchase's product, and the starter kit is not marked as bought.
			game.RunUntil(() => ServerAlert.IsActive(), "the refusal");
			Assert.Equal("package_131401", Server.instance.purchase.productId);
			Assert.Equal(StringTable.instance.GetString("serverdisconnect"), ServerAlert.instance.message.text);
			Assert.False(ServerData.instance.isBuyStarterKit);
		}
	}

	[Fact]
	public void MailboxShowsPagesAndReceivingAMailTakesItsGift()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = Enter(game);
			// The mailbox is taken from the UI before opening, so the same component is read after
			// every reopen.
			UIInterfaceFactoryMailBox mailbox = factory.ui.social.mailbox;
			factory.OpenMailbox();
			Assert.Equal(FactoryMenuType.SOCIAL, factory.ui.main.menuType);
			// Five mails (a sixth is older than 14 days), four a page.
			game.RunUntil(() => mailbox.items.Count == 5, "the mail");
			// Five mails at four a page give two pages.
			Assert.Equal("1 / 2 (5 mails)", mailbox.pageCount.text);
			UIInterfaceFactorySocialMailItem first = mailbox.items[0].GetComponent<UIInterfaceFactorySocialMailItem>();
			// The first mail carries 500 gold, drawn with the gold coin sprite, with 13 days left
			// to take it.
			Assert.Equal(new[] { "Gift", "500", "coin_gp" }, new[] { first.subject.text, first.giftCount.text, first.gift.spriteName });
			Assert.StartsWith("13 days", first.limited.text);
			Assert.Equal("Blitz wants to be your friend.", mailbox.items[3].GetComponent<UIInterfaceFactorySocialMailItem>().message.text);
			// Opened again on page 2, it starts from page 1 with the grid in place.
			mailbox.OnBtnRight();
			// Reopening while on page 2 must reset to page 1, both in the label and in the grid's
			// position, which the tween target below checks.
			factory.OpenMailbox();
			game.RunUntil(() => mailbox.items.Count == 5, "the mail again");
			Assert.Equal("1 / 2 (5 mails)", mailbox.pageCount.text);
			first = mailbox.items[0].GetComponent<UIInterfaceFactorySocialMailItem>();
			// One press moves to page 2 and sets the grid's tween target to x = -922; a second
			// press on the last page keeps it on page 2.
			mailbox.OnBtnRight();
			Assert.Equal(-922f, mailbox.mailList.GetComponent<TweenPosition>().to.x);
			mailbox.OnBtnRight();
			Assert.Equal("2 / 2 (5 mails)", mailbox.pageCount.text);

			// The gift mail saved from page 1 and the friend request, third in the list by then,
			// are received; the list drops from 5 to 3 at once, before the server answers with
			// 20000 + 500 = 20500 gold, the top bar's label and Blitz on the server's friend list.
			first.OnReceive();
			mailbox.items[2].GetComponent<UIInterfaceFactorySocialMailItem>().OnReceive();
			Assert.Equal("1 / 1 (3 mails)", mailbox.pageCount.text);
			game.RunUntil(() => ServerData.instance.gold == 20500, "the gift");
			game.RunUntil(() => factory.ui.main.gp.label.text == "20500", "the top bar");
			game.RunUntil(() => game.server.users["veteran@example.com"].data.friends.Any(f => f.nickname == "Blitz"), "the friend request");

			// Opened again: the three left, from page 1.
			factory.OpenMailbox();
			// The server's list now holds only the three mails not taken.
			game.RunUntil(() => mailbox.items.Count == 3, "the mail again");
			Assert.Equal("1 / 1 (3 mails)", mailbox.pageCount.text);
		}
	}

	[Fact]
	public void RankingPagesFriendsSearchAddAndRemove()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = Enter(game);
			UIInterfaceFactoryRanking ranking = factory.ui.ranking;
			factory.OpenRanking();
			// The player's own row is 14th.
			game.RunUntil(() => ranking.me.rank.text == "14", "the own row");
			Assert.Equal(new[] { "1", "Ace", "980" }, new[] { ranking.items[0].rank.text, ranking.items[0].name.text, ranking.items[0].score.text });
			Assert.True(ranking.items.All(r => r.gameObject.activeSelf));
			factory.OnRankingRight();
			game.RunUntil(() => ranking.items[0].name.text == "Kodiak", "page 2");
			// Page 2 holds ranks 11 to 15, so only 5 of the 10 rows are active, and its fourth
			// row, rank 14, is the player, who can't add itself.
			Assert.Equal(5, ranking.items.Count(r => r.gameObject.activeSelf));
			Assert.False(ranking.items[3].addFriend.isEnabled);
			// Only a full page has one after it; an empty page past the last goes back one.
			factory.OnRankingRight();
			// With only 5 rows page 1 is not full, so the press changes nothing and the page stays
			// 1.
			Assert.Equal(1, factory.rankingPage);
			// Asked directly with 5, the test waits for the client to settle on page 0 with its
			// tenth row active again.
			Server.instance.RequestRanking(5);
			game.RunUntil(() => factory.rankingPage == 0 && ranking.items[9].gameObject.activeSelf, "back to the first page");
			Assert.Equal("Ace", ranking.items[0].name.text);

			UIInterfaceFactoryFriends friends = factory.ui.social.friends;
			factory.OpenFriends();
			// Rows are reused, so only active rows count; they must hold exactly Ace and Rival.
			game.RunUntil(() => friends.items[1].gameObject.activeSelf, "the friends");
			Assert.Equal(new[] { "Ace", "Rival" }, friends.items.Where(r => r.gameObject.activeSelf).Select(r => r.name.text));
			Assert.True(friends.items[0].delFriend.gameObject.activeSelf);

			// A player who isn't an account is added at once, an account is asked by mail.
			Type(friends.search, "jag");
			// The search matches part of a nickname regardless of case: "jag" finds Jaguar.
			friends.OnSearch();
			game.RunUntil(() => friends.items[0].gameObject.activeSelf && friends.items[0].name.text == "Jaguar", "the search");
			friends.items[0].OnAddFriend();
			// Confirming in the yes/no alert is what sends the request; Jaguar then becomes the
			// third friend row.
			AlertYesNo.instance.OnYes();
			game.RunUntil(() => friends.items[2].gameObject.activeSelf && friends.items[2].name.text == "Jaguar", "the new friend");
			// Its message shows for a moment, then closes by itself.
			Assert.Equal(StringTable.instance.GetString("succAddFriend"), ServerAlert.instance.message.text);
			// Waiting for the alert to close keeps the next alert check from reading this one.
			game.RunUntil(() => !ServerAlert.IsActive(), "the message to close");
			Type(friends.search, "Legacy");
			friends.OnSearch();
			game.RunUntil(() => friends.items[0].name.text == "Legacy", "the second search");
			// Legacy is an account, so confirming sends a request instead: the friend list reloads
			// with Ace first and without Legacy.
			friends.items[0].OnAddFriend();
			AlertYesNo.instance.OnYes();
			game.RunUntil(() => ServerAlert.IsActive() && friends.items[0].name.text == "Ace", "the request and the friends after it");
			Assert.Equal(StringTable.instance.GetString("sendReq"), ServerAlert.instance.message.text);
			Assert.DoesNotContain(friends.items, r => r.gameObject.activeSelf && r.name.text == "Legacy");
			game.RunUntil(() => !ServerAlert.IsActive(), "the message to close");
			// The ranking shows the request pending.
			factory.OpenRanking();
			game.RunUntil(() => ranking.items[0].name.text == "Ace", "the ranking again");
			factory.OnRankingRight();
			game.RunUntil(() => ranking.items[1].name.text == "Legacy", "page 2 again");
			// On page 2 Legacy is now second, and its add button stays disabled while the request
			// waits.
			Assert.False(ranking.items[1].addFriend.isEnabled);

			factory.OpenFriends();
			game.RunUntil(() => friends.items[0].name.text == "Ace", "the friends again");
			// Removing Ace after the confirm shifts Rival to the first row, and the server's
			// record loses Ace too.
			friends.items[0].OnRemoveFriend();
			AlertYesNo.instance.OnYes();
			game.RunUntil(() => friends.items[0].gameObject.activeSelf && friends.items[0].name.text == "Rival", "the removal");
			Assert.DoesNotContain(Veteran(game).data.friends, f => f.nickname == "Ace");
		}
	}

	[Fact]
	public void OptionsAreSavedTheNicknameChangesAndLeavingForgetsTheAccount()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = Enter(game);
			UIInterfaceFactoryOptionState option = factory.ui.option;
			// The log-out panel shows the account's login id.
			Assert.Equal("veteran@example.com", option.logOut.loginID.text);
			option.SetMusic(false);
			option.SetSoundVolume(0.25f);
			option.SetVibrate(false);
			option.SetPadType(2);
			option.SetCamType(2);
			// 9 is not taken as a camera type, so the saved value below stays 2 from the call
			// before.
			option.SetCamType(9);
			option.SetLanguage("TAIPEI");
			Assert.False(option.music.on.value);
			Assert.Equal("TAIPEI", option.lang.list.value);
			// Each setter writes to PlayerPrefs at once under a SaveData key: music and vibration
			// as 0 for off, pad and camera as their numbers, the language as its LoactionType
			// value.
			Assert.Equal(new[] { 0, 0, 2, 2, (int)Defined.LoactionType.TAIPEI }, new[] { PlayerPrefs.GetInt("SaveData.isPlayMusic"),
				PlayerPrefs.GetInt("SaveData.isUseVibrate"), PlayerPrefs.GetInt("SaveData.padType"), PlayerPrefs.GetInt("SaveData.camType"), PlayerPrefs.GetInt("SaveData.langType") });
			Assert.Equal(0.25f, PlayerPrefs.GetFloat("SaveData.soundVolume"));

			// A space is refused as it is typed; a nickname without one is sent.
			Type(option.nicknameInput, "Big Gun");
			// The input check clears a nickname holding a space as it is typed and shows the
			// dontSpace message; nothing is sent.
			option.NicknameInput();
			Assert.Equal(string.Empty, option.nicknameInput.value);
			Assert.Equal(StringTable.instance.GetString("dontSpace"), CharacterMessageBox.instance.message.text);
			Type(option.nicknameInput, "BigGun");
			// The server's answer updates both ServerData and the saved nickname.
			option.OnNicknameSubmit();
			game.RunUntil(() => ServerData.instance.nickName == "BigGun", "the nickname");
			Assert.Equal("BigGun", SaveData.instance.info.nickname);

			// Leaving removes the account on the server and clears the saved id in SaveData and in
			// PlayerPrefs before the alert is answered; OK then returns to the title scene.
			option.OnMemberLeave();
			game.RunUntil(() => ServerAlert.IsActive(), "the leave alert");
			Assert.Equal(StringTable.instance.GetString("memberLeaveComplete"), ServerAlert.instance.message.text);
			Assert.Equal(string.Empty, SaveData.instance.info.id);
			Assert.Equal(string.Empty, PlayerPrefs.GetString("SaveData.id"));
			Assert.False(game.server.users.ContainsKey("veteran@example.com"));
			ServerAlert.instance.OnOK();
			game.RunUntil(() => TitleCommand.instance != null, "the title");
		}
	}

	[Fact]
	public void AnAchievementIsRecordedShownAndItsAlarmClosesItself()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = Enter(game);
			// Achievements are not cleared here, so buying the tank clears achievement 2.
			Command(game, () => Server.instance.TankPurchase(10002));
			game.RunUntil(() => ServerData.instance.isClearAchieve(2), "the achievement");
			// The achievement's name takes the effect label, and a separate alarm object shows the
			// formatted message.
			Assert.Equal("Veteran", factory.ui.effect.text);
			AchieveAlram alarm = Find<AchieveAlram>();
			Assert.Equal(string.Format(StringTable.instance.GetString("achieveAlramMsg"), "Veteran"), alarm.msg.text);
			// The alarm destroys itself after a while; Unity's null check on the destroyed object
			// ends the wait.
			game.RunUntil(() => !alarm, "the alarm to close");
			// The server has recorded exactly this one achievement.
			Assert.Equal(new[] { 2 }, Veteran(game).data.achieves);
		}
	}
}
