// Stand-in for the Unity engine: the host's side of the player (not Unity's API; for the example and the
// tests): scenes, frames, keys, a view of the scene, serialized wiring and physics contacts.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
	public static class Host
	{
		// Game time per frame (seconds).
		public static float frameTime = 1f / 30f;

		// When true, Frame sleeps so that frames run at frameTime of wall clock.
		public static bool realTime;

		public static bool quitRequested;
		public static readonly List<string> openedURLs = new List<string>();

		// Folder of playerprefs.json (null: PLAYERPREFS_DIR or the default); setting it reloads.
		public static string prefsFolder;

		// Folder that Resources.Load reads (null: "Resources" next to the running assembly).
		public static string resourcesFolder
		{
			get { return resources; }
			set
			{
				resources = value;
				Resources.ClearCache();
			}
		}

		static string resources;

		public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }

		// Like Application.LoadLevel, but now: destroys what is not DontDestroyOnLoad, then builds the scene.
		public static void LoadScene(string name) { Engine.LoadScene(name); }

		// Destroys every object (persistent ones too); time, keys, pending loads, quit and URLs start over.
		// Scene registrations are kept.
		public static void Reset()
		{
			Engine.Reset();
			Time.Reset();
			Input.Reset();
			quitRequested = false;
			openedURLs.Clear();
		}

		// One frame: Start for new components, Update, coroutines and Invokes, LateUpdate, due Destroys,
		// then a pending scene load.
		public static void Frame()
		{
			Stopwatch sw = Stopwatch.StartNew();
			Engine.Frame();
			if (realTime)
			{
				int left = (int)(frameTime * 1000 - sw.ElapsedMilliseconds);
				if (left > 0)
					Thread.Sleep(left);
			}
		}

		// Frames for that much game time.
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / frameTime);
			for (int i = 0; i < frames; i++)
				Frame();
		}

		// Frames (5 ms of real time apart) until cond holds or timeoutSeconds of real time passed.
		public static bool RunUntil(Func<bool> cond, float timeoutSeconds)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (!cond())
			{
				if (sw.Elapsed.TotalSeconds >= timeoutSeconds)
					return cond();
				Frame();
				Thread.Sleep(5);
			}
			return true;
		}

		// Held for the next frame only.
		public static void HoldKey(KeyCode key) { Input.pending.Add(key); }

		// Every GameObject active in hierarchy, depth first from the scene roots in creation order.
		public static List<GameObject> ActiveObjects() { return Engine.AllObjects(true); }

		// Names from the root joined by '/'.
		public static string PathOf(GameObject go)
		{
			string path = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent)
				path = t.name + "/" + path;
			return path;
		}

		// The active object at that path from a scene root, or null; a path ending in #n picks the n-th
		// of the active objects at that path (depth first from the roots in creation order; #1 the first).
		public static GameObject Find(string path)
		{
			int n, mark = path.LastIndexOf('#');
			if (mark > 0 && int.TryParse(path.Substring(mark + 1), out n))
				path = path.Substring(0, mark);
			else
				n = 1;
			string[] parts = path.Split('/');
			foreach (GameObject root in Engine.roots.ToArray())
			{
				GameObject found = FindIn(root, parts, 0, ref n);
				if (found != null)
					return found;
			}
			return null;
		}

		static GameObject FindIn(GameObject go, string[] parts, int i, ref int n)
		{
			if (!go.activeInHierarchy || go.name != parts[i])
				return null;
			if (i == parts.Length - 1)
				return --n == 0 ? go : null;
			foreach (Transform c in go.transform.children)
			{
				GameObject found = FindIn(c.gameObject, parts, i + 1, ref n);
				if (found != null)
					return found;
			}
			return null;
		}

		// Serialized fields as the editor would have wired them: each null field of a Component type gets a
		// child object named after the field carrying that component (wired the same way; a Transform field
		// gets the child's transform), a null GameObject field a child object, a null [Serializable] field an
		// instance (its fields wired the same way, its children under c's object); arrays and lists keep their
		// length (null: empty) and their null elements get children named "field[i]". A type already being
		// wired up the chain is left alone. Components made here awake as with AddComponent. Call it right
		// after AddComponent, or use Add, which wires before Awake.
		public static void Wire(Component c) { Wiring.Wire(c); }

		// AddComponent with the wiring done before the component's Awake and OnEnable run.
		public static T Add<T>(GameObject go, bool wire = true) where T : Component
		{
			return (T)Engine.AddComponent(go, typeof(T), wire ? (Action<Component>)Wiring.Wire : null);
		}

		// A physics contact: a's components get OnTriggerEnter(b's collider) when either collider is a
		// trigger, else OnCollisionEnter(Collision with b).
		public static void Touch(GameObject a, GameObject b)
		{
			Collider other = b.GetComponent<Collider>() ?? b.GetComponentInChildren<Collider>();
			Collider own = a.GetComponent<Collider>() ?? a.GetComponentInChildren<Collider>();
			bool taken = (other != null && other.isTrigger) || (own != null && own.isTrigger)
				? Messages.Send(a, "OnTriggerEnter", other, true, SendMessageOptions.DontRequireReceiver, false)
				: Messages.Send(a, "OnCollisionEnter", new Collision(b, other), true, SendMessageOptions.DontRequireReceiver, false);
			if (!taken)
				Debug.Log("touch: no receiver");
		}
	}
}
