using UnityEngine;

/// <summary>
/// On friend tanks (another player's tank in this client): applies what its owner sends, the
/// counterpart of ActiveTransmitState. Server's P2PReceiveActive* handlers send these.
/// </summary>
[RequireComponent(typeof(ObjectState))]
public class ActiveReceiveState : MonoBehaviour
{
	private ObjectState objectState;

	void Awake()
	{
		objectState = GetComponent<ObjectState>();
	}

	void SetPosition(Vector3 position)
	{
		transform.position = position;
	}

	/// <summary>
	/// The owner sends its rotation as euler angles.
	/// </summary>
	void SetRotation(Vector3 rotation)
	{
		transform.rotation = Quaternion.Euler(rotation);
	}

	/// <summary>
	/// Unpacks ActiveTransmitState.GetControllerBit: vertical in the low byte, horizontal in the
	/// second, each a signed byte (0xff is -1).
	/// </summary>
	void SetControllerBit(int controllerBit)
	{
		objectState.moveVertical = (sbyte)(controllerBit & 0xff);
		objectState.moveHorizontal = (sbyte)((controllerBit >> 8) & 0xff);
	}

	/// <summary>
	/// 0 is no target.
	/// </summary>
	void SetTarget(int identifier)
	{
		objectState.target = identifier == 0 ? null : Identifiers.instance.GetObject(identifier);
	}

	void SetFire(bool isFire)
	{
		objectState.isFire = isFire;
	}

	/// <summary>
	/// The owner reports its hp after a hit; the drop is applied through ActiveHelthManager's
	/// Damage, which shows the number and plays the death here.
	/// </summary>
	void SetHit(int nowHP)
	{
		int damage = objectState.hp - nowHP;
		if (objectState.isAlive && damage > 0)
			SendMessage("Damage", damage);
	}

	/// <summary>
	/// Dead without a hit is the owner leaving the room (Server's P2PMemberLeave): the tank counts
	/// as dead, so nothing targets it any more.
	/// </summary>
	void Dead()
	{
		if (objectState.isAlive)
			objectState.AddDamage(objectState.hp);
	}

	/// <summary>
	/// The owner reports its hp after a heal.
	/// </summary>
	void SetHeal(int nowHP)
	{
		if (objectState.isAlive)
			objectState.hp = Mathf.Min(nowHP, objectState.status.maxHP);
	}
}
