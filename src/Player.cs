using UnityEngine;

/// <summary>
/// On the local player's tank. Marks the tank's current target with the target point and shows the
/// NOS effect. Set in Awake and cleared in OnDestroy; never creates itself.
/// </summary>
[RequireComponent(typeof(ObjectState))]
public class Player : MonoBehaviour
{
	public static Player instance { get; private set; }

	public ObjectState state { get; private set; }

	private GameObject targetPoint;
	private GameObject nosEffect;
	private float nosTime;

	void Awake()
	{
		instance = this;
		state = GetComponent<ObjectState>();
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	void Update()
	{
		UpdateTargetPoint();
		UpdateNos();
	}

	/// <summary>
	/// The target point rides on the living target as its child.
	/// </summary>
	void UpdateTargetPoint()
	{
		ObjectState target = state.target;
		if (target != null && target.isAlive)
		{
			if (targetPoint == null)
				targetPoint = Instantiate(Shared.targetPoint) as GameObject;

			if (targetPoint.transform.parent != target.transform)
			{
				targetPoint.transform.parent = target.transform;
				targetPoint.transform.localPosition = Vector3.zero;
				targetPoint.transform.localRotation = Quaternion.identity;
			}

			if (!targetPoint.activeSelf)
				targetPoint.SetActive(true);
		}
		else
		{
			ResetTargetPoint();
		}
	}

	/// <summary>
	/// Takes the target point off its target and hides it, so it is not destroyed with a tank that
	/// is about to be removed.
	/// </summary>
	public void ResetTargetPoint()
	{
		if (targetPoint != null)
		{
			targetPoint.transform.parent = null;
			if (targetPoint.activeSelf)
				targetPoint.SetActive(false);
		}
	}

	/// <summary>
	/// Shows the NOS effect for the buff's time; like the buff, it only runs down while the game is
	/// playing.
	/// </summary>
	void StartNos(float time)
	{
		if (nosEffect == null)
		{
			nosEffect = Instantiate(Shared.nosParticle) as GameObject;
			nosEffect.transform.parent = transform;
			nosEffect.transform.localPosition = Vector3.zero;
			nosEffect.transform.localRotation = Quaternion.identity;
		}

		nosEffect.SetActive(true);
		nosTime = time;
	}

	void UpdateNos()
	{
		if (nosEffect != null && nosEffect.activeSelf)
		{
			if (GameMode.instance.isPlaying)
				nosTime -= Time.smoothDeltaTime;

			if (nosTime <= 0.0f)
				nosEffect.SetActive(false);
		}
	}
}
