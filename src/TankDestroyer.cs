using UnityEngine;

/// <summary>
/// Added to wave mobs and bonus vehicles, which never revive: some seconds after death the tank
/// and its HUD objects are removed.
/// </summary>
[RequireComponent(typeof(ObjectState))]
public class TankDestroyer : MonoBehaviour
{
	// Seconds the wreck stays after death, so the kill report still finds it.
	public float delay = 3.0f;

	private ObjectState objectState;
	private float deadTime;

	void Awake()
	{
		objectState = GetComponent<ObjectState>();
	}

	void Update()
	{
		if (objectState.isAlive)
		{
			deadTime = 0.0f;
			return;
		}

		deadTime += Time.deltaTime;
		if (deadTime >= delay)
		{
			// The target point may sit on this tank.
			if (Player.instance != null)
				Player.instance.ResetTargetPoint();

			if (objectState.hudDisplay != null)
				Destroy(objectState.hudDisplay.gameObject);
			if (objectState.hudInfo != null)
				Destroy(objectState.hudInfo.gameObject);
			Destroy(gameObject);

			enabled = false;
		}
	}
}
