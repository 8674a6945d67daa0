/*
 * Tests matchmaking, the waiting room and invites with two players: the game's own client, driven
 * through FactoryUICommand and Server.instance, and a RoomClient logged in over its own connection
 * as the second account. RoomClient writes each message it gets as a text line in events, which
 * the tests search; its connection is framed only inside Until or its own WaitFor, so its handlers
 * run on the test thread between game frames. Room state is read both on the client
 * (Server.instance's members) and on the in-process server (game.server.rooms).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;
using UnityEngine;
using Xunit;

/// <summary>
/// A second player for the room: logs in and writes down what the server and the room's peers
/// tell it, one line an event; it answers ping echoes and keeps the room's chat like Server.cs.
/// </summary>
internal class RoomClient : RawClient
{
	/// <summary>
	/// One line per message or P2P join, in the order they were handled.
	/// </summary>
	public List<string> events = new List<string>();
	/// <summary>
	/// Set from the last RoomInfo; Room turns it into the host id that chat is sent to.
	/// </summary>
	public int roomID;
	public List<Defined.FriendInfo> friends = new List<Defined.FriendInfo>();
	public List<Defined.InviteInfo> invites = new List<Defined.InviteInfo>();
	public C2C.Proxy p2pSend = new C2C.Proxy();
	public C2C.Stub p2pReceive = new C2C.Stub();

	public RoomClient(int port, string id, string password) : base(port)
	{
		net.AttachProxy(p2pSend);
		net.AttachStub(p2pReceive);
		// A join of this client or another member to the room's P2P group, recorded by the
		// member's host id.
		net.P2PMemberJoinHandler = (member, group, count, field) => events.Add("join " + (int)member);
		receive.CancelMatching = (r, c, reason) => Add("CancelMatching " + reason);
		// Keeps the room id for Room; leader, map, mode and invite flag go into the line the tests
		// match.
		receive.RoomInfo = (r, c, room, leader, maxPoint, map, aiRank, mode, isInvite) =>
		{
			roomID = room;
			return Add("RoomInfo leader " + leader + " map " + map + " mode " + mode + " invite " + isInvite);
		};
		receive.LeaveRoom = (r, c) => Add("LeaveRoom");
		receive.Ready = (r, c, host) => Add("Ready " + host);
		receive.ChangeRoomMap = (r, c, map) => Add("ChangeRoomMap " + map);
		// The type is cast to AICommand so the line shows its name, e.g. "UpdateAIPlayer 2
		// AC_DELETE".
		receive.UpdateAIPlayer = (r, c, slot, type) => Add("UpdateAIPlayer " + slot + " " + (Defined.AICommand)type);
		receive.StartMatch = (r, c, map) => Add("StartMatch " + map);
		receive.SendInviteMessage = (r, c, inviter, room) => Add("SendInviteMessage " + inviter + " " + room);
		receive.UpdateFriendInfo = (r, c, data) => { friends = data.infos; return Add("UpdateFriendInfo"); };
		receive.UpdateInviteRoomInfo = (r, c, data) => { invites = data.infos; return Add("UpdateInviteRoomInfo"); };
		// Sends the count back to the sender; this answer is what gives the player's side this
		// member's ping.
		p2pReceive.EchoReq = (r, c, count) => p2pSend.EchoAsk(r, RmiContext.ReliableSend, count);
		p2pReceive.SendChatMessage = (r, c, message) => Add("chat " + (int)r + " " + message);
		// Logs in last, after every handler is attached, and blocks until the login result
		// arrives.
		send.Login(HostID.HostID_Server, RmiContext.ReliableSend, id, password, 0);
		WaitFor(() => loginResult.HasValue);
	}

	/// <summary>
	/// Returns true so the handlers it ends report the message as handled.
	/// </summary>
	bool Add(string e)
	{
		events.Add(e);
		return true;
	}

	public HostID Host { get { return net.LocalHostID; } }

	/// <summary>
	/// The room id as a HostID, the target for chat to the whole room.
	/// </summary>
	public HostID Room { get { return (HostID)roomID; } }
}

/// <summary>
/// Matchmaking and the waiting room: the player in the factory and a second one (RoomClient)
/// against the in-process server.
/// </summary>
public class RoomTest
{
	/// <summary>
	/// The veteran and the rival are friends both ways (the invites' data).
	/// </summary>
	static FactoryUICommand ToFactory(Game game)
	{
		// Both friend lists are set on the server before the factory is entered, so the client
		// gets them with the account.
		Befriend(game, "veteran@example.com", "Rival");
		Befriend(game, "rival@example.com", "Veteran");
		return game.ToFactory();
	}

	static void Befriend(Game game, string id, string nickname)
	{
		Defined.ServerData data = game.server.users[id].data;
		// Adds only when missing, so repeated calls don't duplicate the friend.
		if (!data.friends.Exists(f => f.nickname == nickname))
			data.friends.Add(new Defined.FriendInfo { guid = Guid.NewGuid(), nickname = nickname, profileCardType = -1 });
	}

	/// <summary>
	/// Frames of the game, each also delivering what reached the other player.
	/// </summary>
	static void Until(Game game, RoomClient other, Func<bool> condition, string what)
	{
		// Frames the other client's connection before each check, so its events and the game's
		// frames advance together.
		game.RunUntil(() => { other.net.FrameMove(); return condition(); }, what);
	}

	static Server.RoomMember Member(RoomClient other)
	{
		// Null until the player's client knows of the member.
		return Server.instance.GetMember(other.Host);
	}

	/// <summary>
	/// The player makes a free-for-all room; the other one's matching joins it.
	/// </summary>
	static RoomClient BothInRoom(Game game, FactoryUICommand factory)
	{
		factory.OnMatch((int)Server.PlayType.PT_FreeForAll8);
		// With no room of this mode waiting, the match makes one that holds only the player.
		game.RunUntil(() => Server.instance.IsRoom() && Server.instance.roomMembers.Count == 1, "the room");
		RoomClient other = new RoomClient(game.server.Port, "rival@example.com", "rival");
		// The same play type lets the rival's match find the player's room; 10001 is its tank.
		other.send.RequestMatch(HostID.HostID_Server, RmiContext.ReliableSend, 10001, (int)Server.PlayType.PT_FreeForAll8, false);
		Until(game, other, () => Member(other) != null && Member(other).name == "Rival", "the second member");
		return other;
	}

	[Fact]
	public void AMatchFindsTheRoomOfItsModeAndEveryoneSeesEveryone()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = ToFactory(game);
			RoomClient other = BothInRoom(game, factory);
			Server server = Server.instance;
			GameServer.Room room = game.server.rooms[server.roomHostID];
			Assert.Equal(server.playerHostID, server.leaderHostID);
			Assert.Equal(Server.PlayType.PT_FreeForAll8, server.currentPlayType);
			Assert.True(factory.ui.room.panel.gameObject.activeSelf);
			// A new room starts on map 1 with AI rank G.
			Assert.Equal("1. Grassland", factory.ui.room.map.text);
			Assert.Equal("G", factory.ui.room.aiRank.text);

			// Identifiers: free for all gives each slot its own alliance (tens digit).
			Assert.Equal(10, server.GetMember(server.playerHostID).identifier);
			// The tens digit is the alliance and the units digit the slot: slot 0 gives 10, slot 1
			// gives 21, and an AI at slot 2 later gives 32.
			Assert.Equal(21, Member(other).identifier);
			Assert.Equal(10001, Member(other).tank.type);
			Assert.Null(Member(other).card);
			// The rival's account has no card and skill 70002.
			Assert.Equal(70002, Member(other).skillIndex);
			Assert.Equal(room.id, other.Room);
			Assert.Contains("RoomInfo leader " + (int)server.playerHostID + " map 1 mode 1 invite False", other.events);
			// Both joins to the P2P group must reach the rival before the player's room rows are
			// checked.
			other.WaitFor(() => other.events.Contains("join " + (int)other.Host) && other.events.Contains("join " + (int)server.playerHostID));
			Until(game, other, () => factory.ui.room.members.lines.Count == 2, "the room's rows");
			Assert.StartsWith((int)server.playerHostID + " Veteran (Leader) Waiting", factory.ui.room.members.lines[0]);

			// Cancelling takes the match back; the room shrinks.
			other.send.CancelMatch(HostID.HostID_Server, RmiContext.ReliableSend);
			// The rival is told CancelMatching with reason 0 and LeaveRoom, and both the client
			// and the server's room are back to the player alone.
			Until(game, other, () => other.events.Contains("CancelMatching 0") && server.roomMembers.Count == 1, "the cancel");
			Assert.Contains("LeaveRoom", other.events);
			Assert.Single(room.members);
			other.Dispose();
		}
	}

	[Fact]
	public void TheRoomReadiesChangesChatsBansAndPassesTheLead()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = ToFactory(game);
			RoomClient other = BothInRoom(game, factory);
			Server server = Server.instance;
			HostID me = server.playerHostID;
			game.RunUntil(() => ServerData.instance.roomTimer > 0, "the room timer");

			other.send.RequestReady(HostID.HostID_Server, RmiContext.ReliableSend);
			// Ready is checked on the player's copy of the member.
			Until(game, other, () => Member(other).state == Server.PlayState.PS_READY, "ready");
			server.ChangeGameMap(3);
			server.ChangeAIRank((int)Defined.TankRank.E);
			Until(game, other, () => factory.ui.room.aiRank.text == "E" && other.events.Contains("ChangeRoomMap 3"), "map and rank");
			Assert.Equal("3. Fortress", factory.ui.room.map.text);

			// AI: slot 2 has alliance 3 in free for all, and a tank of the room's rank. A friend
			// invited to slot 3 is no AI.
			server.RequestInviteFriendPlayer(3);
			server.RequestAddAIPlayer(2);
			Until(game, other, () => server.GetAIBySlot(2) != null && server.GetAIBySlot(2).info != null, "the AI");
			Assert.Null(server.GetAIBySlot(3));
			Assert.Equal(32, server.GetAIBySlot(2).identifier);
			// Rank E gives the AI tank 10004.
			Assert.Equal(10004, server.GetAIBySlot(2).info.type);
			server.RequestDeleteAIPlayer(2);
			Until(game, other, () => server.GetAIBySlot(2) == null && other.events.Contains("UpdateAIPlayer 2 AC_DELETE"), "the AI's going");

			// Chat both ways, and the other's echo gives its ping.
			server.P2PSendChatMessage("hello");
			// Sent to the room's id, the rival's chat goes through the P2P group.
			other.p2pSend.SendChatMessage(other.Room, RmiContext.ReliableSend, "hi");
			Until(game, other, () => ServerData.instance.roomChat.ContainsKey(me) && ServerData.instance.roomChat.ContainsKey(other.Host) && other.events.Contains("chat " + (int)me + " hello"), "the chat");
			Assert.Equal("hello", ServerData.instance.roomChat[me].msg);
			Until(game, other, () => Member(other).pingDelay > 0, "the ping");
			Until(game, other, () => factory.ui.room.chat.lines.Contains("Rival: hi"), "the chat rows");

			// Banned, the other one's matching gets a room of its own.
			factory.OnBan((int)other.Host);
			// The ban takes the rival out of the room; its new match must then make a second room,
			// seen as a second RoomInfo with another room id.
			Until(game, other, () => other.events.Contains("LeaveRoom") && server.roomMembers.Count == 1, "the ban");
			other.send.RequestMatch(HostID.HostID_Server, RmiContext.ReliableSend, 10001, (int)Server.PlayType.PT_FreeForAll8, false);
			other.WaitFor(() => other.events.Count(e => e.StartsWith("RoomInfo")) == 2);
			Assert.NotEqual(server.roomHostID, other.Room);

			// The player joins that room; its leader leaves and the lead passes.
			server.LeaveRoom();
			// Leaving clears the room and hides its panel, so the next match can join the rival's
			// room as a member, not its leader.
			game.RunUntil(() => !server.IsRoom() && !factory.ui.room.panel.gameObject.activeSelf, "leaving");
			factory.OnMatch((int)Server.PlayType.PT_FreeForAll8);
			Until(game, other, () => server.roomHostID == other.Room && server.roomMembers.Count == 2, "the other room");
			Assert.False(server.IsLeader());
			other.send.LeaveRoom(HostID.HostID_Server, RmiContext.ReliableSend);
			// When the rival leaves, the lead passes to the only member left, both on the client
			// and in the server's room.
			Until(game, other, () => server.IsLeader() && server.roomMembers.Count == 1, "the new leader");
			Assert.Equal(me, game.server.rooms[server.roomHostID].leader);
			other.Dispose();
		}
	}

	[Fact]
	public void TheLeaderInvitesAFriendFromThePopup()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = ToFactory(game);
			RoomClient other = new RoomClient(game.server.Port, "rival@example.com", "rival");
			// A team room of four is created directly rather than matched.
			factory.OnCreateRoom((int)Server.PlayType.PT_Team4);
			game.RunUntil(() => Server.instance.IsRoom(), "the room");

			// The friend info reply opens the invite popup.
			Server.instance.RequestUpdateFriendInfo();
			game.RunUntil(() => factory.ui.invite.panel.gameObject.activeSelf, "the invite popup");
			// The popup lists friends in rows of several items, so the rival's item is found by
			// nickname wherever it sits.
			UIInterfaceFactoryPlayerInviteItem row = factory.ui.invite.list.rows.First(r => r.items.Any(i => i.info != null && i.info.nickname == "Rival"));
			UIInterfaceFactoryPlayerInviteItem.Item rival = row.items.First(i => i.info.nickname == "Rival");
			Assert.Equal("Rival", rival.nickname.text);
			// Selecting the rival closes the popup and sends the invite, which reaches the rival
			// with the inviter's nickname and the room id.
			row.OnSelect(rival.widget);
			Assert.False(factory.ui.invite.panel.gameObject.activeSelf);
			other.WaitFor(() => other.events.Contains("SendInviteMessage Veteran " + (int)Server.instance.roomHostID));

			other.send.RequestInviteRoomInfo(HostID.HostID_Server, RmiContext.ReliableSend);
			other.WaitFor(() => other.events.Contains("UpdateInviteRoomInfo"));
			Assert.Equal((int)Server.instance.roomHostID, other.invites.Single().roomID);
			// Accepting joins with tank 10001; the RoomInfo the rival then gets has mode 2 and the
			// invite flag True.
			other.send.AcceptInvite(HostID.HostID_Server, RmiContext.ReliableSend, other.invites[0].roomID, 10001);
			Until(game, other, () => Member(other) != null && Member(other).identifier != 0 && other.events.Exists(e => e.StartsWith("RoomInfo")), "the friend in the room");
			Assert.Contains("RoomInfo leader " + (int)Server.instance.playerHostID + " map 1 mode 2 invite True", other.events);
			// Team: odd slots are red (2).
			Assert.Equal(21, Member(other).identifier);
			other.Dispose();
		}
	}

	[Fact]
	public void AnInviteOpensTheRoomOrSaysItIsGone()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = ToFactory(game);
			RoomClient other = new RoomClient(game.server.Port, "rival@example.com", "rival");
			Func<HostID> invite = () =>
			{
				// The rival makes its own team room with the last argument set, then invites the
				// veteran from a fresh friend list.
				other.send.RequestMatch(HostID.HostID_Server, RmiContext.ReliableSend, 10001, (int)Server.PlayType.PT_Team4, true);
				// Cleared so the wait below sees only the new reply.
				other.friends.Clear();
				other.send.RequestUpdateFriendInfo(HostID.HostID_Server, RmiContext.ReliableSend);
				other.WaitFor(() => other.friends.Exists(f => f.nickname == "Veteran"));
				other.send.RequestPlayerInvite(HostID.HostID_Server, RmiContext.ReliableSend, other.friends.Find(f => f.nickname == "Veteran").guid);
				// Reset so the wait sees this invite arrive, not an earlier one.
				ServerData.instance.isNewInviteGame = false;
				Until(game, other, () => ServerData.instance.isNewInviteGame, "the invite");
				factory.OpenInviteRooms();
				game.RunUntil(() => factory.ui.inviteRooms.list.lines.Count == 1, "the invite list");
				return other.Room;
			};

			// The room went before the invite was taken.
			HostID room = invite();
			Assert.Equal("Rival (" + (int)room + ")", factory.ui.inviteRooms.list.lines[0]);
			// The room is gone before the invite is taken, so accepting shows the message, drops
			// the invite and leaves the player outside any room.
			other.send.LeaveRoom(HostID.HostID_Server, RmiContext.ReliableSend);
			other.WaitFor(() => other.events.Contains("LeaveRoom"));
			factory.OnAcceptInvite(0);
			game.RunUntil(() => CharacterMessageBox.IsActive(), "the message");
			Assert.Equal("That room no longer exists.", CharacterMessageBox.instance.message.text);
			Assert.Empty(ServerData.instance.invites);
			Assert.False(Server.instance.IsRoom());
			CharacterMessageBox.instance.Inactive();

			// A room that waits: accepted, the lobby opens.
			room = invite();
			// A second invite to a room that still waits: accepting joins it with both members,
			// closes the invite list and opens the room panel.
			factory.OnAcceptInvite(0);
			Until(game, other, () => Server.instance.IsRoom() && Server.instance.roomMembers.Count == 2, "the invited room");
			Assert.Equal(room, Server.instance.roomHostID);
			Assert.False(factory.ui.inviteRooms.panel.gameObject.activeSelf);
			Assert.True(factory.ui.room.panel.gameObject.activeSelf);
			other.Dispose();
		}
	}

	[Fact]
	public void TheLeaderStartsOnceTheOthersAreReady()
	{
		using (Game game = new Game())
		{
			FactoryUICommand factory = ToFactory(game);
			RoomClient other = BothInRoom(game, factory);
			Server server = Server.instance;
			GameServer.Room room = game.server.rooms[server.roomHostID];

			// Not yet: the other one isn't ready (the map change after it shows it was answered).
			server.RequestAutoStart();
			server.ChangeGameMap(2);
			// Once the map is 2, the start request has been answered, and the room must not be
			// playing.
			Until(game, other, () => server.mapIndex == 2, "the map");
			Assert.False(room.playing);

			other.send.RequestReady(HostID.HostID_Server, RmiContext.ReliableSend);
			Until(game, other, () => Member(other).state == Server.PlayState.PS_READY, "ready");
			// Each has its account's skill: the veteran's bash is the player's own.
			Assert.Equal(70001, ServerData.instance.selectSkill);
			// With the rival ready, the start loads map2 on both sides.
			server.RequestAutoStart();
			Until(game, other, () => other.events.Contains("StartMatch map2") && game.log.ToString().Contains("Load scene : map2"), "the start");
			// Skills chosen after the start still reach the server's room and the player's client.
			other.send.SelectSkill(HostID.HostID_Server, RmiContext.ReliableSend, 70003);
			Until(game, other, () => room.Member(server.playerHostID).skill == 70001 && room.Member(other.Host).skill == 70003, "the skills");
			Until(game, other, () => Member(other).skillIndex == 70003, "the skills on the client");
			Assert.True(room.playing);
			Assert.Equal(Server.MatchState.MS_PLAY, server.matchState);

			// Both loaded: the free-for-all's clock counts the match's time down.
			other.send.RequestLoadComplete(HostID.HostID_Server, RmiContext.ReliableSend);
			// Play begins only after the rival reports its load too.
			Until(game, other, () => GameMode.instance != null && GameMode.instance.isPlaying, "the play");
			Host.Run(1);
			// One second in, the timer text must read mm:ss with minutes from 00 to 05.
			Assert.Matches("^0[0-5]:[0-5][0-9]$", GameMode.instance.ui.state.timer.text);
			other.Dispose();
		}
	}

	[Fact]
	public void CancellingWhenNotMatchingIsNotAsked()
	{
		using (Game game = new Game())
		{
			ToFactory(game);
			// No match is under way, so the call leaves the state at MS_INIT.
			Server.instance.CancelMatch();
			Assert.Equal(Server.MatchState.MS_INIT, Server.instance.matchState);
		}
	}
}
