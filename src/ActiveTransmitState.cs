/*
 * Relays the local unit's state to Server. In each running frame it sends movement at least once a
 * second, or at once when the stick input changes. Target and fire flag are sent only when they
 * differ from the last values sent, which the last fields hold. OnHit and OnHeal apply the change
 * locally first, so the hp reported is the updated value.
 */
using UnityEngine;

[RequireComponent(typeof(ObjectState))]
public class ActiveTransmitState : MonoBehaviour
{
    private ObjectState objectState;

    private int lastMoveVertical;
    private int lastMoveHorizontal;
    private ObjectState lastTarget;
    private bool lastFire;

    private float time;
    private float nextMoveSendTime;

    void Awake()
    {
        objectState = GetComponent<ObjectState>();
    }

    /// <summary>
    /// Packs vertical input into the low byte and horizontal into the next byte, and negative
    /// values keep their two's-complement byte. Example: vertical 1 and horizontal -1 give 0x01 |
    /// 0xff00 = 0xff01.
    /// </summary>
    int GetControllerBit()
    {
        int controllerBit = 0;
        controllerBit |= (objectState.moveVertical & 0xff);
        controllerBit |= ((objectState.moveHorizontal << 8) & 0xff00);
        return controllerBit;
    }

    void Update()
    {
        if (GameMode.instance.isRun)
        {
            // time advances only while the game runs, so the one-second send interval pauses with
            // it.
            time += Time.deltaTime;

            UpdateSendMovePacket();
            UpdateSendTargetPacket();
            UpdateSendIsFirePacket();
        }
    }

    void OnHit(int damage)
    {
        SendMessage("Damage", damage);
        Server.instance.ActiveHit(objectState.hp);
    }

    void OnHeal(int heal)
    {
        SendMessage("Heal", heal);
        Server.instance.ActiveHeal(objectState.hp);
    }

    void OnDead(int attackerID)
    {
        // Clearing these means that after the unit comes back, any target or firing state differs
        // from them and is sent again.
        lastTarget = null;
        lastFire = false;

        Server.instance.RequestDead(attackerID);
    }

    bool IsTargetStateChange()
    {
        return objectState.target != lastTarget;
    }

    bool IsFireStateChange()
    {
        return objectState.isFire != lastFire;
    }

    bool IsControllerStateChange()
    {
        return objectState.moveVertical != lastMoveVertical || objectState.moveHorizontal != lastMoveHorizontal;
    }

    void UpdateSendMovePacket()
    {
        if (objectState.isAlive)
        {
            // 전송 시간 및 상태 검사
            if (time >= nextMoveSendTime || IsControllerStateChange())
            {
                SendMovePacket();
            }
        }
    }

    /// <summary>
    /// Every send resets the schedule, so a send triggered by an input change also pushes the next
    /// timed send one second later.
    /// </summary>
    void SendMovePacket()
    {
        // 동기화 시간
        nextMoveSendTime = time + 1;

        // 이전상태 저장
        lastMoveVertical = objectState.moveVertical;
        lastMoveHorizontal = objectState.moveHorizontal;

        // 이동 패킷 전송
        Server.instance.ActiveMove(transform.position, transform.rotation.eulerAngles, GetControllerBit());
    }

    void UpdateSendTargetPacket()
    {
        if (objectState.isAlive && IsTargetStateChange())
        {
            SendTargetPacket();
        }
    }

    void SendTargetPacket()
    {
        lastTarget = objectState.target;
        Server.instance.ActiveTarget(objectState.target ? objectState.target.identifier : 0);
    }

    void UpdateSendIsFirePacket()
    {
        if (objectState.isAlive && IsFireStateChange())
        {
            SendIsFirePacket();
        }
    }

    void SendIsFirePacket()
    {
        lastFire = objectState.isFire;
        Server.instance.ActiveAttack(objectState.isFire);
    }

    /// <summary>
    /// Clears lastTarget so that a current target is resent on the next frame after the erect
    /// report.
    /// </summary>
    void StandErect()
    {
        lastTarget = null;
        Server.instance.ActiveErect();
    }
}
