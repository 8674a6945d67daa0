/*
 * Drives an AI unit along a path found by the A* Seeker. Each frame it drops waypoints already
 * reached, turns toward the next one and accelerates when nearly facing it. Once the path is used
 * up, it turns in place toward the target. Path results arrive asynchronously in PathFinding,
 * which replaces the path and resets the waypoint index. Speed and ramming power ramp up together;
 * on contact with a living enemy, the ramming power is sent as a ram update and reset. While
 * overturned, the unit does not move and sends StandErect each frame once time reaches
 * overturnTime.
 */
using UnityEngine;

using Pathfinding;

public class AIMoveManager : MonoBehaviour
{

    private AIManager aiMgr;
    private Server server;
    private ObjectState objectState;

    private Seeker seeker;

    /// <summary>
    /// Seconds accumulated while the game runs and the unit is alive. findPathTime and overturnTime
    /// are measured against this clock, not Time.time.
    /// </summary>
    private float time = 0;
    private float overturnTime = 0;
    private float targetDir = 0;

    private Path path; //pathfind result
    private int currentWaypoint = 0;
    private bool isPathSearch = false;
    private float findPathTime = 0;
    private bool isMoveCompleate = false;

    private float cSpeed = 0;
    private float cRotate = 0;
    /// <summary>
    /// Ramps the same way as cSpeed, but is zeroed on every collision, so it measures speed built
    /// up since the last contact.
    /// </summary>
    private float rammingPower = 0;

    private GameObject moveParticleL;
    private GameObject moveParticleR;
    private GameObject waterParticle;

    private bool isWater = false;

    private void Start()
    {
        server = Server.instance;
        aiMgr = GetComponent<AIManager>();
        if (!aiMgr)
        {
            Debug.Log("AIManager is null. ");
        }

        objectState = GetComponent<ObjectState>();
        if (!objectState)
        {
            Debug.Log("objectState is null. ");
        }

        seeker = GetComponent<Seeker>();
        if (!seeker)
        {
            Debug.Log("seeker is null. ");
        }

        // Every path the Seeker completes is delivered to PathFinding.
        seeker.pathCallback += PathFinding;

        InitMoveParticles();
    }

    /// <summary>
    /// Puts two track emitters at the lower left and right edges of the model's box collider, inset
    /// 0.3 units; for example size.x 4 and center.x 0 give x of -1.7 and 1.7. A water emitter sits
    /// at the model origin. The model collider has to be a BoxCollider. All three emitters start
    /// off.
    /// </summary>
    private void InitMoveParticles()
    {
        BoxCollider col = objectState.model.collider as BoxCollider;

        moveParticleL = Instantiate(Shared.moveParticle) as GameObject;
        moveParticleL.transform.parent = objectState.model.transform;
        moveParticleL.transform.localPosition = new Vector3(col.center.x - ((col.size.x / 2f) - 0.3f), col.center.y - ((col.size.y / 2f) - 0.3f), col.center.z);
        moveParticleL.transform.localRotation = Quaternion.identity;
        moveParticleL.particleEmitter.emit = false;

        moveParticleR = Instantiate(Shared.moveParticle) as GameObject;
        moveParticleR.transform.parent = objectState.model.transform;
        moveParticleR.transform.localPosition = new Vector3(col.center.x + ((col.size.x / 2f) - 0.3f), col.center.y - ((col.size.y / 2f) - 0.3f), col.center.z);
        moveParticleR.transform.localRotation = Quaternion.identity;
        moveParticleR.particleEmitter.emit = false;

        waterParticle = Instantiate(Shared.waterParticle) as GameObject;
        waterParticle.transform.parent = objectState.model.transform;
        waterParticle.transform.localPosition = Vector3.zero;
        waterParticle.transform.localRotation = Quaternion.identity;
        waterParticle.particleEmitter.emit = false;
    }

    private void PathSearch(Vector3 to)
    {
        isPathSearch = true;
        seeker.StartPath(transform.position, to, null, GameMode.instance.gridPathMask);
    }

    private void EndSearch() //stop move
    {
        path = null;
        isMoveCompleate = true;
    }

    /// <summary>
    /// Results are ignored once the unit is dead, but isPathSearch is cleared either way. A failed
    /// search ends movement the same way reaching the goal does, which also starts turning toward
    /// the target.
    /// </summary>
    private void PathFinding(Path p)
    {
        if (objectState.isAlive)
        {
            if (!p.error)
            {
                path = p;

                currentWaypoint = 0;
                findPathTime = time;
                isMoveCompleate = false;
            }
            else
            {
                Debug.Log("PathFinding is return error");
                EndSearch();
            }
        }

        isPathSearch = false;
    }

    private void Update()
    {
        if (GameMode.instance.isRun && objectState.isAlive )
        {
            time += Time.deltaTime;

            if (!objectState.isOverturn)
            {
                UpdatePathMove();
                UpdateLookAtTarget();
                
                
            }
            else
            {
                if (time >= overturnTime)
                    SendMessage("StandErect");
            }
        }
    }

    /// <summary>
    /// Casts down from 5 units above the unit. Hitting the water layer switches the emitters and
    /// applies the 0.4 speed factor. With no hit, the previous isWater value stays.
    /// </summary>
    private void UpdateGroundState()
    {
        RaycastHit hit;
        if (Physics.Raycast(transform.position + new Vector3(0, 5, 0), -Vector3.up, out hit, Mathf.Infinity, Shared.groundStateMask))
        {
            isWater = hit.transform.gameObject.layer == Shared.waterLayer;
            waterParticle.transform.position = hit.point;
        }
    }

    private void UpdateMoveParticle(bool emit)
    {
        if (!isWater)
        {
            moveParticleL.particleEmitter.emit = emit;
            moveParticleR.particleEmitter.emit = emit;
            waterParticle.particleEmitter.emit = false;
        }
        else
        {
            moveParticleL.particleEmitter.emit = false;
            moveParticleR.particleEmitter.emit = false;
            waterParticle.particleEmitter.emit = emit;
        }
    }

    /// <summary>
    /// Turns only after the path is finished and only when more than 1 degree off the target
    /// direction, at up to rotateSpeed degrees per second.
    /// </summary>
    private void UpdateLookAtTarget()
    {
        if (isMoveCompleate && objectState.target)
        {
            Vector3 targetPos = objectState.target.transform.position;
            Vector3 dir = (targetPos - transform.position).normalized;

            if (Mathf.Abs(Vector3.Angle(transform.forward, dir)) > 1)
            {
                float moveSpeed = objectState.status.moveSpeed;
                float appoachSpeed = moveSpeed * 3.0f;

                float rotateSpeed = objectState.status.rotateSpeed;
                float approachRotate = rotateSpeed * 3.0f;

                float curY = transform.eulerAngles.y;
                float targetY = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
                float step = Mathf.MoveTowardsAngle(curY, targetY, rotateSpeed * Time.smoothDeltaTime);
                float diff = Mathf.DeltaAngle(curY, step);

                transform.Rotate(0, diff, 0);
            }
        }
    }

    private void UpdatePathMove()
    {
        if (path != null)
        {
            // Consumes every waypoint within 1 unit (squared distance below 1) in one frame, so
            // several close points can be passed at once.
            while (currentWaypoint < path.vectorPath.Count)
            {
                Vector3 diff = path.vectorPath[currentWaypoint] - transform.position;

                if (diff.sqrMagnitude < 1.0f)
                {
                    currentWaypoint++;
                }
                else
                    break;
            }

            if (currentWaypoint >= path.vectorPath.Count)
            {
                UpdateMoveParticle(false);
                EndSearch();
                return;
            }

            UpdateGroundState();

            if (!objectState.isOverturn)
            {
                float moveSpeed = objectState.status.moveSpeed;
                float appoachSpeed = moveSpeed * 3.0f; //Approach speed

                float rotateSpeed = objectState.status.rotateSpeed;
                float approachRotate = rotateSpeed * 3.0f;

                Vector3 targetPos = path.vectorPath[currentWaypoint];

                Vector3 dir = (targetPos - transform.position).normalized;

                // The yaw moves toward the waypoint heading by at most rotateSpeed times the frame
                // time. DeltaAngle turns that into a signed turn that wraps correctly; for example
                // yaw 350, heading 10 and a limit of 9 give step 359 and a turn of +9.
                float curY = transform.eulerAngles.y;
                float targetY = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
                float step = Mathf.MoveTowardsAngle(curY, targetY, rotateSpeed * Time.smoothDeltaTime);
                float diff = Mathf.DeltaAngle(curY, step);

                transform.Rotate(0, diff, 0);

                // Speed changes and forward motion happen only within 25 degrees of the waypoint
                // heading. Otherwise the unit turns in place and cSpeed keeps its value.
                bool isAccel = Vector3.Angle(transform.forward, dir) < 25;

                if (isAccel)
                {
                    //Incline correction speed
                    //Judging height climbing by the degree of incline

                    float incline = 1.0f;

                    Vector3 currentRotate = transform.eulerAngles;

                    float xAngle = currentRotate.x;

                    // Any pitch raises the speed. Angles below 90 and above 270 both map to a
                    // factor between 1 and 1.5 by the size of the tilt, so 30 or 330 degrees gives
                    // about 1.17.
                    if (xAngle < 90)
                    {
                        incline = Mathf.Lerp(1.0f, 1.5f, xAngle / 90.0f);
                    }
                    else if (xAngle > 270)
                    {
                        incline = Mathf.Lerp(1.0f, 1.5f, (360 - xAngle) / 90.0f);
                    }

                    float speedFact = (isWater ? 0.4f : 1) * moveSpeed * incline;

                    // cSpeed moves toward the target speed by three times moveSpeed per second and
                    // never overshoots it; for example moveSpeed 10 and a 0.02 s frame give steps
                    // of 0.6. Water cuts the target speed to 40 percent.
                    if (speedFact > cSpeed)
                    {
                        cSpeed = Mathf.Min(speedFact, cSpeed + appoachSpeed * Time.smoothDeltaTime);
                        rammingPower = Mathf.Min(speedFact, rammingPower + appoachSpeed * Time.smoothDeltaTime);
                    }
                    else if (speedFact < cSpeed)
                    {
                        cSpeed = Mathf.Max(speedFact, cSpeed - appoachSpeed * Time.smoothDeltaTime);
                        rammingPower = Mathf.Max(speedFact, rammingPower - appoachSpeed * Time.smoothDeltaTime);
                    }

                    if (cSpeed != 0)
                    {
                        // Moves along local forward at a tenth of cSpeed per second.
                        transform.Translate(Vector3.forward * cSpeed * 0.1f * Time.smoothDeltaTime);
                        UpdateMoveParticle(true);
                    }
                    else
                        UpdateMoveParticle(false);
                }


            }
            else
            {
                rammingPower = cSpeed = 0;
                UpdateMoveParticle(false);
            }
        }
    }

    /// <summary>
    /// Sends the current ramming power when touching a living unit of another alliance. The power
    /// is reset after any collision, so a second hit needs a fresh run-up.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (objectState.isAlive)
        {
            ObjectState other = col.gameObject.GetComponent<ObjectState>();
            if (other && other.isAlive && other.alliance != objectState.alliance)
            {
                Server.instance.P2PUpdateAIRam(objectState.slot, other.identifier, rammingPower);
            }        
        }
        rammingPower = 0;
    }
}
