/*
 * Builds the unit's combat status when it starts. The Set receivers store type, reinforcements,
 * card, durability, modulus and rank, and they must arrive before Start, which reads them once. A
 * type found in TankTable gets its base status followed by reinforcement, card, modulus and
 * durability adjustments, in that order. Any other unit takes an APC status chosen by model name
 * and rank. Update then drops the target once it has died and sends it Default.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(ObjectState))]
public class ActiveStatusManager : MonoBehaviour
{
    private ObjectState objectState;

    private TankTable.Item info;

    private int type;
    private int level;          // unused
    private Defined.CardInfo card;
    private List<Defined.TankReinforce> reinforces;
    private Defined.TankRank rank;

    // 내구도 정보
    private int durability = 100;
    /// <summary>
    /// Scales maxHP after all other bonuses; 1 leaves it untouched.
    /// </summary>
    private float modulus = 1.0f;

    void Awake()
    {
        objectState = GetComponent<ObjectState>();
    }

    void Start()
    {
        // objectIndex is set to the type whether or not TankTable knows it.
        objectState.objectIndex = type;

        info = TankTable.instance.GetItem(type);
        if (info != null)
        {
            objectState.status = TankStatusTable.instance.GetItem(info.index).status.Copy();
            objectState.size = info.size;
            objectState.killpoint = info.point;
            // hp starts at full maxHP here, but the durability step below overwrites it.
            objectState.hp = objectState.status.maxHP;
            objectState.bullet = Resources.Load("Bullet/" + info.bulletType, typeof(GameObject)) as GameObject;

            rigidbody.mass = info.mass;

            // 플레이어 전용 상태 설정
            if (reinforces != null)
            {
                foreach (Defined.TankReinforce reinforce in reinforces)
                {
                    // 강화 정보 갱신
                    Defined.Status status = ReinforceTable.instance.GetStatus(info.index, ReinforcePartTable.instance.GetItem(reinforce.index).type);
                    // Runs level minus 1 times, so level 1 adds nothing and level 5 adds the
                    // part's per-level status four times. Level 0 or below also adds nothing.
                    for (int i = 0; i < reinforce.level - 1; i++)
                        objectState.status += status;

                    // From level 10, a part model chosen by reinforce index is attached one unit
                    // above the tank. Indexes not in the switch attach nothing.
                    if (reinforce.level >= 10)
                    {
                        GameObject part = null;
                        switch (reinforce.index)
                        {
                            case 110001: part = Instantiate(Shared.maxCannon) as GameObject; break;
                            case 110002: part = Instantiate(Shared.maxTurret) as GameObject; break;
                            case 110003: part = Instantiate(Shared.maxArmor) as GameObject; break;
                            case 110004: part = Instantiate(Shared.maxEngine) as GameObject; break;
                            case 110005: part = Instantiate(Shared.maxRadar) as GameObject; break;
                            case 110006: part = Instantiate(Shared.maxRadio) as GameObject; break;
                        }
                        if (part != null)
                        {
                            part.transform.parent = transform;
                            part.transform.localPosition = Vector3.up;
                            part.transform.localScale = Vector3.one;
                        }
                    }
                }
            }
            if (card != null)
            {
                // 카드 정보 갱신
                foreach (Defined.CardEnchant enchant in card.enchants)
                {
                    // Each enchant adds its value to the field its type code is paired with, and
                    // unlisted codes do nothing. Integer fields truncate the value, so 2.9 adds 2.
                    switch (enchant.type)
                    {
                        case 70001: objectState.status.damage += (int)enchant.value; break;
                        case 70002: objectState.status.armour += (int)enchant.value; break;
                        case 70003: objectState.status.maxHP += (int)enchant.value; break;
                        case 70004: objectState.status.moveSpeed += enchant.value; break;
                        case 70005: objectState.status.rotateSpeed += enchant.value; break;
                        case 70006: objectState.status.turretSpeed += enchant.value; break;
                        case 70007: objectState.status.turretRange += enchant.value; break;
                        case 70008: objectState.status.elevationAngle += enchant.value; break;
                        case 70009:
                            objectState.status.fireTime -= enchant.value;
                            // After the reduction, fireTime is clamped to at least MinFireTime.
                            // Example: 1.0 minus 0.8 with a minimum of 0.3 gives 0.3.
                            objectState.status.fireTime = Mathf.Max(objectState.status.fireTime, GameOptionData.instance.MinFireTime);
                            break;
                        case 70017: objectState.status.radioDistance += enchant.value; break;
                        case 70018: objectState.status.radarDistance += enchant.value; break;
                    }
                }
            }

            // Example: 500 times 1.5 gives 750, truncated.
            if (modulus != 1)
                objectState.status.maxHP = (int)(objectState.status.maxHP * modulus);

            // Durability is a percentage of the final maxHP and sets both the starting hp and
            // durabilityHP, while maxHP stays full. Example: maxHP 750 at durability 80 gives 600.
            // Zero or below still starts the unit with 1 hp.
            if (durability > 0)
            {
                float hp = objectState.status.maxHP;
                hp *= (durability * 0.01f);
                objectState.status.durabilityHP = objectState.hp = (int)hp;
            }
            else
                objectState.status.durabilityHP = objectState.hp = 1;
        }
        else// AI 설정 생성
        {
            // Looks the unit up by model name, so objectState.model must already be assigned at
            // this point.
            APCTable.Item apcInfo = APCTable.instance.GetItem(objectState.model.name);
            objectState.status = APCStatusTable.instance.GetStatus(apcInfo.index, rank);
            rigidbody.mass = apcInfo.mass;
            objectState.hp = objectState.status.maxHP;
        }
    }

    void Update()
    {
        // When the aimed target has died, it is sent Default, which hides its enemy HUD through
        // ActiveHudManager, and the target is cleared.
        if (GameMode.instance.isRun && objectState.isAlive && !objectState.isOverturn && objectState.isAim && objectState.target.isDead)
        {
            objectState.target.SendMessage("Default");
            objectState.target = null;
        }
    }

    /// <summary>
    /// These setters are SendMessage receivers; BunkerManager, for example, sends SetRank from its
    /// Awake.
    /// </summary>
    void SetCard(Defined.CardInfo card)
    {
        this.card = card;
    }

    void SetType(int type)
    {
        this.type = type;
    }

    void SetReinforce(List<Defined.TankReinforce> reinforces)
    {
        this.reinforces = reinforces;
    }

    void SetDurability(int durability)
    {
        this.durability = durability;
    }

    void SetModulus(float modulus)
    {
        this.modulus = modulus;
    }

    void SetRank(Defined.TankRank rank)
    {
        this.rank = rank;
    }
}
