// Stand-in for the Unity engine: the player loop (scene roots, component life cycle, frames, coroutines,
// Invoke, deferred Destroy, scene loading). All state is static and used from the frame loop's thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static string pendingLoad;
		static long nextOrder;

		sealed class InvokeEntry
		{
			public MonoBehaviour owner;
			public string name;
			public double time;
			public float rate;
		}

		internal static void Register(GameObject go)
		{
			go.order = nextOrder++;
			if (!go.inert)
				AddRoot(go);
		}

		internal static void AddRoot(GameObject go)
		{
			int i = roots.Count;
			while (i > 0 && roots[i - 1].order > go.order)
				i--;
			roots.Insert(i, go);
		}

		// Every live object depth first from the roots in creation order (active ones only if asked).
		internal static List<GameObject> AllObjects(bool activeOnly)
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject root in roots.ToArray())
				Walk(root, activeOnly, list);
			return list;
		}

		static void Walk(GameObject go, bool activeOnly, List<GameObject> list)
		{
			if (go.isDestroyed || (activeOnly && !go.activeSelf))
				return;
			list.Add(go);
			foreach (Transform c in go.transform.children.ToArray())
				Walk(c.gameObject, activeOnly, list);
		}

		internal static void Subtree(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform c in go.transform.children)
				Subtree(c.gameObject, list);
		}

		// ---- components and life cycle ----

		// Adds the required components first; beforeAwake (wiring) runs before Awake/OnEnable.
		internal static Component AddComponent(GameObject go, Type type, Action<Component> beforeAwake)
		{
			if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform))
			{
				Debug.LogError("AddComponent: " + type + " is not a component that can be added");
				return null;
			}
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in rc.types)
					if (t != null && go.GetComponent(t) == null && !t.IsAbstract)
						AddComponent(go, t, null);
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(go, c);
			beforeAwake?.Invoke(c);
			if (go.activeInHierarchy && c is MonoBehaviour mb)
				Activate(mb);
			return c;
		}

		internal static void Attach(GameObject go, Component c)
		{
			c.gameObject = go;
			go.components.Add(c);
			if (c is MonoBehaviour mb && !go.inert)
				scripts.Add(mb);
		}

		// Awake once, then OnEnable if enabled.
		internal static void Activate(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (mb.enabledField && !mb.enableCalled && !mb.isDestroyed && mb.gameObject.activeInHierarchy)
			{
				mb.enableCalled = true;
				Call(mb, "OnEnable");
			}
		}

		static void Deactivate(MonoBehaviour mb)
		{
			if (!mb.enableCalled)
				return;
			mb.enableCalled = false;
			Call(mb, "OnDisable");
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (!mb.awoken || !mb.gameObject.activeInHierarchy)
				return;
			if (mb.enabledField)
				Activate(mb);
			else
				Deactivate(mb);
		}

		// go's activeInHierarchy just changed; so did that of each descendant that is active itself.
		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.isDestroyed)
				{
					if (nowActive)
						Activate(mb);
					else
					{
						Deactivate(mb);
						StopCoroutines(mb);
					}
				}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.selfActive)
					ActivationChanged(child.gameObject, nowActive);
		}

		// Turns a template built inert (a clone under construction) into live scene objects.
		internal static void MakeLive(GameObject root)
		{
			List<GameObject> all = new List<GameObject>();
			Subtree(root, all);
			foreach (GameObject go in all)
			{
				go.inert = false;
				foreach (Component c in go.components)
					if (c is MonoBehaviour mb)
						scripts.Add(mb);
			}
			if (root.transform.parentT == null)
				AddRoot(root);
			if (root.activeInHierarchy)
				ActivationChanged(root, true);
		}

		// ---- engine messages ----

		static readonly Dictionary<(Type, string), MethodInfo> callbacks = new Dictionary<(Type, string), MethodInfo>();

		// A parameterless method of that name, the most derived one, any visibility; null if none.
		internal static MethodInfo FindCallback(Type type, string name)
		{
			if (callbacks.TryGetValue((type, name), out MethodInfo m))
				return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			callbacks[(type, name)] = m;
			return m;
		}

		internal static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindCallback(mb.GetType(), name);
			if (m != null)
				Invoke(mb, m, null);
		}

		// Calls a receiver like the engine does: an exception is logged, an IEnumerator result runs as a coroutine.
		internal static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try
			{
				object result = m.Invoke(mb, args);
				if (result is IEnumerator e)
					StartCoroutine(mb, e);
			}
			catch (TargetInvocationException ex)
			{
				Debug.LogError(ex.InnerException ?? ex);
			}
		}

		// ---- coroutines and Invoke ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { routine = routine, owner = owner };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			c.waitFor = null;
			try
			{
				if (!c.routine.MoveNext())
				{
					c.done = true;
					return;
				}
			}
			catch (Exception ex)
			{
				Debug.LogError(ex);
				c.done = true;
				return;
			}
			object y = c.routine.Current;
			c.resumeFrame = Time.frameCount + 1;
			c.resumeTime = 0;
			// Only WaitForSeconds, Coroutine and IEnumerator are told apart here; any other
			// yielded value, null included, resumes on the next frame, whereas Unity resumes after
			// WaitForEndOfFrame at the end of the same frame and after an AsyncOperation only once
			// it is done.
			if (y is WaitForSeconds w)
				c.resumeTime = Time.timeD + w.seconds;
			else if (y is Coroutine inner)
				c.waitFor = inner;
			else if (y is IEnumerator nested)
				c.waitFor = StartCoroutine(c.owner, nested);
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine c in coroutines)
				if (c.owner == (object)owner)
					c.done = true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done)
					continue;
				if (c.owner.isDestroyed || !c.owner.gameObject.activeInHierarchy)
					c.done = true;
				else if (Time.frameCount >= c.resumeFrame && Time.timeD + 1e-6 >= c.resumeTime && (c.waitFor == null || c.waitFor.done))
					Step(c);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void AddInvoke(MonoBehaviour owner, string name, float time, float rate)
		{
			invokes.Add(new InvokeEntry { owner = owner, name = name, time = Time.timeD + time, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string name)
		{
			invokes.RemoveAll(i => i.owner == (object)owner && (name == null || i.name == name));
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry i in invokes.ToArray())
			{
				if (i.owner.isDestroyed)
				{
					invokes.Remove(i);
					continue;
				}
				if (Time.timeD + 1e-6 < i.time)
					continue;
				if (i.rate > 0)
					i.time += i.rate;
				else
					invokes.Remove(i);
				MethodInfo m = FindCallback(i.owner.GetType(), i.name);
				if (m == null)
					Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.name + " couldn't be called.");
				else
					Invoke(i.owner, m, null);
			}
		}

		// ---- destruction ----

		internal static void QueueDestroy(Object obj, float t)
		{
			destroys.Add(new KeyValuePair<Object, double>(obj, Time.timeD + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null)
				return;
			if (obj is GameObject go)
			{
				List<GameObject> all = new List<GameObject>();
				Subtree(go, all);
				List<MonoBehaviour> mbs = new List<MonoBehaviour>();
				foreach (GameObject g in all)
					foreach (Component c in g.components)
						if (c is MonoBehaviour mb)
							mbs.Add(mb);
				foreach (MonoBehaviour mb in mbs)
					Deactivate(mb);
				foreach (MonoBehaviour mb in mbs)
					if (mb.awoken)
						Call(mb, "OnDestroy");
				if (go.transform.parentT != null)
					go.transform.parentT.children.Remove(go.transform);
				else
					roots.Remove(go);
				foreach (GameObject g in all)
				{
					g.isDestroyed = true;
					foreach (Component c in g.components)
						Forget(c);
				}
			}
			else if (obj is Transform)
				Debug.LogError("Destroying the transform component is not allowed.");
			else if (obj is Component comp)
			{
				if (comp is MonoBehaviour mb)
				{
					Deactivate(mb);
					if (mb.awoken)
						Call(mb, "OnDestroy");
				}
				comp.gameObject.components.Remove(comp);
				Forget(comp);
			}
			else
				obj.isDestroyed = true;
		}

		static void Forget(Component c)
		{
			c.isDestroyed = true;
			if (c is MonoBehaviour mb)
			{
				scripts.Remove(mb);
				StopCoroutines(mb);
				CancelInvoke(mb, null);
			}
		}

		static void RunDestroys()
		{
			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
				if (d.Value <= Time.timeD + 1e-6)
				{
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
		}

		// ---- frames and scenes ----

		internal static void Frame()
		{
			Time.BeginFrame();
			Input.BeginFrame();
			MonoBehaviour[] snap = scripts.ToArray();
			foreach (MonoBehaviour mb in snap)
				if (!mb.started && mb.awoken && !mb.isDestroyed && mb.isActiveAndEnabled)
				{
					mb.started = true;
					Call(mb, "Start");
				}
			// No FixedUpdate, physics or OnGUI step runs in this loop, so such methods of scripts
			// are never called, unlike in Unity, where FixedUpdate runs on its fixed timestep
			// before Update.
			foreach (MonoBehaviour mb in snap)
				if (mb.started && !mb.isDestroyed && mb.isActiveAndEnabled)
					Call(mb, "Update");
			RunCoroutines();
			RunInvokes();
			foreach (MonoBehaviour mb in snap)
				if (mb.started && !mb.isDestroyed && mb.isActiveAndEnabled && FindCallback(mb.GetType(), "LateUpdate") != null)
					Call(mb, "LateUpdate");
			RunDestroys();
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				pendingLoad = null;
				LoadScene(name);
			}
		}

		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		internal static void LoadScene(string name)
		{
			if (name == null || !scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it is not registered");
				return;
			}
			foreach (GameObject root in roots.ToArray())
				if (!root.persistent)
					DestroyNow(root);
			Application.loadedLevelName = name;
			build();
		}

		internal static void Reset()
		{
			foreach (GameObject root in roots.ToArray())
				DestroyNow(root);
			roots.Clear();
			scripts.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroys.Clear();
			pendingLoad = null;
			Application.loadedLevelName = "";
		}
	}
}
