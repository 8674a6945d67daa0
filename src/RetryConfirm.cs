using UnityEngine;

/// <summary>
/// The retry window's confirmation (on UIInterfaceRetry): the player pays the gems the window shows
/// to come back where its tank died. The server takes the gems and sends the regen; the stage
/// gets OnRetry to give the combat buttons and the camera back.
/// </summary>
[RequireComponent(typeof(UIInterfaceRetry))]
public class RetryConfirm : MonoBehaviour
{
	// ModeCommand's retry command.
	const int MODE_RETRY = 2;

	/// <summary>
	/// The retry button; disabled when the gems are short.
	/// </summary>
	public void OnRetryButton()
	{
		UIInterfaceRetry window = GetComponent<UIInterfaceRetry>();
		if (!window.retry.btn.isEnabled || Player.instance == null || Player.instance.state.isAlive)
			return;

		Server.instance.ModeCommand(MODE_RETRY);
		NGUITools.SetActive(gameObject, false);
		GameMode.instance.stage.SendMessage("OnRetry", SendMessageOptions.DontRequireReceiver);
	}
}
