// Stand-in for the Unity engine: rendering, audio, animation, particle, light, camera and terrain
// components and assets. They only hold values: nothing is drawn or heard.

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
		}

		internal Material()
		{
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;

		public Material material
		{
			get { return mat ?? (mat = new Material { name = "Default-Material" }); }
			set { mat = value; }
		}
	}

	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		bool playing;
		double playEnd;

		// True from Play() until the clip's length of game time has passed (looping: until Stop or Pause).
		public bool isPlaying { get { return playing && (loop || Time.timeD < playEnd); } }

		public void Play()
		{
			playing = clip;
			playEnd = Time.timeD + (clip ? clip.length : 0f);
		}

		public void Stop() { playing = false; }
		public void Pause() { playing = false; }

		public void PlayOneShot(AudioClip clip)
		{
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }

		// Like Unity: a temporary "One shot audio" object that lives as long as the clip.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			if (!clip)
				return;
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.Play();
			Object.Destroy(go, clip.length);
		}
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	public class ParticleEmitter : Component
	{
		public bool enabled = true;
		public bool emit = true;
		public int particleCount { get { return 0; } }
	}

	public class ParticleSystem : Component
	{
		public int particleCount { get { return 0; } }

		public void Stop() { }
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Projector : Behaviour
	{
		public float aspectRatio = 1f;
		public float orthographicSize = 10f;
	}

	public class Camera : Behaviour
	{
		// The enabled camera on an active object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.AllObjects(true))
					if (go.tag == "MainCamera" && go.activeInHierarchy)
						foreach (Component c in go.components)
							if (c is Camera cam && cam.enabled && !cam.isDestroyed)
								return cam;
				return null;
			}
		}
	}

	public class TerrainData : Object
	{
		public Vector3 size;
	}

	// Flat: every height is the terrain's own.
	public class Terrain : Behaviour
	{
		public TerrainData terrainData = new TerrainData();

		public static Terrain activeTerrain
		{
			get
			{
				foreach (GameObject go in Engine.AllObjects(true))
					if (go.activeInHierarchy)
						foreach (Component c in go.components)
							if (c is Terrain t && t.enabled && !t.isDestroyed)
								return t;
				return null;
			}
		}

		public float SampleHeight(Vector3 worldPosition) { return 0f; }
		public Vector3 GetPosition() { return transform.position; }
	}
}
