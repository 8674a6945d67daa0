/*
 * Spawns prefabs or cubes as children of one shared object, which records itself as the static
 * instance when it wakes.
 */
using UnityEngine;

public class DummyObject : MonoBehaviour
{
	public static DummyObject instance {get; private set;}

	void Awake ()
	{
		instance = this;
	}

	public GameObject Spawn (Object type)
	{
		// The as-cast needs a GameObject prefab; any other object yields null here.
		GameObject result = Instantiate(type) as GameObject;
		result.transform.parent = transform;

		return result;
	}

	public GameObject Spawn (Object type, Vector3 pos, Quaternion rot)
	{
		GameObject result = Instantiate(type, pos, rot) as GameObject;

		result.transform.parent = transform;

		return result;
	}

	public GameObject SpawnCube ()
	{
		GameObject result = GameObject.CreatePrimitive(PrimitiveType.Cube);
		result.transform.parent = transform;

		return result;
	}
}
