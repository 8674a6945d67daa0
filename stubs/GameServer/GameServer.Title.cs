// Stand-in for the game's server (plain): the title's requests: version, login, new accounts,
// nickname, password and notice.
using System;
using Nettention.Proud;

public partial class GameServer
{
	// The login results Server.cs knows.
	const int LOGIN_OK = 0, LOGIN_NONE_PWD = 3, LOGIN_WRONG_PWD = -1, LOGIN_ID_EMPTY = -2, LOGIN_ID_EXIST = -3, LOGIN_DUPLICATE = -4;
	const int MODE_NEW_ACCOUNT = 1, MODE_LOGIN_ALREADY = 2;

	partial void InitTitle()
	{
		receive.VersionAsk = VersionAsk;
		receive.Login = Login;
		receive.RequestChangeNickname = RequestChangeNickname;
		receive.RequestSetNewPassword = RequestSetNewPassword;
		receive.RequestNoticeData = RequestNoticeData;
	}

	bool VersionAsk(HostID remote, RmiContext rmiContext)
	{
		send.VersionReq(remote, RmiContext.ReliableSend, data.version);
		return true;
	}

	/// <summary>
	/// Mode 1 creates the account; mode 0 logs in with the password; mode 2 is a device that logged
	/// in to the account before and keeps no password, so the password isn't asked again.
	/// </summary>
	bool Login(HostID remote, RmiContext rmiContext, string id, string pwd, int mode)
	{
		int result = LoginResult(id, pwd, mode);
		Log("login " + id + " mode " + mode + ": " + result);
		send.LoginResult(remote, RmiContext.ReliableSend, result);
		if (result == LOGIN_OK || result == LOGIN_NONE_PWD)
		{
			User user = users[id];
			user.host = remote;
			sessions[remote] = user;
			send.UserInfo(remote, RmiContext.ReliableSend, user.data);
		}
		return true;
	}

	int LoginResult(string id, string pwd, int mode)
	{
		User user;
		users.TryGetValue(id, out user);
		if (mode == MODE_NEW_ACCOUNT)
		{
			if (user != null)
				return LOGIN_ID_EXIST;
			user = new User();
			user.id = id;
			user.password = string.IsNullOrEmpty(pwd) ? null : pwd;
			user.data = NewUserData(id);
			users[id] = user;
			return LOGIN_OK;
		}
		if (user == null)
			return LOGIN_ID_EMPTY;
		if (user.host != HostID.HostID_None && sessions.ContainsKey(user.host))
			return LOGIN_DUPLICATE;
		if (user.password == null)
			return LOGIN_NONE_PWD;
		return mode == MODE_LOGIN_ALREADY || user.password == pwd ? LOGIN_OK : LOGIN_WRONG_PWD;
	}

	/// <summary>
	/// A new account: data.json's starting values, no nickname, the tutorial not cleared.
	/// </summary>
	Defined.ServerData NewUserData(string id)
	{
		Defined.ServerData start = data.newUser;
		Defined.ServerData user = new Defined.ServerData();
		user.nickname = string.Empty;
		user.name = id;
		user.gold = start.gold;
		user.cash = start.cash;
		user.oil = start.oil;
		user.oilMax = start.oilMax;
		user.oilAddSec = start.oilAddSec;
		user.lastTank = start.lastTank;
		user.rank = start.rank;
		user.tankRank = start.tankRank;
		user.maps.AddRange(start.maps);
		user.metal.copper = start.metal.copper;
		user.metal.iron = start.metal.iron;
		user.metal.aluminium = start.metal.aluminium;
		user.metal.titanium = start.metal.titanium;
		foreach (Defined.TankInfo tank in start.tanks)
		{
			Defined.TankInfo own = new Defined.TankInfo();
			own.Set(tank);
			own.reinforces = new System.Collections.Generic.List<Defined.TankReinforce>(tank.reinforces);
			user.tanks.Add(own);
		}
		return user;
	}

	bool RequestChangeNickname(HostID remote, RmiContext rmiContext, string nickname)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		user.data.nickname = nickname;
		send.UpdateNickname(remote, RmiContext.ReliableSend, nickname);
		return true;
	}

	bool RequestSetNewPassword(HostID remote, RmiContext rmiContext, string password)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		user.password = password;
		send.UpdateSetNewPassword(remote, RmiContext.ReliableSend, 1);
		return true;
	}

	bool RequestNoticeData(HostID remote, RmiContext rmiContext)
	{
		send.UpdateNoticeData(remote, RmiContext.ReliableSend, data.notices);
		return true;
	}
}
