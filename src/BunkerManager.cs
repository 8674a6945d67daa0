/*
 * Sets up a bunker as a client-only AI object with an enemy-coloured HUD, and switches its side
 * when it is destroyed. OnDead reports the bunker's slot and the last attacker's identifier to the
 * server. ChangeState takes an owner identifier, copies that owner's alliance, recolours the team
 * flag for the play mode, passes the owner on through SetOwner and revives the bunker.
 */
using UnityEngine;

public class BunkerManager : MonoBehaviour
{
    public bool isFixedTurret = false;
    public GameObject bullet;

    private ObjectState objectState;
    private AIManager aiMgr;
    private ObjectState ownerState;

    /// <summary>
    /// When false, dying sends no ownership report.
    /// </summary>
    public bool isChangeOwner = true;

    string nameKey = "bunker";

    void Awake()
    {
        aiMgr = GetComponent<AIManager>();

        objectState = GetComponent<ObjectState>();
        objectState.bullet = bullet;
        objectState.isClientOnly = true;
        objectState.SendMessage("SetAIType", AIManager.FSMObjectType.OT_AI_OBJECT);
        // The server's AI rank is cast to TankRank and reaches ActiveStatusManager.SetRank before
        // its Start reads it.
        objectState.SendMessage("SetRank", (Defined.TankRank)Server.instance.aiRank);

        CreateHud();
    }

    void Start()
    {
        if (isFixedTurret)
            SendMessage("SetFixedTurret");
        objectState.model.BroadcastMessage("Default");
    }

    void CreateHud()
    {
        Debug.Log("CreateHud()!");
        GameObject hudDisplay = GameMode.instance.AddOutputHudDisplay(transform);
        objectState.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
        objectState.hudDisplay.userName.text = StringTable.instance.GetString(nameKey);
        objectState.hudDisplay.hpBar.color = Shared.enemyColor;

        GameObject hudInfo = GameMode.instance.AddOutputHudInfo(transform);
        objectState.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();
        objectState.hudInfo.teamFlag.spriteName = "in_team_flag2";
        objectState.hudInfo.teamFlag.MakePixelPerfect();

        // In campaign the flag is tinted enemy colour at creation; in the other modes it is
        // recoloured in ChangeState.
        if (Server.instance.currentPlayType == Server.PlayType.PT_Campain)
            objectState.hudInfo.teamFlag.color = Shared.enemyColor;
    }

    void OnDead()
    {
        if (isChangeOwner)
            Server.instance.P2PUpdateAIChangeState(objectState.slot, 0, aiMgr.lastAttacker.identifier);
    }

    void ChangeState(int value)
    {
        ownerState = Identifiers.instance.GetObject(value);
        objectState.alliance = ownerState.alliance;

        // In free-for-all, the flag is blue when the owner shares the player's alliance; in Team4,
        // it is blue when the owner is the blue alliance. Other modes keep the current colour.
        if (Server.instance.currentPlayType == Server.PlayType.PT_FreeForAll8)
            objectState.hudInfo.teamFlag.color = Player.instance.state.alliance == ownerState.alliance ? Shared.teamColorBlue : Shared.teamColorRed;
        else if (Server.instance.currentPlayType == Server.PlayType.PT_Team4)
            objectState.hudInfo.teamFlag.color = (ownerState.alliance == Shared.ALLIANCE_BLUE) ? Shared.teamColorBlue : Shared.teamColorRed;

        SendMessage("SetOwner", ownerState, SendMessageOptions.DontRequireReceiver);
        objectState.Revival();

    }
}
