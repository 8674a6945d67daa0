using UnityEngine;

/// <summary>
/// The paid retry offer shown when the player's tank is destroyed; it closes when its time runs
/// out.
/// </summary>
public class UIInterfaceRetry : MonoBehaviour
{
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
