using UnityEngine;

/// <summary>
/// The battle's status bar: player gauge, timer, point line, score rows and the raid's reward.
/// </summary>
public class UIInterfaceMainState : MonoBehaviour
{
	[System.Serializable]
	public class Reward
	{
		public UIWidget widget;
		public UILabel copper;
		public UILabel iron;
		public UILabel aluminium;
		public UILabel titanium;
		public UILabel gold;
	}

	public UISlider playerGauge;
	public UILabel timer;
	public UILabel playerPoint;
	public UIInterfaceMainStatePoint[] points;
	public Reward reward;

	/// <summary>
	/// The player's hp as 0 to 1.
	/// </summary>
	public void UpdatePlayerGauge(float value)
	{
		playerGauge.value = value;
	}
}
