using UnityEngine;

/// <summary>
/// Empty component; it carries no settings or behaviour.
/// </summary>
public class GoldenTruckInfo : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
