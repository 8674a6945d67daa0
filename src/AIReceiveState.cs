using UnityEngine;

/// <summary>
/// On AI tanks and bunkers: applies what the leader sends for them, the counterpart of
/// AITransmitState. Server's P2PReceiveUpdateAI* handlers send these to every peer, the leader
/// included; the leader runs its AIs itself, so it only takes the path search from them.
/// </summary>
[RequireComponent(typeof(ObjectState))]
public class AIReceiveState : MonoBehaviour
{
	private ObjectState objectState;
	private AIManager aiMgr;
	private Defined.HitType lastHitType = Defined.HitType.SIDE;

	void Awake()
	{
		objectState = GetComponent<ObjectState>();
		aiMgr = GetComponent<AIManager>();
	}

	bool IsLeader()
	{
		return Server.instance.IsLeader();
	}

	void SetPosition(Vector3 position)
	{
		if (!IsLeader())
			transform.position = position;
	}

	/// <summary>
	/// The leader sends the rotation as euler angles.
	/// </summary>
	void SetRotation(Vector3 rotation)
	{
		if (!IsLeader())
			transform.rotation = Quaternion.Euler(rotation);
	}

	/// <summary>
	/// 0 is no target.
	/// </summary>
	void SetTarget(int identifier)
	{
		if (!IsLeader())
			objectState.target = identifier == 0 ? null : Identifiers.instance.GetObject(identifier);
	}

	void SetFire(bool isFire)
	{
		if (!IsLeader())
			objectState.isFire = isFire;
	}

	/// <summary>
	/// Every peer, the leader too, searches the path here; AIMoveManager then drives along it. A
	/// bunker has no mover and ignores it.
	/// </summary>
	void SetPathPos(Vector3 to)
	{
		if (!IsLeader())
			objectState.pathPos = to;

		SendMessage("PathSearch", to, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Remembers the side of the last bullet hit for the damage number.
	/// </summary>
	void Hit(Defined.HitType hitType)
	{
		lastHitType = hitType;
	}

	/// <summary>
	/// The leader reports the hp after a hit. Only the leader reports deaths, so here the damage is
	/// applied as AIHelthManager.Damage does, without OnDead.
	/// </summary>
	void SetHit(int nowHP)
	{
		int damage = objectState.hp - nowHP;
		if (!IsLeader() && objectState.isAlive && damage > 0)
		{
			objectState.AddDamage(damage);

			if (aiMgr != null && aiMgr.lastAttacker != null && aiMgr.lastAttacker == Player.instance.state)
				objectState.hudDisplay.AddHudDamage(damage, lastHitType);

			if (objectState.isDead)
				BroadcastMessage("Dead");
		}
	}
}
