using UnityEngine;

/// <summary>
/// Small popup with the reward of a cleared wave; it shows for showTime seconds.
/// </summary>
public class UIInterfaceMiniResult : MonoBehaviour
{
	public UILabel title;
	public UILabel gold;
	public UILabel copper;
	public UILabel iron;
	public UILabel aluminium;
	public UILabel titanium;

	public float showTime = 3.0f;

	private float remainTime;

	public void SetData(int gold, Defined.MetalInfo metal, string title)
	{
		this.title.text = title;
		this.gold.text = gold.ToString();
		copper.text = metal.copper.ToString();
		iron.text = metal.iron.ToString();
		aluminium.text = metal.aluminium.ToString();
		titanium.text = metal.titanium.ToString();
	}

	/// <summary>
	/// Shows the popup with its tweens and sound.
	/// </summary>
	public void StepStart()
	{
		NGUITools.SetActive(gameObject, true);
		Shared.UITween(gameObject);
		NGUITools.PlaySound(Shared.victoryMiddleSound, SaveData.instance.info.option.soundVolume);
		remainTime = showTime;
	}

	void Update()
	{
		if (remainTime > 0.0f)
		{
			remainTime -= Time.deltaTime;
			if (remainTime <= 0.0f)
				NGUITools.SetActive(gameObject, false);
		}
	}
}
