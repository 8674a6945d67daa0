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
