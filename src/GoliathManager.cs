using UnityEngine;

/// <summary>
/// Drives the goliath robot: chases its target while running, and blows up on the first enemy
/// tank that touches it.
/// </summary>
[RequireComponent(typeof(GoliathInfo))]
public class GoliathManager : MonoBehaviour
{
	public bool isRun { get; private set; }
	public bool isTouched { get; private set; }
	public int alliance { get; private set; }

	private GoliathInfo info;
	private GameObject target;

	void Awake()
	{
		info = GetComponent<GoliathInfo>();
	}

	/// <summary>
	/// Turns toward the target at rotateSpeed degrees a second and drives on at speed.
	/// </summary>
	void Update()
	{
		if (isRun && target != null && GameMode.instance.isRun)
		{
			Vector3 dir = target.transform.position - transform.position;
			float targetY = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
			float y = Mathf.MoveTowardsAngle(transform.eulerAngles.y, targetY, info.rotateSpeed * Time.smoothDeltaTime);

			transform.rotation = Quaternion.Euler(0.0f, y, 0.0f);
			transform.position += transform.forward * info.speed * Time.smoothDeltaTime;
		}
	}

	/// <summary>
	/// Stops and forgets the target.
	/// </summary>
	public void Reset()
	{
		isRun = false;
		target = null;
	}

	/// <summary>
	/// Chases target for the shooter's side; the shooter is credited with the damage.
	/// </summary>
	public void Run(GameObject target, ObjectState shooter)
	{
		this.target = target;
		alliance = shooter.alliance;
		info.shooter = shooter;
		isRun = true;
	}

	/// <summary>
	/// Sent by the tank that ran into it: explodes once and answers the tank with its info, which
	/// carries damage and shooter.
	/// </summary>
	void TouchGoliath(GameObject toucher)
	{
		if (isRun)
		{
			isTouched = true;
			Reset();

			if (info.bombParticle)
				DummyObject.instance.Spawn(info.bombParticle, transform.position, transform.rotation);
			if (info.explosionSound && SaveData.instance.info.option.isPlayMusic)
				AudioSource.PlayClipAtPoint(info.explosionSound, transform.position, SaveData.instance.info.option.soundVolume);

			toucher.SendMessage("TouchGoliath", info);
		}
	}
}
