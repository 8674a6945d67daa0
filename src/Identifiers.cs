using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Registry of the battle's units by identifier. GameMode clears it when a battle scene wakes,
/// since identifiers are reused every match.
/// </summary>
public class Identifiers
{
	private static Identifiers s_instance = null;

	public static Identifiers instance {
		get {
			if(s_instance == null) {
				s_instance = new Identifiers();
			}
			return s_instance;
		}
	}

	private Dictionary<int, ObjectState> objects = new Dictionary<int, ObjectState>();

	public void Clear()
	{
		objects.Clear();
	}

	/// <summary>
	/// A unit registered again under the same identifier replaces the old one.
	/// </summary>
	public void AddObject(int identifier, ObjectState state)
	{
		objects[identifier] = state;
	}

	/// <summary>
	/// Null when the identifier is unknown or its unit was destroyed.
	/// </summary>
	public ObjectState GetObject(int identifier)
	{
		ObjectState state;
		if (objects.TryGetValue(identifier, out state) && state != null)
			return state;

		return null;
	}

	/// <summary>
	/// The nearest living unit of another alliance than me, or null when there is none.
	/// </summary>
	public ObjectState FindNearTarget(ObjectState me)
	{
		ObjectState nearest = null;
		float minDistance = float.PositiveInfinity;

		foreach (ObjectState state in objects.Values)
		{
			if (state != null && state != me && state.isAlive && state.alliance != me.alliance)
			{
				float distance = (state.transform.position - me.transform.position).sqrMagnitude;
				if (distance < minDistance)
				{
					minDistance = distance;
					nearest = state;
				}
			}
		}

		return nearest;
	}
}
