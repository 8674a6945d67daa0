using UnityEngine;

/// <summary>
/// A spawn point placed in the battle scene.
/// </summary>
public class GenManager : MonoBehaviour
{
	// Radius around the point that must be free of living units for IsNearEmpty.
	public float radius = 10.0f;

	public Vector3 GetPosition()
	{
		return transform.position;
	}

	public Quaternion GetRotation()
	{
		return transform.rotation;
	}

	/// <summary>
	/// True when no living unit's body is within the radius, so a unit can spawn here.
	/// </summary>
	public bool IsNearEmpty()
	{
		Collider[] colliders = Physics.OverlapSphere(transform.position, radius, Shared.activeMask);
		foreach (Collider collider in colliders)
		{
			if (collider.tag == Shared.body && collider.transform.parent != null)
			{
				ObjectState state = collider.transform.parent.GetComponent<ObjectState>();
				if (state != null && state.isAlive)
					return false;
			}
		}

		return true;
	}
}
