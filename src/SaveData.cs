/*
 * Keeps one SaveData object per run, which the instance getter makes and fills before handing it
 * out. Load and Save use the same "SaveData."-prefixed key for each field, so a field added to one
 * needs the same key in the other. Changes to info stay in memory until Save is called.
 */
using UnityEngine;

/// <summary>
/// What the game keeps on the device: the account and the options. Loaded from PlayerPrefs on
/// first access; Save() writes it back.
/// </summary>
public class SaveData
{
	public class Option
	{
		public bool isPlayMusic = true;
		public float soundVolume = 1.0f;
		public bool isViewNoticeToday;
		public int lastConnectDayOfYear;
		public bool isUseVibrate = true;
		public int padType = 1;
		public int camType = 1;
	}

	public class Info
	{
		public string id = string.Empty;
		public string name = string.Empty;
		public string nickname = string.Empty;
		public bool usePassword;
		public bool isAgree;
		/// <summary>
		/// Set from Shared.currentLocationType when the Info is built; Load replaces it only when a
		/// stored value exists.
		/// </summary>
		public Defined.LoactionType langType = Shared.currentLocationType;
		public Option option = new Option();
	}

	private static SaveData s_instance = null;

	public static SaveData instance {
		get {
			if(s_instance == null) {
				s_instance = new SaveData();
				s_instance.Load();
			}
			return s_instance;
		}
	}

	public Info info = new Info();

	void Load() {
		// Each read passes the field's current value as its default, so a key never saved keeps
		// the initializer's value: on a fresh install padType reads 1 and soundVolume reads 1.0.
		info.id = PlayerPrefs.GetString("SaveData.id", info.id);
		info.name = PlayerPrefs.GetString("SaveData.name", info.name);
		info.nickname = PlayerPrefs.GetString("SaveData.nickname", info.nickname);
		// Bools are stored as ints (1 true, 0 false), and any stored nonzero value reads back as
		// true.
		info.usePassword = PlayerPrefs.GetInt("SaveData.usePassword", info.usePassword ? 1 : 0) != 0;
		info.isAgree = PlayerPrefs.GetInt("SaveData.isAgree", info.isAgree ? 1 : 0) != 0;
		// The enum is stored as its int value and cast back without a check.
		info.langType = (Defined.LoactionType)PlayerPrefs.GetInt("SaveData.langType", (int)info.langType);
		Option option = info.option;
		option.isPlayMusic = PlayerPrefs.GetInt("SaveData.isPlayMusic", option.isPlayMusic ? 1 : 0) != 0;
		option.soundVolume = PlayerPrefs.GetFloat("SaveData.soundVolume", option.soundVolume);
		option.isViewNoticeToday = PlayerPrefs.GetInt("SaveData.isViewNoticeToday", option.isViewNoticeToday ? 1 : 0) != 0;
		option.lastConnectDayOfYear = PlayerPrefs.GetInt("SaveData.lastConnectDayOfYear", option.lastConnectDayOfYear);
		option.isUseVibrate = PlayerPrefs.GetInt("SaveData.isUseVibrate", option.isUseVibrate ? 1 : 0) != 0;
		option.padType = PlayerPrefs.GetInt("SaveData.padType", option.padType);
		option.camType = PlayerPrefs.GetInt("SaveData.camType", option.camType);
	}

	public void Save() {
		PlayerPrefs.SetString("SaveData.id", info.id);
		PlayerPrefs.SetString("SaveData.name", info.name);
		PlayerPrefs.SetString("SaveData.nickname", info.nickname);
		PlayerPrefs.SetInt("SaveData.usePassword", info.usePassword ? 1 : 0);
		PlayerPrefs.SetInt("SaveData.isAgree", info.isAgree ? 1 : 0);
		PlayerPrefs.SetInt("SaveData.langType", (int)info.langType);
		Option option = info.option;
		PlayerPrefs.SetInt("SaveData.isPlayMusic", option.isPlayMusic ? 1 : 0);
		PlayerPrefs.SetFloat("SaveData.soundVolume", option.soundVolume);
		PlayerPrefs.SetInt("SaveData.isViewNoticeToday", option.isViewNoticeToday ? 1 : 0);
		PlayerPrefs.SetInt("SaveData.lastConnectDayOfYear", option.lastConnectDayOfYear);
		PlayerPrefs.SetInt("SaveData.isUseVibrate", option.isUseVibrate ? 1 : 0);
		PlayerPrefs.SetInt("SaveData.padType", option.padType);
		PlayerPrefs.SetInt("SaveData.camType", option.camType);
		// The Set calls above only stage the values; this call writes them to storage now.
		PlayerPrefs.Save();
	}
}
