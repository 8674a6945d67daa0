using UnityEngine;

/// <summary>
/// On player and friend tanks: fires a given bullet from the cannon (the bash skill's shot).
/// </summary>
[RequireComponent(typeof(ObjectState))]
public class ActiveFireManager : MonoBehaviour
{
	private ObjectState objectState;

	void Awake()
	{
		objectState = GetComponent<ObjectState>();
	}

	/// <summary>
	/// The bullet leaves the model's "turret0/canon" carrying this tank as shooter and its damage
	/// over its turret range; the model's parts (TurretRebound) get Fire too.
	/// </summary>
	void Fire(GameObject bulletPrefab)
	{
		Transform fire = objectState.model.transform;
		Transform turret = fire.Find("turret0");
		if (turret != null && turret.Find("canon") != null)
			fire = turret.Find("canon");

		GameObject bullet = Instantiate(bulletPrefab, fire.position, fire.rotation) as GameObject;
		BulletInfo info = bullet.GetComponent<BulletInfo>();
		info.shooter = objectState;
		info.damage = objectState.status.damage;
		info.lenght = objectState.status.turretRange;

		if (info.fireParticle)
			DummyObject.instance.Spawn(info.fireParticle, fire.position, fire.rotation);
		if (info.fireSound && SaveData.instance.info.option.isPlayMusic)
			AudioSource.PlayClipAtPoint(info.fireSound, fire.position, SaveData.instance.info.option.soundVolume);

		objectState.model.BroadcastMessage("Fire", bulletPrefab, SendMessageOptions.DontRequireReceiver);
	}
}
