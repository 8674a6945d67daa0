// Stand-in for the Unity engine: GameObject (components, activation, tag, layer, messages, Find, primitives).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		internal bool inert;        // part of a prefab template: never awake, never listed
		internal bool persistent;   // DontDestroyOnLoad
		internal long order;        // creation order, for listing the scene roots
		string objectTag = "Untagged";

		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool inert)
		{
			this.name = name;
			this.inert = inert;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Register(this);
		}

		public Transform transform { get; private set; }

		public string tag
		{
			get { return objectTag; }
			// Any string is accepted here and null becomes "Untagged"; Unity throws when the tag
			// is not defined in its tag list.
			set { objectTag = value ?? "Untagged"; }
		}

		public bool activeSelf { get { return selfActive; } }

		// Active itself and through all parents (a prefab template never is).
		public bool activeInHierarchy { get { return !inert && !isDestroyed && ActiveChain; } }

		internal bool ActiveChain
		{
			get { return selfActive && (transform.parentT == null || transform.parentT.gameObject.ActiveChain); }
		}

		public void SetActive(bool value)
		{
			if (selfActive == value)
				return;
			bool was = activeInHierarchy;
			selfActive = value;
			if (was != activeInHierarchy)
				Engine.ActivationChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component { return (T)Engine.AddComponent(this, typeof(T), null); }
		public Component AddComponent(Type type) { return Engine.AddComponent(this, type, null); }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.isDestroyed)
					return c;
			return null;
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !go.ActiveChain)
				return;
			foreach (Component c in go.components)
				if (c is T t && !c.isDestroyed)
					list.Add(t);
			foreach (Transform child in go.transform.children)
				Collect(child.gameObject, includeInactive, list);
		}

		public void SendMessage(string methodName) { Messages.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver, false); }
		public void SendMessage(string methodName, object value) { Messages.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver, false); }
		public void SendMessage(string methodName, SendMessageOptions options) { Messages.Send(this, methodName, null, false, options, false); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Messages.Send(this, methodName, value, true, options, false); }
		public void BroadcastMessage(string methodName) { Messages.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver, true); }
		public void BroadcastMessage(string methodName, object parameter) { Messages.Send(this, methodName, parameter, true, SendMessageOptions.RequireReceiver, true); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { Messages.Send(this, methodName, null, false, options, true); }
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { Messages.Send(this, methodName, parameter, true, options, true); }

		// Unity 4 shortcuts.
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		// An active object by name, or by path from a root when the name holds '/'.
		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
				return Host.Find(name.TrimStart('/'));
			foreach (GameObject go in Engine.AllObjects(true))
				if (go.name == name)
					return go;
			return null;
		}

		// A cube gets a BoxCollider and a Renderer; other shapes a Renderer only.
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			// Here only a cube gets a BoxCollider and a sphere a SphereCollider, while capsule,
			// cylinder, plane and quad get no collider, and no shape gets a MeshFilter. In Unity,
			// every primitive gets a collider, a MeshFilter and a MeshRenderer.
			if (type == PrimitiveType.Cube)
				go.AddComponent<BoxCollider>();
			else if (type == PrimitiveType.Sphere)
				go.AddComponent<SphereCollider>();
			go.AddComponent<Renderer>();
			return go;
		}
	}
}
