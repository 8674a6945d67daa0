using UnityEngine;

/// <summary>
/// Option screen. It groups the NGUI controls for each setting.
/// </summary>
public class UIInterfaceFactoryOptionState : MonoBehaviour
{
	[System.Serializable]
	public class MusicState
	{
		public UIToggle					off			= null;
		public UIToggle					on			= null;
	}

	[System.Serializable]
	public class SoundState
	{
		public UISlider					slider		= null;
	}

	[System.Serializable]
	public class GraphicState
	{
		public UIToggle					low			= null;
		public UIToggle					mid			= null;
		public UIToggle					high		= null;
	}

	[System.Serializable]
	public class AlarmState
	{
		public UIToggle					off			= null;
		public UIToggle					on			= null;
	}

	[System.Serializable]
	public class VibrateState
	{
		public UIToggle					on			= null;
		public UIToggle					off			= null;
	}

	[System.Serializable]
	public class LogOut
	{
		public UILabel					loginID		= null;
		public UIButton					logoutButton= null;
	}

	[System.Serializable]
	public class LanguageSelect
	{
		public UIPopupList				list		= null;
	}
	
	[System.Serializable]
	public class PadState
	{
		public UIPopupList				list		= null;
	}

	[System.Serializable]
	public class CameraState
	{
		public UIPopupList				list		= null;
	}

	public MusicState					music;
	public SoundState					sound;
	public GraphicState					graphic;
	public AlarmState					alram;
	public VibrateState					vibrate;
	public UIInput						nicknameInput;
	public LogOut						logOut;
	public LanguageSelect				lang;
	public PadState						pad;
	public CameraState					cam;



	void Start()
	{
		Show();
	}

	/// <summary>
	/// The controls show the saved options and the account.
	/// </summary>
	void Show()
	{
		SaveData.Option option = SaveData.instance.info.option;
		this.music.on.value = option.isPlayMusic;
		this.music.off.value = !option.isPlayMusic;
		this.sound.slider.value = option.soundVolume;
		this.vibrate.on.value = option.isUseVibrate;
		this.vibrate.off.value = !option.isUseVibrate;
		this.pad.list.value = option.padType.ToString();
		this.cam.list.value = option.camType.ToString();
		this.lang.list.items.Clear();
		this.lang.list.items.AddRange(System.Enum.GetNames(typeof(Defined.LoactionType)));
		this.lang.list.value = SaveData.instance.info.langType.ToString();
		this.logOut.loginID.text = SaveData.instance.info.id;
	}

	/// <summary>
	/// Music and sound effects on or off; BgmManager follows the option.
	/// </summary>
	public void SetMusic(bool on)
	{
		SaveData.instance.info.option.isPlayMusic = on;
		Save();
		if (on)
			BgmManager.instance.PlayFactoryBgm();
	}

	public void SetSoundVolume(float volume)
	{
		SaveData.instance.info.option.soundVolume = Mathf.Clamp01(volume);
		Save();
	}

	public void SetVibrate(bool on)
	{
		SaveData.instance.info.option.isUseVibrate = on;
		Save();
	}

	/// <summary>
	/// 1 buttons, 2 stick.
	/// </summary>
	public void SetPadType(int type)
	{
		if (type == 1 || type == 2)
			SaveData.instance.info.option.padType = type;
		Save();
	}

	/// <summary>
	/// 1 or 2, the two camera settings CameraManager knows.
	/// </summary>
	public void SetCamType(int type)
	{
		if (type == 1 || type == 2)
			SaveData.instance.info.option.camType = type;
		Save();
	}

	/// <summary>
	/// The language (a Defined.LoactionType name) of the texts the server sends from the next start.
	/// </summary>
	public void SetLanguage(string name)
	{
		Defined.LoactionType type;
		if (System.Enum.TryParse(name, out type))
			SaveData.instance.info.langType = type;
		Save();
	}

	void Save()
	{
		SaveData.instance.Save();
		Show();
	}

	/// <summary>
	/// Sends the typed nickname; the server's UpdateNickname changes it.
	/// </summary>
	public void OnNicknameSubmit()
	{
		string nickname = this.nicknameInput.value.Trim();
		if (nickname.Length > 0 && nickname.IndexOf(' ') < 0)
			Server.instance.RequestChangeNickname(nickname);
	}

	/// <summary>
	/// Leaves as a member: the server deletes the account, then MemberLogout forgets it here.
	/// </summary>
	public void OnMemberLeave()
	{
		Server.instance.RequestMemberLeave();
	}

	/// <summary>
	/// Checks the nickname field being edited. Any plain space clears the field and shows the
	/// "dontSpace" message, unless a message box is already open. Other whitespace characters pass.
	/// </summary>
	public void NicknameInput()
	{
		// 닉네임 입력 검사
		string str = UIInput.current.value;

		// 공백 검사
		bool isSpace = false;

		for (int i = 0; i < str.Length; i++)
		{
			char c = str [i];

			if (c == ' ')
			{
				isSpace = true;
				break;
			}			
		}

		if (isSpace)
		{
			// 메시지 창
			if (!CharacterMessageBox.IsActive())
			{
				CharacterMessageBox.instance.Active(StringTable.instance.GetString("dontSpace"));
			}

			UIInput.current.value = string.Empty;

			return;
		}
	}
}
