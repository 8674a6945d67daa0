using UnityEngine;

/// <summary>
/// On bunkers: takes what BunkerManager tells its own bunker, a turret fixed to the hull and a new
/// owner.
/// </summary>
[RequireComponent(typeof(ObjectState))]
public class BunkerReceiveState : MonoBehaviour
{
	private ObjectState objectState;
	private Transform turret;
	private Quaternion fixedRotation;

	void Awake()
	{
		objectState = GetComponent<ObjectState>();
	}

	/// <summary>
	/// The turret keeps the hull's heading it has now.
	/// </summary>
	void SetFixedTurret()
	{
		ActiveModelManager amm = GetComponent<ActiveModelManager>();
		turret = amm.model.transform.Find("turret0");
		if (turret != null)
			fixedRotation = turret.localRotation;
	}

	void LateUpdate()
	{
		if (turret != null)
			turret.localRotation = fixedRotation;
	}

	/// <summary>
	/// A captured bunker takes its owner's colours as the player sees them: its bar shows as an
	/// ally's and stays on screen, or as an enemy's, shown only while targeted (as ActiveHudManager
	/// does).
	/// </summary>
	void SetOwner(ObjectState owner)
	{
		bool isAlly = owner.alliance == Player.instance.state.alliance;

		objectState.hudDisplay.hpBar.color = isAlly ? Shared.allianceColor : Shared.enemyColor;
		NGUITools.SetActive(objectState.hudDisplay.gameObject, isAlly || Player.instance.state.target == objectState);
	}
}
