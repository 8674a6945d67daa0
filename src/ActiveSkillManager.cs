/*
 * Accrues skill points over time and spends them to launch one of three skill prefabs. Update adds
 * three points per second of smoothed game time while the match runs and the unit is alive.
 * ActiveSkill looks up a table entry, checks points, cooldown and unit state, charges the cost,
 * sets the next cooldown and spawns the matching prefab, handing it alliance, shooter and skill
 * data by SendMessage. The time field advances only under that same condition, so cooldowns pause
 * while the game is stopped or the unit is dead.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActiveSkillManager : MonoBehaviour
{
    /// <summary>
    /// time is the local clock for cooldowns, skillPointUpdate is the fractional point total, and
    /// lastSkillPoint is how many whole points have been granted so far.
    /// </summary>
    private float time;
    private float skillPointUpdate;
    private int lastSkillPoint;

    private ObjectState objectState;

    GameObject skillBombardmentPrefab;
    GameObject skillBashPrefab;
    GameObject skillGoliathPrefab;
    GameObject skillPrefab;

    List<ActiveSkillTable.Item> skillInfos;
    List<UIInterfaceSkill> skillInterfaces;

    ActiveSkillTable.Item selectSkill;
    /// <summary>
    /// One cooldown is shared by all skills, so using any skill blocks every skill until it passes.
    /// </summary>
    float nextCoolTime;

    void Start()
    {
        objectState = GetComponent<ObjectState>();
        if (!objectState)
            Debug.LogError(name + " : Object state is null");

        time = 0;
        // Start resets the unit's point pool to zero.
        objectState.skillPoint = 0;
        skillPointUpdate = 0;

        nextCoolTime = 0;

        skillBombardmentPrefab = Resources.Load("Skill/ActiveSkill/ActiveSkill_bombardment", typeof(GameObject)) as GameObject;
        skillBashPrefab = Resources.Load("Skill/ActiveSkill/ActiveSkill_bash", typeof(GameObject)) as GameObject;
        skillGoliathPrefab = Resources.Load("Skill/ActiveSkill/ActiveSkill_goliath", typeof(GameObject)) as GameObject;
    }

    void Update()
    {
        if (GameMode.instance.isRun && objectState.isAlive)
        {
            time += Time.smoothDeltaTime;
            // Example: after 0.5 s skillPointUpdate is 1.5 and one point is granted; at 0.7 s it
            // is 2.1 and one more is granted, so fractions carry over instead of being lost.
            skillPointUpdate += Time.smoothDeltaTime * 3f;
            int updateSkillPoint = (int)skillPointUpdate;
            if (updateSkillPoint > lastSkillPoint)
            {
                objectState.AddSkillPoint(updateSkillPoint - lastSkillPoint);
                lastSkillPoint = updateSkillPoint;
            }
        }
    }

    /// <summary>
    /// 스킬 발동
    /// </summary>
    /// <param name="index">스킬 테이블 인덱스</param>
    void ActiveSkill(int index)
    {
        // The skill is looked up before the checks because CanUseActiveSkill reads selectSkill.
        selectSkill = ActiveSkillTable.instance.GetItem(index);
        if (GameMode.instance.isRun && objectState.isAlive && !objectState.isOverturn && CanUseActiveSkill())
        {
            objectState.ConsumeSkillPoint(selectSkill.point);
            // Example: a skill used at time 12 with coolTime 5 allows the next skill from time 17.
            nextCoolTime = time + selectSkill.coolTime;
            switch (selectSkill.skillType)
            {
                case Defined.ActiveSkillType.BASH:
                    SkillBash(selectSkill);
                    break;
                case Defined.ActiveSkillType.BOMBARDMENT:
                    SkillBombardment(selectSkill);
                    break;
                case Defined.ActiveSkillType.GOLIATH:
                    SkillGoliath(selectSkill);
                    break;
            }
        }
    }

    /// <summary>
    /// 스킬 발동이 가능한지 체크
    /// </summary>
    /// <returns>발동 가능 상태 리턴</returns>
    bool CanUseActiveSkill()
    {
        // Both conditions must hold: points at least equal to the cost, and the shared cooldown
        // elapsed.
        return objectState.skillPoint >= selectSkill.point && time >= nextCoolTime;
    }

    //////////////////////////////////////////////////////////////////////////
    //				스킬 발동
    //////////////////////////////////////////////////////////////////////////
    void SkillBombardment(ActiveSkillTable.Item info)
    {
        // Bombardment stays where it was cast, while bash and goliath are parented to the tank and
        // move with it.
        GameObject skillObject = Instantiate(skillBombardmentPrefab, transform.position, transform.rotation) as GameObject;
        skillObject.SendMessage("SetAlliance", objectState.alliance);
        skillObject.SendMessage("SetShooter", objectState);
        skillObject.SendMessage("SetInfo", info);
    }

    void SkillBash(ActiveSkillTable.Item info)
    {
        GameObject skillObject = Instantiate(skillBashPrefab, transform.position, transform.rotation) as GameObject;
        skillObject.transform.parent = transform;
        skillObject.SendMessage("SetShooter", objectState);
        skillObject.SendMessage("SetInfo", info);
    }

    void SkillGoliath(ActiveSkillTable.Item info)
    {
        GameObject skillObject = Instantiate(skillGoliathPrefab, transform.position, transform.rotation) as GameObject;
        skillObject.transform.parent = transform;
        skillObject.SendMessage("SetShooter", objectState);
        skillObject.SendMessage("SetAlliance", objectState.alliance);
        skillObject.SendMessage("SetInfo", info);
    }
}
