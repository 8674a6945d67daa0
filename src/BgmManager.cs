/*
 * Plays one background track at a time through a single AudioSource on a persistent singleton
 * object, which instance creates on first use. Awake adds the source and loads all six clips,
 * OnEnable caches the save data, and Start begins the factory track when music is enabled. Update
 * rewrites the volume every frame from the music option, so a settings change takes effect at
 * once.
 */
using UnityEngine;

public class BgmManager : MonoBehaviour
{
	static BgmManager s_instance = null;

	public static BgmManager instance
	{
		get
		{
			if(s_instance == null)
			{
				// Creating the object runs Awake during AddComponent, which already sets
				// s_instance and loads the clips; the assignment below stores the same component.
				GameObject obj = new GameObject("BgmManager");
				s_instance = obj.AddComponent<BgmManager>();
			}
			return s_instance;
		}
	}

	AudioClip openingBgm = null;
	AudioClip factoryBgm = null;
	AudioClip lobbyBgm = null;
	AudioClip battleBgm = null;
	AudioClip campainBossBgm = null;
	AudioClip tutorialBgm = null;
	SaveData saveData = null;
	
	void Awake () 
	{
		if(s_instance == null)
		{
			s_instance = this;
			DontDestroyOnLoad(gameObject);
			InitBgm();
		}
		else if(s_instance != this)
		{
			Debug.LogError("BgmManager is singleton");
			Destroy(gameObject);
		}
	}

	void OnEnable ()
	{
		saveData = SaveData.instance;
	}

	void Start ()
	{
		if(saveData.info.option.isPlayMusic)
		{
			PlayFactoryBgm();
		}
	}

	void Update ()
	{
		// Muting works through volume rather than stopping, so a track keeps its position and
		// becomes audible again when music is switched back on.
		audio.volume = saveData.info.option.isPlayMusic ? saveData.info.option.soundVolume : 0.0f;
	}

	void InitBgm ()
	{
		gameObject.AddComponent<AudioSource>();
		audio.loop = true;

		openingBgm = Resources.Load("Sound/Bgm/bg_openning", typeof (AudioClip)) as AudioClip;
		factoryBgm = Resources.Load("Sound/Bgm/bg_armory", typeof (AudioClip)) as AudioClip;
		battleBgm = Resources.Load("Sound/Bgm/bg_Map_Poland", typeof (AudioClip)) as AudioClip;
		lobbyBgm = Resources.Load("Sound/Bgm/bg_lobby", typeof (AudioClip)) as AudioClip;
		campainBossBgm = Resources.Load("Sound/Bgm/bg_campain_boss", typeof (AudioClip)) as AudioClip;
		tutorialBgm = Resources.Load("Sound/Bgm/bg_tutorial", typeof (AudioClip)) as AudioClip;
	}
	
	void Play (AudioClip clip, bool isLoop)
	{
		if (saveData.info.option.isPlayMusic == false)
		{ 
			return;
		}

		audio.Stop();
		audio.volume = saveData.info.option.soundVolume;
		audio.clip = clip;
		audio.loop = isLoop;
		audio.Play();
	}

	public void PlayOpeningBgm ()
	{
		if (saveData.info.option.isPlayMusic == false)
		{ 
			return;
		}
		// The opening track is the only one played without looping.
		Play(openingBgm, false);
	}

	public void PlayFactoryBgm ()
	{
		// Skips a restart when the factory clip is already playing, so repeated calls leave the
		// track running from where it is.
		if ((saveData.info.option.isPlayMusic == false) 
		|| (audio.isPlaying && (audio.clip == factoryBgm)))
		{ 
			return;
		}
		Play(factoryBgm, true);
	}
	
	public void PlayLobbyBgm ()
	{
		if (saveData.info.option.isPlayMusic == false)
		{ 
			return;
		}
		Play(lobbyBgm, true);
	}

	public void PlayBattleBgm ()
	{
		if (saveData.info.option.isPlayMusic == false)
		{ 
			return;
		}
		Play(battleBgm, true);
	}

	public void CamapainBossBgm ()
	{
		if (saveData.info.option.isPlayMusic == false)
		{ 
			return;
		}
		Play(campainBossBgm, true);
	}

	public void TutorialBgm ()
	{
		if (saveData.info.option.isPlayMusic == false)
		{ 
			return;
		}
		Play(tutorialBgm, true);
	}

	public void BgmOff ()
	{
		audio.Stop();
	}
}
