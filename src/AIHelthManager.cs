/*
 * Turns incoming hits on an AI unit into damage, effects, death and drops. Bullets, bombardment,
 * goliath contact, mines and ramming each work out a damage value and send it as OnHit. All of
 * them except ramming do this only on the leader. AITransmitState answers OnHit by sending Damage
 * back here and then broadcasting the new hp. A bullet hit first records the attacker, the bullet
 * and the contact point, then UpdateHit broadcasts Hit, whose effects read those records, so they
 * must be set before UpdateHit runs. When Damage leaves the unit dead, it broadcasts Dead, which
 * plays death effects and rolls drops, and it sends OnDead with the attacker's identifier.
 */
using UnityEngine;
using Nettention.Proud;

public class AIHelthManager : MonoBehaviour
{
    private ObjectState objectState;
    /// <summary>
    /// The most recent ObjectState that damaged this unit. Bullet hits also copy it into
    /// AIManager.lastAttacker, which AIManager uses to retarget. Damage and CreateAPCReward compare
    /// it with the player's state. Mine hits leave it unchanged.
    /// </summary>
    private ObjectState lastAttacker;
    private Vector3 lastHitPosition;
    private BulletInfo lastHitBullet;
    private Defined.HitType lastHitType;
    private Server server;
    private AIManager aiMgr;

	/// <summary>
	/// ID of the last bullet that was counted, so a second trigger entry by the same bullet is
	/// ignored. Only one ID is kept, so the check covers only repeated entries of one bullet in a
	/// row.
	/// </summary>
	int lastHitBulletID = -1;

    //Init server
    private void Awake()
    {
        objectState = GetComponent<ObjectState>();
        server = Server.instance;
        aiMgr = GetComponent<AIManager>();
    }

	/* item collider */
    private void OnTriggerEnter(Collider col)
    {
        //bullet hit
        if (col.gameObject.tag == Shared.bullet)
        {
            BulletInfo bullet = col.gameObject.GetComponent<BulletInfo>();

            //tutorial always dies by one shot
            if (isTutorial)
            {
                // Tutorial mode bypasses the alliance check and the leader check and applies
                // damage directly, once.
                if (objectState.isAlive)
                    Damage(9999);
            }
            //not ai or not self attack
            else if (bullet.shooter != objectState && lastHitBulletID != bullet.bulletID)
            {
				lastHitBulletID = bullet.bulletID;
				
                ObjectState bulletShooter = bullet.shooter.GetComponent<ObjectState>();
				//according to alliance
                if (bulletShooter.alliance != objectState.alliance)
                {
                    lastAttacker = bulletShooter;
                    aiMgr.lastAttacker = lastAttacker;
                    lastHitBullet = bullet;
                    // The contact point is the point on the model collider's bounds closest to the
                    // bullet. UpdateHit uses it for the hit angle, and Hit uses it to place the
                    // effect and the force.
                    lastHitPosition = objectState.model.collider.ClosestPointOnBounds(bullet.transform.position);
                    UpdateHit(bullet);

                    // Non-penetrating bullets are destroyed only after a counted hit. Bullets from
                    // allies pass through untouched.
                    if (!bullet.penetrate)
                        Destroy(col.gameObject);
                }
            }
        }

        //mine hit
        if (col.gameObject.tag == Shared.mine)
            col.SendMessage("OnActive", gameObject);
    }

    private void OnCollisionEnter(Collision col)
    {
        //goliath hit
        if (col.gameObject.tag == Shared.goliath)
        {
            // The damage itself is applied in TouchGoliath, which does no alliance check of its
            // own, so only running enemy goliaths are told about the contact here.
            GoliathManager goliath = col.gameObject.GetComponent<GoliathManager>();

            //collision by not allie avatar
            if (goliath.isRun && goliath.alliance != objectState.alliance)
            {
                //share goliath hit
                //only leader recieve collison event
                //create goliath info from goliath mgr then send to affect
                col.gameObject.SendMessage("TouchGoliath", gameObject);
            }
        }
    }

    /// <summary>
    /// Classifies the hit by where the contact lies around the unit in the horizontal plane. Within
    /// 30 degrees of forward is FRONT at 0.5x, beyond 150 degrees is BACK at 1.5x, anything else is
    /// SIDE at 1x. Example: damage 20, addDamage 5 and armour 10 hit from behind give (int)(15*1.5)
    /// = 22. A result clamped to 1 becomes TICK; for instance 12+0-10 from the front gives 1. Hit
    /// is broadcast wherever this runs, but only the leader sends OnHit.
    /// </summary>
    private void UpdateHit(BulletInfo bullet)
    {
        if (objectState.isAlive)
        {
            //Calculate hit collider
            //forward vector2
            Vector3 targetForward = transform.forward;
            Vector2 forward = new Vector2(targetForward.x, targetForward.z);
            //direction vector2
            Vector3 targetDir = lastHitPosition - transform.position;
            Vector2 dir = new Vector2(targetDir.x, targetDir.z);

            float angle = Vector2.Angle(forward, dir);
            Defined.HitType hitType = Defined.HitType.SIDE;
            float damageFact = 1.0f;

            //Judge colliding damage
            if (angle < 30f)
            {
                hitType = Defined.HitType.FRONT;
                damageFact = 0.5f;
            }
            else if (angle > 150f)
            {
                hitType = Defined.HitType.BACK;
                damageFact = 1.5f;
            }

            //Damage calculation
            int damage = Mathf.Max(1, (int)((bullet.damage + bullet.addDamage - objectState.status.armour) * damageFact));


            if (damage == 1)
            {
                hitType = Defined.HitType.TICK;
            }

            //Send to other scripts
            BroadcastMessage("Hit", hitType);

            //Only leader call the function OnHit
            if (server.IsLeader())
            {
                SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    //print vfx at coliding position
    private void Hit(Defined.HitType hitType)
    {
        // The effect lookup reads lastHitBullet and lastHitPosition from OnTriggerEnter.
        // lastHitType is kept for the HUD entry in Damage. A type outside the four cases, such as
        // RAM, leaves both effect and sound null, so neither plays.
        GameObject attackerParticle = null;
        AudioClip attackerClip = null;

        lastHitType = hitType;

        //Determine materials
        switch (hitType)
        {
            case Defined.HitType.FRONT:
                attackerParticle = lastHitBullet.hitFrontParticle;
                attackerClip = lastHitBullet.hitSound;
                break;

            case Defined.HitType.SIDE:
                attackerParticle = lastHitBullet.hitSideParticle;
                attackerClip = lastHitBullet.hitSound;
                break;

            case Defined.HitType.BACK:
                attackerParticle = lastHitBullet.hitBackParticle;
                attackerClip = lastHitBullet.hitSound;
                break;

            case Defined.HitType.TICK:
                attackerParticle = lastHitBullet.hitTickParticle;
                attackerClip = lastHitBullet.tickSound;
                break;
        }

        //Create hit animation parts
        if (attackerClip && SaveData.instance.info.option.isPlayMusic)
            AudioSource.PlayClipAtPoint(attackerClip, lastHitPosition, SaveData.instance.info.option.soundVolume);

        // The effect is turned to face outward from the unit's centre toward the contact point.
        if (attackerParticle)
            DummyObject.instance.Spawn(attackerParticle, lastHitPosition, Quaternion.FromToRotation(Vector3.forward, lastHitPosition - transform.position));

        //Handling the bullet's forward and rotation.
        rigidbody.AddExplosionForce(lastHitBullet.explosion, lastHitPosition, 0.5f, 50);

    }

    /// <summary>
    /// Reached through AITransmitState.OnHit, or directly in tutorial mode. A HUD number appears
    /// only when the player caused the hit. On death, Dead is broadcast to this object and its
    /// children, and OnDead gets the attacker's identifier, or 0 when there is no attacker.
    /// </summary>
    private void Damage(int damage)
    {
        objectState.AddDamage(damage);

        //Force the HUD damage to appear only if the attacker is the player.
        if (lastAttacker == Player.instance.state)
        {
            objectState.hudDisplay.AddHudDamage(damage, lastHitType);
        }

        if (objectState.isDead)
        {
            BroadcastMessage("Dead");
            SendMessage("OnDead", lastAttacker ? lastAttacker.identifier : 0, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Plays death effects, then pushes the wreck with a force centred on a random point up to 1
    /// unit from the unit, with radius 3 and upward modifier 100, so the direction of the push
    /// varies. After that it rolls the item drop and then the APC reward.
    /// </summary>
    private void Dead()
    {
        DummyObject.instance.Spawn(Shared.tankSmokeParticle, transform.position, transform.rotation);
        DummyObject.instance.Spawn(Shared.tankDestoryParticle, transform.position, transform.rotation);

        if (SaveData.instance.info.option.isPlayMusic)
            AudioSource.PlayClipAtPoint(Shared.tankDestroySound, transform.position, SaveData.instance.info.option.soundVolume);

        rigidbody.AddExplosionForce(2500, transform.position + Quaternion.Euler(0, Random.Range(0f, 360f), 0) * Vector3.forward * Random.Range(0f, 1f), 3f, 100f);

        CreateItem();
        CreateAPCReward();
    }

    /// <summary>
    /// Bombardment damage is the flat amount minus armour, at least 1, with no hit-angle factor;
    /// for example 30 against armour 10 gives 20.
    /// </summary>
    private void OnBombardment(BombardmentInfo info)
    {
        if (objectState.isAlive)
        {
            if (objectState.alliance != info.alliance)
            {
                if (server.IsLeader())
                {

                    lastAttacker = info.shooter;
                    int damage = Mathf.Max(1, info.demage - objectState.status.armour);
                    SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

    /// <summary>
    /// The knockback is applied before the alive and leader checks, so it happens even on a dead
    /// unit. Damage is the flat amount minus armour, at least 1.
    /// </summary>
    private void TouchGoliath(GoliathInfo info)
    {
        rigidbody.AddExplosionForce(500, info.transform.position, 3f, 100f);

        if (objectState.isAlive)
        {
            if (server.IsLeader())
            {
                lastAttacker = info.shooter;
                int damage = Mathf.Max(1, info.demage - objectState.status.armour);
                SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Mine damage is taken as it is, with no armour reduction and no minimum. lastAttacker is not
    /// changed, so OnDead reports the previous attacker, if there was one.
    /// </summary>
    private void TouchMine(MineInfo info)
    {
        rigidbody.AddExplosionForce(500, info.transform.position, 3f, 100f);

        if (objectState.isAlive)
        {
            if (server.IsLeader())
            {
                int damage = info.damage;
                SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Rolls 0 to 99 once and uses the same roll both to decide whether anything drops and which
    /// item drops. The item appears 1 unit above the unit. NONE only logs.
    /// </summary>
    private void CreateItem()
    {
        int chance = Random.Range(0, 100);
        if (DropItemTable.instance.IsValidRating(1, chance))
        {
            switch (DropItemTable.instance.GetDropItemType(1, chance))
            {
                case Defined.DropItemType.HEAL_KEAT:
                    Shared.CreateItem(Shared.itemLifepoint, transform.position + Vector3.up, Quaternion.identity);
                    break;

                case Defined.DropItemType.SKILL_POINT:
                    Shared.CreateItem(Shared.itemSkillpoint, transform.position + Vector3.up, Quaternion.identity);
                    break;

                case Defined.DropItemType.NOS:
                    Shared.CreateItem(Shared.itemNos, transform.position + Vector3.up, Quaternion.identity);
                    break;

                case Defined.DropItemType.CANDY:
                    Shared.CreateItem(Shared.itemCandy, transform.position + Vector3.up, Quaternion.identity);
                    break;

                case Defined.DropItemType.PUMPKIN:
                    Shared.CreateItem(Shared.itemPumpkin, transform.position + Vector3.up, Quaternion.identity);
                    break;

                case Defined.DropItemType.NONE:
                    Debug.Log("Check DropItemTable, GetDropItemType() return invaild Value.");
                    break;
            }
        }
    }
    
    /// <summary>
    /// Proceeds only if the unit drops reward items or the player was the last attacker. The reward
    /// kind comes from the APCTable entry for the model's name, and a missing entry drops nothing.
    /// Metal rewards pick copper or iron. Each pickup gets a random value from its DropItemTable
    /// range through SetValue.
    /// </summary>
    private void CreateAPCReward()
    {
        //Not a result of the attack is not working.
        if (!objectState.isDropRewardItem &&  lastAttacker != Player.instance.state)
            return;

        //get apt apc rewrad
        APCTable.Item item = APCTable.instance.GetItem(objectState.model.name);

        //null check
        if (item != null)
        {
            switch (item.reward)
            {
                case Defined.APCReward.AR_METAL_RANDOM:
                    {
                        switch (GameOptionData.instance.ChanceMetal())
                        {
                            case Defined.Metal.COPPER:
                                {
                                    DropItemTable.Item copperInfo = DropItemTable.instance.GetItem(Defined.DropItemType.COPPER);
                                    GameObject go = Shared.CreateItem(Shared.itemCopper, transform.position, Quaternion.identity);
                                    go.SendMessage("SetValue", UnityEngine.Random.Range(copperInfo.from, copperInfo.to));

                                } break;

                            case Defined.Metal.IRON:
                                {
                                    DropItemTable.Item ironInfo = DropItemTable.instance.GetItem(Defined.DropItemType.IRON);
                                    GameObject go = Shared.CreateItem(Shared.itemIron, transform.position, Quaternion.identity);
                                    go.SendMessage("SetValue", UnityEngine.Random.Range(ironInfo.from, ironInfo.to));
                                } break;                            
                        }
                    } break;

                case Defined.APCReward.AR_GOLD:
                    {
                        DropItemTable.Item goldInfo = DropItemTable.instance.GetItem(Defined.DropItemType.GOLD);
                        GameObject go = Shared.CreateItem(Shared.itemGold, transform.position, Quaternion.identity);
                        go.SendMessage("SetValue", UnityEngine.Random.Range(goldInfo.from, goldInfo.to));
                    } break;
            }
        }
    }

    /// <summary>
    /// Set by the Tutorial message. While it is true, any bullet hit on a living unit deals 9999,
    /// even the unit's own or a repeated bullet.
    /// </summary>
    private bool isTutorial = false;
    private bool isTutReward = false;

	//tutorial always dies by one shot
    private void Tutorial()
    {
        isTutorial = true;
    }

    private void TutReward()
    {
        isTutReward = true;
    }

    /// <summary>
    /// Ram damage is weight times power divided by 100, minus armour, at least 1. Example: weight
    /// 50 and power 40 give 20, and armour 5 brings it to 15. lastHitType becomes RAM for the HUD
    /// entry.
    /// </summary>
    private void OnRam(Defined.RamData rData)
    {
        lastAttacker = rData.rammer;
        lastHitType = Defined.HitType.RAM;

        int damage = Mathf.Max(1, (int)(rData.rammer.status.weight * rData.power * 0.01f) - objectState.status.armour);

        // Unlike the other damage sources, ramming has no leader check here.
        if (objectState.isAlive)
            SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);

        Debug.Log(objectState.model.name + " : " + damage + " " + rData.power + " " + rData.rammer.status.weight  );
    }
}
