/*
 * Resolves incoming hits, damage, death and item pickups for one unit, using the sibling
 * ObjectState for alliance, armour, hp and model. A bullet trigger records the attacker, bullet
 * and contact point in fields. UpdateHit then turns the angle of impact into a hit type and a
 * damage value, broadcasts the type back to Hit for effects, and sends the damage out as OnHit;
 * ActiveTransmitState answers OnHit with Damage and reports hp to the server. Damage applies the
 * hit and, on death, broadcasts Dead and sends OnDead. Bombardment, goliath, mine and ram hits
 * skip the angle step and send OnHit directly, and PlayerTank switches on the player-only paths.
 */
using UnityEngine;

[RequireComponent(typeof(ObjectState))]
public class ActiveHelthManager : MonoBehaviour
{
    private ObjectState objectState;

    /// <summary>
    /// The last* fields carry the most recent hit between methods: Hit reads the bullet and
    /// position, and Damage reads the attacker and hit type for the HUD and the OnDead report.
    /// </summary>
    private ObjectState lastAttacker;
    private Vector3 lastHitPosition;
    private BulletInfo lastHitBullet;
    private Defined.HitType lastHitType;
    /// <summary>
    /// Only the previous bullet ID is remembered, so a second trigger from the same bullet is
    /// dropped unless another bullet was handled in between. The starting -1 lets the first bullet
    /// through.
    /// </summary>
    private int lastHitBulletID = -1;

    /// <summary>
    /// Stays false until PlayerTank arrives. It gates item pickup, goliath and mine damage,
    /// vibration and HUD damage text, and while it is false the tank can drop items on death.
    /// </summary>
    private bool isPlayer = false;

    void Awake()
    {
        objectState = GetComponent<ObjectState>();
    }

    void OnTriggerEnter(Collider col)
    {
        // 총알 충돌
        if (col.gameObject.tag == Shared.bullet)
        {
            BulletInfo bulletInfo = col.gameObject.GetComponent<BulletInfo>();
            // 자신 총알 무시 & 중복 처리 무시
            if (bulletInfo.shooter != objectState && lastHitBulletID != bulletInfo.bulletID)
            {
                // The ID is recorded before the alliance check, so a friendly bullet also becomes
                // the last one seen.
                lastHitBulletID = bulletInfo.bulletID;

                ObjectState shooterState = bulletInfo.shooter.GetComponent<ObjectState>();
                // 같은 편 총알 무시
                if (shooterState.alliance != objectState.alliance)
                {
                    lastAttacker = shooterState;
                    // Must be stored before UpdateHit, because the Hit it broadcasts reads this
                    // bullet's particles and sounds.
                    lastHitBullet = bulletInfo;
                    // The contact point is the point on the model collider's bounds closest to the
                    // bullet. UpdateHit measures the hit angle from it, and Hit places the sound
                    // and particle there, so it has to be set first.
                    lastHitPosition = objectState.model.collider.ClosestPointOnBounds(col.transform.position);

                    UpdateHit(bulletInfo);

                    // Only non-penetrating bullets are destroyed here; penetrating ones are left
                    // in the scene after dealing damage.
                    if (!bulletInfo.penetrate)
                        Destroy(col.gameObject);
                }
            }
        }

        // 폭발물
        if (col.gameObject.tag == Shared.mine)
            col.SendMessage("OnActive", gameObject);        // 터짐 처리

        // Only the player's tank tells touched items that they were picked up; other units ignore
        // items.
        if (isPlayer)
        {
            // 아이템
            if (col.gameObject.tag == Shared.item)
            {
                col.SendMessage("OnPickItem", gameObject);
            }
        }
    }

    /// <summary>
    /// Only a goliath that is running and belongs to another alliance is told about the contact,
    /// receiving this tank's GameObject through TouchGoliath.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == Shared.goliath)
        {
            GoliathManager info = col.gameObject.GetComponent<GoliathManager>();
            if (info.isRun && info.alliance != objectState.alliance)
                col.gameObject.SendMessage("TouchGoliath", gameObject);
        }
    }

    /// <summary>
    /// Does nothing once dead. The angle between the facing and the contact point is measured on
    /// the XZ plane, from 0 to 180 degrees: under 30 is FRONT at half damage, over 150 is BACK at
    /// one and a half times, and anything between is SIDE at full damage.
    /// </summary>
    void UpdateHit(BulletInfo bullet)
    {
        if (objectState.isAlive)
        {
            // 공격 각도
            Vector3 frontDir = transform.forward;
            Vector3 hitDir = lastHitPosition - transform.position;
            float angle = Vector2.Angle(new Vector2(frontDir.x, frontDir.z), new Vector2(hitDir.x, hitDir.z));

            Defined.HitType attackAngle = Defined.HitType.SIDE;
            float damageModulus = 1.0f;
            // 전방
            if (angle < 30)
            {
                attackAngle = Defined.HitType.FRONT;
                damageModulus = 0.5f;
            }
            // 후방
            else if (angle > 150)
            {
                attackAngle = Defined.HitType.BACK;
                damageModulus = 1.5f;
            }

            // Armour is subtracted before the angle modulus, the product is truncated toward zero,
            // and anything below 1 becomes 1. Example: damage 20, addDamage 4 and armour 10 give
            // 14, which is 21 from the back and 7 from the front. Any result of 1 is labelled
            // TICK, including a result that was exactly 1 before the floor.
            int damage = Mathf.Max(1, (int)((bullet.damage + bullet.addDamage - objectState.status.armour) * damageModulus));
            if (damage == 1)
                attackAngle = Defined.HitType.TICK;

            // BroadcastMessage reaches this object and its children, including Hit below, before
            // OnHit carries the damage on. DontRequireReceiver keeps OnHit from raising an error
            // when nothing handles it.
            BroadcastMessage("Hit", attackAngle);
            SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);       // 서버에 보고
        }
    }

    /// <summary>
    /// Picks the bullet's particle and sound by hit type. TICK uses the tick sound and the other
    /// three share hitSound. Any other type leaves both null, so nothing plays or spawns, but the
    /// push at the end still runs.
    /// </summary>
    void Hit(Defined.HitType hitType)
    {
        GameObject particle = null;
        AudioClip sound = null;

        // Stored so that Damage can label the HUD number with how the hit landed.
        lastHitType = hitType;

        switch (hitType)
        {
            case Defined.HitType.FRONT:
                particle = lastHitBullet.hitFrontParticle;
                sound = lastHitBullet.hitSound;
                break;
            case Defined.HitType.SIDE:
                particle = lastHitBullet.hitSideParticle;
                sound = lastHitBullet.hitSound;
                break;
            case Defined.HitType.BACK:
                particle = lastHitBullet.hitBackParticle;
                sound = lastHitBullet.hitSound;
                break;
            case Defined.HitType.TICK:
                particle = lastHitBullet.hitTickParticle;
                sound = lastHitBullet.tickSound;
                break;
        }

        // 소리 재생
        if (sound && SaveData.instance.info.option.isPlayMusic)
            AudioSource.PlayClipAtPoint(sound, lastHitPosition, SaveData.instance.info.option.soundVolume);

        // 이펙트
        if (particle)
            DummyObject.instance.Spawn(particle, lastHitPosition, Quaternion.FromToRotation(Vector3.forward, lastHitPosition - transform.position));

        // Pushes the body away from the contact point with the bullet's explosion force, using
        // radius 0.5 and upward modifier 50.
        rigidbody.AddExplosionForce(lastHitBullet.explosion, lastHitPosition, 0.5f, 50f);
    }

    /// <summary>
    /// Reached through ActiveTransmitState.OnHit. HUD damage text appears only when the player
    /// dealt the hit or this is the player's own tank.
    /// </summary>
    void Damage(int damage)
    {
        objectState.AddDamage(damage);

        // 공격 대상이 자신 또는 공격자가 플레이어일때
        if (lastAttacker == Player.instance.state || isPlayer)
            objectState.hudDisplay.AddHudDamage(damage, lastHitType);       // Hud에 텍스트 추가

        // Checked right after AddDamage, so the hit that kills also broadcasts Dead and reports
        // OnDead.
        if (objectState.isDead)
        {
            BroadcastMessage("Dead");
            // A missing attacker is reported as 0 so the death can still be sent.
            SendMessage("OnDead", lastAttacker ? lastAttacker.identifier : 0, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Wreck effects: smoke and destruction particles at the tank, and the destroy sound when sound
    /// is enabled.
    /// </summary>
    void Dead()
    {
        DummyObject.instance.Spawn(Shared.tankSmokeParticle, transform.position, transform.rotation);
        DummyObject.instance.Spawn(Shared.tankDestoryParticle, transform.position, transform.rotation);
        if (SaveData.instance.info.option.isPlayMusic)
            AudioSource.PlayClipAtPoint(Shared.tankDestroySound, transform.position, SaveData.instance.info.option.soundVolume);
        // The explosion origin is up to 1 unit from the tank in a random horizontal direction,
        // with radius 3 and upward modifier 100, so the push direction varies from wreck to wreck.
        rigidbody.AddExplosionForce(2500f, transform.position +
            Quaternion.Euler(0, Random.Range(0f, 360f), 0) * Vector3.forward * Random.Range(0f, 1f), 3f, 100f);

        // 최종 타격한 객체가 아이템 생성
        CreateItem();

        // 플레이어 진동
        if(isPlayer && SaveData.instance.info.option.isUseVibrate)
            Handheld.Vibrate();
    }

    /// <summary>
    /// Ignored when dead or when the bombardment belongs to the same alliance. Armour is subtracted
    /// from the raw damage with a floor of 1 and no angle modulus, and no Hit effects are played.
    /// </summary>
    void OnBombardment(BombardmentInfo info)
    {
        if (objectState.isAlive && objectState.alliance != info.alliance)
        {
            lastAttacker = info.shooter;

            int damage = Mathf.Max(1, info.demage - objectState.status.armour);

            SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnPickItem(DropItemInfo itemInfo)
    {
        DropItemTable.Item item = DropItemTable.instance.GetItem(itemInfo.type);

        switch (item.type)
        {
            case Defined.DropItemType.HEAL_KEAT:
                // Heals a percentage of maxHP, truncated. Example: maxHP 300 with value 20 sends
                // OnHeal with 60.
                SendMessage("OnHeal", (int)(objectState.status.maxHP * (item.value * 0.01f)), SendMessageOptions.DontRequireReceiver);
                break;
            case Defined.DropItemType.SKILL_POINT:
                objectState.AddSkillPoint(item.value);
                break;
            case Defined.DropItemType.NOS:
                // NOS adds the buff locally, tells the server the buff is active, and passes the
                // buff's duration on to StartNos.
                Defined.BuffInfo buffInfo = InstanceBuffTable.instance.GetNosBuff();
                objectState.AddBuff(buffInfo);
                Server.instance.ActiveBuff(InstanceBuffTable.NOS_BUFF);
                SendMessage("StartNos", buffInfo.time);
                break;
            case Defined.DropItemType.COPPER:
                // Currency pickups send a fixed reward code together with the dropped item's own
                // value, while CANDY and PUMPKIN always request 1. Types without a case here do
                // nothing.
                Server.instance.RequestGetRewardItem(2, itemInfo.value);
                break;
            case Defined.DropItemType.IRON:
                Server.instance.RequestGetRewardItem(3, itemInfo.value);
                break;
            case Defined.DropItemType.GOLD:
                Server.instance.RequestGetRewardItem(1, itemInfo.value);
                break;
            case Defined.DropItemType.CANDY:
                Server.instance.RequestGetRewardItem(4, 1);
                break;
            case Defined.DropItemType.PUMPKIN:
                Server.instance.RequestGetRewardItem(5, 1);
                break;
        }

    }

    void TouchGoliath(GoliathInfo info)
    {
        // The push from the goliath's position applies to every unit, AI included. Damage applies
        // only to the player while alive, with armour subtracted and a floor of 1.
        rigidbody.AddExplosionForce(500, info.transform.position, 3, 100);

        // 충돌 처리
        if (objectState.isAlive && isPlayer)
        {
            lastAttacker = info.shooter;

            int damage = Mathf.Max(1, info.demage - objectState.status.armour);

            SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
        }
    }

    void TouchMine(MineInfo info)
    {
        // Same push as a goliath, but the mine's damage is used as it is, with no armour
        // subtraction and no floor.
        rigidbody.AddExplosionForce(500, info.transform.position, 3, 100);

        // 충돌 처리
        if (objectState.isAlive && isPlayer)
        {
            int damage = info.damage;

            SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
        }

    }

    void PlayerTank()
    {
        // Marks this unit as the player's tank for every isPlayer check in this component.
        isPlayer = true;
    }

    void CreateItem()
    {
        // Only non-player units drop items. The roll is checked against rating group 1 and, if it
        // passes, the same roll picks the type. Types with no case here, such as COPPER, IRON and
        // GOLD, spawn nothing.
        if (!isPlayer)
        {
            // The integer Random.Range excludes its upper bound, so the roll is 0 to 99.
            int random = Random.Range(0, 100);

            DropItemTable dropItemTable = DropItemTable.instance;
            if (dropItemTable.IsValidRating(1, random))
            {
                switch (dropItemTable.GetDropItemType(1, random))
                {
                    case Defined.DropItemType.HEAL_KEAT:
                        // Each drop appears one unit above the wreck with no rotation.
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
    }

    /// <summary>
    /// Ram damage is weight times power times 0.01, truncated, minus armour, with a floor of 1.
    /// Example: weight 40 and power 150 give 60, and armour 25 leaves 35. The value is computed and
    /// logged even when dead but sent only while alive, and lastHitType RAM labels the HUD text.
    /// </summary>
    void OnRam(Defined.RamData rData)
    {
        lastAttacker = rData.rammer;
        lastHitType = Defined.HitType.RAM;

        int damage = Mathf.Max(1, (int)(rData.rammer.status.weight * rData.power * 0.01f) - objectState.status.armour);
        Debug.Log(objectState.model.name + " : " + damage + " " + rData.power + " " + rData.rammer.status.weight);

        if (objectState.isAlive)
            SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
    }
}
