using UnityEngine;

/// <summary>
/// A training-center move target: the player's tank driving into its trigger tells the stage
/// (MoveClear). The stage shows one target at a time; a hidden one takes no contact.
/// </summary>
public class TutorialMoveTarget : MonoBehaviour
{
	void OnTriggerEnter(Collider col)
	{
		if (!gameObject.activeInHierarchy || Player.instance == null || GameMode.instance == null)
			return;

		// The tank's body collider is the model, a child of the tank root.
		Transform root = col.transform.parent;
		if (root != null && root.GetComponent<ObjectState>() == Player.instance.state)
			GameMode.instance.stage.SendMessage("MoveClear");
	}
}
