// Stand-in for the NGUI toolkit: widgets and controls as plain components that hold what the code sets
// and reads (nothing is drawn), and NGUITools.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;

	// Corners (left, bottom, right, top) around the widget's centre.
	public Vector4 drawingDimensions
	{
		get { return new Vector4(-width * 0.5f, -height * 0.5f, width * 0.5f, height * 0.5f); }
	}
}

public class UILabel : UIWidget
{
	public string text = "";
	public Color effectColor = Color.black;
}

public class UIAtlas : MonoBehaviour
{
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	// Set by code from an atlas prefab, never wired as a child of its own.
	[System.NonSerialized] public UIAtlas atlas;

	public void MakePixelPerfect()
	{
	}
}

public class UIPanel : MonoBehaviour
{
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIInput : MonoBehaviour
{
	// The input whose event is being handled.
	public static UIInput current;

	public string value = "";
}

public class UIToggle : MonoBehaviour
{
	// The toggle whose event is being handled.
	public static UIToggle current;

	public bool value;
	public int group;
}

public class UIProgressBar : MonoBehaviour
{
	float progress = 1f;

	// 0..1.
	public float value
	{
		get { return progress; }
		set { progress = Mathf.Clamp01(value); }
	}
}

public class UISlider : UIProgressBar
{
}

public class UIPopupList : MonoBehaviour
{
	public string value = "";
	public List<string> items = new List<string>();
}

public class UIGrid : MonoBehaviour
{
	public int maxPerLine;
	public bool repositionNow;
}

public class UITweener : MonoBehaviour
{
	public int tweenGroup;
	public float duration = 1f;

	// Told by SendMessage when the tween reaches its end (NGUI's eventReceiver and callWhenFinished).
	public GameObject eventReceiver;
	public string callWhenFinished;

	// Where the tween stands: 0 at its beginning, 1 at its end.
	public float factor;
	public bool playingForward = true;

	public void ResetToBeginning() { factor = playingForward ? 0f : 1f; }

	public void Play(bool forward)
	{
		playingForward = forward;
		enabled = true;
	}

	void Update()
	{
		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		factor = Mathf.Clamp01(factor + (playingForward ? step : -step));
		OnUpdate(factor);
		if (factor == (playingForward ? 1f : 0f))
		{
			enabled = false;
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
		}
	}

	protected virtual void OnUpdate(float factor) { }
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

public class UIPlaySound : MonoBehaviour
{
	public float volume = 1f;
}

public class UITextList : MonoBehaviour
{
	// The paragraphs added so far, oldest first.
	public readonly List<string> lines = new List<string>();

	public void Add(string text) { lines.Add(text); }
	public void Clear() { lines.Clear(); }
}

public class UIJoystick : MonoBehaviour
{
}

public static class NGUITools
{
	// Null-safe. Activating an object whose children are all inactive activates them too, as NGUI does.
	public static void SetActive(GameObject go, bool state)
	{
		if (!go)
			return;
		if (state)
			Activate(go.transform);
		else
			go.SetActive(false);
	}

	static void Activate(Transform t)
	{
		t.gameObject.SetActive(true);
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeSelf)
				return;
		for (int i = 0; i < t.childCount; i++)
			Activate(t.GetChild(i));
	}

	public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }
	public static bool GetActive(Behaviour mb) { return mb && mb.enabled && mb.gameObject.activeInHierarchy; }

	// Plays through an AudioSource on the main camera's object; null when there is no clip, no volume or no camera.
	public static AudioSource PlaySound(AudioClip clip, float volume)
	{
		Camera cam = Camera.main;
		if (!clip || volume <= 0.01f || !cam)
			return null;
		AudioSource source = cam.GetComponent<AudioSource>() ?? cam.gameObject.AddComponent<AudioSource>();
		source.PlayOneShot(clip, volume);
		return source;
	}

	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Place(parent, go);
		return go;
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		Place(parent, go);
		return go;
	}

	static void Place(GameObject parent, GameObject go)
	{
		if (!go || !parent)
			return;
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		go.layer = parent.layer;
	}
}
