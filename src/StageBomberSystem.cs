/*
 * Flies a bomber run over a random room member. When isAuto is set, InvokeRepeating calls BombHost
 * every interval, and only a leader in a room with the game running acts: it picks a spot near a
 * member and sends it through P2PActiveStageBomb. Bomb takes a position and direction and starts
 * the run. While the game runs, Update then drives three timed phases: a 0.5 s fly-in, a bombing
 * pass lasting activeTime, and a 0.5 s fly-out after which the bomber is destroyed.
 */
using UnityEngine;

public class StageBomberSystem : MonoBehaviour
{
    public GameObject bomberPrefab;
    public GameObject bombPrefab;

    public float startTime;
    public float interval;
    public float speed = 6.0f;
    public float activeTime = 3.0f;
    public float range = 3.0f;
    public bool isNightmare;

    enum State { STATE_INIT, STATE_ACTIVE, STATE_INACTIVE }

    State state;
    Transform bomber;
    Vector3 bomberPosition;
    Vector3 bomberDirection;
    float time;

    int alliance;
    int bombCount;

    ObjectState shooter;
    ActiveSkillTable.Item skillInfo;
    bool isActive;
    int damage;

    Server server;

    public bool isAuto = true;

    void Start()
    {
        server = Server.instance;
        // Damage grows by 20 per rank from a base of 50, so rank 3 gives 110; nightmare overrides
        // it with a flat 300.
        damage = 50 + ServerData.instance.rank * 20;
        if (isNightmare)
            damage = 300;

        if (isAuto)
            InvokeRepeating("BombHost", startTime, interval);
    }

    void Active()
    {
        GameObject bomberObj = Instantiate(bomberPrefab) as GameObject;
        bomber = bomberObj.transform;
        bomber.position = bomberPosition;
        bomber.forward = bomberDirection;
        // Right-multiplying applies the 90° turn about the model's own x axis, after forward has
        // aimed it along the run.
        bomber.rotation *= Quaternion.Euler(90, 0, 0);
        bomber.parent = transform;

        time = 0;
        state = State.STATE_INIT;
        bombCount = 0;
        isActive = true;

        UpdateBomberPosition();
    }

    void CalcBomberPos()
    {
        // With no member, or no transform, the previous position and direction are reused.
        Server.RoomMember m = server.GetRandomMember();
        if (m != null)
        {
            Transform objectTransform = m.objectState.transform;
            if (objectTransform != null)
            {
                bomberPosition = objectTransform.position + new Vector3(Random.Range(-10.0f, 10.0f),
                    0.0f, Random.Range(-10.0f, 10.0f));
                // The start is offset up to 10 units on x and z, and the direction points back at
                // the member, so the pass crosses over them.
                bomberDirection = (objectTransform.position - bomberPosition).normalized;
            }
        }
    }

    public void Bomb(Vector3 bomberPos, Vector3 bomberDir)
    {
        bomberPosition = bomberPos;
        bomberDirection = bomberDir;

        Active();
    }

    void BombHost()
    {
        if (server.IsLeader() && server.IsRoom() && GameMode.instance.isRun)
        {
            CalcBomberPos();
            server.P2PActiveStageBomb(bomberPosition, bomberDirection);
        }
    }

    void Update()
    {
        if (GameMode.instance.isRun && isActive)
        {
            time += Time.smoothDeltaTime;
            switch (state)
            {
                case State.STATE_INIT:
                    if (time >= 0.5f)
                    {
                        state = State.STATE_ACTIVE;
                        // Time is reset at each phase change, so each phase's 0.5 s or activeTime
                        // is measured from its own start.
                        time = 0;
                    }
                    break;

                case State.STATE_ACTIVE:
                    // Speed ramps from 0.5x to 2x across the pass. With activeTime 3 at time 1.5,
                    // t is 1.25, so a speed of 6 moves 7.5 units per second.
                    float t = Mathf.Lerp(0.5f, 2.0f, Mathf.Clamp01(time / activeTime));
                    bomberPosition += bomberDirection * speed * t * Time.smoothDeltaTime;
                    // One bomb per 0.2 s since the pass began: at time 0.65 the target is 3. A
                    // long frame spawns every missed bomb at once, and an activeTime of 3 drops
                    // about 15.
                    int bombTarget = (int)(time / 0.2f);
                    if (bombTarget > bombCount)
                    {
                        for (int i = bombCount; i < bombTarget; i++)
                        {
                            AddBomb();
                        }
                        bombCount = bombTarget;
                    }
                    if (time >= activeTime)
                    {
                        state = State.STATE_INACTIVE;
                        time = 0;
                    }
                    break;

                case State.STATE_INACTIVE:
                    if (time >= 0.5f)
                    {
                        isActive = false;
                        time = 0;

                        Destroy(bomber.gameObject);
                        bomber = null;
                    }
                    break;
            }

            UpdateBomberPosition();
        }
    }

    void UpdateBomberPosition()
    {
        if (bomber != null)
        {
            Vector3 pos = bomberPosition;
            switch (state)
            {
                case State.STATE_INIT:
                    // The fly-in eases out along a sine curve, from 30 units behind the run's
                    // start to the start, over 0.5 s.
                    pos = Vector3.Lerp(bomberPosition - bomberDirection * 30.0f, bomberPosition,
                        Mathf.Sin(Mathf.Deg2Rad * 90 * Mathf.Clamp01(time / 0.5f)));
                    break;

                case State.STATE_ACTIVE:
                    break;

                case State.STATE_INACTIVE:
                    // The fly-out eases in along 1 − cos toward a point 30 units ahead;
                    // bomberPosition itself no longer moves.
                    pos = Vector3.Lerp(bomberPosition, bomberPosition + bomberDirection * 30.0f,
                        1.0f - Mathf.Cos(Mathf.Deg2Rad * 90 * Mathf.Clamp01(time / 0.5f)));
                    break;
            }

            // The model hovers 5 units above the terrain height at its x and z.
            float height = Terrain.activeTerrain.SampleHeight(pos) + 5;
            bomber.position = new Vector3(pos.x, height, pos.z);
        }
    }

    void AddBomb()
    {
        Vector3 pos = bomberPosition + new Vector3(Random.Range(-range, range), 0, Random.Range(-range, range));
        RaycastHit hit;
        // Each bomb lands at a random point in a square of half-width range; the downward ray from
        // 10 units up finds the ground, and if nothing is hit no bomb is made.
        if (Physics.Raycast(pos + new Vector3(0, 10, 0), -Vector3.up, out hit, Mathf.Infinity, Shared.groundMask))
        {
            pos.y = hit.point.y;
            GameObject bomb = Instantiate(bombPrefab, pos, Quaternion.identity) as GameObject;
            bomb.SendMessage("SetAlliance", Shared.ALLIANCE_RED);
            bomb.SendMessage("SetDamage", damage);
        }
    }
}
