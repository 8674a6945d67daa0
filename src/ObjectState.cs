/*
 * Tracks the live state of one unit: hit points, skill points, alliance, aiming target and timed
 * buffs. Each frame it sets an overturned flag from the unit's tilt and, while play is active,
 * counts buff timers down, undoing and dropping the ones that expire. Damage, healing, revival and
 * skill-point changes go through its public methods, and each buff changes status values when it
 * is applied and reverses them when it is released.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectState : MonoBehaviour
{
    private const int OVERTURN_ANGLE = 80;
    /// <summary>
    /// A tilt between 80 and 280 degrees on X or Z counts as overturned; Euler angles run from 0 to
    /// 360, so 280 equals -80.
    /// </summary>
    private const int OVERTURN_ANGLE_R = 360 - OVERTURN_ANGLE;
    private const int SKILL_POINT_MAX = 600;

    public enum State
    {
        ALIVE,
        DEAD,
    }

    public State state = State.ALIVE;

    public GameObject model;
    public GameObject bullet;

    public Defined.Status status;
    public Defined.ActiveSize size;

    public int hp;
    public int skillPoint;
    public int identifier;
    public int alliance;
    public int killpoint;
    public int point;
    public float fireAmount;

    public bool isAim
    {
        get { return target != null; }
    }

    public bool isAlive
    {
        get { return state == State.ALIVE; }
    }

    public bool isDead
    {
        get { return state == State.DEAD; }
    }

    public bool isOverturn
    {
        get { return overturn; }
    }

	public bool aimComplete = false;
    public bool isHoldFire = false;
    public bool isClientOnly = false;
    public bool isDropRewardItem = false;

    public bool isMoveComplete = false;

    public Vector3 pathPos = Vector3.zero;

    public UIInterfaceHudDisplay hudDisplay;
    public UIInterfaceHudInfo hudInfo;

    public int objectIndex;
    public int slot { get; set; }

    public bool isFire = false;
    public ObjectState target = null;
    public bool isAI = false;

    public List<Defined.BuffInfo> buffs = new List<Defined.BuffInfo>();

    private bool overturn = false;

    public sbyte moveVertical = 0;
    public sbyte moveHorizontal = 0;

    private void Update()
    {
        UpdateOverturn();
        UpdateBuff();
    }

    private void UpdateOverturn()
    {
        float xAngle = transform.eulerAngles.x;
        float zAngle = transform.eulerAngles.z;

        // Example: a roll of 90 degrees falls inside the band and sets the flag, while 30 or 330
        // does not.
        if ((xAngle >= OVERTURN_ANGLE && xAngle <= OVERTURN_ANGLE_R) ||
            (zAngle >= OVERTURN_ANGLE && zAngle <= OVERTURN_ANGLE_R))
        {
            overturn = true;
        }
        else
        {
            overturn = false;
        }
    }

    private void UpdateBuff()
    {
        if (GameMode.instance.isPlaying)
        {
            foreach (Defined.BuffInfo buff in buffs)
            {
                buff.time -= Time.smoothDeltaTime;
            }

            // Expired buffs are released before removal so that their status change is reversed.
            buffs.RemoveAll((Defined.BuffInfo buff) =>
                {
                    bool isRelease = buff.time <= 0.0f;

                    if (isRelease)
                    {
                        ReleaseBuff(buff);
                    }

                    return isRelease;
                });
        }
    }

    public void AddBuff(Defined.BuffInfo addBuff)
    {
        // Only one buff per type is kept. A new buff of equal or greater value undoes the old
        // effect, then takes over the stored entry's value and timer; a weaker one is ignored.
        Defined.BuffInfo curBuff = buffs.Find((Defined.BuffInfo cBuff) => { return cBuff.type == addBuff.type; });

        if (curBuff == null)
        {
            buffs.Add(addBuff);
            ApplyBuff(addBuff);
        }
        else if (curBuff.value <= addBuff.value)
        {
            ReleaseBuff(curBuff);
            // The stored entry is updated in place, so the list keeps the old object while
            // ApplyBuff gets the new one, which carries the same value.
            curBuff.value = addBuff.value;
            curBuff.time = addBuff.time;
            ApplyBuff(addBuff);
        }
    }

    public void ClearBuff()
    {
        foreach (Defined.BuffInfo buff in buffs)
        {
            ReleaseBuff(buff);
        }

        buffs.Clear();
    }

    private void ApplyBuff(Defined.BuffInfo buff)
    {
        switch (buff.type)
        {
            case (Defined.BuffType.SIGHT) :
                status.moveSpeed += buff.value;
                break;
        }
    }

    private void ReleaseBuff(Defined.BuffInfo buff)
    {
        switch (buff.type)
        {
            case (Defined.BuffType.SIGHT):
                status.moveSpeed -= buff.value;
                break;
        }
    }

    private void SetIdentifier(int identifier)
    {
        this.identifier = identifier;
    }

    private void SetAlliance(int alliance)
    {
        this.alliance = alliance;
    }

    private void StandErect()
    {
        target = null;

        Vector3 euler = transform.rotation.eulerAngles;

        // Keeps only the heading and removes pitch and roll, which clears the overturn flag on the
        // next frame.
        transform.rotation = Quaternion.Euler(0.0f, euler.y, 0.0f);
    }

    public void AddDamage(int damage)
    {
        hp -= damage;

        // HP is clamped at zero, and death also clears the target and firing; further damage
        // leaves the unit dead at 0.
        if (hp <= 0) {
            hp = 0;
            state = State.DEAD;
            target = null;
            isFire = false;
        }
    }
	
	public bool Heal(int heal)
	{
		// Returns false when HP is already full; otherwise heals up to maxHP, so 90 of 100 healed
		// by 25 becomes 100.
		if (hp >= status.maxHP) {
			return false;
		}
		
		hp = Mathf.Min(hp + heal, status.maxHP);
		return true;
	}

    public void Revival()
    {
        if (state == State.DEAD)
        {
            state = State.ALIVE;
            // Restores durabilityHP when it is positive, otherwise maxHP, then calls Default on
            // the model and its children to reset them.
            hp = status.durabilityHP > 0 ? status.durabilityHP :  status.maxHP;

            model.BroadcastMessage("Default");
        }
    }
	
	public void AddSkillPoint(int point)
	{
		// Skill points stay within 0 to 600.
		skillPoint = Mathf.Min(skillPoint + point, SKILL_POINT_MAX);
	}
	
	public void ConsumeSkillPoint(int point)
	{
		skillPoint = Mathf.Max(skillPoint - point, 0);
	}

    public void SetSlot(int slot)
    {
        this.slot = slot;
    }
}
