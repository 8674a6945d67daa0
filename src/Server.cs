/*
 * Holds one persistent Unity component that owns the Proud.Net client connection, sends
 * client-to-server and peer-to-peer requests, and turns incoming messages into state changes and
 * UI or gameplay calls. Four state fields drive it. Server state tracks connect, version check and
 * login. Match state tracks matchmaking and rooms. Play state tracks ready, load and play. Command
 * state allows one factory request at a time. Public Request and Active methods check those states
 * before calling a private Send or P2PSend wrapper. Incoming messages reach handlers that Start
 * registers, and they run inside the FrameMove call in Update, updating the states and the member
 * lists.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

public class Server : MonoBehaviour
{
	/// <summary>
	/// Result codes the server sends for join and login. ReceiveLoginResult treats RESULT_NONE_PWD
	/// (3) as a success that also asks the title screen to check the password. Each negative code
	/// sets the login-failed state with its own UI response.
	/// </summary>
	public enum Result
	{
		RESULT_OK			= 0,

		RESULT_NONE_PWD		= 3,
		RESULT_DB_FAILED	= -1,
		RESULT_ID_EMPTY		= -2,
		RESULT_ID_EXIST		= -3,

		REUSLT_LOGIN_DUPLICATE		= -4
	}

	/// <summary>
	/// Connection progress. The normal path is SS_INIT, SS_CONNECTING, SS_JOIN, SS_JOINOK,
	/// SS_VERSIONCHECKOK, SS_LOGIN, SS_LOGINOK, SS_COMPLETE. The failure values branch off at the
	/// matching step, and OnDisconnect sets SS_DISCONNECT.
	/// </summary>
	public enum ServerState
	{
		SS_NONE = 0,	// ?기값 => 사용?지?는 상태
		SS_INIT,		// 초기?된 상태
		SS_CONNECTING,	// ?결 중인 상태
		SS_JOIN,		// ?결 ?도 중인 상태
		SS_JOINOK,		// ?결 ?도 ?공
		SS_VERSIONCHECKOK,	// 버전 ?인 ?공
		SS_VERSIONCHECKFAILED, // 버전 ?인 ?패
		SS_LOGIN,       // 로그???청중
		SS_LOGINOK,     // 로그???청?공
		SS_LOGINFAILED, // 로그???청?패
		SS_COMPLETE,  // 로그???력?보 ?료
		SS_INFOFAILED,  // 로그???력?보 ?료 ?패
		SS_CONNECTFAILED,	// ?결 ?패
		SS_DISCONNECT,	// ?결 ?료
	}

	/// <summary>
	/// Matchmaking progress. RequestMatch moves MS_INIT to MS_MATCHING_REQ, ReceiveMatching gives
	/// MS_MATCHING, ReceiveRoomInfo gives MS_WAITINGROOM and ReceiveStartMatch gives MS_PLAY. The
	/// match result returns to MS_WAITINGROOM, and leaving or cancelling returns to MS_INIT.
	/// MS_NONE is only the value before Start runs.
	/// </summary>
	public enum MatchState
	{
		MS_NONE = 0,				// ?기값 => 매치?청 가?인 상태
		MS_INIT,                    // 매치?청 가?인 상태
        MS_MATCHING_REQ,            // 매치?청 ?는 상태
        MS_MATCHING,                // 매치???(?신 ? ?기열 ?는 매치공장 ?기열)
        MS_CANCELMATCHING_REQ,      // 매치????청 ?는 상태
        MS_WAITINGROOM,             // 매치?료?인방 ?기 중?인 상태
        MS_PLAY,                    // ?임 ?레???중?인 상태
	}

	/// <summary>
	/// Used both for the local player's playState and for each RoomMember.state. A room cycles
	/// PS_NONE, PS_READY, PS_LOAD, PS_LOADOK, PS_PLAY and drops back to PS_NONE when the match
	/// result arrives.
	/// </summary>
	public enum PlayState
	{
		PS_NONE = 0,				// ?기값 => ?기등? 상태
        PS_READY,                   // ?간???비 ?료 ?태
        PS_LOAD,                    // ?임 ?드 ?는 ?태
        PS_LOADOK,                  // ?임 ?드 ?료 ?태
        PS_PLAY,                    // ?임 ?레???태
	}

	/// <summary>
	/// CS_COMMAND marks a factory request still waiting for its server reply. While it is set,
	/// IsCommandAble is false and further factory requests are refused until an update or cancel
	/// handler writes CS_NONE again.
	/// </summary>
	public enum CommandState
	{
		CS_NONE = 0,
		CS_COMMAND,
	}

	/// <summary>
	/// Cast to int for the match request and cast back from the room's mode value in
	/// ReceiveRoomInfo. RequestMatch rejects PT_NONE, and ReceiveLeaveRoom restores it.
	/// </summary>
	public enum PlayType
	{
		PT_NONE = -1,
		PT_Single = 0,
		PT_FreeForAll8 = 1,
		PT_Team4 = 2,
		PT_Campain = 3,
		PT_RAID = 4,
	}

	/// <summary>
	/// One human player in the current P2P group, keyed by HostID in roomMembers. P2PMemberJoin
	/// creates it with only the host id. The room member info, identifier and skill messages fill
	/// in the rest later.
	/// </summary>
	public class RoomMember
	{
		public Defined.TankInfo	tank;

		public string           name = "User";
		public HostID           hostID;
		public PlayState        state;
		/// <summary>
		/// Estimated delay to this member in seconds, written by P2PReceiveEchoAsk from the echo
		/// round numbers.
		/// </summary>
		public float            pingDelay;

		/// <summary>
		/// Skill replayed when this member's ActiveSkill message arrives. This starting value stays
		/// until ReceiveRoomMemberSkill stores the server's choice.
		/// </summary>
		public int				skillIndex = 70001;

		/// <summary>
		/// In-game object identifier, set by ReceiveSetIdentifier. GetMember(int) searches by it,
		/// and ram, kill and target messages refer to objects by this number.
		/// </summary>
		public int				identifier;
		/// <summary>
		/// This class never assigns it. The P2P receive handlers call SendMessage on it to replay
		/// the member's movement, fire, hits and skills, and P2PMemberLeave broadcasts Dead to it.
		/// </summary>
		public ObjectState		objectState;
		public Defined.CardInfo	card;
		
	}

	/// <summary>
	/// An AI tank in the room, keyed by slot in aiMembers. ReceiveRoomAIInfo or an AC_CREATE
	/// command creates it with a name from Shared.GetAIName. Later messages give it its info and
	/// identifier.
	/// </summary>
	public class AIMember
	{
		public ObjectState objectState;

		public string           name = "AI";
		public int              identifier;
		public int              slot;

		public Defined.AIInfo	info;
	}

	/// <summary>
	/// The one live Server. It is set by Awake and read through the instance property.
	/// </summary>
	private static Server       s_instance = null;

	/// <summary>
	/// The client that Start creates. Connect, Disconnect and FrameMove all go through it, so
	/// public calls that reach it need Start to have run first.
	/// </summary>
	private NetClient           netClient = null;
    /// <summary>
    /// send and receive carry client-to-server RMI messages. p2pSend and p2pReceive carry the peer
    /// messages exchanged inside the room's group.
    /// </summary>
    private C2S.Proxy           send;
    private S2C.Stub            receive;
	private C2C.Proxy           p2pSend;
    private C2C.Stub            p2pReceive;
    private NetConnectionParam  netParam = null;

    /// <summary>
    /// Serialized so the live states are visible in the Unity inspector. Code in this class changes
    /// them through the properties below.
    /// </summary>
    [SerializeField]
    private ServerState         sState = ServerState.SS_NONE;
    [SerializeField]
    private MatchState          mState = MatchState.MS_NONE;
    [SerializeField]
    private PlayState           pState = PlayState.PS_NONE;
	[SerializeField]
    private CommandState        cState = CommandState.CS_NONE;

    /// <summary>
    /// Never assigned in this class. ReceiveResultVerify reads its productId to find the purchase
    /// to consume.
    /// </summary>
    public GooglePurchase purchase = null;

	/// <summary>
	/// Seconds between echo rounds. P2PReceiveEchoAsk also uses it as the length of one missed
	/// round when it turns round numbers into a delay.
	/// </summary>
	static private float        			S_PING_TIME = 1.0f;

	/// <summary>
	/// Keyed and ordered by HostID. The local host is added too when the library reports it, so one
	/// entry means the player is alone (IsRoomAlone) and the ping and receive paths skip the local
	/// id explicitly.
	/// </summary>
	public SortedList<HostID, RoomMember>   roomMembers = new SortedList<HostID, RoomMember>();
	/// <summary>
	/// AI members keyed by slot. GetAIBySlot reads it directly, and ReceiveLeaveRoom and
	/// OnDisconnect clear it.
	/// </summary>
	public SortedList<int, AIMember>   		aiMembers = new SortedList<int, AIMember>();

	public FastArray<int>					rewardAPC = new FastArray<int>();
	/// <summary>
	/// -1 until ReceiveDailyReward stores the value the server sends.
	/// </summary>
	public int								dailyRewardDate = -1;

    /// <summary>
    /// HostID of the room's P2P group. Active and AI messages are addressed to it. HostID_None
    /// means no room, and in that state Update sends no echo pings.
    /// </summary>
    private HostID                          roomID;
	/// <summary>
	/// Leader of the current room, from ReceiveRoomInfo and ReceiveChangeRoomInfo. IsLeader
	/// compares the local id with it to gate AI, ban, map and timer messages.
	/// </summary>
	private HostID							roomLeaderID = HostID.HostID_None;
    /// <summary>
    /// pingCount numbers the echo rounds. pingTime is the moment the latest round was sent, and
    /// nextPingTime is when the next one is due.
    /// </summary>
    private int                             pingCount;
    private float                           pingTime;
    private float                           nextPingTime;

	/// <summary>
	/// Match type of the pending or current room. RequestMatch and ReceiveRoomInfo set it, and
	/// ReceiveLeaveRoom resets it to PT_NONE.
	/// </summary>
	private PlayType						lastPlayType = PlayType.PT_NONE;

	/// <summary>
	/// Local host id that the library assigns after joining. IsLeader and the receive filters
	/// compare against it.
	/// </summary>
	public HostID playerHostID
    {
        get
        {
            if (null == netClient)
            {
                Debug.Log("netClient is null");
            }
            return netClient.LocalHostID;
        }
    }

	public HostID leaderHostID
    {
        get { return roomLeaderID; }
    }

    public HostID roomHostID
    {
        get { return roomID; }
    }

	/// <summary>
	/// Room point limit, set by ReceiveRoomInfo and ReceiveChangeRoomInfo.
	/// </summary>
	public int roomMaxPoint
    {
        get;
        private set;
    }

    /// <summary>
    /// Server clock in milliseconds as tracked by the client.
    /// </summary>
    public long time
    {
        get { return netClient.ServerTimeMs; }
    }

    /// <summary>
    /// Server time carried by the play-match message. It is set when PS_PLAY begins.
    /// </summary>
    public long startTime
    {
        get;
        private set;
    }

	/// <summary>
	/// Room settings, filled by ReceiveRoomInfo and changed by ReceiveChangeRoomAIRank and
	/// ReceiveUpdateGameMap. The leader asks for changes through ChangeAIRank and ChangeGameMap.
	/// </summary>
	public int aiRank;
	public int mapIndex;

	public ServerState serverState
    {
        get { return this.sState; }
        private set { this.sState = value; }
    }

	public MatchState matchState
    {
        get { return this.mState; }
        private set { this.mState = value; }
    }

	public PlayState playState
    {
        get { return this.pState; }
        private set { this.pState = value; }
    }

	public CommandState commandState
    {
        get { return this.cState; }
        private set { this.cState = value; }
    }

	/// <summary>
	/// Read-only view of lastPlayType.
	/// </summary>
	public PlayType currentPlayType
	{
		get { return lastPlayType; }
		private set {}
	}

	/// <summary>
	/// Lazy accessor. If no Server exists yet it makes a GameObject and adds the component.
	/// AddComponent runs Awake, which registers the new instance, so callers always get a Server.
	/// </summary>
	public static Server instance
    {
        get
        {
            if (null == s_instance)
            {
                GameObject go = new GameObject("Server");
                s_instance = go.AddComponent<Server>();
            }
            return s_instance;
        }
    }
	
	// Use this for initialization
	void Awake ()
    {
        // The first instance keeps the slot and survives scene loads. Any later one is destroyed,
        // so the connection and session state exist once.
        if (null == s_instance)
        {
            s_instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Debug.LogError("Server is singleton");
            Destroy(gameObject);
        }
	}

    void Start()
    {
        // Sets the starting states and builds the client, but nothing connects here.
        // RequestConnect must be called afterwards, and it relies on netClient and netParam made
        // below.
        serverState = ServerState.SS_INIT;
        matchState = MatchState.MS_INIT;

        roomID = HostID.HostID_None;

        // The first echo round is due one interval after start.
        nextPingTime = Time.time + S_PING_TIME;

        // 서버 지원?
        netClient = new NetClient();
        send = new C2S.Proxy();
        receive = new S2C.Stub();

        // Binds every S2C delegate to its Receive method. The stub is then attached so the client
        // can dispatch server messages to it.
        InitPacketReceive();

        netClient.AttachProxy(send);
        netClient.AttachStub(receive);

		// P2P지원?
		p2pSend = new C2C.Proxy();
		p2pReceive = new C2C.Stub();

		// Binds the peer message delegates before the peer stub is attached, in the same way as
		// the server stub.
		InitP2PReceive();

		netClient.AttachProxy(p2pSend);
		netClient.AttachStub(p2pReceive);

        // Proud.Net 지원 Delegate ?록
        netClient.JoinServerCompleteHandler = new NetClient.JoinServerCompleteDelegate(JoinServerComplete);
        netClient.LeaveServerHandler = new NetClient.LeaveServerDelegate(LeaveServer);
        netClient.P2PMemberJoinHandler = new NetClient.P2PMemberJoinDelegate(P2PMemberJoin);
        netClient.P2PMemberLeaveHandler = new NetClient.P2PMemberLeaveDelegate(P2PMemberLeave);        

        netClient.ErrorHandler = new NetCore.ErrorInfoDelegate(OnError);
        netClient.WarningHandler = new NetCore.ErrorInfoDelegate(OnWarning);
        netClient.InformationHandler = new NetCore.ErrorInfoDelegate(OnInformation);
        netClient.ExceptionHandler = new NetCore.ExceptionDelegate(OnException);

        netParam = new NetConnectionParam();
        // Protocol id handed to the library with the connection request; it has to agree with the
        // server's for the join to succeed. The address and port come from Shared.
        netParam.protocolVersion = new Guid("{0x415b171b,0x6159,0x4f4a,{0x84,0x9f,0x19,0x16,0x48,0x74,0x37,0xb9}}");
        netParam.serverIP = Shared.serverIP;
        netParam.serverPort = Shared.serverPort;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (null != netClient)
        {
            // FrameMove is where the library delivers queued events and RMI calls, so every
            // handler in this class runs here, inside Update on the main thread.
            netClient.FrameMove();
        }

        // A new echo round starts every S_PING_TIME seconds, but echoes go out only while in a
        // room. pingTime and nextPingTime still advance outside a room.
        if (Time.time >= nextPingTime)
        {
            pingTime = Time.time;    
            nextPingTime = pingTime + S_PING_TIME;

            if (HostID.HostID_None != roomID)
            {
                P2PMemberEcho();
            }
        }

	}

    void OnDestroy()
    {
        if (null != netClient)
        {
            // Closes the connection when the singleton is destroyed, for example on application
            // exit.
            netClient.Disconnect();
        }
    }
    #region 서버?
    /// <summary>
    /// Local cleanup shared by Disconnect and the library's leave callback. It returns the three
    /// session states to their idle values and drops the room and AI lists, so the next connection
    /// starts empty.
    /// </summary>
    void OnDisconnect()
    {
        serverState = ServerState.SS_DISCONNECT;
        matchState = MatchState.MS_INIT;
        playState = PlayState.PS_NONE;

        roomID = HostID.HostID_None;
        roomMembers.Clear();
		aiMembers.Clear();
        Debug.Log("OnDisconnect");
    }

    /// <summary>
    /// Library callback for the connect attempt. Success moves only to SS_JOIN. The game-level join
    /// reply then moves to SS_JOINOK in ReceiveJoinResult, and failure marks SS_CONNECTFAILED,
    /// which IsRequestConnectAble accepts for a retry.
    /// </summary>
    void JoinServerComplete(ErrorInfo info, ByteArray replyFromServer)
    {
        if (info.errorType == ErrorType.ErrorType_Ok)
        {
            serverState = ServerState.SS_JOIN;
            matchState = MatchState.MS_INIT;
            Debug.Log("Join server (HostID : " + netClient.LocalHostID + ")");
        }
        else
        {
            serverState = ServerState.SS_CONNECTFAILED;
            matchState = MatchState.MS_INIT;
            Debug.Log("Join server failed : " + ErrorInfo.TypeToString(info.errorType));
        }
    }

    void LeaveServer(ErrorInfo info)
    {
        OnDisconnect();
        Debug.Log("Leave server : " + ErrorInfo.TypeToString(info.errorType));
    }

    /// <summary>
    /// Called for each member the library reports in the group, the local host included.
    /// SortedList.Add throws if that HostID is already listed. For a remote member, this peer sends
    /// its own ready flag straight to the newcomer so the newcomer's list is right, and a leader
    /// also restarts the room timer for the group.
    /// </summary>
    void P2PMemberJoin(HostID memberHostID, HostID groupHostID, int memberCount, ByteArray customField)
    {
        Debug.Log("Member join : " + memberHostID + " (Group : " + groupHostID+ ")");

        
        RoomMember member = new RoomMember();
        member.hostID = memberHostID;

		
		roomMembers.Add(memberHostID, member);

        if (memberHostID != this.playerHostID)
        {
            P2PSendUpdateMemberState(memberHostID, PlayState.PS_READY == playState);
           	// The number sent here is not used by the receiving handler, which loads
           	// Shared.autoTimerCount instead. The call sends nothing unless this peer leads the
           	// room.
           	P2PSetRoomTimer(DateTime.UtcNow.Second);
        }
    }

    /// <summary>
    /// Tells the leaving member's tank object it died, then forgets the member. When at most one
    /// entry is left, the room timer is turned off with -1. The chat entry is removed even when the
    /// member was unknown.
    /// </summary>
    void P2PMemberLeave(HostID memberHostID, HostID groupHostID, int memberCount)
    {
        Debug.Log("Member leave : " + memberHostID + " (Group : " + groupHostID + ")");

		RoomMember member = GetMember(memberHostID);
		if(member != null)
		{
			if(member.objectState != null)
			{
                member.objectState.BroadcastMessage("Dead");
			}

	        roomMembers.Remove(memberHostID);
			
		}//if

        if (roomMembers.Count <= 1)
        {
            ServerData.instance.roomTimer = -1;
        }

        ServerData.instance.roomChat.Remove(memberHostID);
    }
    #endregion
    #region ?러

    /// <summary>
    /// The diagnostic callbacks below only write to the Unity log.
    /// </summary>
    void OnError(ErrorInfo errorInfo)
    {
        Debug.Log(errorInfo.ToString());
    }

    void OnWarning(ErrorInfo errorInfo)
    {
        Debug.Log(errorInfo.ToString());
    }

    void OnInformation(ErrorInfo errorInfo)
    {
        Debug.Log(errorInfo.ToString());
    }

    void OnException(HostID remoteID, Exception e)
    {
        Debug.Log(remoteID + " " + e.ToString());
    }
    #endregion

	#region ?틸리?Method
	/// <summary>
	/// Linear search by in-game identifier that returns the first match. It returns null when no
	/// member has that id, for example before ReceiveSetIdentifier has run for them.
	/// </summary>
	public RoomMember GetMember(int identifier)
	{
		foreach(RoomMember aMem in roomMembers.Values)
		{
			if(aMem.identifier == identifier)
				return aMem;
		}//foreach

		return null;
	}//

	/// <summary>
	/// Range with int arguments excludes its maximum, so the index falls between 0 and Count minus
	/// 1.
	/// </summary>
	public RoomMember GetRandomMember()
	{
		return roomMembers.Values[UnityEngine.Random.Range(0, roomMembers.Values.Count)];
	}

	public bool IsValidHostID(HostID hostID)
	{
		return roomMembers.ContainsKey(hostID);
	}

    /// <summary>
    /// Keyed lookup that returns null when the host is not in the room. The receive handlers use it
    /// to drop messages from unknown senders.
    /// </summary>
    public RoomMember GetMember(HostID hostID)
    {
        RoomMember member = null;

        if (roomMembers.TryGetValue(hostID, out member))
        {
            return member;
        }

        return null;
    }

	/// <summary>
	/// Searches the AIs by in-game identifier in slot order and returns null if none match.
	/// </summary>
	public AIMember GetAI(int identifier)
	{
		for(int i = 0; i<aiMembers.Count; i++)
		{
			if(aiMembers.Values[i].identifier == identifier)
			{
				return aiMembers.Values[i];
			}
		}//for

		return null;
	}

	/// <summary>
	/// Keyed by slot, and returns null for an empty slot. The AI receive handlers use it to ignore
	/// updates for slots this peer has not created.
	/// </summary>
	public AIMember GetAIBySlot(int slot)
	{
		AIMember slotAI;
		if(aiMembers.TryGetValue(slot, out slotAI))
		{
			return slotAI;
		}//if

		return null;
	}

    /// <summary>
    /// A new connect is allowed only from the idle or failed states. This stops a second Connect
    /// while one is in progress or established.
    /// </summary>
    public bool IsRequestConnectAble()
    {
        switch (serverState)
        {
            case ServerState.SS_CONNECTFAILED:
            case ServerState.SS_DISCONNECT:
            case ServerState.SS_INIT:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// True in every state from the library join up to user info. SS_CONNECTING is not included.
    /// Disconnect uses this to decide whether anything needs closing.
    /// </summary>
    public bool IsConnect()
    {
        switch (serverState)
        {
            case ServerState.SS_JOIN:
            case ServerState.SS_JOINOK:
            case ServerState.SS_VERSIONCHECKOK:
            case ServerState.SS_VERSIONCHECKFAILED:
            case ServerState.SS_LOGIN:
            case ServerState.SS_LOGINOK:
            case ServerState.SS_LOGINFAILED:
            case ServerState.SS_COMPLETE:
            case ServerState.SS_INFOFAILED:
                return true;
            default:
                return false;
        }
    }

	/// <summary>
	/// The client counts as joined only after the version check passes. RequestLogin requires this
	/// state for a first attempt.
	/// </summary>
	public bool IsJoin()
	{
		return (serverState == ServerState.SS_VERSIONCHECKOK);
	}

    public bool IsLogin()
    {
        return this.serverState == ServerState.SS_LOGINOK;
    }

    public bool IsLoginRetry()
    {
        return this.serverState == ServerState.SS_LOGINFAILED;
    }

    public bool IsComplete()
    {
        return this.serverState == ServerState.SS_COMPLETE;
    }

    /// <summary>
    /// Matching and factory commands share one rule: they are allowed only while no match or room
    /// is in progress.
    /// </summary>
    public bool IsRequestMatchAble()
    {
		return IsFactoryUseable();
    }

	public bool IsFactoryUseable()
	{
		return this.matchState == MatchState.MS_INIT;
	}

    public bool IsMatching()
    {
        return this.matchState == MatchState.MS_MATCHING;
    }

    /// <summary>
    /// True while waiting in a room or playing. Room-scoped requests such as leaving, chat and map
    /// changes need it.
    /// </summary>
    public bool IsRoom()
    {
        return (this.matchState == MatchState.MS_WAITINGROOM || this.matchState == MatchState.MS_PLAY);
    }

    /// <summary>
    /// Waiting and ready are told apart by the local play state inside MS_WAITINGROOM.
    /// </summary>
    public bool IsRoomWait()
    {
        return (this.matchState == MatchState.MS_WAITINGROOM && this.playState == PlayState.PS_NONE);
    }

    public bool IsRoomReady()
    {
        return (this.matchState == MatchState.MS_WAITINGROOM && this.playState == PlayState.PS_READY);
    }

    public bool IsLoadMap()
    {
        return (this.matchState == MatchState.MS_PLAY && this.playState == PlayState.PS_LOAD);
    }

    public bool IsPlaying()
    {
        return (this.matchState == MatchState.MS_PLAY  && this.playState == PlayState.PS_PLAY);
    }

    /// <summary>
    /// The HostID_None test stops a player with no id from matching a leader id that is still
    /// unset, since that is also HostID_None.
    /// </summary>
    public bool IsLeader()
    {
        return (HostID.HostID_None != this.playerHostID && this.playerHostID == this.leaderHostID);
    }

	public bool IsRoomAlone()
	{
		return (roomMembers.Count <= 1);
	}

    /// <summary>
    /// The room can start when it is waiting, has at least one member, and every member except the
    /// leader is ready. The leader's own state is not checked. Example: a leader and two others,
    /// one ready and one not, gives false.
    /// </summary>
    public bool IsPlayable()
    {
        if (this.matchState != MatchState.MS_WAITINGROOM)
        {
            return false;
        }

        if (roomMembers.Count <= 0)
        {
            return false;
        }

        foreach (RoomMember member in roomMembers.Values)
        {
            if (member.hostID != this.leaderHostID && member.state != PlayState.PS_READY)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// False when the leader is not in roomMembers or not ready.
    /// </summary>
    public bool IsLeaderReady()
    {
        RoomMember member = this.GetMember(leaderHostID);
        if (null != member && member.state == PlayState.PS_READY)
        {
            return true;
        }
        return false;
    }

	public bool IsCommandAble()
	{
		return (this.commandState == CommandState.CS_NONE);
	}
    #endregion

    /// <summary>
    /// Puts a failed or dropped connection back to SS_INIT and leaves every other state unchanged.
    /// </summary>
    public void StateInitialization()
    {
        if(this.serverState == ServerState.SS_CONNECTFAILED || this.serverState == ServerState.SS_DISCONNECT)
        {
            this.serverState = ServerState.SS_INIT;
        }
    }
	#region 서버?
    /// <summary>
    /// The state becomes SS_CONNECTING before Connect, so IsRequestConnectAble refuses repeats
    /// until JoinServerComplete reports the result.
    /// </summary>
    public void RequestConnect()
    {
        if (IsRequestConnectAble())
        {
            this.serverState = ServerState.SS_CONNECTING;
            netClient.Connect(netParam);
        }
    }

    /// <summary>
    /// Allowed on a version-checked connection, or as a retry after a failed login when an id is
    /// given. The state becomes SS_LOGIN before sending, because ReceiveLoginResult only accepts a
    /// success in that state.
    /// </summary>
    public void RequestLogin(string id, string pwd, int mode)
    {
        if (IsJoin() || (IsLoginRetry() && id.Length > 0))
        {
            this.serverState = ServerState.SS_LOGIN;
            SendRequetLogin(id, pwd, mode);
        }
    }

    /// <summary>
    /// The match state moves to MS_MATCHING_REQ at once. IsRequestMatchAble then turns false, so a
    /// second request is refused until the server answers.
    /// </summary>
    public void RequestMatch(int tankType, PlayType playType, bool isCreateRoom)
    {
        if (IsComplete() && IsRequestMatchAble() && playType != PlayType.PT_NONE)
        {
			lastPlayType = playType;
            matchState = MatchState.MS_MATCHING_REQ;
			SendRequestMatch(tankType, (int)playType, isCreateRoom);
        }
    }

    /// <summary>
    /// Only while the server has confirmed matching. MS_INIT returns when ReceiveCancelMatching
    /// arrives.
    /// </summary>
    public void CancelMatch()
    {
        if (IsComplete() && IsMatching())
        {
            matchState = MatchState.MS_CANCELMATCHING_REQ;
            SendCancelMatch();
        }
    }

    /// <summary>
    /// The state is not changed here. ReceiveLeaveRoom resets it when the server confirms.
    /// </summary>
    public void LeaveRoom()
    {
        if (IsComplete() && IsRoom())
        {
            SendLeaveRoom();
        }
    }
    
    /// <summary>
    /// A non-leader may ready whenever the room is waiting. The leader may ready only once
    /// IsPlayable holds. Play state is set before the server confirms, and ReceiveReady sets it
    /// again for the local host.
    /// </summary>
    public void RequestReady()
    {
        if (IsComplete() && IsRoomWait() && (false == IsLeader() || true == IsPlayable()))
        {
            playState = PlayState.PS_READY;
            SendRequestReady();
        }
    }

	/// <summary>
	/// Leader only, with no room-state check here.
	/// </summary>
	public void RequestAutoStart()
	{
		if (IsComplete() && IsLeader())
		{
			SendRequestAutoStart();
		}
	}

	/// <summary>
	/// Factory commands follow one pattern. They need a completed login, no match in progress and
	/// no outstanding command, then set CS_COMMAND until the matching update or cancel handler
	/// clears it.
	/// </summary>
	public void RequestTankCrewChange(Guid crewID, int tankType)
	{
		if(IsComplete() && IsFactoryUseable() && IsCommandAble())
		{
			commandState = CommandState.CS_COMMAND;
			SendRequestTankCrewChange(crewID, tankType);
		}
	}

    /// <summary>
    /// The leader can always cancel. Other players can cancel only while the leader is not ready.
    /// Either way the local play state drops to PS_NONE before the server answers.
    /// </summary>
    public void CancelReady()
    {
        if (IsComplete() && (IsLeader() == true || IsLeaderReady() == false) && IsRoomReady())
        {
            playState = PlayState.PS_NONE;
            SendCancelReady();
        }
    }

    /// <summary>
    /// Marks the local load as finished and tells the server. ReceivePlayMatch later moves everyone
    /// to PS_PLAY.
    /// </summary>
    public void LoadComplete()
    {
        if (IsComplete() && IsLoadMap())
        {
            playState = PlayState.PS_LOADOK;
            SendRequestLoadComplete();
        }
    }

    /// <summary>
    /// Local state is cleared first, then the library connection is closed. Nothing happens unless
    /// IsConnect holds.
    /// </summary>
    public void Disconnect()
    {
        if (IsConnect())
        {
            OnDisconnect();
            netClient.Disconnect();
        }
    }

    /// <summary>
    /// Reports the local player's death with the killer's in-game identifier. The kill itself comes
    /// back through ReceiveDead.
    /// </summary>
    public void RequestDead(int killerIdentifier)
    {
		if( IsPlaying() )
		{
            SendRequestDead(killerIdentifier);
		}
    }

	/// <summary>
	/// Unlike the other factory commands this does not require IsFactoryUseable, so it can be sent
	/// while matching or in a room. It still takes the command lock.
	/// </summary>
	public void TankRepair(int tankIndex)
	{
		if( IsComplete() && IsCommandAble() )
		{
			commandState = CommandState.CS_COMMAND;
			SendRequestTankRepair( tankIndex );
		}
	}

	public void TankPurchase(int tankIndex)
	{
		if( IsComplete() && IsFactoryUseable() && IsCommandAble() )
		{
			commandState = CommandState.CS_COMMAND;
			SendRequestTankPurchase( tankIndex );
		}
	}

	public void TankReinforce(int tankIndex, int partIndex, bool isGem)
	{
		if( IsComplete() && IsFactoryUseable() && IsCommandAble() )
		{
			commandState = CommandState.CS_COMMAND;
			SendRequestTankReinforce( tankIndex, partIndex, isGem );
		}
	}

	public void RequestCreateCard(int type)
	{
		if( IsComplete() && IsFactoryUseable() && IsCommandAble() )
		{
			commandState = CommandState.CS_COMMAND;
			SendCreateCard(type);
		}
	}

	/// <summary>
	/// Leader only and in a room. ReceiveUpdateGameMap applies the new map for everyone.
	/// </summary>
	public void ChangeGameMap(int mapIndex)
	{
		if( IsLeader() && IsRoom())
		{
			SendRequestChangeRoomMap(mapIndex);
		}
	}

	public void ChangeAIRank(int aiRank)
	{
		if( IsLeader() && IsRoom())
		{
			SendRequestChangeRoomAIRank(aiRank);
		}
	}
    /// <summary>
    /// Checks the command lock but does not take it. The answer arrives in ReceiveResultVerify.
    /// </summary>
    public void RequestPurchaseVerification(string purchaseData, string signature, int indexPublicKey)
    {
        if(IsComplete() && IsFactoryUseable() && IsCommandAble())
        {
            SendRequestPurchaseVerification(purchaseData, signature, indexPublicKey);
        }
    }

    public void RequestShopResource(int shopIndex, string ordID)
    {
	    if( IsComplete() && IsFactoryUseable() && IsCommandAble() )
	    {
		    commandState = CommandState.CS_COMMAND;
		    SendRequestBuyShopResurce(shopIndex, ordID);
	    }
    }

    /// <summary>
    /// Forwarded with no state check.
    /// </summary>
    public void RequestBillingDebug(string fileName, string functionName, string functionLocation, string time, string data)
    {
        SendBillingDebug(fileName, functionName, functionLocation, time, data);
    }

	public void RequestSellCard(Guid crewID)
	{
		if( IsComplete() && IsFactoryUseable() && IsCommandAble() )
		{
			commandState = CommandState.CS_COMMAND;
			SendRequestSellCard(crewID);
		}
	}

	/// <summary>
	/// Sent only in SS_JOINOK. ReceiveVersionReq answers with SS_VERSIONCHECKOK or
	/// SS_VERSIONCHECKFAILED.
	/// </summary>
	public void RequestCheckVersion()
	{
		if( serverState == ServerState.SS_JOINOK)
		{
			SendVersionAsk();
		}
	}

    /// <summary>
    /// Room management requests like this one and the AI and invite requests below are leader only.
    /// The server's replies update the lists.
    /// </summary>
    public void RequestBanPlayer(HostID banID)
    {
        if (IsLeader())
        {
            SendRequestBanPlayer(banID);
        }
    }

	public void RequestAddAIPlayer(int aiSlot)
	{
		if(IsLeader())
		{
			SendRequestAddAI(aiSlot);
		}
	}

	public void RequestInviteFriendPlayer(int slot)
	{
		if(IsLeader())
		{
			SendRequestInviteFriend(slot);
		}
	}

	public void RequestDeleteAIPlayer(int aiSlot)
	{
		if(IsLeader())
		{
			SendRequestDeleteAI(aiSlot);
		}
	}

    public void RequestRanking(int index)
    {
        if (IsComplete())
        {
            SendRequestRanking(index);
        }
    }

	/// <summary>
	/// Only while playing.
	/// </summary>
	public void ModeCommand(int cmd)
	{
		if(IsPlaying())
		{
			SendModeCommand(cmd);
		}
	}

    public void ClearTutorial(int type)
    {
        if (IsComplete())
        {
            SendClearTutorial(type);
        }
    }
	#endregion


	#region 클라?트의 메세??
    #region P2P??메세?
    /// <summary>
    /// Starts one echo round. pingCount grows by one, and each remote member receives the new
    /// number. The reply carries the number back so P2PReceiveEchoAsk can tell how many rounds ago
    /// the request left.
    /// </summary>
    void P2PMemberEcho()
    {
        ++pingCount;
        foreach (HostID hostID in roomMembers.Keys)
        {
            if (hostID != netClient.LocalHostID)
            {
                P2PSendEchoReq(hostID, pingCount);
            }
        }
    }

    #region ActivePacket
	/// <summary>
	/// The Active methods send the local player's actions to the whole room group, and only while
	/// playing. Other peers apply them to this player's RoomMember object.
	/// </summary>
	public void ActiveMove(Vector3 pos, Vector3 rot, int ctrlbit)
    {
        if (IsPlaying())
        {
            P2PSendActiveMove(roomID, pos, rot, ctrlbit);
        }
    }

	public void ActiveTarget(int identifier)
	{
		if(IsPlaying())
		{
			P2PSendActiveTarget(roomID, identifier);
		}
	}

	public void ActiveAttack(bool isfire)
	{
		if(IsPlaying())
		{
			P2PSendActiveAttack(roomID, isfire);
		}
	}

    /// <summary>
    /// Sends the rammed object's identifier and the ram strength. Receivers resolve both rammer and
    /// target locally.
    /// </summary>
    public void P2PActiveRam(int targetIdentifier, float rammingPower)
    {
	    if(IsPlaying())
	    {
            P2PSendActiveRam(roomID, targetIdentifier, rammingPower);
	    }
    }

    /// <summary>
    /// AI state comes only from the leader. Other peers apply it by slot.
    /// </summary>
    public void P2PUpdateAIRam(int aiSlot, int targetIdentifier, float rammingPower)
    {
	    if(IsLeader() && IsPlaying())
	    {
            P2PSendUpdateAIActiveRam(roomID, aiSlot, targetIdentifier, rammingPower);
	    }
    }

	public void ActiveHit(int nowhp)
	{
		if(IsPlaying())
		{
			P2PSendActiveHit(roomID, nowhp);
		}
	}

	public void ActiveHeal(int nowhp)
	{
		if(IsPlaying())
		{
			P2PSendActiveHeal(roomID, nowhp);
		}
	}

	public void ActiveErect()
	{
		if(IsPlaying())
		{
			P2PSendActiveErect(roomID);
		}
	}

	public void ActiveBuff(int buffIndex)
	{
		if(IsPlaying())
		{
			P2PSendActiveBuff(roomID, buffIndex);
		}
	}

	/// <summary>
	/// Sends the stored skill choice with no state check. ReceiveStartMatch calls it as the match
	/// scene starts loading.
	/// </summary>
	public void SelectActiveSkill()
	{
		SendSelectSkill(ServerData.instance.selectSkill);
	}

	public void ActiveSkill()
	{
		if(IsPlaying())
		{
			P2PSendActiveSkill(roomID);
		}
	}

    /// <summary>
    /// Tells the server the app paused during play. Outside play nothing is sent.
    /// </summary>
    public void ApplicationPause()
    {
	    if(IsPlaying())
	    {
		    SendApplicationPause();
	    }
    }

	public void RequestNoticeData()
	{
		if(IsComplete())
		{
			SendRequestNoticeData();
		}
	}

	public void RequestChangeNickname(string nickname)
	{
		if(IsComplete())
		{
			SendRequestChangeNickname(nickname);
		}
	}

	/// <summary>
	/// Only while playing.
	/// </summary>
	public void RequestGetRewardItem(int type, int value)
	{
		if(IsPlaying())
		{
			SendRequestGetRewardItem(type, value);
		}
	}

	public void RequestBuyPackage(int product, string orderId)
	{
		if(IsComplete())
		{
			SendRequestBuyPackage(product, orderId);
		}
	}   

	/// <summary>
	/// Leader only while playing. The server answers with ReceiveAIDead.
	/// </summary>
	public void RequestAIDead(int aiSlot, int killer, int tankIndex)
	{
		if(IsLeader() && IsPlaying())
		{
			SendRequestAIDead(aiSlot, killer, tankIndex);
		}
	}
    #endregion

	#region AIPacket
	/// <summary>
	/// The AI methods below mirror the player Active methods but carry the AI slot. Each one
	/// requires leadership and play.
	/// </summary>
	public void P2PUpdateAIPathPos(int aiSlot, Vector3 to, Vector3 from)
	{
		if(IsLeader() && IsPlaying())
		{
			P2PSendUpdateAIPathPos( roomID, aiSlot, to, from);
		}
	}

	public void P2PUpdateAITarget(int aiSlot, int identifier)
	{
		if(IsLeader() && IsPlaying())
		{
			P2PSendUpdateAITarget(roomID, aiSlot, identifier);
		}
	}

	public void P2PUpdateAIAttack(int aiSlot, bool isFire)
	{
		if(IsLeader() && IsPlaying())
		{
			P2PSendUpdateAIAttack(roomID, aiSlot, isFire);
		}
	}

	public void P2PUpdateAIErect(int aiSlot)
	{
		if(IsLeader() && IsPlaying())
		{
			P2PSendUpdateAIErect(roomID, aiSlot);
		}
	}

	public void P2PUpdateAIMove(int aiSlot, Vector3 rot, Vector3 pos)
    {
		if(IsLeader() && IsPlaying())
		{
			P2PSendUpdateAIMove(roomID, aiSlot, rot, pos);
		}
    }

	public void P2PUpdateAIHit(int aiSlot, int nowHp)
    {
		if(IsLeader() && IsPlaying())
		{
			P2PSendUpdateAIHit(roomID, aiSlot, nowHp);
		}
            
    }
		
	public void P2PUpdateAIChangeState(int aiSlot, int type, int value)
	{
		if(IsLeader() && IsPlaying())
		{
			P2PSendUpdateAIChangeState(roomID, aiSlot, type, value);
		}
	}
    #endregion
    /// <summary>
    /// Leader only. Every receiver restarts its room timer from Shared.autoTimerCount, whatever
    /// time value is sent.
    /// </summary>
    public void P2PSetRoomTimer(int time)
    {
        if(IsLeader())
        {
            P2PSendSetRoomTimer(roomID, time);
        }


    }
	/// <summary>
	/// Addressed to the given host rather than the group. P2PMemberJoin uses the private wrapper to
	/// reach a newcomer.
	/// </summary>
	public void P2PUpdateMemberState(HostID sendID, bool isReady)
	{
		if(IsRoom())
		{
			P2PSendUpdateMemberState(sendID, isReady);
		}
	}

	/// <summary>
	/// Public one-argument overload that sends to the room group through the private two-argument
	/// version.
	/// </summary>
	public void P2PSendChatMessage(string msg)
	{
		if(IsRoom())
		{
			P2PSendChatMessage(roomID, msg);
		}
	}

	/// <summary>
	/// Leader only. The rank travels as a byte and is cast back to TankRank on arrival.
	/// </summary>
	public void P2PCreateMoveAI(int aiSlot, int index, Defined.TankRank rank)
	{
		if(IsLeader())
		{
			P2PSendCreateMoveAI(roomID, aiSlot, index, rank);
		}
	}
    /// <summary>
    /// Needs only a room, not play. The receiving handler looks for a StageBomberSystem on the
    /// stage.
    /// </summary>
    public void P2PActiveStageBomb(Vector3 pos,Vector3 dir)
    {
        if(IsLeader() && IsRoom())
        {
            P2PSendActiveStageBomb(roomID, pos, dir);
        }
    	
    }

    #endregion

    # region 마스??메세?
    /// <summary>
    /// The server's reply is ReceiveNotifyMemberLeave, which shows an alert and disconnects.
    /// </summary>
    public void RequestMemberLeave()
    {
        if (IsComplete())
        {
            SendRequestMemberLeave();
        }
    }

    public void RequestUserMail(int mode)
    {
        if (IsComplete())
        {
            SendRequestUserMail(mode);
        }
    }

    public void RequestSelectMailItem(Guid mid)
    {
        if (IsComplete())
        {
            SendRequestSelectMailItem(mid);
        }
    }

    public void RequestSearchID(string id)
    {
        if (IsComplete())
        {
            SendRequestSearchID(id);
        }
    }

    public void RequestAddFriend(string nickname, int type)
    {
        if (IsComplete())
        {
            SendRequestAddFriend(nickname, type);
        }
    }

    public void RequestDelFriend(string nickname)
    {
        if (IsComplete())
        {
            SendRequestDelFriend(nickname);
        }
    }

    public void RequestSetNewPassword(string pwd)
    {
        if (IsComplete())
        {
            SendRequestNewPassword(pwd);
        }
    }
	//친구Server정보?청
    public void RequestMyFriendOnServer()
    {
        if (IsComplete())
        {
            SendRequestMyFriendOnServer();
        }
    }
	//Stage 리젠?트
    public void NotifyUpdateGenInfo(int index, bool isUseble)
    {
	    if (IsLeader() && IsPlaying())
	    {
		    SendUpdateGenInfo((byte)index, isUseble);
	    }
    }
    #endregion


    #region 기?클라?트??메세??전송
    public void RequestUpdateFriendInfo()
	{
		if(IsLeader())
		{
			SendUpdateFriendInfo();
		}
	}

	public void ReqeustPlayerInvite( Guid fID )
	{
		if(IsLeader())
		{
			SendRequestPlayerInvite( fID );
		}
	}

	/// <summary>
	/// Sent with no state check. The server answers with room info or a failed-invite message.
	/// </summary>
	public void AcceptInvite( int roomID, int tankType )
	{
		SendAcceptInvite( roomID, tankType );
	}

	public void RequestUpdateInviteRoomInfo()
	{
		if(IsFactoryUseable())
		{
			SendReqeustUpdateInviteRoomInfo();
		}
	}

	public void ReqeustCompleteRewardVideo()
	{
		if(IsComplete())
		{
			SendReqeustCompleteRewardVideo();
		}
	}

	#endregion

	#region P2P Receive Method
	/// <summary>
	/// The peer message table. Each delegate returns to the stub after applying the message
	/// locally.
	/// </summary>
	void InitP2PReceive()
    {
        p2pReceive.EchoReq = new C2C.Stub.EchoReqDelegate(P2PReceiveEchoReq);
        p2pReceive.EchoAsk = new C2C.Stub.EchoAskDelegate(P2PReceiveEchoAsk);

        p2pReceive.ActiveMove = new C2C.Stub.ActiveMoveDelegate(P2PReceiveActiveMove);
		p2pReceive.ActiveTarget = new C2C.Stub.ActiveTargetDelegate(P2PReceiveActiveTarget);
		p2pReceive.ActiveAttack = new C2C.Stub.ActiveAttackDelegate(P2PReceiveActiveAttack);
        p2pReceive.ActiveHit = new C2C.Stub.ActiveHitDelegate(P2PReceiveActiveHit);
		p2pReceive.ActiveErect = new C2C.Stub.ActiveErectDelegate(P2PReceiveActiveErect);
        p2pReceive.ActiveSkill = new C2C.Stub.ActiveSkillDelegate(P2PReceiveActiveSkill);
		p2pReceive.ActiveHeal = new C2C.Stub.ActiveHealDelegate(P2PReceiveActiveHeal);
		p2pReceive.ActiveBuff = new C2C.Stub.ActiveBuffDelegate(P2PReceiveActiveBuff);
        p2pReceive.ActiveStageBomber = new C2C.Stub.ActiveStageBomberDelegate(P2PReceiveActiveStageBomb);

		p2pReceive.UpdateAITarget = new C2C.Stub.UpdateAITargetDelegate(P2PReceiveUpdateAITarget);
		p2pReceive.UpdateAIAttack = new C2C.Stub.UpdateAIAttackDelegate(P2PReceiveUpdateAIAttack);
		p2pReceive.UpdateAIErect = new C2C.Stub.UpdateAIErectDelegate(P2PReceiveUpdateAIErect);
        p2pReceive.UpdateAIHit = new C2C.Stub.UpdateAIHitDelegate(P2PReceiveUpdateAIHit);
		p2pReceive.UpdateAIMove = new C2C.Stub.UpdateAIMoveDelegate(P2PReceiveUpdateAIMove);
		p2pReceive.UpdateAIPathPos = new C2C.Stub.UpdateAIPathPosDelegate(P2PReceiveUpdateAIPathPos);
		p2pReceive.UpdateAIChangeState = new C2C.Stub.UpdateAIChangeStateDelegate(P2PReceiveUpdateAIChangeState);

        p2pReceive.UpdateAIRam = new C2C.Stub.UpdateAIRamDelegate(P2PReceiveUpdateAIRam);
        p2pReceive.ActiveRam = new C2C.Stub.ActiveRamDelegate(P2PReceiveActiveRam);

        // SetRoomTimer is bound to the three-argument P2PSetRoomTimer overload, not to the public
        // one that sends.
        p2pReceive.SetRoomTimer = new C2C.Stub.SetRoomTimerDelegate(P2PSetRoomTimer);
        p2pReceive.UpdateMemberState = new C2C.Stub.UpdateMemberStateDelegate(P2PReceiveUpdateMemberState);

		p2pReceive.CreateMoveAI = new C2C.Stub.CreateMoveAIDelegate(P2PreceiveCreateMoveAI);
		p2pReceive.SendChatMessage = new C2C.Stub.SendChatMessageDelegate(P2PReceiveChatMessage);
    }
    
	/// <summary>
	/// Chat is kept only while in a room and is stored per sender.
	/// </summary>
	bool P2PReceiveChatMessage(HostID remote, RmiContext rmiContext, string message)
	{
		if(false == IsRoom())
		{
			return true;
		}

		ServerData.instance.SetRoomChatMessage(remote, message);
		return true;
	}

    /// <summary>
    /// GetComponent returns null when the stage has no bomber component, and then the message is
    /// dropped.
    /// </summary>
    bool P2PReceiveActiveStageBomb(HostID remote, RmiContext rmiContext, Vector3 pos, Vector3 dir)
    {
        if (false == IsRoom())
        {
            return true;
        }
        StageBomberSystem stageBomber = GameMode.instance.stage.GetComponent<StageBomberSystem>();
        if (null != stageBomber)
        {
            stageBomber.Bomb(pos, dir);
        }
        return true;
    }

	/// <summary>
	/// The local host's own echoes are ignored. For others the sender's member state becomes
	/// PS_READY or PS_NONE, which IsPlayable reads.
	/// </summary>
	bool P2PReceiveUpdateMemberState(HostID remote, RmiContext rmiContext, bool isReady)
	{
		if(false == IsRoom())
		{
			return true;
		}

		if(remote == this.playerHostID)
		{
			return true;
		}

		RoomMember member = GetMember(remote);
		if(null != member)
		{
			member.state = (isReady)?PlayState.PS_READY:PlayState.PS_NONE;
		}//if
		return true;
	}

	/// <summary>
	/// The AI handlers drop everything outside PS_PLAY and ignore slots with no AIMember. They do
	/// not filter on the sender.
	/// </summary>
	bool P2PReceiveUpdateAIMove(HostID remote, RmiContext rmiContext, int aiSlot, Vector3 rot, Vector3 pos)
	{
		if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

		AIMember member = GetAIBySlot(aiSlot);
		if(null != member)
		{
			member.objectState.SendMessage("SetPosition", pos);
			member.objectState.SendMessage("SetRotation", rot);
		}//if
        return true;
	}

	bool P2PReceiveUpdateAIAttack(HostID remote, RmiContext rmiContext, int aiSlot, bool isFire)
	{
		if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

		AIMember member = GetAIBySlot(aiSlot);
		if(null != member)
		{
			member.objectState.SendMessage("SetFire", isFire);
		}//if
		return true;
	}

	bool P2PReceiveUpdateAIErect(HostID remote, RmiContext rmiContext, int aiSlot)
	{
		if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

		AIMember member = GetAIBySlot(aiSlot);
		if(null != member)
		{
			member.objectState.SendMessage("StandErect");
		}//if
		return true;
	}

	bool P2PReceiveUpdateAIHit(HostID remote, RmiContext rmiContext, int aiSlot, int nowHP)
    {
        if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

		AIMember member = GetAIBySlot(aiSlot);
		if(null != member)
		{
			member.objectState.SendMessage("SetHit", nowHP);
		}//if
        return true;
    }

	/// <summary>
	/// Snaps the AI to the starting point before giving it the path target.
	/// </summary>
	bool P2PReceiveUpdateAIPathPos(HostID remote, RmiContext rmiContext, int aiSlot, Vector3 to, Vector3 from)
	{
		if (playState != PlayState.PS_PLAY)
		{
			return true;
		}

		AIMember member = GetAIBySlot(aiSlot);
		if(null != member)
		{
			member.objectState.SendMessage("SetPosition", from);
			member.objectState.SendMessage("SetPathPos", to);
		}//if
		return true;
	}

	bool P2PReceiveUpdateAITarget(HostID remote, RmiContext rmiContext, int aiSlot, int identifier)
	{
		if (playState != PlayState.PS_PLAY)
		{
			return true;
		}

		AIMember member = GetAIBySlot(aiSlot);
		if(null != member)
		{
			member.objectState.SendMessage("SetTarget", identifier);
		}//if

		return true;
	}

    /// <summary>
    /// Replies at once with the same count to the sender only.
    /// </summary>
    bool P2PReceiveEchoReq(HostID remote, RmiContext rmiContext, int count)
    {
        P2PSendEchoAsk(remote, count);
        return true;
    }

	/// <summary>
	/// The delay is whole missed rounds plus the time since the latest round was sent. Example: the
	/// reply to round 7 arrives 0.25 s after round 8 went out, which gives (8 - 7) * 1.0 + 0.25 =
	/// 1.25 s.
	/// </summary>
	bool P2PReceiveEchoAsk(HostID remote, RmiContext rmiContext, int count)
    {
		if(remote == this.playerHostID)
		{
			return true;
		}

		RoomMember member = GetMember(remote);
		if(member != null)
		{
			member.pingDelay = ((pingCount - count)*S_PING_TIME) 
				+ (Time.time - pingTime);
		}//if
        return true;
    }

    /// <summary>
    /// The member handlers ignore the local host's own messages and anything outside PS_PLAY, then
    /// forward the values to the sender's tank object by SendMessage.
    /// </summary>
    bool P2PReceiveActiveMove(HostID remote, RmiContext rmiContext, Vector3 pos, Vector3 rot, int ctrlbit)
    {
		if(remote == this.playerHostID)
        {
			return true;
        }

        if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

		RoomMember member = GetMember(remote);
		if(member != null)
		{
			member.objectState.SendMessage("SetPosition", pos );
			member.objectState.SendMessage("SetRotation", rot );
			member.objectState.SendMessage("SetControllerBit", ctrlbit );
		}//if

        return true;
    }

	bool P2PReceiveActiveTarget(HostID remote, RmiContext rmiContext, int identifier)
	{
		if(remote == this.playerHostID)
		{
			return true;
		}

		if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

		RoomMember member = GetMember(remote);
		if(member != null)
		{
			member.objectState.SendMessage("SetTarget", identifier);
		}//if
		return true;
	}

	bool P2PReceiveActiveAttack(HostID remote, RmiContext rmiContext, bool isfire)
	{
		if(remote == this.playerHostID)
		{
			return true;
		}

		if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

		RoomMember member = GetMember(remote);
		if(member != null)
		{
			member.objectState.SendMessage("SetFire", isfire);
		}//if
		return true;
	}

	bool P2PReceiveActiveHit(HostID remote, RmiContext rmiContext, int nowhp)
	{
		if(remote == this.playerHostID)
		{
			return true;
		}

        if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

        RoomMember member = GetMember(remote);
        if (null != member)
        {
            member.objectState.SendMessage("SetHit", nowhp);
        }
        return true;
	}
	#region ActiveHeal
	bool P2PReceiveActiveHeal(HostID remote, RmiContext rmiContext, int nowhp)
	{
		if(remote == this.playerHostID)
		{
			return true;
		}

        if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

		RoomMember member = GetMember(remote);
		if(null != member)
		{
			member.objectState.SendMessage("SetHeal", nowhp);
		}//if
        return true;
	}
	#endregion
	bool P2PReceiveActiveErect(HostID remote, RmiContext rmiContext)
	{
		if(remote == this.playerHostID)
        {
            return true;
        }

        if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

        RoomMember member = GetMember(remote);
        if (null != member)
        {
            member.objectState.SendMessage("StandErect");
        }
        return true;
	}

	/// <summary>
	/// The skill index is not in the message. Each peer uses the one ReceiveRoomMemberSkill stored
	/// for the sender.
	/// </summary>
	bool P2PReceiveActiveSkill(HostID remote, RmiContext rmiContext)
	{
		if(remote == this.playerHostID)
		{
			return true;
		}

		if (playState != PlayState.PS_PLAY)
		{
			return true;
		}

		RoomMember member = GetMember(remote);
		if(member != null)
		{
			member.objectState.SendMessage("ActiveSkill", member.skillIndex );
		}
		return true;
	}

	/// <summary>
	/// The buff index is resolved locally through the instance buff table before being applied.
	/// </summary>
	bool P2PReceiveActiveBuff(HostID remote, RmiContext rmiContext, int buffIndex)
	{
		if(remote == this.playerHostID)
		{
			return true;
		}

		if (playState != PlayState.PS_PLAY)
		{
			return true;
		}

		RoomMember member = GetMember(remote);
		if(member != null)
		{
			member.objectState.AddBuff(InstanceBuffTable.instance.GetInstanceBuff(buffIndex));
		}
		return true;
	}

    /// <summary>
    /// Restarts the room timer from Shared.autoTimerCount. The sender and nowTime are not used.
    /// </summary>
    bool P2PSetRoomTimer(HostID remote, RmiContext rmiContext, int nowTime)
    {
        ServerData.instance.roomTimer = Shared.autoTimerCount;
        return true;
    }

	/// <summary>
	/// Applied with no state check. The byte rank is cast back to TankRank.
	/// </summary>
	bool P2PreceiveCreateMoveAI(HostID remote, RmiContext rmiContext, int aiSlot, int index, byte rank)
	{
		GameMode.instance.stage.CreateMoveAI(aiSlot, index, (Defined.TankRank)rank);
		return true;
	}

	/// <summary>
	/// Only value is passed to the AI object. The type argument is not used here.
	/// </summary>
	bool P2PReceiveUpdateAIChangeState(HostID remote, RmiContext rmiContext, int aiSlot, int type, int value)
	{
		if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

		AIMember member = GetAIBySlot(aiSlot);
		if(null != member)
		{
			member.objectState.SendMessage("ChangeState", value);
		}//if

		return true;
	}
	
	/// <summary>
	/// The rammer is the sender's tank, and the target is looked up by identifier. Unity's object
	/// truth test skips a missing or destroyed target.
	/// </summary>
	bool P2PReceiveActiveRam(HostID remote, RmiContext rmiContext, int targetIdentifier, float rammingPower)
	{
        if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

        Defined.RamData ramData = new Defined.RamData();
		ramData.rammer = this.GetMember(remote).objectState;
        ramData.power = rammingPower;

        ObjectState target = Identifiers.instance.GetObject(targetIdentifier);
        if(target)
        {
            target.SendMessage("OnRam", ramData);
        }

        return true;
	}

    /// <summary>
    /// Same as P2PReceiveActiveRam, but the rammer is the AI in the given slot.
    /// </summary>
    bool P2PReceiveUpdateAIRam(HostID remote, RmiContext rmiContext, int aiSlot, int targetIdentifier, float rammingPower)
    {
        if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

        Defined.RamData ramData = new Defined.RamData();
		ramData.rammer = this.GetAIBySlot(aiSlot).objectState;

        ramData.power = rammingPower;

        ObjectState target = Identifiers.instance.GetObject(targetIdentifier);
        if(target)
        {
            target.SendMessage("OnRam", ramData);
        }
        return true;
    }
    #endregion

    #region P2P Send Method
    /// <summary>
    /// The private wrappers pick the delivery mode. They use reliable delivery for events, and
    /// unreliable delivery only for movement, where a lost packet is replaced by the next update.
    /// </summary>
    private void P2PSendEchoReq(HostID sendID, int count)
    {
        p2pSend.EchoReq(sendID, RmiContext.ReliableSend, count);
    }

    private void P2PSendEchoAsk(HostID sendID, int count)
    {
        p2pSend.EchoAsk(sendID, RmiContext.ReliableSend, count);
    }

	private void P2PSendActiveMove(HostID sendID, Vector3 pos, Vector3 rot, int ctrlbit)
    {
		p2pSend.ActiveMove(sendID, RmiContext.UnreliableSend, pos, rot, ctrlbit);
    }

	private void P2PSendActiveTarget(HostID sendID, int identifier)
	{
		p2pSend.ActiveTarget(sendID, RmiContext.ReliableSend, identifier);
	}

	private void P2PSendActiveAttack(HostID sendID, bool isfire)
	{
		p2pSend.ActiveAttack(sendID, RmiContext.ReliableSend, isfire);
	}

	private void P2PSendActiveHit(HostID sendID, int nowhp)
	{
		p2pSend.ActiveHit(sendID, RmiContext.ReliableSend, nowhp);
	}

	private void P2PSendActiveErect(HostID sendID)
	{
		p2pSend.ActiveErect(sendID, RmiContext.ReliableSend);
	}

	private void P2PSendActiveSkill(HostID sendID)
	{
		p2pSend.ActiveSkill(sendID, RmiContext.ReliableSend);
	}
	#region ActiveHeal
	private void P2PSendActiveHeal(HostID sendID, int nowhp)
	{
		p2pSend.ActiveHeal(sendID, RmiContext.ReliableSend, nowhp);
	}
	#endregion
	private void P2PSendActiveBuff(HostID sendID, int buffIndex)
	{
		p2pSend.ActiveBuff(sendID, RmiContext.ReliableSend, buffIndex);
	}

	#region AI Update Packet
	private void P2PSendUpdateAIPathPos(HostID sendID, int aiSlot, Vector3 to, Vector3 from)
	{
		p2pSend.UpdateAIPathPos(sendID, RmiContext.ReliableSend, aiSlot, to, from);
	}

	private void P2PSendUpdateAITarget(HostID sendID, int aiSlot, int identifier)
	{
		p2pSend.UpdateAITarget(sendID, RmiContext.ReliableSend, aiSlot, identifier);
	}

	private void P2PSendUpdateAIAttack(HostID sendID, int aiSlot, bool isFire)
	{
		p2pSend.UpdateAIAttack(sendID, RmiContext.ReliableSend, aiSlot, isFire);
	}

	private void P2PSendUpdateAIErect(HostID sendID, int aiSlot)
	{
		p2pSend.UpdateAIErect(sendID, RmiContext.ReliableSend, aiSlot);
	}

	private void P2PSendUpdateAIHit(HostID sendID, int aiSlot, int nowHp)
	{
		p2pSend.UpdateAIHit(sendID, RmiContext.ReliableSend, aiSlot, nowHp);
	}

	private void P2PSendUpdateAIMove(HostID sendID, int aiSlot, Vector3 rot, Vector3 pos)
    {
		p2pSend.UpdateAIMove(sendID, RmiContext.ReliableSend, aiSlot, rot, pos);
    }
	#endregion

    private void P2PSendSetRoomTimer(HostID sendID, int utcNowTimeSec)
    {
        p2pSend.SetRoomTimer(sendID, RmiContext.ReliableSend, utcNowTimeSec);
    }

	private void P2PSendUpdateMemberState(HostID sendID, bool isReady)
	{
		p2pSend.UpdateMemberState(sendID, RmiContext.ReliableSend, isReady);
	}

	private void P2PSendCreateMoveAI(HostID sendID, int aiSlot, int index, Defined.TankRank rank)
	{
		p2pSend.CreateMoveAI(sendID, RmiContext.ReliableSend, aiSlot, index, (byte)rank);
	}

	private void P2PSendUpdateAIChangeState(HostID sendID, int aiSlot, int type, int value)
	{
		p2pSend.UpdateAIChangeState(sendID, RmiContext.ReliableSend, aiSlot, type, value);
	}

    private void P2PSendActiveStageBomb(HostID sendID, Vector3 pos, Vector3 dir)
    {
        p2pSend.ActiveStageBomber(sendID, RmiContext.ReliableSend, pos, dir);
    }

    private void P2PSendActiveRam(HostID sendID, int targetIdentifier, float rammingPower)
    {
        p2pSend.ActiveRam(sendID, RmiContext.ReliableSend, targetIdentifier, rammingPower);
    }

    private void P2PSendUpdateAIActiveRam(HostID sendID, int aiSlot, int targetIdentifier, float rammingPower)
    {
        p2pSend.UpdateAIRam(sendID, RmiContext.ReliableSend, aiSlot, targetIdentifier, rammingPower);
    }

	/// <summary>
	/// Sends the chat text to the given host or group.
	/// </summary>
	private void P2PSendChatMessage(HostID sendID, string message)
	{
		p2pSend.SendChatMessage(sendID, RmiContext.ReliableSend, message);
	}
    #endregion
    #endregion

    #region 서버 메세지(받기)
    /// <summary>
    /// The server message table. Each handler checks whatever state it needs and then updates this
    /// class, ServerData or the UI.
    /// </summary>
    void InitPacketReceive()
    { 
        receive.JoinResult = new S2C.Stub.JoinResultDelegate(ReceiveJoinResult);
        receive.LoginResult = new S2C.Stub.LoginResultDelegate(ReceiveLoginResult);
        receive.UserInfo = new S2C.Stub.UserInfoDelegate(ReceiveUserInfo);
        receive.UserInfoFail = new S2C.Stub.UserInfoFailDelegate(ReceiveUserInfoFail);
        receive.Matching = new S2C.Stub.MatchingDelegate(ReceiveMatching);
        receive.CancelMatching = new S2C.Stub.CancelMatchingDelegate(ReceiveCancelMatching);
        receive.RoomInfo = new S2C.Stub.RoomInfoDelegate(ReceiveRoomInfo);
        receive.ChangeRoomInfo = new S2C.Stub.ChangeRoomInfoDelegate(ReceiveChangeRoomInfo);
        receive.RoomMemberInfo = new S2C.Stub.RoomMemberInfoDelegate(ReceiveRoomMemberInfo);
        receive.SetIdentifier = new S2C.Stub.SetIdentifierDelegate(ReceiveSetIdentifier);
        receive.LeaveRoom = new S2C.Stub.LeaveRoomDelegate(ReceiveLeaveRoom);
        receive.Ready = new S2C.Stub.ReadyDelegate(ReceiveReady);
        receive.CancelReady = new S2C.Stub.CancelReadyDelegate(ReceiveCancelReady);
        receive.StartMatch = new S2C.Stub.StartMatchDelegate(ReceiveStartMatch);
        receive.LoadComplete = new S2C.Stub.LoadCompleteDelegate(ReceiveLoadComplete);
        receive.PlayMatch = new S2C.Stub.PlayMatchDelegate(ReceivePlayMatch);
        receive.Dead = new S2C.Stub.DeadDelegate(ReceiveDead);
        receive.Regen = new S2C.Stub.RegenDelegate(ReceiveRegen);
        receive.ResultMatch = new S2C.Stub.ResultMatchDelegate(ReceiveResultMatch);
        receive.UpdateOil = new S2C.Stub.UpdateOilDelegate(ReceiveUpdateOil);
        receive.UpdateGold = new S2C.Stub.UpdateGoldDelegate(ReceiveUpdateGold);
        receive.UpdateRank = new S2C.Stub.UpdateRankDelegate(ReceiveUpdateRank);
        receive.UpdateCash = new S2C.Stub.UpdateCashDelegate(ReceiveUpdateCash);
        receive.UpdateMetal = new S2C.Stub.UpdateMetalDelegate(ReceiveUpdateMetal);
        receive.UpdateTankCommand = new S2C.Stub.UpdateTankCommandDelegate(ReceiveUpdateTankCommand);
        receive.CancelTankCommand = new S2C.Stub.CancelTankCommandDelegate(ReceiveCancelTankCommand);
        receive.CreateCard = new S2C.Stub.CreateCardDelegate(ReceiveCreateCard);
        receive.CancelCreateCard = new S2C.Stub.CancelCreateCardDelegate(ReceiveCancelCreateCard);
        receive.RoomMemberSkill = new S2C.Stub.RoomMemberSkillDelegate(ReceiveRoomMemberSkill);
		receive.UpdateTankCrewChange = new S2C.Stub.UpdateTankCrewChangeDelegate(ReceiveUpdateTankCrewChange);
		receive.CancelTankCrewChange = new S2C.Stub.CancelTankCrewChangeDelegate(ReceiveCancelTankCrewChange);
		receive.AchieveComplete = new S2C.Stub.AchieveCompleteDelegate(ReceiveAchieveComplete);
		receive.UpdateTankRank = new S2C.Stub.UpdateTankRankDelegate(ReceiveUpdateTankRank);
		receive.ChangeRoomMap = new S2C.Stub.ChangeRoomMapDelegate(ReceiveUpdateGameMap);
		receive.UpdateBuyShopResource = new S2C.Stub.UpdateBuyShopResourceDelegate(ReceiveUpdateBuyShopResource);
		receive.CancelBuyShopResource = new S2C.Stub.CancelBuyShopResourceDelegate(ReceiveCancelBuyShopResource);
		receive.FailedTankPartReinforce = new S2C.Stub.FailedTankPartReinforceDelegate(ReceiveFailedTankPartReinforce);
		receive.SuccessSellCard = new S2C.Stub.SuccessSellCardDelegate(ReceiveSuccessSellCard);
		receive.CancelSellCard = new S2C.Stub.CancelSellCardDelegate(ReceiveCancelSellCard);
		receive.VersionReq = new S2C.Stub.VersionReqDelegate(ReceiveVersionReq);
		receive.UpdateAIPlayer = new S2C.Stub.UpdateAIPlayerDelegate(ReceiveUpdateAIPlayer);
		receive.UpdateAIIdentifier = new S2C.Stub.UpdateAIIdentifierDelegate(ReceiveUpdateAIIdentifier);
		receive.UpdateAIInfo = new S2C.Stub.UpdateAIInfoDelegate(ReceiveUpdateAIInfo);
		receive.AIDead = new S2C.Stub.AIDeadDelegate(ReceiveAIDead);
		receive.RoomAIInfo = new S2C.Stub.RoomAIInfoDelegate(ReceiveRoomAIInfo);
		receive.UpdateNickname = new S2C.Stub.UpdateNicknameDelegate(ReceiveUpdateNickname);
		receive.UpdateNoticeData = new S2C.Stub.UpdateNoticeDataDelegate(ReceiveUpdateNoticeData);
		receive.DailyReward = new S2C.Stub.DailyRewardDelegate(ReceiveDailyReward);
		receive.ResultVerify = new S2C.Stub.ResultVerifyDelegate(ReceiveResultVerify);
		receive.UpdateRankingData = new S2C.Stub.UpdateRankingDataDelegate(ReceiveRankingData);
		receive.UpdateRankingUser = new S2C.Stub.UpdateRankingUserDelegate(ReceiveRankingUser);
		receive.NotifyMemberLeave = new S2C.Stub.NotifyMemberLeaveDelegate(ReceiveNotifyMemberLeave);
		receive.ChangeRoomAIRank = new S2C.Stub.ChangeRoomAIRankDelegate(ReceiveChangeRoomAIRank);
		receive.UpdateWaveInfo = new S2C.Stub.UpdateWaveInfoDelegate(ReceiveUpdateWaveInfo);
		receive.UpdateMailbox = new S2C.Stub.UpdateMailboxDelegate(ReceiveUpdateMailbox);
        receive.UpdateRankingFriends = new S2C.Stub.UpdateRankingFriendsDelegate(ReceiveUpdateRankingFriends);
        receive.UpdateRankingOtherPlayer = new S2C.Stub.UpdateRankingOtherPlayerDelegate(ReceiveUpdateRankingOtherPlayer);
        receive.UpdateAddFriend = new S2C.Stub.UpdateAddFriendDelegate(ReceiveUpdateAddFriend);
        receive.UpdateMap = new S2C.Stub.UpdateMapDelegate(ReceiveUpdateMap);
        receive.UpdateSetNewPassword = new S2C.Stub.UpdateSetNewPasswordDelegate(ReceiveUpdateSetNewPasswd);
        receive.UpdateMailCount = new S2C.Stub.UpdateMailCountDelegate(ReceiveUpdateMailboxCount);
		receive.UpdatePremiumService = new S2C.Stub.UpdatePremiumServiceDelegate(ReceiveUpdatePremiumService);
        receive.SuccessBuyStarterKit = new S2C.Stub.SuccessBuyStarterKitDelegate(ReceiveSuccessBuyStarterKit);
        receive.CancelBuyStarterKit = new S2C.Stub.CancelBuyStarterKitDelegate(ReceiveCancelBuyStarterKit);
        receive.UpdateOilMax = new S2C.Stub.UpdateOilMaxDelegate(ReceiveUpdateOilMax);
        receive.UpdateTutorialReward = new S2C.Stub.UpdateTutorialRewardDelegate(ReceiveUpdateTutorialReward);
        receive.UpdateSearchID = new S2C.Stub.UpdateSearchIDDelegate(ReceiveUpdateSearchID);

		receive.UpdateFriendInfo = new S2C.Stub.UpdateFriendInfoDelegate(ReceiveUpdateFriendInfo);		
		receive.SendInviteMessage = new S2C.Stub.SendInviteMessageDelegate(ReceiveSendInviteMessage);
		receive.UpdateInviteRoomInfo = new S2C.Stub.UpdateInviteRoomInfoDelegate(ReceiveUpdateInviteRoomInfo);
		receive.FaildJoinInivteRoom = new S2C.Stub.FaildJoinInivteRoomDelegate(ReceiveFaildJoinInviteRoom);

		receive.UpdateProductBuys = new S2C.Stub.UpdateProductBuysDelegate(ReceiveUpdateProductBuys);
		receive.UpdateRecodeData = new S2C.Stub.UpdateRecodeDataDelegate(ReceiveUpdateRecodeData);

		receive.UpdateRaidTimeLimit = new S2C.Stub.UpdateRaidTimeLimitDelegate(ReceiveUpdateRaidTimeLimit);
    }

	/// <summary>
	/// Passes the extra time on to the stage object.
	/// </summary>
	private bool ReceiveUpdateRaidTimeLimit(HostID remote, RmiContext rmiContext, int addTime)
	{
		GameMode.instance.stage.SendMessage("UpdateTimeLimit", addTime);
		return true;
	}


    private bool ReceiveUpdateRecodeData(HostID remote, RmiContext rmiContext, int target, int value)
    {
        ServerData.instance.UpdateRecode(target, value);
        return true;
    }
		
    /// <summary>
    /// Records the purchased product and refreshes the factory UI if it exists.
    /// </summary>
    private bool ReceiveUpdateProductBuys(HostID remote, RmiContext rmiContext, int product)
    {
        ServerData.instance.productBuys.Add(product);
        if(FactoryUICommand.instance)
        {
            FactoryUICommand.instance.UpdateMainState();
            FactoryUICommand.instance.UpdateShopResource();
        }
        return true;
    }

	/// <summary>
	/// Removes the dead invite. The UI is refreshed and the alert shown only while the factory UI
	/// exists and no match is running.
	/// </summary>
	private bool ReceiveFaildJoinInviteRoom(HostID remote, RmiContext rmiContext, int roomID)
	{
		ServerData.instance.DeleteInvaildInvite( roomID );

		if(FactoryUICommand.instance && IsFactoryUseable())
		{
			FactoryUICommand.instance.UpdateInviteRoomInfo();

			if(false == CharacterMessageBox.IsActive())
            {
                CharacterMessageBox.instance.Active(StringTable.instance.GetString("invalidInviteRoom"));
            }
		}
		return true;
	}

	/// <summary>
	/// The invite list is replaced as a whole, not merged, so entries missing from the reply
	/// disappear.
	/// </summary>
	private bool ReceiveUpdateInviteRoomInfo(HostID remote, RmiContext rmiContext, Defined.InviteData iData)
	{
		// Data를 받아서 추가한다
		ServerData.instance.invites.Clear();
		ServerData.instance.invites.AddRange( iData.infos );

		// 그 다음 창이 Active되어있으면 갱신한다
		if(FactoryUICommand.instance && IsFactoryUseable())
		{
			FactoryUICommand.instance.UpdateInviteRoomInfo();
		}

		return true;
	}

	/// <summary>
	/// Only sets a flag for the main screen. The inviter and room id are not stored.
	/// </summary>
	private bool ReceiveSendInviteMessage(HostID remote, RmiContext rmiContext, string inviter, int roomID)
	{
		// 초대장옴!

		// Main에 뜨게해라
		ServerData.instance.isNewInviteGame = true;

		return true;
	}

    private bool ReceiveUpdateTutorialReward(HostID remote, RmiContext rmiContext)
    {
        GameMode.instance.stage.SendMessage("GetTutReward");
        return true;
    }

    /// <summary>
    /// Also marks the larger oil cap as bought before refreshing the shop and main state.
    /// </summary>
    private bool ReceiveUpdateOilMax(HostID remote, RmiContext rmiContext, short currentOilMax)
    {
        ServerData.instance.oilMax = currentOilMax;
        ServerData.instance.isBuyOilMax10 = true;
        if (FactoryUICommand.instance)
        {
            FactoryUICommand.instance.UpdateShopResource();
            FactoryUICommand.instance.UpdateMainState();
        }
        
        return true;
    }

	/// <summary>
	/// Cash grows by addCash rather than being replaced. The whole info is kept for display.
	/// </summary>
	private bool ReceiveUpdatePremiumService(HostID remote, RmiContext rmiContext, Defined.PremiumServiceInfo info)
	{
		// Data update
		ServerData.instance.cash += info.addCash;
		ServerData.instance.premiumServiceInfo = info;
		ServerData.instance.isShowPremiumService = true;
		
		if(FactoryUICommand.instance)
		{
			FactoryUICommand.instance.UpdatePremiumService( info );
		}

		return true;
	}

    private bool ReceiveSuccessBuyStarterKit(HostID remote, RmiContext rmiContext, short currentOilMax)
    {
        ServerData.instance.isBuyStarterKit = true;
        ServerData.instance.oilMax = currentOilMax;

        // 상단 재화 가로줄 갱신을 합니다
        if (FactoryUICommand.instance)
        {
            FactoryUICommand.instance.UpdateMainState();
            FactoryUICommand.instance.UpdateShopResource();
        }

        return true;
    }
    
	private bool ReceiveCancelBuyStarterKit(HostID remote, RmiContext rmiContext)
	{
		return true;
	}


	/// <summary>
	/// The new nickname is written to ServerData and to the saved local data, which is saved at
	/// once, then shown on the title screen.
	/// </summary>
	private bool ReceiveUpdateNickname(HostID remote, RmiContext rmiContext, string nickname)
	{
		ServerData.instance.UpdateNickname( nickname );
		SaveData.instance.info.nickname = nickname;
		SaveData.instance.Save();
		
        TitleCommand.instance.ShowUserName(nickname);
		return true;
	}

	private bool ReceiveUpdateNoticeData(HostID remote, RmiContext rmiContext, Defined.NoticeData data)
	{
		Debug.Log("UpdateNoticeData!");
		ServerData.instance.notice = data;
		ServerData.instance.isReadyNotice = true;

		return true;
	}

	/// <summary>
	/// GameVersion decides whether this client may play with the server's version. Only
	/// SS_VERSIONCHECKOK lets RequestLogin proceed.
	/// </summary>
	bool ReceiveVersionReq(HostID remote, RmiContext rmiContext, Defined.VersionInfo ver)
	{
		if (GameVersion.isPlayAble(ver))
		{
			this.serverState = ServerState.SS_VERSIONCHECKOK;
		}
		else
		{
			this.serverState = ServerState.SS_VERSIONCHECKFAILED;
		}

		return true;
	}

	/// <summary>
	/// The slot must already be in aiMembers, because its identifier becomes the dead object in the
	/// kill info sent to the stage.
	/// </summary>
	private bool ReceiveAIDead(HostID remote, RmiContext rmiContext, int aiSlot, int killer)
	{
		Defined.ActiveKillInfo info;
		info.deader = GetAIBySlot(aiSlot).identifier;
		info.killer = killer;
		
		GameMode.instance.stage.SendMessage("ActiveKill", info, SendMessageOptions.DontRequireReceiver );
		
		Debug.Log("User dead (" + killer + ") ---> (" + GetAIBySlot(aiSlot).identifier + ")");
		
		return true;
	}

	/// <summary>
	/// Creates the AI entry for a slot once. A repeated slot is ignored, so the existing info and
	/// identifier stay.
	/// </summary>
	private bool ReceiveRoomAIInfo(HostID remote, RmiContext rmiContext, int aiSlot)
	{
		if(!aiMembers.ContainsKey(aiSlot))
		{
			AIMember ai = new AIMember();
			ai.slot = aiSlot;
			ai.name = Shared.GetAIName(aiSlot);
			aiMembers.Add(aiSlot, ai);
		}//if
		return true;
	}

	/// <summary>
	/// The info and identifier handlers update an existing slot and ignore unknown ones.
	/// </summary>
	private bool ReceiveUpdateAIInfo(HostID remote, RmiContext rmiContext, int aiSlot, Defined.AIInfo info)
	{
		if(aiMembers.ContainsKey(aiSlot))
		{
			aiMembers[aiSlot].info = info;
		}//if
		return true;
	}

	private bool ReceiveUpdateAIIdentifier(HostID remote, RmiContext rmiContext, int aiSlot, int identifier)
	{
		if(aiMembers.ContainsKey(aiSlot))
		{
			aiMembers[aiSlot].identifier = identifier;
		}//if
		return true;
	}

	/// <summary>
	/// AC_CREATE adds the slot if it is missing and AC_DELETE removes it if present. Any other
	/// command changes nothing.
	/// </summary>
	private bool ReceiveUpdateAIPlayer(HostID remote, RmiContext rmiContext, int aiSlot, int type)
	{
		switch((Defined.AICommand)type)
		{
			case Defined.AICommand.AC_CREATE:
			if(!aiMembers.ContainsKey(aiSlot))
			{
				AIMember ai = new AIMember();
				ai.slot = aiSlot;
                ai.name = Shared.GetAIName(aiSlot);
				aiMembers.Add(aiSlot, ai);
            }//if
            break;

		case Defined.AICommand.AC_DELETE:
			if(aiMembers.ContainsKey(aiSlot))
			{
				aiMembers.Remove(aiSlot);
			}//if
			break;
		}//switch
		return true;
	}

	/// <summary>
	/// The success and cancel handlers release the command lock that the matching factory request
	/// took.
	/// </summary>
	private bool ReceiveSuccessSellCard(HostID remote, RmiContext rmiContext)
	{
		commandState = CommandState.CS_NONE;
		FactoryUICommand.instance.UpdateSellCard();
		return true;
	}

	private bool ReceiveCancelSellCard(HostID remote, RmiContext rmiContext)
	{
		commandState = CommandState.CS_NONE;
		return true;
	}

	private bool ReceiveFailedTankPartReinforce(HostID remote, RmiContext rmiContext)
	{
		commandState = CommandState.CS_NONE;
		FactoryUICommand.instance.FailTankReinforce();
		return true;
	}

	private bool ReceiveCancelBuyShopResource(HostID remote, RmiContext rmiContext)
	{
		commandState = CommandState.CS_NONE;
        return true;
	}

	/// <summary>
	/// Adds the item's value to the resource named by its page. For example, a GOLD item with value
	/// 500 raises gold by 500, and OIL is narrowed to short. A page not listed adds nothing but
	/// still releases the lock and shows the message.
	/// </summary>
	private bool ReceiveUpdateBuyShopResource(HostID remote, RmiContext rmiContext, int shopIndex)
	{
		ShopResourceTable.Item item = ShopResourceTable.instance.GetItem(shopIndex);
		switch(item.page)
		{
		case Defined.ShopResourcePage.GEM:
			ServerData.instance.cash += item.value;
			break;
		case Defined.ShopResourcePage.GOLD:
			ServerData.instance.gold += item.value;
			break;
		case Defined.ShopResourcePage.OIL:
			ServerData.instance.oil += (short)item.value;
			break;
		case Defined.ShopResourcePage.COPPER:
			ServerData.instance.metal.copper += item.value;
			break;
		case Defined.ShopResourcePage.IRON:
			ServerData.instance.metal.iron += item.value;
			break;
		case Defined.ShopResourcePage.ALUMINIUM:
			ServerData.instance.metal.aluminium += item.value;
			break;
		case Defined.ShopResourcePage.TITANIUM:
			ServerData.instance.metal.titanium += item.value;
			break;
		}

		Debug.Log("UpdateBuyShoqResource()");
		FactoryUICommand.instance.UpdateMainState();

		commandState = CommandState.CS_NONE;
		if(!CharacterMessageBox.IsActive())
            CharacterMessageBox.instance.Active(StringTable.instance.GetString("buyComplete"));

        return true;
	}

	private bool ReceiveAchieveComplete(HostID remote, RmiContext rmiContext, int type)
	{
		ServerData.instance.UpdateAchieve(type);

		if (FactoryUICommand.instance)
		{
			FactoryUICommand.instance.AchieveComplete(type);
		}

		Shared.AchieveAlram(type);
		return true;
	}
	#region 로그인 처리
    /// <summary>
    /// OK counts only in SS_JOIN. In any other state the client disconnects. Non-OK results are
    /// only logged, and the state stays where it was.
    /// </summary>
    private bool ReceiveJoinResult(HostID remote, RmiContext rmiContext, int result)
    {
        if (result == (int)Result.RESULT_OK)
        {
            if (this.serverState == ServerState.SS_JOIN)
            {
                this.serverState = ServerState.SS_JOINOK;
                Debug.Log("Join result OK");
            }
            else
            {
                Debug.LogError("Join result OK. But server state has must SS_JOIN : " + this.serverState);
                Disconnect();
            }
        }
        else
        {
            Debug.Log("Join result error : " + result);
        }
        return true;
    }

    /// <summary>
    /// A success counts only in SS_LOGIN and otherwise disconnects. Each failure code sets
    /// SS_LOGINFAILED, which lets RequestLogin retry with a non-empty id. Unknown codes change no
    /// state and are only logged.
    /// </summary>
    private bool ReceiveLoginResult(HostID remote, RmiContext rmiContext, int result)
    {
        if (result == (int)Result.RESULT_OK || result == (int)Result.RESULT_NONE_PWD)
        {
            if (this.serverState == ServerState.SS_LOGIN)
            {
            	if(result == (int)Result.RESULT_NONE_PWD)
            	{
                    TitleCommand.instance.CheckNonePasswd();
                }
                this.serverState = ServerState.SS_LOGINOK;
            }
            else
            {
                Debug.LogError("Login result OK. But server state has must SS_LOGIN : " + this.serverState);
                Disconnect();
            }
        }
        else if( result == (int)Result.REUSLT_LOGIN_DUPLICATE)	// -4
        {
	        this.serverState = ServerState.SS_LOGINFAILED;

	        var msgStr = StringTable.instance.GetString("msgLoginFailed");
	        TitleCommand.instance.ui.stateLabel.text = msgStr;
	        if (false == NGUITools.GetActive(TitleCommand.instance.ui.loginEvrenix.gameObject))
	        {
		        NGUITools.SetActive(TitleCommand.instance.ui.loginButtons.gameObject, true);
	        }
        }
        else if (result == (int)Result.RESULT_ID_EMPTY)			// -2
        {
            this.serverState = ServerState.SS_LOGINFAILED;
			TitleCommand.instance.ShowWindowNewAccount();
        }
        else if( result == (int)Result.RESULT_ID_EXIST )				// -3
        {
            this.serverState = ServerState.SS_LOGINFAILED;
            
			var msgStr = StringTable.instance.GetString("msgExistAccount");
            TitleCommand.instance.ui.stateLabel.text = msgStr;
		}
		else if (result == (int)Result.RESULT_DB_FAILED)
        {
            this.serverState = ServerState.SS_LOGINFAILED;
            
            var msgStr = StringTable.instance.GetString("msgLoginFailed");
            TitleCommand.instance.ui.stateLabel.text = msgStr;
            
            if (false == NGUITools.GetActive(TitleCommand.instance.ui.loginEvrenix.gameObject))
	        {
		        NGUITools.SetActive(TitleCommand.instance.ui.loginButtons.gameObject, true);
	        }
        }
        
        Debug.Log("result" + result + "serverState: +" + serverState);

		return true;
    }

    /// <summary>
    /// The user data is accepted only right after a successful login. It moves to SS_COMPLETE,
    /// which most requests require.
    /// </summary>
    private bool ReceiveUserInfo(HostID remote, RmiContext rmiContext, Defined.ServerData data)
    {
        if (IsLogin())
        {
            this.serverState = ServerState.SS_COMPLETE;
            
            ServerData.instance.Extract(data);
        }
        else
        {
            Debug.LogError("User info OK. But server state has must SS_LOGINOK : " + this.serverState);
            Disconnect();
        }
        return true;
    }

    /// <summary>
    /// A failed info load in the login state ends in SS_INFOFAILED. In any other state the client
    /// disconnects.
    /// </summary>
    private bool ReceiveUserInfoFail(HostID remote, RmiContext rmiContext)
    {
        if (IsLogin())
        {
            this.serverState = ServerState.SS_INFOFAILED;
        }
        else
        {
            Debug.LogError("User info fail. And server state has must SS_LOGINOK : " + this.serverState);
            Disconnect();
        }
        return true;
    }

    #endregion
    #region 매치 처리
    /// <summary>
    /// Confirms the match request and enables CancelMatch.
    /// </summary>
    private bool ReceiveMatching(HostID remote, RmiContext rmiContext)
    {
        Debug.Log("ReceiveMatching!!!!");
        this.matchState = MatchState.MS_MATCHING;

        return true;
    }

    /// <summary>
    /// Any cancel reason returns to MS_INIT.
    /// </summary>
    private bool ReceiveCancelMatching(HostID remote, RmiContext rmiContext, int reason)
    {
        this.matchState = MatchState.MS_INIT;
        return true;
    }
    #endregion
    #region ?임방 처리
    /// <summary>
    /// Entering a room resets the play state, the ids, the settings and the ping numbering, so echo
    /// counts from an earlier room do not distort delays. The factory UI must exist here, because
    /// it is called without a check.
    /// </summary>
    private bool ReceiveRoomInfo(HostID remote, RmiContext rmiContext, int roomID, int leaderID, int maxPoint, int mapIndex, int aiRank, int mode, bool isInvite)
    {
		FactoryUICommand.instance.UpdateLobbyTutorial();
		
		this.matchState = MatchState.MS_WAITINGROOM;
        this.playState = PlayState.PS_NONE;
        this.roomID = (HostID)roomID;
        this.roomLeaderID = (HostID)leaderID;
		this.roomMaxPoint = maxPoint;

        this.pingCount = 0;

		this.mapIndex = mapIndex;
		this.aiRank = aiRank;
		this.lastPlayType = (PlayType)mode;

		FactoryUICommand.instance.UpdateRoomMapPanel(this.mapIndex);
		FactoryUICommand.instance.UpdateAIRank(this.aiRank);

		if(isInvite)
		{
			FactoryUICommand.instance.AcceptInvite();
		}

        Debug.Log("Join room : " + roomID);

        return true;
    }

    /// <summary>
    /// The leader and point limit can change while the room stays open, for example after the
    /// leader leaves.
    /// </summary>
    private bool ReceiveChangeRoomInfo(HostID remote, RmiContext rmiContext, int leaderID, int maxPoint)
    {
        this.roomLeaderID = (HostID)leaderID;
        this.roomMaxPoint = maxPoint;
        return true;
    }

    /// <summary>
    /// Info for hosts not yet in roomMembers is dropped. A card whose guid equals Guid.Empty is
    /// stored as null, so a null card means no card.
    /// </summary>
    private bool ReceiveRoomMemberInfo(HostID remote, RmiContext rmiContext, int hostID, string name, Defined.TankInfo tankInfo, Defined.CardInfo cardInfo)
    {
        Debug.Log("RoomMemberInfo");
        RoomMember member = GetMember((HostID)hostID);
        if (member != null)
        {
            member.name = name;
            member.tank = tankInfo;
            member.card = (cardInfo.guid != Guid.Empty) ? cardInfo : null;
        }
        return true;
    }

	private bool ReceiveSetIdentifier(HostID remote, RmiContext rmiContext, int hostID, int identifier)
	{
        Debug.Log("SetIdentifier");
		RoomMember member = GetMember((HostID)hostID);
		if (null != member)
		{
			member.identifier = identifier;
		}

		return true;
	}

    /// <summary>
    /// Room members are removed through P2PMemberLeave, not here. Only the AI list and room ids are
    /// cleared.
    /// </summary>
    private bool ReceiveLeaveRoom(HostID remote, RmiContext rmiContext)
    {
        this.matchState = MatchState.MS_INIT;
        this.playState = PlayState.PS_NONE;

        this.roomID = HostID.HostID_None;
        this.roomLeaderID = HostID.HostID_None;
		this.aiMembers.Clear();

        Debug.Log("Leave room");
		lastPlayType = PlayType.PT_NONE;
        return true;
    }

    /// <summary>
    /// Sets the member's state. When the host is the local player, the local play state follows
    /// too.
    /// </summary>
    private bool ReceiveReady(HostID remote, RmiContext rmiContext, int hostID)
    {
        RoomMember member = GetMember((HostID)hostID);
        if (null != member)
        {
            member.state = PlayState.PS_READY;
            if (hostID == (int)playerHostID)
            {
                playState = PlayState.PS_READY;
            }
        }
        return true;
    }

    private bool ReceiveCancelReady(HostID remote, RmiContext rmiContext, int hostID)
    {
        RoomMember member = GetMember((HostID)hostID);
        if (null != member)
        {
            member.state = PlayState.PS_NONE;
            if (hostID == (int)playerHostID)
            {
                playState = PlayState.PS_NONE;
            }
        }
        return true;
    }
    #endregion
    #region ?임 진행 중?(매치)
    /// <summary>
    /// Every member and the local player move to PS_LOAD, the map scene loads by name, and the
    /// local skill choice is sent.
    /// </summary>
    private bool ReceiveStartMatch(HostID remote, RmiContext rmiContext, string map)
    {
        this.matchState = MatchState.MS_PLAY;
        this.playState = PlayState.PS_LOAD;
        foreach (RoomMember member in roomMembers.Values)
        {
            member.state = PlayState.PS_LOAD;
        }

        Debug.Log("Start match : " + map);
        SceneLoader.instance.Load(map);
		SelectActiveSkill();

        return true;
    }

    /// <summary>
    /// Marks one member as loaded. When that member is the local player, the local play state
    /// follows.
    /// </summary>
    private bool ReceiveLoadComplete(HostID remote, RmiContext rmiContext, int hostID)
    {
        RoomMember member = GetMember((HostID)hostID);
        if (null != member)
        {
            member.state = PlayState.PS_LOADOK;
            if (hostID == (int)playerHostID)
            {
                playState = PlayState.PS_LOADOK;
            }
        }
        return true;
    }

	/// <summary>
	/// Starts play for everyone and keeps the server start time.
	/// </summary>
	private bool ReceivePlayMatch(HostID remote, RmiContext rmiContext, long time)
    {
        this.matchState = MatchState.MS_PLAY;
        this.playState = PlayState.PS_PLAY;

        this.startTime = time;

        foreach (RoomMember member in roomMembers.Values)
        {
            member.state = PlayState.PS_PLAY;
        }
        Debug.Log("Play match");
        return true;
    }

    /// <summary>
    /// Forwards the kill to the stage. DontRequireReceiver avoids an error when the stage has no
    /// handler.
    /// </summary>
    private bool ReceiveDead(HostID remote, RmiContext rmiContext, int deader, int killer)
    {
        Defined.ActiveKillInfo info;
        info.deader = deader;
        info.killer = killer;
        GameMode.instance.stage.SendMessage("ActiveKill", info, SendMessageOptions.DontRequireReceiver);
        
        Debug.Log("User dead (" + killer + ") ---> (" + deader + ")");

        return true;
    }

    /// <summary>
    /// Respawns are applied only during play.
    /// </summary>
    private bool ReceiveRegen(HostID remote, RmiContext rmiContext, int identifier, int genIndex)
    {
		Debug.Log("Receive Regen");
        if (playState != PlayState.PS_PLAY)
        {
            return true;
        }
        
        GameMode.instance.stage.OnResen(identifier, genIndex);

		Debug.Log("User regen (" + identifier + ")");
        return true;
    }

	/// <summary>
	/// Results are applied only during play. The room returns to waiting with all members reset to
	/// PS_NONE, so ready has to be requested again.
	/// </summary>
	private bool ReceiveResultMatch(HostID remote, RmiContext rmiContext, 
        Defined.MvpInfo mvp,
		Defined.ResultInfo result)
    {
        if (playState != PlayState.PS_PLAY)
        {
            return true;
        }

        this.matchState = MatchState.MS_WAITINGROOM;
        this.playState = PlayState.PS_NONE;

        foreach (RoomMember member in roomMembers.Values)
        {
            member.state = PlayState.PS_NONE;
        }

        Defined.ResultMatchInfo info;
        info.mvp = mvp;
        info.result = result;
        // result.golds must hold at least three entries for these log lines.
        Debug.Log(result.golds[0]);
        Debug.Log(result.golds[1]);
        Debug.Log(result.golds[2]);
        
        GameMode.instance.stage.SendMessage("ResultMatch", info, SendMessageOptions.DontRequireReceiver);

        Debug.Log("Result match (" + ((result.isWin)?"Victory":"Default") + ")");
        return true;
    }
    #endregion
    #region 공장 처리
	/// <summary>
	/// Oil value, its last update time and the cap are stored together.
	/// </summary>
	private bool ReceiveUpdateOil(HostID remote, RmiContext rmiContext, short oil, long lastTime, short oilMax)
    {
        ServerData.instance.UpdateOil(oil, lastTime);
		ServerData.instance.oilMax = oilMax;

        return true;
    }

    private bool ReceiveUpdateGold(HostID remote, RmiContext rmiContext, int gold)
    {
        ServerData.instance.UpdateGold(gold);
        return true;
    }

	private bool ReceiveUpdateTankRank(HostID remote, RmiContext rmiContext, short tankRank)
    {
        ServerData.instance.UpdateTankRank(tankRank);
        return true;
    }

	private bool ReceiveUpdateRank(HostID remote, RmiContext rmiContext, int rank)
    {
        ServerData.instance.UpdateRank(rank);
        return true;
    }

    private bool ReceiveUpdateCash(HostID remote, RmiContext rmiContext, int cash)
    {
        ServerData.instance.UpdateCash(cash);
        return true;
    }

    private bool ReceiveUpdateMetal(HostID remote, RmiContext rmiContext, Defined.MetalInfo metal)
    {
        ServerData.instance.UpdateMetal(metal);
        return true;
    }


    private bool ReceiveUpdateMap(HostID remote, RmiContext rmiContext, int map)
    {
        ServerData.instance.maps.Add(map);
		return true;
    }

    /// <summary>
    /// The command lock is released first. A type above zero selects an effect to show, and zero or
    /// below only refreshes the info.
    /// </summary>
    private bool ReceiveUpdateTankCommand(HostID remote, RmiContext rmiContext, Defined.TankInfo info, int type)
    {
        commandState = CommandState.CS_NONE;

        ServerData.instance.UpdateTankInfo(info);	

        if (FactoryUICommand.instance)
        {
            if (type > 0)
            {
                FactoryUICommand.instance.UpdateTankEffect(type);
            }
            FactoryUICommand.instance.RefreshInfo();
        }

        return true;
    }

    private bool ReceiveCancelTankCommand(HostID remote, RmiContext rmiContext)
    {
        commandState = CommandState.CS_NONE;
        return true;
    }
    #endregion
	#region 카드 처리
    /// <summary>
    /// The command lock is released, the card is stored, and the effect is shown if the factory UI
    /// exists.
    /// </summary>
    private bool ReceiveCreateCard(HostID remote, RmiContext rmiContext, Defined.CardInfo info)
    {
        commandState = CommandState.CS_NONE;

        ServerData.instance.CreateCard(info);

        if (FactoryUICommand.instance)
        {
            FactoryUICommand.instance.CreateCardEffect(info);
        }

        return true;
    }

    private bool ReceiveCancelCreateCard(HostID remote, RmiContext rmiContext)
    {
        commandState = CommandState.CS_NONE;

        return true;
    }
    #endregion

    /// <summary>
    /// Pairs ids with skills by position. The loop stops at the shorter array or the first
    /// HostID_None. Example: ids {5, 7, None} with three skills updates hosts 5 and 7 only. The
    /// local host's entry also becomes ServerData.selectSkill.
    /// </summary>
    private bool ReceiveRoomMemberSkill(HostID remote, RmiContext rmiContext, Defined.SkillInfo info)
    {
        if (null == info.ids || null == info.skills)
        {
            return true;
        }

        int idCount = info.ids.Count();
        int skillCount = info.skills.Count();
        for (int i = 0; i < idCount && i < skillCount && info.ids[i] != HostID.HostID_None; ++i)
        {
            RoomMember member = GetMember(info.ids[i]);
            if (null != member)
            {
                member.skillIndex = info.skills[i];
            }
            // The player's own skill is the one the server gives.
            if (info.ids[i] == playerHostID)
            {
                ServerData.instance.selectSkill = info.skills[i];
            }
        }

        return true;
    }


	private bool ReceiveUpdateTankCrewChange(HostID remote, RmiContext rmiContext, int tankType, Guid crewID)
	{
		commandState = CommandState.CS_NONE;

		if(FactoryUICommand.instance)
		{
			FactoryUICommand.instance.ChangeTankCrew(crewID, tankType);
		}

		return true;
	}

	
	private bool ReceiveCancelTankCrewChange (HostID remote, RmiContext rmiContext)
	{
		commandState = CommandState.CS_NONE;
		return true;
	}

	/// <summary>
	/// Stores the map chosen by the leader and updates the room panel.
	/// </summary>
	private bool ReceiveUpdateGameMap(HostID remote, RmiContext rmiContext, int mapIndex)
	{
		this.mapIndex = mapIndex;
		FactoryUICommand.instance.UpdateRoomMapPanel(mapIndex);

		return true;
	}


	private bool ReceiveDailyReward(HostID remote, RmiContext rmiContext, int date)
	{
        dailyRewardDate = date;
		
		return true;
	}


	/// <summary>
	/// 1 means verified, and the purchase matching purchase.productId is consumed. Any other value
	/// disconnects and shows an alert, unless an alert is already up.
	/// </summary>
	private bool ReceiveResultVerify(HostID remote, RmiContext rmiContext, int result)
	{
        if (result == 1)
        {
            int idx = GoogleBilling.GetIndexID(purchase.productId);
            GoogleBilling.Consume(idx);
        }
        else
        {
            if (!ServerAlert.IsActive())
            {
                Disconnect();

                ServerAlert.instance.Active(StringTable.instance.GetString("serverdisconnect"), false);
            }
        }

       
        return true;
	}

	/// <summary>
	/// Rows are numbered from 0 in arrival order, and the final count goes to SetLastPage. A null
	/// nickname is shown as an empty string.
	/// </summary>
	private bool ReceiveRankingData(HostID remote, RmiContext rmiContext, Defined.RankingData data)
	{
		// 랭킹 자료 추가 부분
		int index = 0;
		foreach(Defined.ScoreRankingInfo info in data.infos)
		{
			int rank = info.rank;
			int score = info.score;
            int typeCard = info.typeCard;
            string name = string.Empty;
            if (info.nickname != null)
			    name = info.nickname;
            
            int buddy = info.buddy;

            FactoryUICommand.instance.SetRank(index++, rank, name, score, typeCard, (int)Define.RANK_BTN_ADD, buddy);
		}//foreach

        FactoryUICommand.instance.SetLastPage(index);

        return true;
	}

    private bool ReceiveUpdateSearchID(HostID remote, RmiContext rmiContext, Defined.RankingData data)
    {
        // 친구 자료 추가 부분
        UpdateFriend(data, (int)Define.RANK_BTN_ADD);

        return true;
    }

    private bool ReceiveUpdateRankingFriends(HostID remote, RmiContext rmiContext, Defined.RankingData data)
    {
        // 친구 자료 추가 부분

        UpdateFriend(data, (int)Define.RANK_BTN_DEL);

        return true;
    }

    private bool ReceiveUpdateRankingOtherPlayer(HostID remote, RmiContext rmiContext, Defined.RankingData data)
    {
        // 친구 자료 추가 부분
        UpdateFriend(data, (int)Define.RANK_BTN_ADD);
        return true;
    }

    /// <summary>
    /// Shared by search, friend and other-player results. mode picks the add or delete button for
    /// every row.
    /// </summary>
    void UpdateFriend(Defined.RankingData data, int mode)
    {
        int index = 0;
        foreach (Defined.ScoreRankingInfo info in data.infos)
        {
            int rank = info.rank;
            int score = info.score;
            int typeCard = info.typeCard;
            string name = string.Empty;
            if (info.nickname != null)
                name = info.nickname;

			Debug.Log("friends nick:" + name);

            FactoryUICommand.instance.ui.social.friends.SetRank(index++, rank, name, score, typeCard, mode);
        }//foreach

        FactoryUICommand.instance.ui.social.friends.SetLastPage(index);
    }

	/// <summary>
	/// A null list returns false here, while the other handlers return true. An empty list does
	/// nothing, and otherwise the first row is the player's own rank.
	/// </summary>
	bool ReceiveRankingUser(HostID remote, RmiContext rmiContext, Defined.RankingData data)
	{
        if (null == data.infos)
        {
            Debug.LogError("No Ranking Data");
            return false;
        }

		if(data.infos.Count > 0)
		{
			Defined.ScoreRankingInfo info = data.infos[0];
			int rank = info.rank;
			int score = info.score;
            int typeCard = info.typeCard;
			string name = info.nickname;

            FactoryUICommand.instance.SetMyRank(rank, name, score, typeCard);
		}

		return true;
	}
	
	/// <summary>
	/// Shows the alert, logs the member out in the UI and disconnects. This is skipped while
	/// another alert is active.
	/// </summary>
	private bool ReceiveNotifyMemberLeave (HostID remote, RmiContext rmiContext)
	{
		if (!ServerAlert.IsActive())
		{	
			ServerAlert.instance.Active(StringTable.instance.GetString("memberLeaveComplete"), false);
			FactoryUICommand.instance.MemberLogout();
			Disconnect();
		}
		return true;
	}

	
	private bool  ReceiveChangeRoomAIRank(HostID remote, RmiContext rmiContext, int aiRank)
	{
		this.aiRank = aiRank;
		FactoryUICommand.instance.UpdateAIRank(this.aiRank);

		return true;
	}
	
	private bool ReceiveUpdateWaveInfo(HostID remote, RmiContext rmiContext, Defined.WaveData wData)
	{
		GameMode.instance.stage.SendMessage("UpdateWaveInfo", wData);

		return true;
	}

	/// <summary>
	/// The mail mark is shown exactly when the count is above zero.
	/// </summary>
	private bool ReceiveUpdateMailboxCount(HostID remote, RmiContext rmiContext, int count)
	{
		NGUITools.SetActive(FactoryUICommand.instance.ui.main.mainMenu.exclam.gameObject, count > 0);

		Debug.Log("UserMail Count:" + count);

		return true;
	}

	private bool ReceiveUpdateMailbox(HostID remote, RmiContext rmiContext, Defined.MailboxData mailData )
    {
	    var uiFactory = FactoryUICommand.instance.ui;
	    UIInterfaceFactoryMailBox mailbox = uiFactory.social.mailbox;
        mailbox.UpdateProcessMailbox(mailData);
        
        return true;
    }

	/// <summary>
	/// Shows the alert and hides it at once, then sends a ranking request with index -2. Nothing
	/// happens while another alert is active.
	/// </summary>
	void ServerAlertProc(string msg)
	{                    
		if (!ServerAlert.IsActive())
		{	
			ServerAlert.instance.Active(StringTable.instance.GetString(msg), false);	
			ServerAlert.instance.Inactive();
			RequestRanking(-2);
		}
	}

	/// <summary>
	/// Results 0, 1 and 2 pick the alert text. Any other result shows nothing.
	/// </summary>
	private bool ReceiveUpdateAddFriend(HostID remote, RmiContext rmiContext, int result)
	{
        if(result == 0)
        {
            ServerAlertProc("sendReq");
        }
        else if(result == 1)
        {
            ServerAlertProc("succAddFriend");
        }
        else if(result == 2)
        {
            ServerAlertProc("succRemoveFriend");
		}

        return true;
    }

	private bool ReceiveUpdateSetNewPasswd(HostID remote, RmiContext rmiContext, int result)
	{
	    TitleCommand.instance.UpdateSetNewPassword(result);
        return true;
    }
    #endregion

    /// <summary>
    /// The friend list is replaced as a whole before the invite list is refreshed.
    /// </summary>
    bool ReceiveUpdateFriendInfo(HostID remote, RmiContext rmiContext, Defined.FriendData data)
	{
		ServerData.instance.friends.Clear();
		ServerData.instance.friends.AddRange( data.infos );
		
		FactoryUICommand.instance.UpdatePlayerInviteList();
		
		return true;
	}

    #region 서버 메세지(보내기)
    /// <summary>
    /// Login, the notice request and the new password use the secure reliable mode. The other
    /// server requests use plain reliable delivery.
    /// </summary>
    private void SendRequetLogin(string id, string pwd, int mode)
    {
        send.Login(HostID.HostID_Server, RmiContext.SecureReliableSend, id, pwd, mode);
    }
	
	private void SendCreateCard(int type)
	{
		send.CreateCard(HostID.HostID_Server, RmiContext.ReliableSend, type);
	}

    private void SendRequestMatch(int tankType, int matchType, bool isCreateRoom)
    {
        send.RequestMatch(HostID.HostID_Server, RmiContext.ReliableSend, tankType, matchType, isCreateRoom);
    }

    private void SendCancelMatch()
    {
        send.CancelMatch(HostID.HostID_Server, RmiContext.ReliableSend);
    }

    private void SendRequestReady()
    {
        send.RequestReady(HostID.HostID_Server, RmiContext.ReliableSend);
    }

    private void SendCancelReady()
    {
        send.CancelReady(HostID.HostID_Server, RmiContext.ReliableSend);
    }

    private void SendLeaveRoom()
    {
        send.LeaveRoom(HostID.HostID_Server, RmiContext.ReliableSend);
    }

    private void SendRequestLoadComplete()
    {
        send.RequestLoadComplete(HostID.HostID_Server, RmiContext.ReliableSend);
    }

    private void SendRequestDead(int killerIdentifier)
    {
        send.RequestDead(HostID.HostID_Server, RmiContext.ReliableSend, killerIdentifier);
    }

	private void SendRequestTankPurchase(int type)
	{
		send.RequestTankPurchase(HostID.HostID_Server, RmiContext.ReliableSend, type);
	}

	private void SendRequestTankReinforce(int tankType, int partType, bool isGem)
	{
		send.RequestTankReinforce(HostID.HostID_Server, RmiContext.ReliableSend, tankType, partType, isGem);
	}

	private void SendSelectSkill(int type)
	{
		send.SelectSkill(HostID.HostID_Server, RmiContext.ReliableSend, type);
	}

	private void SendRequestTankCrewChange(Guid crewID, int tankType)
	{
		send.RequestTankCrewChange(HostID.HostID_Server, RmiContext.ReliableSend, crewID, tankType);
	}	
	
	private void SendRequestChangeRoomMap(int mapIndex)
	{
		send.RequestChangeRoomMap(HostID.HostID_Server, RmiContext.ReliableSend, mapIndex);
	}

    private void SendRequestPurchaseVerification(string purchaseData, string signature, int indexPublicKey)
    {
        send.RequestPurchaseVerification(HostID.HostID_Server, RmiContext.ReliableSend, purchaseData, signature, indexPublicKey);
    }

    private void SendRequestBuyShopResurce(int shopIndex, string ordId)
    {
	    send.RequestBuyShopResource(HostID.HostID_Server, RmiContext.ReliableSend, shopIndex ,ordId);
    }

    private void SendBillingDebug(string fileName, string functionName, string functionLocation, string time, string data)
    {
        send.RequestBillingDebug(HostID.HostID_Server, RmiContext.ReliableSend, fileName, functionName, functionLocation, time, data);
    }

	private void SendRequestSellCard(Guid crewID)
	{
		send.RequestSellCard(HostID.HostID_Server, RmiContext.ReliableSend, crewID);
	}	

	private void SendRequestTankRepair(int tankType)
	{
		send.RequestTankRepair(HostID.HostID_Server, RmiContext.ReliableSend, tankType);
	}

	private void SendVersionAsk()
    {
        send.VersionAsk(HostID.HostID_Server, RmiContext.ReliableSend);
    }

    private void SendApplicationPause()
    {
        send.ApplicationPause(HostID.HostID_Server, RmiContext.ReliableSend);
    }

	private void SendRequestAddAI(int aiSlot)
	{
		send.RequestAddAI(HostID.HostID_Server, RmiContext.ReliableSend, aiSlot);
	}
	
	private void SendRequestInviteFriend(int slot)
	{
		send.RequestInviteFriend(HostID.HostID_Server, RmiContext.ReliableSend, slot);

	}
	private void SendRequestDeleteAI(int aiSlot)
	{
		send.RequestDeleteAI(HostID.HostID_Server, RmiContext.ReliableSend, aiSlot);
	}

    /// <summary>
    /// The server message takes the banned host as an int.
    /// </summary>
    private void SendRequestBanPlayer(HostID banID)
    {
		send.RequestBanPlayer(HostID.HostID_Server, RmiContext.ReliableSend, (int)banID);
    }

	private void SendRequestAIDead(int aiSlot, int killer, int tankIndex)
	{
		send.RequestAIDead(HostID.HostID_Server, RmiContext.ReliableSend, aiSlot, killer, tankIndex);
	}

	private void SendRequestNoticeData()
	{
		send.RequestNoticeData(HostID.HostID_Server, RmiContext.SecureReliableSend);
	}

	private void SendRequestChangeNickname(string nickname)
	{
		send.RequestChangeNickname(HostID.HostID_Server, RmiContext.ReliableSend, nickname);
	}

    private void SendRequestAutoStart()
    {
        send.RequestAutoStart(HostID.HostID_Server, RmiContext.ReliableSend);
    }

	private void SendRequestGetRewardItem(int type, int value)
	{
		send.RequestGetRewardItem(HostID.HostID_Server, RmiContext.ReliableSend, type, value);
	}
    
    private void SendRequestRanking(int index)
    {
        send.RequestRanking(HostID.HostID_Server, RmiContext.ReliableSend, index);
    }

	private void SendRequestBuyPackage(int product, string orderId)
	{
		send.RequestBuyPackage(HostID.HostID_Server, RmiContext.ReliableSend, product, orderId);
	}

    private void SendRequestMemberLeave()
    {
        send.RequestMemberLeave(HostID.HostID_Server, RmiContext.ReliableSend);
    }

	private void SendRequestChangeRoomAIRank(int aiRank)
	{
		send.RequestChangeRoomAIRank(HostID.HostID_Server, RmiContext.ReliableSend, aiRank);
	}

	private void SendRequestUserMail(int mode)
	{
		send.RequestUserMail(HostID.HostID_Server, RmiContext.ReliableSend, mode);
	}

	private void SendModeCommand(int cmd)
	{
		send.ModeCommand(HostID.HostID_Server, RmiContext.ReliableSend, cmd);
	}	

	private void SendRequestSelectMailItem(Guid mid)
	{
		send.RequestSelectMailItem(HostID.HostID_Server, RmiContext.ReliableSend, mid);
	}

	private void SendRequestSearchID(string id)
	{
		send.RequestSearchID(HostID.HostID_Server, RmiContext.ReliableSend, id);
	}

	private void SendRequestAddFriend(string nickname, int type)
    {
		send.RequestAddFriend(HostID.HostID_Server, RmiContext.ReliableSend, nickname, type);
    }

	private void SendRequestDelFriend(string nickname)
    {
		send.RequestRemoveFriend(HostID.HostID_Server, RmiContext.ReliableSend, nickname);
    }	

    private void SendRequestNewPassword(string pwd)
    {
        send.RequestSetNewPassword(HostID.HostID_Server, RmiContext.SecureReliableSend, pwd);
    }

    private void SendRequestMyFriendOnServer()
    {
        send.RequestMyFriendOnServer(HostID.HostID_Server, RmiContext.ReliableSend);
    }

    private void SendClearTutorial(int type)
    {
        send.ClearTutorial(HostID.HostID_Server, RmiContext.ReliableSend, type);
    }

    private void SendUpdateGenInfo(byte index, bool isUseble)
    {
	    send.NotifyStageGenInfo(HostID.HostID_Server, RmiContext.ReliableSend, index, isUseble);
    }

    private void SendUpdateFriendInfo()
	{
		send.RequestUpdateFriendInfo( HostID.HostID_Server, RmiContext.ReliableSend );
	}

	private void SendRequestPlayerInvite( Guid FID )
	{
		send.RequestPlayerInvite( HostID.HostID_Server, RmiContext.ReliableSend, FID );
	}

	private void SendAcceptInvite( int roomID, int tankType )
	{
		send.AcceptInvite( HostID.HostID_Server, RmiContext.ReliableSend, roomID, tankType );
	}

	private void SendReqeustUpdateInviteRoomInfo()
	{
		send.RequestInviteRoomInfo( HostID.HostID_Server, RmiContext.ReliableSend );
	}

	private void SendReqeustCompleteRewardVideo()
	{
		send.ReqeustCompleteRewardVideo( HostID.HostID_Server, RmiContext.ReliableSend );
	}
	#endregion
}
