using UnityEngine;

/// <summary>
/// The paid retry offer shown when the player's tank is destroyed; it closes when its time runs
/// out.
/// </summary>
public class UIInterfaceRetry : MonoBehaviour
{
	// ModeCommand's retry command.
	const int MODE_RETRY = 2;

	[System.Serializable]
	public class RetryButton
	{
		public UILabel gemValue;
		public UIButton btn;
	}

	public RetryButton retry;
	public UILabel timer;

	private float remainTime;

	/// <summary>
	/// Starts the countdown; the player can pay, so the button is enabled.
	/// </summary>
	public void SetTimer(float seconds)
	{
		remainTime = seconds;
		retry.btn.isEnabled = true;
		ShowTime();
	}

	/// <summary>
	/// The retry button (disabled when the gems are short): the player pays the gems shown to come
	/// back where its tank died. The server takes the gems and sends the regen; the stage gets
	/// OnRetry to give the combat buttons and the camera back.
	/// </summary>
	public void OnRetryButton()
	{
		if (!retry.btn.isEnabled || Player.instance == null || Player.instance.state.isAlive)
			return;

		Server.instance.ModeCommand(MODE_RETRY);
		NGUITools.SetActive(gameObject, false);
		GameMode.instance.stage.SendMessage("OnRetry", SendMessageOptions.DontRequireReceiver);
	}

	void Update()
	{
		if (remainTime > 0.0f)
		{
			remainTime -= Time.deltaTime;
			ShowTime();
			if (remainTime <= 0.0f)
				NGUITools.SetActive(gameObject, false);
		}
	}

	/// <summary>
	/// Whole seconds left, rounded up: 9.2 shows 10.
	/// </summary>
	void ShowTime()
	{
		timer.text = ((int)System.Math.Ceiling(Mathf.Max(remainTime, 0.0f))).ToString();
	}
}
