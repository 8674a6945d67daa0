using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The title scene: connect, version check, login or a new account, then on to the next scene.
/// </summary>
public class TitleTest
{
	static TitleCommand StartTitle(Game game)
	{
		Host.LoadScene(Scenes.First);
		game.RunUntil(() => TitleCommand.instance != null, "the title scene");
		Host.Frame();
		return TitleCommand.instance;
	}

	static void Type(UIInput input, string text)
	{
		input.value = text;
		UIInput.current = input;
	}

	/// <summary>
	/// Logs in by e-mail as the given id and password (mode 0).
	/// </summary>
	static void EmailLogin(TitleCommand title, string id, string password)
	{
		title.OnBtnEvrenixLogin();
		Type(title.ui.loginEvrenix.id, id);
		Type(title.ui.loginEvrenix.password, password);
		title.OnLogin();
	}

	[Fact]
	public void ANewAccountLogsInAndTheNextStartLogsInByItself()
	{
		using (Game game = new Game())
		{
			TitleCommand title = StartTitle(game);
			EmailLogin(title, "newbie@example.com", string.Empty);
			game.RunUntil(() => title.ui.registerNewMember.gameObject.activeSelf, "the new-account window");

			Type(title.ui.registerNewMember.id, "newbie@example.com");
			Type(title.ui.registerNewMember.password, "pw1");
			Type(title.ui.registerNewMember.passwordConfirm, "pw1");
			title.OnSubmitNewAccount();
			game.RunUntil(() => Server.instance.IsComplete() && ServerData.instance.nickName == "newbie", "login and the nickname");
			game.RunUntil(() => title.ui.stateLabel.text == StringTable.instance.GetString("completeserver"), "the complete state");
			Assert.Equal("Nickname : newbie", title.ui.userName.text);
			Assert.Equal("newbie", game.server.users["newbie@example.com"].data.nickname);
			Assert.False(ServerData.instance.isClearTutorial);

			// The notice: page 1 of 2, only the right arrow.
			game.RunUntil(() => title.ui.notice.gameObject.activeSelf, "the notice");
			Assert.Equal("1 / 2", title.ui.notice.noticeIndex.text);
			Assert.False(title.ui.notice.noticeLeftPageBtn.gameObject.activeSelf);
			title.NextNotice();
			Assert.Equal("2 / 2", title.ui.notice.noticeIndex.text);
			Assert.False(title.ui.notice.noticeRightPageBtn.gameObject.activeSelf);
			title.CloseNotice();
			Assert.False(title.ui.notice.gameObject.activeSelf);

			// A new player goes to the training center.
			title.NextAction();
			Host.Frame();
			Assert.Contains("Load scene : trainingcenter", game.log.ToString());

			// The next start logs in with the saved account, no input; a notice last closed on a
			// later day of the year (last year) shows again.
			SaveData.instance.info.option.isViewNoticeToday = false;
			SaveData.instance.info.option.lastConnectDayOfYear = DateTime.Today.AddDays(1).DayOfYear;
			Host.Reset();
			title = StartTitle(game);
			game.RunUntil(() => Server.instance.IsComplete(), "the saved login");
			Assert.Equal("newbie@example.com", SaveData.instance.info.id);
			Assert.Equal("newbie", ServerData.instance.nickName);
			game.RunUntil(() => title.ui.notice.gameObject.activeSelf, "the notice in a new year");

			// A notice the server does not send: after 10 s the loading panel goes, no notice.
			C2S.Stub receive = (C2S.Stub)typeof(GameServer).GetField("receive", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.server);
			receive.RequestNoticeData = (remote, context) => true;
			Host.Reset();
			title = StartTitle(game);
			game.RunUntil(() => title.ui.loading.gameObject.activeSelf, "the loading panel");
			game.RunUntil(() => !title.ui.loading.gameObject.activeSelf, "the loading panel to go");
			Assert.False(title.ui.notice.gameObject.activeSelf);
		}
	}

	[Fact]
	public void LoginResultsEachShowTheirWindowOrMessage()
	{
		using (Game game = new Game())
		{
			// -1: a wrong password shows msgLoginFailed and the login buttons again.
			TitleCommand title = StartTitle(game);
			EmailLogin(title, "veteran@example.com", "wrong");
			game.RunUntil(() => Server.instance.serverState == Server.ServerState.SS_LOGINFAILED, "the failed login");
			Assert.Equal(StringTable.instance.GetString("msgLoginFailed"), title.ui.stateLabel.text);

			// An invalid e-mail is refused before anything is sent.
			SaveData.instance.info.id = string.Empty;
			EmailLogin(title, "not-an-email", string.Empty);
			Assert.True(CharacterMessageBox.IsActive());
			Assert.Equal(StringTable.instance.GetString("inputid"), CharacterMessageBox.instance.message.text);
			CharacterMessageBox.instance.Inactive();

			// -3: creating an account that exists.
			title.OnNewMemberRegister();
			Type(title.ui.registerNewMember.id, "veteran@example.com");
			Type(title.ui.registerNewMember.password, "x");
			Type(title.ui.registerNewMember.passwordConfirm, "x");
			title.OnSubmitNewAccount();
			game.RunUntil(() => title.ui.stateLabel.text == StringTable.instance.GetString("msgExistAccount"), "msgExistAccount");

			// Empty fields on the new-account form.
			Type(title.ui.registerNewMember.id, string.Empty);
			title.OnSubmitNewAccount();
			Host.Frame();
			Assert.Equal("Try Again!", CharacterMessageBox.instance.message.text);
			CharacterMessageBox.instance.Inactive();

			// A message shown from the OK callback stays until its own OK.
			CharacterMessageBox.instance.Active("first", delegate { CharacterMessageBox.instance.Active("second"); });
			CharacterMessageBox.instance.SendMessage("NextAction");
			Host.Frame();
			Assert.True(CharacterMessageBox.IsActive());
			Assert.Equal("second", CharacterMessageBox.instance.message.text);
			CharacterMessageBox.instance.SendMessage("NextAction");
			Host.Frame();
			Assert.False(CharacterMessageBox.IsActive());

			// 3: an account without a password opens the new-password window; setting one logs out
			// with succSetPassword.
			SaveData.instance.info.id = string.Empty;
			EmailLogin(title, "legacy@example.com", string.Empty);
			game.RunUntil(() => title.ui.newPassword.gameObject.activeSelf && Server.instance.IsComplete(), "the new-password window");
			Assert.Equal("legacy@example.com", title.ui.newPassword.id.value);
			Type(title.ui.newPassword.password, "newpw");
			Type(title.ui.newPassword.passwordConfirm, "newpw");
			title.OnSubmitNewPassword();
			game.RunUntil(() => ServerAlert.IsActive(), "the password alert");
			Assert.Equal(StringTable.instance.GetString("succSetPassword"), ServerAlert.instance.message.text);
			Assert.Equal("newpw", game.server.users["legacy@example.com"].password);
		}
	}

	[Fact]
	public void ASecondLoginOfTheSameAccountIsRefused()
	{
		using (Game game = new Game())
		{
			// Another device is logged in to the account (through the game's own proxy).
			RawClient other = new RawClient(game.server.Port);
			other.send.Login(Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.ReliableSend, "veteran@example.com", "secret", 0);
			other.WaitFor(() => other.loginResult.HasValue);

			TitleCommand title = StartTitle(game);
			EmailLogin(title, "veteran@example.com", "secret");
			game.RunUntil(() => Server.instance.serverState == Server.ServerState.SS_LOGINFAILED, "the refusal");
			Assert.Equal(StringTable.instance.GetString("msgLoginFailed"), title.ui.stateLabel.text);
			other.Dispose();
		}
	}

	[Fact]
	public void AVersionTheClientDoesNotAcceptStopsAtVersionFailed()
	{
		using (Game game = new Game())
		{
			game.server.data.version = new Defined.VersionInfo { major = GameVersion.MAJOR + 1 };
			SaveData.instance.info.id = "veteran@example.com";
			TitleCommand title = StartTitle(game);
			game.RunUntil(() => ServerAlert.IsActive(), "the version alert");
			Assert.Equal(StringTable.instance.GetString("versionFailed"), title.ui.stateLabel.text);
			Assert.Equal(StringTable.instance.GetString("versionFailMsg"), ServerAlert.instance.message.text);
			Assert.Single(Host.openedURLs);
			Assert.Equal(Server.ServerState.SS_VERSIONCHECKFAILED, Server.instance.serverState);
		}
	}

	[Fact]
	public void AgreementCreditsAndQuit()
	{
		using (Game game = new Game())
		{
			TitleCommand title = StartTitle(game);
			// One toggle is not enough; both save the agreement and show the title.
			title.toggleUsingAgree.value = true;
			title.OnToggleAgreement();
			Assert.False(SaveData.instance.info.isAgree);
			title.togglePersonalAgree.value = true;
			title.OnToggleAgreement();
			Assert.True(SaveData.instance.info.isAgree);
			Assert.True(title.panelTitle.activeSelf);
			Assert.False(title.panelAgreement.activeSelf);

			title.OnCredit();
			Assert.True(title.ui.credit.gameObject.activeSelf);
			title.OffCredit();
			Assert.False(title.ui.credit.gameObject.activeSelf);

			// Escape asks; No closes the question, Yes quits.
			Host.HoldKey(KeyCode.Escape);
			Host.Frame();
			Assert.Equal(StringTable.instance.GetString("quitmessage"), AlertYesNo.instance.message.text);
			AlertYesNo.instance.OnNo();
			Host.Frame();
			Assert.False(AlertYesNo.IsActive());
			Host.HoldKey(KeyCode.Escape);
			Host.Frame();
			AlertYesNo.instance.OnYes();
			Assert.True(Host.quitRequested);
		}
	}
}
