/*
 * Keeps the camera behind and above a target tank, and each frame eases its distance, heading and
 * pitch toward the values set by the saved camera type. The follow distance scales with the
 * target's turret range. SetTarget can snap the camera into place before the smoothing takes over.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
{
	private ObjectState target = null;

	public float distance = 0.0f;
	public float traverseAngle = 0.0f;
	public float elevationAngle = 0.0f;
	public float lookAtDistance = 0.0f;

	float currentDistance = 0.0f;
	float currentTraverseAngle = 0.0f;
	float currentElevationAngle = 0.0f;
	Vector3 currentPosition = Vector3.zero;

	void Start ()
	{
		switch(SaveData.instance.info.option.camType)
		{
		// Camera types 1 and 2 override the inspector values; any other value keeps them.
		case 1 : distance = 1.2f; elevationAngle = 30; lookAtDistance = 5.0f; break;
		case 2 : distance = 2.3f; elevationAngle = 60; lookAtDistance = 3.0f; break;
		}
		currentPosition = transform.position;
	}
	
	void Update ()
	{
		// The tank's status comes with its Start, a frame after the stage's SetTarget.
		if (target == null || target.status == null)
		{
			return;
		}
	
		// For example, a turret range of 20 with type 1's distance of 1.2 gives a follow distance
		// of 24.
		float tempDistance = target.status.turretRange * distance;
		float tempTraverseAngle = target.transform.eulerAngles.y + traverseAngle;
		
		currentDistance = Mathf.Lerp(currentDistance, tempDistance, 10.0f * Time.deltaTime);
		currentTraverseAngle = Mathf.LerpAngle(currentTraverseAngle, tempTraverseAngle, 5.0f*Time.smoothDeltaTime);
		currentElevationAngle = Mathf.LerpAngle(currentElevationAngle, elevationAngle, 5.0f*Time.smoothDeltaTime);

		// Pitching forward by the elevation angle points it downward, so subtracting it places the
		// camera behind the tank and raised above it.
		Vector3 position = target.transform.position 
		- Quaternion.Euler(currentElevationAngle, currentTraverseAngle, 0) * Vector3.forward * currentDistance;
		
		// Height is smoothed a second time against last frame's position, which damps vertical
		// bounce more than the horizontal follow.
		position.y = Mathf.Lerp(currentPosition.y, position.y, 10.0f*Time.smoothDeltaTime);
		
		transform.position = currentPosition = position;
		transform.LookAt(target.transform.position
		+ Quaternion.Euler(0, currentTraverseAngle, 0) * Vector3.forward * lookAtDistance);

	}

	private void SetTargetPosition ()
	{
		if (target == null)
		{
			return;
		}

		// Starts the distance at 27 plus the setting, unrelated to turret range, so Update then
		// eases it toward the range-based distance.
		currentDistance = 27 + distance;
		currentTraverseAngle = target.transform.eulerAngles.y + traverseAngle;
		currentElevationAngle = elevationAngle;

		Vector3 position = target.transform.position 
		- Quaternion.Euler(currentElevationAngle, currentTraverseAngle, 0) * Vector3.forward * currentDistance;
		
		transform.position = currentPosition = position;
		transform.LookAt(target.transform.position
		+ Quaternion.Euler(0, currentTraverseAngle, 0) * Vector3.forward * lookAtDistance);
	}

	public void SetTarget (ObjectState target, bool isSetPosition)
	{
		this.target = target;

		if(isSetPosition)
		{
			SetTargetPosition();
		}
	}
}
