/*
 * Drives the title screen's connect, version check and login sequence as a per-frame state
 * machine, and also runs the agreement, account, password and notice windows around it. Update
 * reads the State field and calls one Process method. Each Process method polls Server.serverState
 * and moves State forward (INIT, then INPUTID or CONNECT, CHECKVERSION, LOGIN, COMPLETE) or into
 * DISCONNECT or ERROR. UI button handlers fill SaveData.info (id, usePassword) and LoginMode,
 * which Login later sends to the server. After login completes, OnCompleate may fetch notices
 * through a coroutine, and NextAction leaves for the next scene once the password step is done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Nettention.Proud;

public class TitleCommand : MonoBehaviour {

    /// <summary>
    /// Steps of the title flow. Update runs one handler per frame for the current value, and only
    /// the Process methods and button handlers in this class change it.
    /// </summary>
    enum State {
        TC_INIT,
        TC_INPUTID,
        TC_CONNECT,
        TC_CHECKVERSION,
        TC_LOGIN,
        TC_DISCONNECT,
        TC_ERROR,
        TC_COMPLETE
    };

    /// <summary>
    /// Values passed as the mode argument of server.RequestLogin. Login replaces LoginMode with
    /// MODE_LOGIN_ALREADY whenever the saved password flag is on.
    /// </summary>
    private const int MODE_LOGIN = 0;
    private const int MODE_NEW_ACCOUNT = 1;
    private const int MODE_LOGIN_ALREADY = 2;
    
    /// <summary>
    /// Serializable so the inspector can hold the panel references. Three fields share the
    /// UIInterfaceRegisterNewMember type but serve the login, new-account and new-password windows.
    /// </summary>
    [System.Serializable]
    public class TitleUI
    {
        public UIPanel credit;  
        public UIPanel title;
        public UIPanel loading;
        public UILabel userName;
        public UIInterfaceLoginButtons loginButtons;
        public UIInterfaceRegisterNewMember loginEvrenix;
        public UIInterfaceRegisterNewMember registerNewMember;
        public UIInterfaceRegisterNewMember newPassword;
        public UILabel stateLabel;
        public UILabel versionLabel;
        public UIInterfaceTitleNotice notice;
        public UISprite logo;
    };

    /// <summary>
    /// Set in Awake so other scripts can reach the current title screen; a later Awake replaces it.
    /// </summary>
    public static TitleCommand instance { get; private set; }
    public int LoginMode { get; private set; }
    public UIToggle toggleUsingAgree;
    public UIToggle togglePersonalAgree;
    public GameObject panelTitle;
    public GameObject panelAgreement;
    public TitleUI ui;

    /// <summary>
    /// Cleared in Awake when the gem price table is empty, which makes Start and Update return at
    /// once.
    /// </summary>
    private bool isActive = true;
    /// <summary>
    /// Marker that UpdateNotice splits notice text on, giving one list line per piece.
    /// </summary>
    private string[] splitKeward = new string[] { "[endl]" };
    private Server server;
    private ServerData serverData;
    private SaveData save;
	private State state;
    private int currentNoticeIndex;
    /// <summary>
    /// Set when the login window should open. ShowInputID opens the window once and clears the
    /// flag, and closing or switching windows also clears it.
    /// </summary>
    private bool isWaitLoginInput;

    /// <summary>
    /// Runs before Start. It hides the login window and the Facebook button. If no gem prices are
    /// loaded, it stops the screen and raises a server alert with an empty message, so the flow
    /// never starts.
    /// </summary>
    void Awake()
    {
        instance = this;
        if(NGUITools.GetActive(ui.loginEvrenix.gameObject))
        {
            NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
        }
        NGUITools.SetActive(ui.loginButtons.transform.Find("LoginFacebookID").gameObject, false);

        if(GemPriceTable.instance.items.Count == 0)
        {
            isActive = false;
            if(!ServerAlert.IsActive())
            {
                ServerAlert.instance.Active(string.Empty, true);
            }
        }
    }

    void Start()
    {
        if (!isActive)
            return;

        // In Korea the agreement panel starts hidden and is shown again below only when the player
        // has not agreed yet. Elsewhere, a player who has not agreed leaves both panels in their
        // scene state.
        if(Shared.currentLocationType == Defined.LoactionType.KOREA)
        {
            NGUITools.SetActive(panelAgreement, false);
        }

	    server = Server.instance;
		serverData = ServerData.instance;
        save = SaveData.instance;

	    // TC_INIT makes the first Update choose between connecting with a saved id and asking for
	    // one.
	    state = State.TC_INIT;
        ui.stateLabel.text = string.Empty;
        ui.versionLabel.text = GameVersion.GetVersionString();
        ApplyGameOption();

        if (save.info.isAgree)
        {
            NGUITools.SetActive(panelAgreement, false);
            NGUITools.SetActive(panelTitle, true);
        }
        else if (Shared.currentLocationType == Defined.LoactionType.KOREA)
        {
            NGUITools.SetActive(panelAgreement, true);
            NGUITools.SetActive(panelTitle, false);
        }
        Init();
    }

    void Init()
    {
        // Taipei gets its own logo sprite; every other location uses the English one.
        ui.logo.spriteName = Shared.currentLocationType == Defined.LoactionType.TAIPEI ? "ui_title_logo_tpe" : "ui_title_logo_eng";
    }

    void ApplyGameOption()
    {
        // Music off forces volume 0; otherwise every UIPlaySound under this object takes the saved
        // volume.
        float volume = SaveData.instance.info.option.isPlayMusic ? SaveData.instance.info.option.soundVolume : 0f;
        for (int i = 0, max = transform.GetComponentsInChildren<UIPlaySound>().Length; i < max; ++i)
        {
            transform.GetComponentsInChildren<UIPlaySound>()[i].volume = volume;
        }
    }

    public void ShowUserName(string nickname)
    {
        // Display depends on the nickname stored in serverData, while the shown text comes from
        // the argument.
        if (serverData.nickName.Length > 0 && ui.userName != null)
        {
            ui.userName.text = "Nickname : " + nickname;
            Shared.UITween(ui.userName.gameObject, 1);
        }
    }

    /// <summary>
    /// Runs each frame in TC_CONNECT and reacts to the state the server object reports. States not
    /// listed change nothing until the next frame.
    /// </summary>
    void ProcessConnection()
    {
        switch (server.serverState)
        {
            case Server.ServerState.SS_INIT:
                // Only the initial server state starts a connect request.
                server.RequestConnect();
                Debug.Log("ServerState.SS_INIT");
                break;		
            case Server.ServerState.SS_CONNECTFAILED:
            case Server.ServerState.SS_DISCONNECT:
                // A failed or dropped connection parks the flow in TC_DISCONNECT. There Update
                // shows the failure text, and NextAction can restart the connection.
                state = State.TC_DISCONNECT;
                Debug.Log("ServerState.SS_CONNECTFAILED");
                break;
            case Server.ServerState.SS_CONNECTING:
                {
                    ui.stateLabel.text = StringTable.instance.GetString("connectserver");
                }
                break;
            case Server.ServerState.SS_JOIN:
                {
                    ui.stateLabel.text = StringTable.instance.GetString("joinserver");
                }
                break;
            case Server.ServerState.SS_JOINOK:
                // The state switches before the request, so the next frame polls for the version
                // result rather than the join.
                state = State.TC_CHECKVERSION;
                server.RequestCheckVersion();
                ui.stateLabel.text = StringTable.instance.GetString("waitversion");
                break;
        }
    }

    void ProcessCheckVersion()
    {
        switch (server.serverState)
        {  
            case Server.ServerState.SS_VERSIONCHECKOK:
                ui.stateLabel.text = StringTable.instance.GetString("versionOK");

                // The login itself is sent from ProcessLogin on the next frame, while the server
                // still reports SS_VERSIONCHECKOK.
                state = State.TC_LOGIN;     
                break;
    
            case Server.ServerState.SS_VERSIONCHECKFAILED:
                ui.stateLabel.text = StringTable.instance.GetString("versionFailed");
                // The alert guard stops the message and the store page from opening again every
                // frame while the alert stays up. The state never leaves TC_CHECKVERSION here.
                if (!ServerAlert.IsActive())
                {
                    ServerAlert.instance.Active(StringTable.instance.GetString("versionFailMsg"), true);
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.panzerace");
                }
                break;
        }
    }

    void SetupSaveInfoLogin(string id)
    {
        int atIndex = id.IndexOf ("@");
        string name = atIndex >= 0 ? id.Substring(0, atIndex) : id;
        save.info.id = id;
        save.info.name = name;
        save.info.nickname = name;
    }

    /// <summary>
    /// Acts only when no id is saved yet. A valid e-mail is stored, and that non-empty id is what
    /// lets ShowInputID move TC_INPUTID on to TC_CONNECT.
    /// </summary>
    public void OnLogin()
    {
        if(save.info.id.Length == 0)
        {
            string id = ui.loginEvrenix.id.value;

            if(IsValidEmail(id))
            {
                SetupSaveInfoLogin(id);

                LoginMode = MODE_LOGIN;
                save.info.usePassword = false;
                // LoginRetry sends at once only after a failed login; otherwise the state machine
                // carries the id into the connect flow.
                LoginRetry();
            }
            else
            {
                if (!CharacterMessageBox.IsActive())
                {
                    CharacterMessageBox.instance.Active(StringTable.instance.GetString("inputid"));
                }
            }
        }
    }

    /// <summary>
    /// Resends the login only when the server reports SS_LOGINFAILED, and returns the flow to
    /// TC_LOGIN so ProcessLogin watches the result.
    /// </summary>
    void LoginRetry()
    {
        if (server.serverState == Server.ServerState.SS_LOGINFAILED)
        {
            ui.stateLabel.text = "Login...";
            Login();
            state = State.TC_LOGIN;
        }
    }

	/// <summary>
	/// Builds and sends the login request from the saved id. The login window's password wins over
	/// the new-account password, and if both are empty the password is empty.
	/// </summary>
	void Login()
	{
        if(save.info.id.Length == 0)
        {
            return;
        }
        string id = save.info.id;
        string password = string.Empty;

        string inputPassword = ui.loginEvrenix.Password;
        string inputNewPassword = ui.newPassword.NewPassword;
        string inputNewAccountPassword = ui.registerNewMember.NewPassword;

        if (!string.IsNullOrEmpty(inputPassword))
        {
            password = inputPassword;
        }
        else if(!string.IsNullOrEmpty(inputNewAccountPassword))
        {
            password = inputNewAccountPassword;
        }
        bool isEmptyPassword = string.IsNullOrEmpty(password);
        int mode = LoginMode;

        // Without the saved password flag, the caller's LoginMode is sent with whatever password
        // was typed, empty or not.
        if (!save.info.usePassword && isEmptyPassword)
        {
            server.RequestLogin(id, string.Empty, mode);
        }
        else if(!save.info.usePassword && !isEmptyPassword)
        {
            server.RequestLogin(id, password, mode);
        }
		else{

            // The id was checked non-empty at the top, so with the flag on the mode always becomes
            // MODE_LOGIN_ALREADY.
            if (save.info.id.Length > 0)
            {
                mode = MODE_LOGIN_ALREADY;
            }
            server.RequestLogin(id, password, mode);
        }
    }

    /// <summary>
    /// Polls the server during TC_LOGIN. SS_COMPLETE moves the state on, so OnCompleate and the
    /// title tweens run once.
    /// </summary>
    void ProcessLogin()
    {
        switch (server.serverState)
        {
            case Server.ServerState.SS_VERSIONCHECKOK:
                // Login is requested here while the server still reports that the version check
                // passed.
                Login();
                break;
            case Server.ServerState.SS_CONNECTFAILED:
            case Server.ServerState.SS_DISCONNECT:
                state = State.TC_DISCONNECT;
                break;
            case Server.ServerState.SS_LOGIN:
                ui.stateLabel.text = StringTable.instance.GetString("requstlogin");
                break;
            case Server.ServerState.SS_LOGINOK:
                ui.stateLabel.text = StringTable.instance.GetString("waitinfo");
                if (NGUITools.GetActive(ui.loginEvrenix.gameObject))
                {
                    NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
                }
                if (NGUITools.GetActive(ui.registerNewMember.gameObject))
                {
                    NGUITools.SetActive(ui.registerNewMember.gameObject, false);
                }
                if (!NGUITools.GetActive(ui.userName.gameObject))
                {
                    NGUITools.SetActive(ui.userName.gameObject, true);
                }
                break;
            case Server.ServerState.SS_LOGINFAILED:
                // Clearing the id lets OnLogin accept a new one, and the flag asks ShowInputID to
                // reopen the login window.
                save.info.id = string.Empty;
                isWaitLoginInput = true;
                break;
            case Server.ServerState.SS_INFOFAILED:
                state = State.TC_ERROR;
                Debug.Log("ServerState.SS_INFOFAILED");
                break;
            case Server.ServerState.SS_COMPLETE:
                state = State.TC_COMPLETE;
                OnCompleate();
                Shared.UITween(ui.title.gameObject);
                Shared.UITween(ui.stateLabel.gameObject);
                break;
        }
    }

    /// <summary>
    /// Swaps the login window and nickname label for the new-account form.
    /// </summary>
    public void ShowWindowNewAccount()
    {
        if (!NGUITools.GetActive(ui.registerNewMember.gameObject))
        {
            NGUITools.SetActive(ui.registerNewMember.gameObject, true);
        }
        ui.stateLabel.text = "Create a New Account";
        NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
        NGUITools.SetActive(ui.userName.gameObject, false);
    }

    /// <summary>
    /// Runs each frame in TC_INPUTID. Once an id exists, it resets the server state and connects;
    /// otherwise it opens the login window only when a handler has asked for it.
    /// </summary>
    void ShowInputID()
    {
        if (save.info.id.Length > 0)
        {
            state = State.TC_CONNECT;
            server.StateInitialization();
            Debug.Log("3");
        }
        else if (!NGUITools.GetActive(ui.loginEvrenix.gameObject) && isWaitLoginInput)
        {
            NGUITools.SetActive(ui.loginEvrenix.gameObject, true);
            isWaitLoginInput = false;
        }
    }

    bool IsNotAvaliableID(string id)// 사용 불가능한 아이디
    {
        if (string.Compare(id, "root", true) == 0 || string.Compare(id, "evrenix", true) == 0
            || string.Compare(id, "melmedex", true) == 0 || string.Compare(id, "worldtree", true) == 0
            || string.Compare(id, "administrator", true) == 0 || string.Compare(id, "admin", true) == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// First step of the flow. A saved id skips the input screen and hides the login buttons;
    /// otherwise the player is asked for an id.
    /// </summary>
    void ProcessCheckLoginInputWindow()
    {
        if (save.info.id.Length > 0)
        {
            state = State.TC_CONNECT;
            server.StateInitialization();
            if (NGUITools.GetActive(ui.loginButtons.gameObject))
            {
                NGUITools.SetActive(ui.loginButtons.gameObject, false);
            }
        }
        else
        {
            state = State.TC_INPUTID;
            NGUITools.SetActive(ui.userName.gameObject, false);
        }
    }

    // Update is called once per frame
    void Update ()
    {
        // Both Start and Update are skipped when Awake found no gem prices.
        if (!isActive)
            return;
        // The alert check stops a held Escape key from opening the quit prompt again every frame.
        if (Input.GetKey(KeyCode.Escape) && !AlertYesNo.IsActive())
        {
            AlertYesNo.instance.Active(StringTable.instance.GetString("quitmessage"),
                delegate()
                {
                    Application.Quit();
                });
        }
        switch (state)
        {
            case State.TC_INIT:
                ProcessCheckLoginInputWindow();
                break;
            case State.TC_INPUTID:
                ShowInputID();
                break;
            case State.TC_CONNECT:
                ProcessConnection();
                break;
            case State.TC_CHECKVERSION:
                ProcessCheckVersion();
                break;
            case State.TC_LOGIN:
                ProcessLogin();
                break;
            case State.TC_DISCONNECT:
                {
                    ui.stateLabel.text = StringTable.instance.GetString("connectfailed");
                }
                break;
            case State.TC_ERROR:
                {
                    // The error alert is raised only while the server is not complete and no alert
                    // is showing.
                    if (!server.IsComplete())
                    {
                        string msg = StringTable.instance.GetString("servererror") + "\n(error : " + 11001 + ")";
                        if (!ServerAlert.IsActive())
                        {
                            ServerAlert.instance.Active(msg, false);
                        }
                    }
                }
                break;
            case State.TC_COMPLETE:
                {
                    ui.stateLabel.text = StringTable.instance.GetString("completeserver");
                }
                break;
        }
    }

    /// <summary>
    /// Runs once when login completes. It shows the name label and, when no nickname exists, asks
    /// the server to set the saved name as the nickname. It then decides whether to show notices
    /// and turns on the password flag that NextAction waits for.
    /// </summary>
    void OnCompleate()
    {
        if (!NGUITools.GetActive(ui.userName.gameObject))
        {
            NGUITools.SetActive(ui.userName.gameObject, true);
        }
        if (string.IsNullOrEmpty(serverData.nickName))
        {
            string name = save.info.name;
            Server.instance.RequestChangeNickname(name);
        }
        else
        {
            ShowUserName(serverData.nickName);
        }


        // The notice shows when the "today" flag is set, or when the day-of-year differs from the
        // last close, so a year change shows it too.
        bool isViewNotice = save.info.option.isViewNoticeToday || (save.info.option.lastConnectDayOfYear != DateTime.Today.DayOfYear);

        // Last year의 하루는 새해를 채 115.365일만 넘겨도 이전 날로 인식한다. 그래서 일단 땜빵으로 막는다.
        if (DateTime.Today.DayOfYear == 1 && save.info.option.lastConnectDayOfYear >= 365)
        {
            isViewNotice = true;
        }
        
        if (isViewNotice)
        {
            // Keeps the flag on, so the notice also appears on later logins until the player turns
            // it off through ChangeNoticeOption.
            save.info.option.isViewNoticeToday = true;
            InitNotice();
        }
        // NextAction returns early until this is set.
        save.info.usePassword = true;
    }

    public void CheckNonePasswd()
    {
        if (!NGUITools.GetActive(ui.newPassword.gameObject))
        {
            NGUITools.SetActive(ui.newPassword.gameObject, true);
        }
        if (NGUITools.GetActive(ui.loginEvrenix.gameObject))
        {
            NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
        }
        ui.newPassword.id.value = save.info.id;
    }

    /// <summary>
    /// A result of 1 closes the window, saves the password flag, disconnects and shows the success
    /// alert. Any other result does nothing, and nothing happens while another alert is up.
    /// </summary>
    public void UpdateSetNewPassword(int result)
    {
        if (result == 1)
        {
            string msg = StringTable.instance.GetString("succSetPassword");
            if (!ServerAlert.IsActive())
            {
                if (NGUITools.GetActive(ui.newPassword.gameObject))
                {
                    NGUITools.SetActive(ui.newPassword.gameObject, false);
                }
                ui.stateLabel.text = msg;
                save.info.usePassword = true;
                save.Save();
                server.Disconnect();
                ServerAlert.instance.Active(msg, false);
            }
        }
    }

    public void NextAction()
    {
        // Nothing proceeds until a password is in use and the new-password window is closed.
        if(!save.info.usePassword || NGUITools.GetActive(ui.newPassword.gameObject))
        {
            return;
        }
        if (state == State.TC_DISCONNECT)   // 접속 오류
        {
            // Restarting from TC_CONNECT reruns the connect, version and login steps.
            state = State.TC_CONNECT;
            server.StateInitialization();
        }
        if (state == State.TC_COMPLETE)      // 접속 완료
        {
            // Players who have finished the tutorial go to the factory scene; others get a preset
            // skill and the training scene.
            if(serverData.isClearTutorial)
            {
                SceneLoader.instance.Load("factory");
                if (SaveData.instance.info.option.isPlayMusic)
                {
                    BgmManager.instance.PlayFactoryBgm();
                }
            }
            else
            {
                ServerData.instance.selectSkill = 70002;
                SceneLoader.instance.Load("trainingcenter");
            }
            save.Save();
        }
    }

    /// <summary>
    /// Hides the login window after ClearValue, and clears the flag so ShowInputID does not reopen
    /// it.
    /// </summary>
    public void OnNewMemberRegister()
    {
        if (!NGUITools.GetActive(ui.registerNewMember.gameObject))
        {
            NGUITools.SetActive(ui.registerNewMember.gameObject, true);
        }
        if (NGUITools.GetActive(ui.loginButtons.gameObject))
        {
            NGUITools.SetActive(ui.loginButtons.gameObject, false);
        }
        if (NGUITools.GetActive(ui.loginEvrenix.gameObject))
        {
            ui.loginEvrenix.ClearValue();
            NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
        }
        isWaitLoginInput = false;
    }

    public void OnCredit()
    {
        NGUITools.SetActive(ui.credit.gameObject, true);
    }

    public void OffCredit()
    {
        NGUITools.SetActive(ui.credit.gameObject, false);
    }

    /// <summary>
    /// Storing today's day of year makes OnCompleate skip the notice later the same day unless the
    /// today flag is on.
    /// </summary>
    public void CloseNotice()
    {
        save.info.option.lastConnectDayOfYear = DateTime.Today.DayOfYear;
        save.Save();
        NGUITools.SetActive(ui.title.gameObject, true);
        NGUITools.SetActive(ui.notice.gameObject, false);
    }

    public void ChangeNoticeOption()
    {
        // Checking the toggle turns the flag off, so a checked box means the notice is not forced
        // to show again.
        save.info.option.isViewNoticeToday = !UIToggle.current.value;
    }

    /// <summary>
    /// The loading panel stays up until WaittingNotice finishes.
    /// </summary>
    void InitNotice()
    {
        Server.instance.RequestNoticeData();
        // Started by name, so renaming the coroutine method breaks this call.
        StartCoroutine("WaittingNotice");
        NGUITools.SetActive(ui.loading.gameObject, true);
    }

    /// <summary>
    /// Fills the notice list from the entry at currentNoticeIndex, so 'A[endl]B' becomes two lines.
    /// For index 1 of three entries the label reads '2 / 3', and the arrow buttons hide at the
    /// first and last entry.
    /// </summary>
    void UpdateNotice()
    {
        Defined.NoticeInfo info = serverData.notice.infos[currentNoticeIndex];
        ui.notice.noticeTextList.Clear();
        string[] lines = info.text.Split(splitKeward, StringSplitOptions.None);
        for(int i=0; i<lines.Length; ++i)
        {
            ui.notice.noticeTextList.Add(lines[i]);
        }
        ui.notice.noticeIndex.text = (currentNoticeIndex + 1).ToString() + " / " + serverData.notice.infos.Count.ToString();
        NGUITools.SetActive(ui.notice.noticeLeftPageBtn.gameObject, (currentNoticeIndex > 0));
        NGUITools.SetActive(ui.notice.noticeRightPageBtn.gameObject, (currentNoticeIndex + 1 < serverData.notice.infos.Count));
    }

    IEnumerator WaittingNotice()
    {
        float waitTime = 0f;
        // This waits until the notice data is ready and at least 2 seconds have passed, for 10
        // seconds at most; data not ready by then shows no notice.
        while ((!serverData.isReadyNotice || waitTime < 2f) && waitTime < 10f)
        {
            waitTime += Time.smoothDeltaTime;
            yield return null;
        }
        if (NGUITools.GetActive(ui.loading.gameObject))
        {
            NGUITools.SetActive(ui.loading.gameObject, false);
        }
        // A timeout without data, or an empty notice list, leaves the notice hidden.
        if (serverData.isReadyNotice && serverData.notice.infos.Count > 0)
        {
            NGUITools.SetActive(ui.notice.gameObject, true);
            UpdateNotice();
        }
    }

    /// <summary>
    /// Relies on the right arrow being hidden on the last entry, since the index is not bounded
    /// here.
    /// </summary>
    public void NextNotice()
    {
        ++currentNoticeIndex;
        UpdateNotice();
    }

    /// <summary>
    /// Relies on the left arrow being hidden on the first entry, since the index is not bounded
    /// here.
    /// </summary>
    public void PrevNotice()
    {
        --currentNoticeIndex;
        UpdateNotice();
    }

    public void OnBtnFacebookLogin()
    {
    }

    /// <summary>
    /// Shows the login window and sets the flag that ShowInputID reads while in TC_INPUTID.
    /// </summary>
    public void OnBtnEvrenixLogin()
    {
        if (!NGUITools.GetActive(ui.loginEvrenix))
        {
            NGUITools.SetActive(ui.loginEvrenix.gameObject, true);
        }
        NGUITools.SetActive(ui.loginButtons.gameObject, false);
        isWaitLoginInput = true;
    }

    bool IsValidEmail(string strIn)
    {
        return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"); 
    }

    public void OnToggleAgreement()
    {
        // Both agreement toggles must be on. The choice is saved, so Start skips the agreement
        // panel next time.
        if (togglePersonalAgree.value && toggleUsingAgree.value)
        {
            save.info.isAgree = true;
            save.Save();
            NGUITools.SetActive(panelAgreement, false);
            NGUITools.SetActive(panelTitle, true);
            if (NGUITools.GetActive(ui.loginEvrenix.gameObject))
            {
                NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Returns to the login buttons and clears the flag so ShowInputID will not reopen the window.
    /// </summary>
    public void CloseLoginInput()
    {
        NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
        NGUITools.SetActive(ui.loginButtons.gameObject, true);
        if (NGUITools.GetActive(ui.registerNewMember.gameObject))
        {
            NGUITools.SetActive(ui.registerNewMember.gameObject, false);
        }
        ui.stateLabel.text = string.Empty;
        isWaitLoginInput = false;
    }

    /// <summary>
    /// After the password is sent, later logins use MODE_NEW_ACCOUNT for as long as the password
    /// flag is off.
    /// </summary>
    public void OnSubmitNewPassword()
    {
        string password = ui.newPassword.NewPassword;
        if (!string.IsNullOrEmpty(password))
        {
            Server.instance.RequestSetNewPassword(password);
            LoginMode = MODE_NEW_ACCOUNT;
        }
    }

    /// <summary>
    /// Needs both fields non-empty. It resets the server state and jumps straight to TC_CONNECT,
    /// with the password flag off, so Login sends LoginMode with the typed password.
    /// </summary>
    public void OnSubmitNewAccount()
    {
        string id = ui.registerNewMember.ID;
        string password = ui.registerNewMember.NewPassword;
        if(id.Length > 0 && password.Length > 0)
        {
            server.StateInitialization();
            state = State.TC_CONNECT;
            SetupSaveInfoLogin(id);
            save.info.usePassword = false;
            LoginMode = MODE_NEW_ACCOUNT;
            LoginRetry();
        }
        else
        {
            if (!CharacterMessageBox.IsActive())
            {
                CharacterMessageBox.instance.Active("Try Again!");
            }
        }
        Debug.Log("New Account!");
    }
}
