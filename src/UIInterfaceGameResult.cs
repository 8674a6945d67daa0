using UnityEngine;
using System.Collections;

/// <summary>
/// The result panel: the player, the outcome, the rewards, the best players of a match and the
/// stage and stars of a campaign.
/// </summary>
public class UIInterfaceGameResult : MonoBehaviour
{
	[System.Serializable]
	public class RewardItem
	{
		public UILabel value;
	}

	[System.Serializable]
	public class MvpItem
	{
		public UIWidget widget;
		public UILabel name;
		public UISprite picture;
	}

	[System.Serializable]
	public class Mvp
	{
		public UIWidget widget;
		public MvpItem[] items;
	}

	/// <summary>
	/// The campaign part: the stage reached, the best stage and the stars won.
	/// </summary>
	[System.Serializable]
	public class Campain
	{
		public UIWidget widget;
		public UILabel stage;
		public UILabel maxStage;
		public UISprite[] stars;
	}

	public UILabel playerName;
	public UISprite playerPicture;
	public UILabel ret;
	public UILabel gpReward;
	public RewardItem[] rewardGoldItems;
	// Copper, iron, aluminium, titanium.
	public RewardItem[] rewardMetalItems;
	public Mvp mvp;
	public Campain cam;

	// Seconds between the stars of StartStep.
	public float stepInterval = 0.5f;

	private int star;

	/// <summary>
	/// Fills the campaign part; the stars stay hidden until StartStep.
	/// </summary>
	public void SetData(int map, int wave, int maxStage, int star)
	{
		string format = StringTable.instance.GetString("ingameStageCnt");
		cam.stage.text = string.Format(format, map, wave);
		cam.maxStage.text = string.Format(format, map, maxStage);

		this.star = star;
		for (int index = 0; index < cam.stars.Length; index++)
		{
			NGUITools.SetActive(cam.stars[index].gameObject, false);
		}
	}

	/// <summary>
	/// Lights the won stars one by one, each with its sound.
	/// </summary>
	public void StartStep()
	{
		StartCoroutine(StepStars());
	}

	IEnumerator StepStars()
	{
		AudioClip[] sounds = new AudioClip[] { Shared.starSound1, Shared.starSound2, Shared.starSound3 };

		for (int index = 0; index < star && index < cam.stars.Length; index++)
		{
			yield return new WaitForSeconds(stepInterval);

			NGUITools.SetActive(cam.stars[index].gameObject, true);
			NGUITools.PlaySound(sounds[Mathf.Min(index, sounds.Length - 1)], SaveData.instance.info.option.soundVolume);
		}
	}
}
