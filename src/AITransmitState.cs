/*
 * Mirrors an AI unit's state to peers while the game runs and this client is the leader. Position
 * and rotation go out once a second; path destination, target and firing flag go out whenever they
 * differ from the last value sent. It also closes the damage loop: it applies Damage through
 * SendMessage and then sends the resulting hp. It requests death on OnDead unless the unit is
 * client-only, and sends the stand-up on StandErect.
 */
using UnityEngine;
using Nettention.Proud;

public class AITransmitState : MonoBehaviour
{
    private AIManager aiMgr;
    private ObjectState objectState;
    private ObjectState lastTarget = null;

    private bool lastFire = false;

    private float time = 0;

    private Vector3 lastPathPos = Vector3.zero;
    private float nextMoveSendTime = 0;

    private Server server;

    private void Start()
    {
        aiMgr = GetComponent<AIManager>();
        objectState = GetComponent<ObjectState>();
        server = Server.instance;
    }

    private void Update()
    {
        if (GameMode.instance.isRun && server.IsLeader())
        {
            time += Time.deltaTime;

            UpdateSendMovePacket();
            UpdateSendPathPosPacket();
            UpdateSendTargetPacket();
            UpdateSendIsFirePacket();
        }
    }

    /// <summary>
    /// SendMessage runs synchronously, so hp is read after Damage has been applied.
    /// </summary>
    private void OnHit(int damage)
    {
        SendMessage("Damage", damage);
        Server.instance.P2PUpdateAIHit(objectState.slot, objectState.hp);
    }

    private void OnDead(int attackerID)
    {
        lastTarget = null;
        lastFire = false;

		///for shared ui...
		if(!objectState.isClientOnly)
	        Server.instance.RequestAIDead(objectState.slot, attackerID, objectState.objectIndex);
    }

    private bool IsTargetStateChange()
    {
        return objectState.target != lastTarget;
    }

    private bool IsFireStateChange()
    {
        return objectState.isFire != lastFire;
    }

    private bool IsPathPosStateChange()
    {
        // Unity's Vector3 comparison is approximate, so tiny changes do not trigger a send.
        // Because the cached value starts at zero, the first nonzero destination is always sent.
        return objectState.pathPos != lastPathPos;
    }

    private void UpdateSendMovePacket()
    {
        if (objectState.isAlive && time >= nextMoveSendTime)
        {
            SendMovePacket();
        }
    }

    private void SendMovePacket()
    {
        nextMoveSendTime = time + 1.0f;

        Server.instance.P2PUpdateAIMove(objectState.slot, transform.rotation.eulerAngles, transform.position);
    }

    private void UpdateSendTargetPacket()
    {
        if (objectState.isAlive && IsTargetStateChange())
        {
            SendTargetPacket();
        }
    }

    private void SendTargetPacket()
    {
        lastTarget = objectState.target;

        // A missing target is sent as identifier 0.
        Server.instance.P2PUpdateAITarget(objectState.slot, objectState.target ? objectState.target.identifier : 0);
    }

    private void UpdateSendIsFirePacket()
    {
        if (objectState.isAlive && IsFireStateChange())
        {
            SendIsFirePacket();
        }
    }

    private void SendIsFirePacket()
    {
        lastFire = objectState.isFire;

        Server.instance.P2PUpdateAIAttack(objectState.slot, objectState.isFire);
    }

    private void UpdateSendPathPosPacket()
    {
        if (objectState.isAlive && IsPathPosStateChange())
        {
            SendPathPosPacket();
        }
    }

    private void SendPathPosPacket()
    {
        lastPathPos = objectState.pathPos;
        Server.instance.P2PUpdateAIPathPos(objectState.slot, objectState.pathPos, transform.position);
    }

    private void StandErect()
    {
        // Clearing lastTarget makes the next leader frame send the current target again.
        lastTarget = null;
        Server.instance.P2PUpdateAIErect(objectState.slot);
    }
}
