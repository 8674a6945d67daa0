using UnityEngine;
using System;
using System.Runtime.InteropServices;

using Nettention.Proud;

public class PreContact : MonoBehaviour
{
    const int PRE_CONTACT = 100;

    // 서버 이벤트 처리
    NetClient netClient = new NetClient();

    // 서버 접속 파라미터
    NetConnectionParam netParam = new NetConnectionParam();

    // 서버 연결 여부
    private bool isConnect = false;
    public bool isContactComplete = false;

    // proxy/stub
    C2S_PreContact.Proxy send = new C2S_PreContact.Proxy();
    S2C_PreContact.Stub receive = new S2C_PreContact.Stub();

    public Defined.XMLDataSet data;
    public Defined.LocalData local;

    // Use this for initialization
    void Start()
    {
        // 지금 만든 proxy와 stub을 넷 클라이언트 객체에 붙인다. 
        // 같은 넷 클라이언트 객체를 사용한다면 복수 개의 proxy, stub사용 가능하다.
        netClient.AttachProxy(send);
        netClient.AttachStub(receive);

        // Must match the protocol version the server expects, or the connection is refused at join
        // time.
        netParam.protocolVersion = new System.Guid("{0x415b171b,0x6159,0x4f4a,{0x84,0x9f,0x19,0x16,0x48,0x74,0x37,0xb9}}");
        // The first user-data byte tells the server this connection is the pre-contact step, not a
        // game session.
        netParam.userData.Add((byte)PRE_CONTACT);
        // JoinServerComplete 함수를 등록한다.
        netClient.JoinServerCompleteHandler = JoinServerComplete;

        // LeaveServer 함수를 등록한다.
        netClient.LeaveServerHandler = LeaveServer;

        // P2PMemberJoin 함수를 등록한다. p2p 통신 안 쓰지만 Unity가 handler가 null이라고 exception을 띄우므로..
        netClient.P2PMemberJoinHandler = P2PMemberJoin;

        // P2PMemberLeave 함수를 등록한다. 위와 같은 이유.
        netClient.P2PMemberLeaveHandler = P2PMemberLeave;

        // OnError 함수를 등록한다.
        netClient.ErrorHandler = OnError;

		// OnWarning 함수를 등록한다.
        netClient.WarningHandler = OnWarning;

		// OnInformation 함수를 등록한다.
        netClient.InformationHandler = OnInformation;

		// OnException 함수를 등록한다.
        netClient.ExceptionHandler = OnException;

		/////////////////////////////////////////////////////////////////////////
		// method of receiver set
		/////////////////////////////////////////////////////////////////////////
		// rmi 메소드를 연결한다.
		receive.UpdateXMLDataSet = ReceiveUpdateXMLDataSet;
        receive.UpdateLocalData = ReceiveUpdateLocalData; 
    }



    // Update is called once per frame
    void Update()
    {
        // FrameMove is what dispatches received RMI calls and join/leave events, so no handler
        // here runs until a connection attempt has started.
        if (isConnect)
        {
            // 정보를 읽어들인다.
            netClient.FrameMove();
        }
    }

    void OnDestroy()
    {
        // Disconnecting locally does not raise LeaveServer on this side.
        if (netClient != null)
        {
            netClient.Disconnect();
        }
    }

    /* PreContact.cs 의 역할
     * 1. 클라이언트-서버 사이 연결 수행
     * 2. 클라이언트에게 DB 의 정보를 넘겨주기 위한 XMLDataSet 의 수신
     * 3. 이후 Lobby Scene 으로 넘어감(AutoSceneChanger.cs 참고)
     * */
    private void JoinServerComplete(ErrorInfo info, ByteArray replyFromServer)
    {
        // A failed join has no connection to request the data on.
        if (info.errorType != ErrorType.ErrorType_Ok)
        {
            Debug.Log("PreContact, Connect failed : " + ErrorInfo.TypeToString(info.errorType));
            return;
        }
        Debug.Log("PreContact, Connected..");

        isConnect = true;

        // Data is requested only after the join completes; sending earlier has no server
        // connection to go through.
        send.ReqXMLDataSet(HostID.HostID_Server, RmiContext.ReliableSend);
    }

    // 서버와의 접속이 끊기면 자동 호출. 서버와 통신이 끊겼을 때 할 일 적음.
    // 접속을 먼저 끊은 측(로컬)에서는 이 함수가 호출되지 않음.
    private void LeaveServer(ErrorInfo info)
    {	
        Debug.Log("Leave server : " + ErrorInfo.TypeToString(info.errorType));
    }

    /// <summary>
    /// Empty handlers are still registered, because a null handler raises an exception in Unity
    /// even though P2P is unused.
    /// </summary>
    private void P2PMemberJoin(HostID memberHostID, HostID groupHostID, int memberCount, ByteArray customField)
    {

    }

    private void P2PMemberLeave(HostID memberHostID, HostID groupHostID, int memberCount)
    {

    }

    // 에러 발생시 호출됨
    private void OnError(ErrorInfo errorInfo)
    {
        Debug.Log(errorInfo.ToString());
    }
    // 경고 발생시 호출됨
    private void OnWarning(ErrorInfo errorInfo)
    {
        Debug.Log(errorInfo.ToString());
    }

    // 알림 발생시 호출됨. 디버그 목적으로 사용 가능함.
	private void OnInformation(ErrorInfo errorInfo)
	{
        Debug.Log(errorInfo.ToString());
	}

	// 예외 발생시 호출됨. try-catch에 잡히지 않은 예외가 있을 경우 호출됨
    private void OnException(HostID remoteID, Exception e)
	{
        Debug.Log(remoteID + " " + e.ToString());
	}

    /// <summary>
    /// Runs on the main thread through FrameMove. It fills every shared table from the server set,
    /// applies config values to the game options, then asks for localized data.
    /// </summary>
    private bool ReceiveUpdateXMLDataSet(HostID remote, RmiContext rmiContext, Defined.XMLDataSet data)
    {
        Debug.Log("Updated Xml Data!");
        
        // Keeps the received set so other components can read it after setup; each later update
        // replaces it.
        this.data = data;

        // The "Table" object is created once and kept across scene loads, so every table singleton
        // parented to it survives the move to the next scene.
        GameObject table = GameObject.Find("Table");
        if (table == null)
        {
            table = new GameObject("Table");
            DontDestroyOnLoad(table);
        }

        // The item lists are assigned before the index sorts further down, so the sorts work on
        // the new lists.
        AchieveTable.instance.items = data.achieves;
        ActiveSkillTable.instance.items = data.activeSkill;
        APCTable.instance.items = data.APCs;
        CardTable.instance.items = data.cards;
        DailyRewardTable.instance.items = data.dailyRewards;
        DropItemTable.instance.items = data.dropItems;
        InstanceBuffTable.instance.items = data.instanceBuffs;
        MapTable.instance.items = data.maps;
        ReinforcePartTable.instance.items = data.rPart;
        ReinforcePriceTable.instance.items = data.rPrice;
        ReinforceTable.instance.items = data.rStatus;
        ShopResourceTable.instance.items = data.shopResource;
        StatusTable.instance.items = data.status;
        TankStatusTable.instance.items = data.tankStatus;
        TankTable.instance.items = data.tanks;
        CampainInfoTable.instance.items = data.campains;
        APCStatusTable.instance.items = data.apcStatus;

        // Parenting to the persistent "Table" object is what keeps each table alive after a scene
        // change.
        AchieveTable.instance.transform.parent = table.transform;
        ActiveSkillTable.instance.transform.parent = table.transform;
        APCTable.instance.transform.parent = table.transform;
        CardTable.instance.transform.parent = table.transform;
        DailyRewardTable.instance.transform.parent = table.transform;
        DropItemTable.instance.transform.parent = table.transform;
        InstanceBuffTable.instance.transform.parent = table.transform;
        MapTable.instance.transform.parent = table.transform;
        ReinforcePartTable.instance.transform.parent = table.transform;
        ReinforcePriceTable.instance.transform.parent = table.transform;
        ReinforceTable.instance.transform.parent = table.transform;
        ShopResourceTable.instance.transform.parent = table.transform;
        StatusTable.instance.transform.parent = table.transform;
        TankStatusTable.instance.transform.parent = table.transform;
        TankTable.instance.transform.parent = table.transform;
        CampainInfoTable.instance.transform.parent = table.transform;
        APCStatusTable.instance.transform.parent = table.transform;

        GameOptionData opt = GameOptionData.instance;
        opt.DiffHorizontal = data.config.controlDiffHorizontal;
        opt.DiffVertical = data.config.controlDiffVertical;
        opt.CAM_INIT_DISTANCE = data.config.camInitDistance;
        opt.CAM_INIT_ELEVATION_ANGEL = data.config.camInitElevationAngle;
        opt.CAM_INIT_TRAVERSE_ANGEL = data.config.camInitTraverseAngle;
        opt.CAM_INIT_LOOKAT_DISTANCE = data.config.camInitLookAtDistance;

        // 2014-08-13 : 초기 게임 디자인에서는 Pot 을 받지 않음. 사장님 요구 사항으로 추가
        opt.chanceCopper = data.config.ingameAPCRewardCopperChance;
        opt.chanceIron = data.config.ingameAPCRewardIronChance;

        opt.MinFireTime = data.config.minFireTime;

        // 2014-07-16 : 사장님 요구사항으로 로딩 이미지수 별도 지정가능하도록 처리
        opt.MAX_IMAGE_COUNT = data.config.maxLoadingImage;
        opt.MAX_LABEL_COUNT = data.config.maxLoadingLabel;

        // 여기서 Language Data 도 요청
        send.ReqLocalData(HostID.HostID_Server, RmiContext.ReliableSend, (int)SaveData.instance.info.langType);

        // 2014-05-29 : 탱크 순서 별도 정의 추가
        TankTable.instance.SortByIndex();

        // 2014-06-18 : 샵 리소스 테이블 순서 바꿈. ( ex> Defined.Resource.PROPEL_GEM == 3, Defined.Resource.PROPEL_GOLD == 11(이전에는 3) )
        ShopResourceTable.instance.SortByIndex();

        // Returning true marks the RMI as handled.
        return true;
    }

    private bool ReceiveUpdateLocalData(HostID remote, RmiContext rmiContext, Defined.LocalData local)
    {
        Debug.Log("Updated Language Data!!");
        // Setup counts as complete only once the localized data arrives, which happens after the
        // data-set reply, since that reply is what requests it.
        isContactComplete = true;
        this.local = local;

        // Relies on "Table" having been created when the data set arrived; that reply always comes
        // first because it sends this request.
        GameObject table = GameObject.Find("Table");
        GemPriceTable.instance.items = local.gemPrice;
        GemPriceTable.instance.transform.parent = table.transform;

        return true;
    }

    // 통신을 시작하는 함수.
    public void Connect()
    {
        Debug.Log("PreContact!! :" + Shared.serverIP);

        // 서버 IP
        netParam.serverIP = Shared.serverIP;

        // 서버 포트
        netParam.serverPort = Shared.serverPort;

        // Connect only starts the attempt; JoinServerComplete reports the outcome later. Setting
        // the flag here lets FrameMove run so that event can be delivered.
        if (netClient.Connect(netParam))
        {
            isConnect = true;
        }
    }
}
