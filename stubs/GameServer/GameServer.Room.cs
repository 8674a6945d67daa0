// Stand-in for the game's server (plain): matchmaking and the waiting room: rooms as P2P groups,
// members, AI slots, ready states, map and AI rank, ban, leave, invites and the start of a match.
using System;
using System.Collections.Generic;
using Nettention.Proud;

public partial class GameServer
{
	// CancelMatching's reasons (the client doesn't read them).
	const int CANCEL_BY_USER = 0, CANCEL_NOT_MATCHING = 1, CANCEL_NO_TANK = 2, CANCEL_NO_ROOM = 3;

	/// <summary>
	/// A mode's room (data.json "roomModes", by Server.PlayType): players, slots for players and AI
	/// tanks together, and the points that win.
	/// </summary>
	public class RoomMode
	{
		public int members;
		public int slots;
		public int maxPoint;
	}

	/// <summary>
	/// A player in a room. The slot (0 the first) gives the identifier: alliance * 10 + slot.
	/// </summary>
	public class RoomMember
	{
		public HostID host;
		public User user;
		public Defined.TankInfo tank;
		public Defined.CardInfo card;
		public int slot;
		public int identifier;
		// The active skill (SelectSkill), its user's until one is chosen.
		public int skill;
		public bool ready;
	}

	/// <summary>
	/// An AI tank in a room's slot (1 the first).
	/// </summary>
	public class RoomAI
	{
		public int slot;
		public int identifier;
		public Defined.AIInfo info;
	}

	/// <summary>
	/// A waiting room, then its match: the P2P group of its members (id is the group's HostID).
	/// </summary>
	public class Room
	{
		public HostID id;
		public HostID leader;
		public Server.PlayType mode;
		public int maxPoint;
		public int map;
		public int aiRank;
		public int maxMembers;
		public int slots;
		// Made with isCreateRoom: only invites join it.
		public bool isPrivate;
		// StartMatch was sent; the match clears it when the room waits again.
		public bool playing;
		public List<RoomMember> members = new List<RoomMember>();
		public List<RoomAI> ais = new List<RoomAI>();
		// Players the leader banned; matching doesn't bring them back.
		public HashSet<User> banned = new HashSet<User>();

		public RoomMember Member(HostID host)
		{
			return members.Find(m => m.host == host);
		}

		public RoomAI AI(int slot)
		{
			return ais.Find(a => a.slot == slot);
		}

		public bool IsSlotFree(int slot)
		{
			return slot >= 0 && slot < slots && !members.Exists(m => m.slot == slot) && AI(slot) == null;
		}

		public bool HasRoom()
		{
			return !playing && members.Count < maxMembers && members.Count + ais.Count < slots;
		}

		/// <summary>
		/// Team: even slots blue (1), odd red (2); campaign and raid: all blue; single and free for
		/// all: each slot its own alliance.
		/// </summary>
		public int Identifier(int slot)
		{
			int alliance;
			switch (mode)
			{
			case Server.PlayType.PT_Team4: alliance = slot % 2 + 1; break;
			case Server.PlayType.PT_Campain:
			case Server.PlayType.PT_RAID: alliance = 1; break;
			default: alliance = slot + 1; break;
			}
			return alliance * 10 + slot;
		}
	}

	public Dictionary<HostID, Room> rooms = new Dictionary<HostID, Room>();
	// The rooms each account is invited to.
	public Dictionary<User, List<Defined.InviteInfo>> invites = new Dictionary<User, List<Defined.InviteInfo>>();

	partial void InitRoom()
	{
		receive.RequestMatch = RequestMatch;
		receive.CancelMatch = CancelMatch;
		receive.RequestReady = RequestReady;
		receive.CancelReady = CancelReady;
		receive.LeaveRoom = LeaveRoom;
		receive.RequestChangeRoomMap = RequestChangeRoomMap;
		receive.RequestChangeRoomAIRank = RequestChangeRoomAIRank;
		receive.RequestAddAI = RequestAddAI;
		receive.RequestDeleteAI = RequestDeleteAI;
		receive.RequestBanPlayer = RequestBanPlayer;
		receive.RequestAutoStart = RequestAutoStart;
		receive.SelectSkill = SelectSkill;
		receive.RequestUpdateFriendInfo = RequestUpdateFriendInfo;
		receive.RequestPlayerInvite = RequestPlayerInvite;
		receive.RequestInviteRoomInfo = RequestInviteRoomInfo;
		receive.AcceptInvite = AcceptInvite;
	}

	/// <summary>
	/// The room that player is in, or null.
	/// </summary>
	public Room RoomOf(HostID client)
	{
		foreach (Room room in rooms.Values)
			if (room.Member(client) != null)
				return room;
		return null;
	}

	/// <summary>
	/// The room that client leads, or null.
	/// </summary>
	Room LedRoom(HostID client)
	{
		Room room = RoomOf(client);
		return room != null && room.leader == client ? room : null;
	}

	/// <summary>
	/// Matching: a waiting public room of the mode with space, or a new one (always a new, private
	/// one with isCreateRoom).
	/// </summary>
	bool RequestMatch(HostID remote, RmiContext rmiContext, int tankType, int matchType, bool isCreateRoom)
	{
		User user = UserOf(remote);
		if (user == null || RoomOf(remote) != null)
			return true;
		send.Matching(remote, RmiContext.ReliableSend);
		Server.PlayType mode = (Server.PlayType)matchType;
		Defined.TankInfo tank = user.data.tanks.Find(t => t.type == tankType);
		RoomMode rules;
		if (tank == null || !data.roomModes.TryGetValue(mode, out rules))
		{
			Log("match refused to " + remote + ": tank " + tankType + ", mode " + mode);
			send.CancelMatching(remote, RmiContext.ReliableSend, tank == null ? CANCEL_NO_TANK : CANCEL_NO_ROOM);
			return true;
		}
		Room room = null;
		if (!isCreateRoom)
		{
			foreach (Room r in rooms.Values)
				if (r.mode == mode && !r.isPrivate && r.HasRoom() && !r.banned.Contains(user))
				{
					room = r;
					break;
				}
		}
		if (room == null)
			room = CreateRoom(user, mode, rules, isCreateRoom);
		if (room == null)
		{
			send.CancelMatching(remote, RmiContext.ReliableSend, CANCEL_NO_ROOM);
			return true;
		}
		JoinRoom(room, remote, user, tank, false);
		return true;
	}

	/// <summary>
	/// An empty room led by the one who makes it, on the first of its maps that has a scene; the
	/// AI rank is its tank's.
	/// </summary>
	Room CreateRoom(User user, Server.PlayType mode, RoomMode rules, bool isPrivate)
	{
		// Stage modes: a map of their stage (GameServer.Stage.cs).
		int map = user.data.maps.Find(m => data.mapScenes.ContainsKey(m) && StageMapFits(mode, m));
		if (map == 0)
			return null;
		Room room = new Room();
		room.id = net.CreateP2PGroup(new HostID[0]);
		room.leader = user.host;
		room.mode = mode;
		room.maxPoint = rules.maxPoint;
		room.maxMembers = rules.members;
		room.slots = rules.slots;
		room.map = map;
		room.aiRank = (int)TankRankOf(user.data.lastTank);
		room.isPrivate = isPrivate;
		rooms[room.id] = room;
		Log("room " + room.id + " (" + mode + ") made by " + user.host);
		return room;
	}

	Defined.TankRank TankRankOf(int type)
	{
		TankTable.Item item = data.dataSet.tanks.Find(t => t.index == type);
		return item != null ? item.rank : Defined.TankRank.A;
	}

	/// <summary>
	/// RoomInfo, then the P2P group (every member told of every member), then who is who: each
	/// member's tank, card and identifier, the skills, the AI slots and who is ready.
	/// </summary>
	void JoinRoom(Room room, HostID remote, User user, Defined.TankInfo tank, bool isInvite)
	{
		RoomMember member = new RoomMember();
		member.host = remote;
		member.user = user;
		member.tank = tank;
		member.card = user.data.cards.Find(c => c.guid == tank.crew) ?? new Defined.CardInfo();
		member.skill = user.skill != 0 ? user.skill : data.dataSet.activeSkill[0].index;
		// The first free slot (there is one: the room had space).
		while (!room.IsSlotFree(member.slot))
			member.slot++;
		member.identifier = room.Identifier(member.slot);
		room.members.Add(member);
		Log(remote + " joins room " + room.id + " in slot " + member.slot);

		send.RoomInfo(remote, RmiContext.ReliableSend, (int)room.id, (int)room.leader, room.maxPoint, room.map, room.aiRank, (int)room.mode, isInvite);
		net.JoinP2PGroup(remote, room.id);
		send.RoomMemberInfo(room.id, RmiContext.ReliableSend, (int)remote, user.data.nickname, member.tank, member.card);
		send.SetIdentifier(room.id, RmiContext.ReliableSend, (int)remote, member.identifier);
		foreach (RoomMember other in room.members)
		{
			if (other == member)
				continue;
			send.RoomMemberInfo(remote, RmiContext.ReliableSend, (int)other.host, other.user.data.nickname, other.tank, other.card);
			send.SetIdentifier(remote, RmiContext.ReliableSend, (int)other.host, other.identifier);
			if (other.ready)
				send.Ready(remote, RmiContext.ReliableSend, (int)other.host);
		}
		SendSkills(room);
		foreach (RoomAI ai in room.ais)
		{
			send.RoomAIInfo(remote, RmiContext.ReliableSend, ai.slot);
			send.UpdateAIIdentifier(remote, RmiContext.ReliableSend, ai.slot, ai.identifier);
			send.UpdateAIInfo(remote, RmiContext.ReliableSend, ai.slot, ai.info);
		}
		// A ready leader said all were ready; the newcomer isn't.
		RoomMember leader = room.Member(room.leader);
		if (leader.ready && leader != member)
		{
			leader.ready = false;
			send.CancelReady(room.id, RmiContext.ReliableSend, (int)leader.host);
		}
	}

	void SendSkills(Room room)
	{
		Defined.SkillInfo info = new Defined.SkillInfo();
		foreach (RoomMember m in room.members)
		{
			info.ids.Add(m.host);
			info.skills.Add(m.skill);
		}
		send.RoomMemberSkill(room.id, RmiContext.ReliableSend, info);
	}

	/// <summary>
	/// Takes a player out (told with LeaveRoom when tell): the group shrinks, an empty room goes with
	/// its match, a leader's leaving makes the next member leader (ChangeRoomInfo to the others).
	/// </summary>
	public void RemoveFromRoom(Room room, RoomMember member, bool tell)
	{
		room.members.Remove(member);
		net.LeaveP2PGroup(member.host, room.id);
		if (tell)
			send.LeaveRoom(member.host, RmiContext.ReliableSend);
		Log(member.host + " leaves room " + room.id);
		if (room.members.Count == 0)
		{
			net.DestroyP2PGroup(room.id);
			rooms.Remove(room.id);
			// A match of nobody ends with it.
			matches.Remove(room.id);
			stageRuns.Remove(room.id);
			Log("room " + room.id + " closed");
			return;
		}
		if (room.leader == member.host)
		{
			room.leader = room.members[0].host;
			send.ChangeRoomInfo(room.id, RmiContext.ReliableSend, (int)room.leader, room.maxPoint);
		}
	}

	/// <summary>
	/// Withdraws what matching gave while the room still waits; one who isn't matching is told so.
	/// </summary>
	bool CancelMatch(HostID remote, RmiContext rmiContext)
	{
		Room room = RoomOf(remote);
		if (room == null)
		{
			send.CancelMatching(remote, RmiContext.ReliableSend, CANCEL_NOT_MATCHING);
			return true;
		}
		if (room.playing)
		{
			Log("cancel match from " + remote + " refused: playing");
			return true;
		}
		RemoveFromRoom(room, room.Member(remote), true);
		send.CancelMatching(remote, RmiContext.ReliableSend, CANCEL_BY_USER);
		return true;
	}

	/// <summary>
	/// Ready for all to see; the leader only once every other member is.
	/// </summary>
	bool RequestReady(HostID remote, RmiContext rmiContext)
	{
		Room room = RoomOf(remote);
		if (room == null || room.playing)
			return true;
		RoomMember member = room.Member(remote);
		if (member.ready || (remote == room.leader && !OthersReady(room)))
			return true;
		member.ready = true;
		send.Ready(room.id, RmiContext.ReliableSend, (int)remote);
		return true;
	}

	/// <summary>
	/// Not ready any more; the others can't while the leader is ready.
	/// </summary>
	bool CancelReady(HostID remote, RmiContext rmiContext)
	{
		Room room = RoomOf(remote);
		if (room == null || room.playing)
			return true;
		RoomMember member = room.Member(remote);
		if (!member.ready || (remote != room.leader && room.Member(room.leader).ready))
			return true;
		member.ready = false;
		send.CancelReady(room.id, RmiContext.ReliableSend, (int)remote);
		return true;
	}

	bool OthersReady(Room room)
	{
		return room.members.TrueForAll(m => m.host == room.leader || m.ready);
	}

	bool LeaveRoom(HostID remote, RmiContext rmiContext)
	{
		Room room = RoomOf(remote);
		if (room != null)
			RemoveFromRoom(room, room.Member(remote), true);
		return true;
	}

	partial void OnUserLeave(HostID client, User user)
	{
		Room room = RoomOf(client);
		if (room != null)
			RemoveFromRoom(room, room.Member(client), false);
	}

	/// <summary>
	/// The leader's map: one of the data set's maps that has a scene.
	/// </summary>
	bool RequestChangeRoomMap(HostID remote, RmiContext rmiContext, int mapIndex)
	{
		Room room = LedRoom(remote);
		// Stage modes: a map of their stage (GameServer.Stage.cs).
		if (room == null || room.playing || !data.mapScenes.ContainsKey(mapIndex) || !data.dataSet.maps.Exists(m => m.index == mapIndex) || !StageMapFits(room.mode, mapIndex))
			return true;
		room.map = mapIndex;
		send.ChangeRoomMap(room.id, RmiContext.ReliableSend, mapIndex);
		return true;
	}

	/// <summary>
	/// The leader's AI rank; the AI tanks change to tanks of that rank.
	/// </summary>
	bool RequestChangeRoomAIRank(HostID remote, RmiContext rmiContext, int aiRank)
	{
		Room room = LedRoom(remote);
		if (room == null || room.playing || !Enum.IsDefined(typeof(Defined.TankRank), aiRank))
			return true;
		room.aiRank = aiRank;
		send.ChangeRoomAIRank(room.id, RmiContext.ReliableSend, aiRank);
		foreach (RoomAI ai in room.ais)
		{
			ai.info.type = AITank(room.aiRank);
			send.UpdateAIInfo(room.id, RmiContext.ReliableSend, ai.slot, ai.info);
		}
		return true;
	}

	/// <summary>
	/// The data set's tank nearest that rank (the first of the nearest).
	/// </summary>
	int AITank(int aiRank)
	{
		TankTable.Item best = null;
		foreach (TankTable.Item item in data.dataSet.tanks)
			if (best == null || Math.Abs((int)item.rank - aiRank) < Math.Abs((int)best.rank - aiRank))
				best = item;
		return best.index;
	}

	/// <summary>
	/// The leader fills a free slot (1 the first) with an AI tank of the room's rank.
	/// </summary>
	bool RequestAddAI(HostID remote, RmiContext rmiContext, int aiSlot)
	{
		Room room = LedRoom(remote);
		if (room == null || room.playing || aiSlot < 1 || !room.IsSlotFree(aiSlot))
			return true;
		RoomAI ai = new RoomAI();
		ai.slot = aiSlot;
		ai.identifier = room.Identifier(aiSlot);
		ai.info = new Defined.AIInfo();
		ai.info.type = AITank(room.aiRank);
		room.ais.Add(ai);
		send.UpdateAIPlayer(room.id, RmiContext.ReliableSend, aiSlot, (int)Defined.AICommand.AC_CREATE);
		send.UpdateAIIdentifier(room.id, RmiContext.ReliableSend, aiSlot, ai.identifier);
		send.UpdateAIInfo(room.id, RmiContext.ReliableSend, aiSlot, ai.info);
		return true;
	}

	bool RequestDeleteAI(HostID remote, RmiContext rmiContext, int aiSlot)
	{
		Room room = LedRoom(remote);
		RoomAI ai = room != null && !room.playing ? room.AI(aiSlot) : null;
		if (ai == null)
			return true;
		room.ais.Remove(ai);
		send.UpdateAIPlayer(room.id, RmiContext.ReliableSend, aiSlot, (int)Defined.AICommand.AC_DELETE);
		return true;
	}

	/// <summary>
	/// The leader sends another member out of the waiting room; matching won't bring it back.
	/// </summary>
	bool RequestBanPlayer(HostID remote, RmiContext rmiContext, int banID)
	{
		Room room = LedRoom(remote);
		RoomMember member = room != null && !room.playing ? room.Member((HostID)banID) : null;
		if (member == null || member.host == remote)
			return true;
		room.banned.Add(member.user);
		RemoveFromRoom(room, member, true);
		return true;
	}

	/// <summary>
	/// The leader starts once every other member is ready: StartMatch with the map's scene.
	/// </summary>
	bool RequestAutoStart(HostID remote, RmiContext rmiContext)
	{
		Room room = LedRoom(remote);
		if (room == null || room.playing || !OthersReady(room))
			return true;
		room.playing = true;
		foreach (RoomMember m in room.members)
			m.ready = false;
		Log("room " + room.id + " starts on " + data.mapScenes[room.map]);
		send.StartMatch(room.id, RmiContext.ReliableSend, data.mapScenes[room.map]);
		return true;
	}

	/// <summary>
	/// A member's active skill for the match; all members get everyone's.
	/// </summary>
	bool SelectSkill(HostID remote, RmiContext rmiContext, int skill)
	{
		Room room = RoomOf(remote);
		if (room == null || !data.dataSet.activeSkill.Exists(s => s.index == skill))
			return true;
		room.Member(remote).skill = skill;
		SendSkills(room);
		return true;
	}

	/// <summary>
	/// The leader's friends who aren't in the room, for the invite popup; a profile card the data
	/// set doesn't have is sent as none (-1), which the popup shows as the default picture.
	/// </summary>
	bool RequestUpdateFriendInfo(HostID remote, RmiContext rmiContext)
	{
		Room room = LedRoom(remote);
		if (room == null)
			return true;
		Defined.FriendData friends = new Defined.FriendData();
		foreach (Defined.FriendInfo friend in room.Member(remote).user.data.friends)
		{
			if (room.members.Exists(m => m.user.data.nickname == friend.nickname))
				continue;
			bool card = data.dataSet.cards.Exists(c => c.index == friend.profileCardType);
			friends.infos.Add(new Defined.FriendInfo { guid = friend.guid, nickname = friend.nickname, profileCardType = card ? friend.profileCardType : -1, profileCardRank = friend.profileCardRank });
		}
		send.UpdateFriendInfo(remote, RmiContext.ReliableSend, friends);
		return true;
	}

	/// <summary>
	/// The leader invites a friend to its waiting room: the invite is kept for the friend's
	/// account, and an online friend is told at once.
	/// </summary>
	bool RequestPlayerInvite(HostID remote, RmiContext rmiContext, Guid fID)
	{
		Room room = LedRoom(remote);
		if (room == null || room.playing)
			return true;
		User leader = room.Member(remote).user;
		Defined.FriendInfo friend = leader.data.friends.Find(f => f.guid == fID);
		User invited = friend != null ? AccountOf(friend.nickname) : null;
		if (invited == null)
		{
			Log("invite from " + remote + " to no account: " + fID);
			return true;
		}
		List<Defined.InviteInfo> list;
		if (!invites.TryGetValue(invited, out list))
			invites[invited] = list = new List<Defined.InviteInfo>();
		list.RemoveAll(i => i.roomID == (int)room.id);
		list.Add(new Defined.InviteInfo { roomID = (int)room.id, inviter = leader.data.nickname });
		room.banned.Remove(invited);
		if (invited.host != HostID.HostID_None && sessions.ContainsKey(invited.host))
			send.SendInviteMessage(invited.host, RmiContext.ReliableSend, leader.data.nickname, (int)room.id);
		return true;
	}

	/// <summary>
	/// The rooms this player is invited to that still wait.
	/// </summary>
	bool RequestInviteRoomInfo(HostID remote, RmiContext rmiContext)
	{
		User user = UserOf(remote);
		if (user == null)
			return true;
		Defined.InviteData info = new Defined.InviteData();
		List<Defined.InviteInfo> list;
		if (invites.TryGetValue(user, out list))
		{
			list.RemoveAll(i => !rooms.ContainsKey((HostID)i.roomID));
			info.infos.AddRange(list);
		}
		send.UpdateInviteRoomInfo(remote, RmiContext.ReliableSend, info);
		return true;
	}

	/// <summary>
	/// Joins the room of an invite with that tank, or FaildJoinInivteRoom when the room is gone,
	/// playing or full (the invite goes either way).
	/// </summary>
	bool AcceptInvite(HostID remote, RmiContext rmiContext, int roomID, int tankType)
	{
		User user = UserOf(remote);
		if (user == null || RoomOf(remote) != null)
			return true;
		List<Defined.InviteInfo> list;
		bool invited = invites.TryGetValue(user, out list) && list.RemoveAll(i => i.roomID == roomID) > 0;
		Room room;
		Defined.TankInfo tank = user.data.tanks.Find(t => t.type == tankType);
		if (!invited || tank == null || !rooms.TryGetValue((HostID)roomID, out room) || !room.HasRoom())
		{
			send.FaildJoinInivteRoom(remote, RmiContext.ReliableSend, roomID);
			return true;
		}
		JoinRoom(room, remote, user, tank, true);
		return true;
	}
}
