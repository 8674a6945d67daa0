/*
 * Shifts the object's local position by offset once at Start.
 */
using UnityEngine;

public class ParticleOffsetManage : MonoBehaviour 
{
	public Vector3 offset;
		
	void Start () 
	{
		transform.localPosition += offset;
	}
}
