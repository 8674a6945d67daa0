using UnityEngine;

/// <summary>
/// The robot arms of the factory's main screen; Play replays their tweens, as a finished tank
/// command does.
/// </summary>
public class UIInterfaceRobotArmsAnimation : MonoBehaviour
{
	public void Play()
	{
		Shared.UITween(gameObject);
	}
}
