using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(ObjectState))]
public class AIManager : MonoBehaviour
{
    public ObjectState lastAttacker = null;
    private ObjectState objectState;

    private float time = 0;

    private Server server;

    private List<Vector3> movePath = null;
    private int cPathIndex = 0;

    public bool isMoveComplete
    {
        private set { }
        // Reads movePath.Count, so movePath must already be set through SetPath before anyone
        // queries this.
        get { return cPathIndex >= movePath.Count; }
    }

    private enum FSMAIType
    {
        AT_STANDARD,
        AT_JUST_MOVE
    }

    private enum FSMMoveState
    {
        MS_STADNBY,
        MS_CHASE
    }

    public enum FSMObjectType
    {
        OT_AI_USER,
        OT_AI_OBJECT
    }

    private FSMObjectType fsmObject;
    private FSMAIType fsmType;
    private FSMMoveState fsmState; //standby, chase

    public bool isStanby
    {
        private set { }
        get { return fsmState == FSMMoveState.MS_STADNBY; }
    }

    public FSMObjectType objectType
    {
        get { return fsmObject; }
    }


    private float nextSearchTime = 0;
    private float nextChaseMoveTime = 0;
    private float nextChaseStopTime = 0;
    private float nextTargetDirTime = 0;
    private float nextFireTime = 0;
    private float nextStanbyTime = 0;
    private float nextMoveSendTime = 0;

    private void Awake()
    {
        objectState = GetComponent<ObjectState>();
        server = Server.instance;

        objectState.isAI = true;
    }

    private void Start()
    {
        // A just-move vehicle needs a path with at least one point before Start, because the first
        // point becomes its initial destination.
        if (fsmType == FSMAIType.AT_JUST_MOVE)
        {
            objectState.pathPos = movePath[0];
        }
    }

    private void Update()
    {
        // Only the leader runs targeting, firing and movement decisions. The other peers receive
        // the results through AITransmitState.
        if( server.IsLeader() && GameMode.instance.isPlaying )
        {
            time += Time.deltaTime;
            UpdateFire();
            UpdateTarget();

            UpdateAI();
        }
    }

    private void UpdateFire()
    {
        if (fsmType == FSMAIType.AT_JUST_MOVE)
            return;

        //Fires if there is a target within a certain distance and exceeds the firing interval.
        //calcucate distance to target
        if (objectState.target != null && objectState.target.isAlive && time >= nextFireTime)
        {
            // Range is rechecked at most every 0.3 seconds. The extra 1 unit of margin lets it
            // fire just past turretRange.
            nextFireTime = time + 0.3f;
            objectState.isFire = Vector3.Distance(transform.position, objectState.target.transform.position) < objectState.status.turretRange + 1;
        }
    }

    private void UpdateTarget()
    {
        if (fsmType == FSMAIType.AT_JUST_MOVE)
        {
            return;
        }

        //Assigns the closest target if the time exceeds the hateful or the target is dead or retarded.
        //check time or target dead or undefined
        if (time >= nextSearchTime || objectState.target == null || objectState.target.isDead)
        {
            nextSearchTime = time + 0.3f;
            ObjectState nearTarget = Identifiers.instance.FindNearTarget(objectState);
            if (nearTarget != null)
            {
                objectState.target = nearTarget;
            }
        }
        //If you are hit and there is an attack target, we attack by force.
        //lastattacker is hit character
        else if (Vector3.Distance(transform.position, objectState.target.transform.position) > objectState.status.turretRange && lastAttacker && objectState.identifier != lastAttacker.identifier
            && objectState.alliance != lastAttacker.alliance)
        {
            ObjectState attacker = Identifiers.instance.GetObject(lastAttacker.identifier);
            if (attacker.isAlive)
            {
                objectState.target = attacker;
            }
        }
    }

    private void UpdateAI()
    {
        if (fsmObject != FSMObjectType.OT_AI_USER)
            return;

        switch (fsmState)
        {
            case FSMMoveState.MS_CHASE:
                UpdateAIChase();
                break;

            case FSMMoveState.MS_STADNBY:
                UpdateAIStandby();
                break;
        }
    }

    //If you are chasing, calculate the chase location.
    private void UpdateAIChase()
    {
        if (time >= nextChaseMoveTime)
        {
            // The chase destination is recomputed at most every 5 seconds, which limits how often
            // path requests and path-position packets are sent.
            nextChaseMoveTime = time + 5;

            switch (fsmType)
            {
                case FSMAIType.AT_STANDARD:
                    {
                        if (objectState.target)
                        {
                            if (Vector3.Distance(transform.position, objectState.target.transform.position) > objectState.status.turretRange)
                            {
                                objectState.pathPos = CalcChasePoint();
                            }
                        }
                    }
                    break;

                case FSMAIType.AT_JUST_MOVE:
                    {
						//Set up for values that do not get caught in the determination of arrival
                        if (Vector3.Distance(transform.position, movePath[cPathIndex]) < 3)
                            cPathIndex += 1;

						//isMoveComplete and isMoveComplete are different things.
						//Set to standby when all the looper's arrivals are complete
                        if (isMoveComplete)
                        {
                            objectState.isMoveComplete = true;
                            fsmState = FSMMoveState.MS_STADNBY;
                        }
						//The current route is received because it is stuck in the determination of the arrival
                        else
                        {
                            objectState.pathPos = movePath[cPathIndex];
                        }

                    }
                    break;
            }
        }
    }

    //In the case of standby, it takes a target and sets up a chase.
    private void UpdateAIStandby()
    {
        switch (fsmType)
        {
            case FSMAIType.AT_STANDARD:
                if (objectState.target && objectState.target.isAlive)
                {
                    fsmState = FSMMoveState.MS_CHASE;
                }
                break;

            case FSMAIType.AT_JUST_MOVE:
                if (!isMoveComplete)
                {
                    fsmState = FSMMoveState.MS_CHASE;
                }
                break;
        }
    }

    //Calcucate destination in the target's rear, right rear, and left rear directions.
    //Limit coordinates to terrain.
    private Vector3 CalcChasePoint()
    {
        Vector3 pos;

        // isBack is true when this vehicle is behind the target. In that case it aims straight
        // behind the target. Otherwise it picks the target's nearer flank, offset slightly
        // rearward.
        bool isBack = Vector3.Dot(objectState.target.transform.forward,
                            (objectState.target.transform.position - transform.position).normalized) > 0.0f;
        bool isRight = Vector3.Dot(
                            (objectState.target.transform.position - transform.position).normalized,
                            objectState.target.transform.right) < 0.0f;

        if (isBack)
        {
            // The destination is 70 to 90 percent of turretRange from the target, so the chaser
            // stays within firing range.
            pos = objectState.target.transform.position + -objectState.target.transform.forward * (objectState.status.turretRange * Random.Range(0.7f, 0.9f));
        }
        else
        {
            if (isRight)
            {
                pos = objectState.target.transform.position + objectState.target.transform.right * (objectState.status.turretRange * Random.Range(0.7f, 0.9f)) + -objectState.target.transform.forward;
            }
            else
            {
                pos = objectState.target.transform.position + -objectState.target.transform.right * (objectState.status.turretRange * Random.Range(0.7f, 0.9f)) + -objectState.target.transform.forward;
            }
        }

        //Terrain Area clamping.
        //Save the terrain position and size information in the active terrain.
        Vector3 tPos = Terrain.activeTerrain.GetPosition();
        Vector3 tSize = Terrain.activeTerrain.terrainData.size;
        // Keeps the point at least 2 units inside the terrain edges on x and z. The y value is
        // left unchanged.
        pos = new Vector3(Mathf.Clamp(pos.x, tPos.x + 2, tPos.x + tSize.x - 2), pos.y, Mathf.Clamp(pos.z, tPos.z + 2, tPos.z + tSize.z - 2));

        return pos;
    }

    private void SetJustMove()
    {
        fsmType = FSMAIType.AT_JUST_MOVE;
    }

    private void SetPath(List<Vector3> path)
    {
        movePath = path;
    }

    private void SetAIType(FSMObjectType type)
    {
        fsmObject = type;
    }

    private void OnDead()
    {
        objectState.target = null;
    }
}
