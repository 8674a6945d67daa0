// Stand-in for the Unity engine: serialized fields, as the editor would have wired them (Host.Wire, prefab
// "wire"), and Instantiate's cloning of a hierarchy with its components and references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Serialized
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// Public non-[NonSerialized] fields and [SerializeField] private ones, inherited ones too.
		internal static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Declared))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && IsSerializable(f.FieldType))
						yield return f;
		}

		// A [Serializable] class of the game's (not a Unity object, not a System type).
		internal static bool IsPlain(Type t)
		{
			return t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsArray && !typeof(Delegate).IsAssignableFrom(t)
				&& (t.Namespace == null || !t.Namespace.StartsWith("System")) && !t.IsAbstract && !t.IsGenericTypeDefinition;
		}

		internal static Type ListElement(Type t)
		{
			return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
		}

		internal static bool IsSerializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || IsPlain(t))
				return true;
			if (t.IsValueType)
				return t.Namespace == "UnityEngine" || t.IsDefined(typeof(SerializableAttribute), false);
			// Checks the element type recursively, so jagged arrays and lists of arrays or lists
			// pass here; Unity does not serialize such nested collections.
			if (t.IsArray)
				return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType());
			Type e = ListElement(t);
			return e != null && IsSerializable(e);
		}

		internal static bool IsNull(object v) { return v == null || (v is Object o && !o); }
	}

	internal static class Wiring
	{
		static bool Wirable(Type t)
		{
			return t == typeof(GameObject) || Serialized.IsPlain(t)
				|| (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour));
		}

		internal static void Wire(Component c)
		{
			HashSet<Type> chain = new HashSet<Type> { c.GetType() };
			WireFields(c, c.gameObject, chain);
		}

		static void WireFields(object target, GameObject host, HashSet<Type> chain)
		{
			foreach (FieldInfo f in Serialized.Fields(target.GetType()))
			{
				Type ft = f.FieldType;
				object v = f.GetValue(target);
				Type elem = ft.IsArray ? ft.GetElementType() : Serialized.ListElement(ft);
				if (elem != null)
				{
					if (!Wirable(elem) || chain.Contains(elem))
						continue;
					IList list = (IList)v;
					if (list == null)
					{
						list = ft.IsArray ? Array.CreateInstance(elem, 0) : (IList)Activator.CreateInstance(ft);
						f.SetValue(target, list);
					}
					for (int i = 0; i < list.Count; i++)
					{
						// A [Serializable] element's own objects go under a child named after it.
						string name = f.Name + "[" + i + "]";
						GameObject elemHost = host;
						if (Serialized.IsPlain(elem))
						{
							Transform existing = host.transform.Find(name);
							elemHost = existing != null ? existing.gameObject : new GameObject(name, host.inert);
							elemHost.transform.SetParent(host.transform, false);
						}
						list[i] = Fill(list[i], elem, name, elemHost, chain);
					}
				}
				else if (Wirable(ft) && !chain.Contains(ft))
					f.SetValue(target, Fill(v, ft, f.Name, host, chain));
			}
		}

		static object Fill(object v, Type t, string name, GameObject host, HashSet<Type> chain)
		{
			if (!Serialized.IsNull(v))
			{
				if (Serialized.IsPlain(v.GetType()))
					Nested(v, host, chain);
				return v;
			}
			if (Serialized.IsPlain(t))
			{
				object inst = Activator.CreateInstance(t, true);
				Nested(inst, host, chain);
				return inst;
			}
			GameObject child = new GameObject(name, host.inert);
			child.transform.SetParent(host.transform, false);
			if (t == typeof(GameObject))
				return child;
			if (t == typeof(Transform))
				return child.transform;
			chain.Add(t);
			Component c = Engine.AddComponent(child, t, n => WireFields(n, child, chain));
			chain.Remove(t);
			return c;
		}

		static void Nested(object inst, GameObject host, HashSet<Type> chain)
		{
			Type t = inst.GetType();
			if (!chain.Add(t))
				return;
			WireFields(inst, host, chain);
			chain.Remove(t);
		}
	}

	internal static class Cloner
	{
		static readonly string[] stubAssemblies = { "UnityEngine", "NGUI", "Pathfinding" };

		// place: world position and rotation of the clone, or null to keep the original's.
		internal static Object Instantiate(Object original, Tuple<Vector3, Quaternion> place)
		{
			// A null or destroyed original logs an error and yields null in this stub; Unity
			// throws an ArgumentException with this message instead.
			if (!original)
			{
				Debug.LogError("The Object you want to instantiate is null.");
				return null;
			}
			GameObject go = original as GameObject ?? (original as Component)?.gameObject;
			if (go == null)
			{
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				// Every instance field of such an original is copied, private and non-serialized
				// ones included; Unity's Instantiate copies only the serialized fields of a
				// non-GameObject asset such as a ScriptableObject.
				CopyFields(original, copy, AllFields(original.GetType()), new Dictionary<object, object>());
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject clone = Build(go, null, map, pairs);
			clone.name = go.name + "(Clone)";
			Transform src = go.transform;
			clone.transform.localPosition = place != null ? place.Item1 : src.position;
			clone.transform.localRotation = place != null ? place.Item2 : src.rotation;
			clone.transform.localScale = src.lossyScale;
			foreach (KeyValuePair<Component, Component> p in pairs)
			{
				Type t = p.Key.GetType();
				bool stub = Array.IndexOf(stubAssemblies, t.Assembly.GetName().Name) >= 0;
				CopyFields(p.Key, p.Value, stub ? AllFields(t) : Serialized.Fields(t), map);
				if (p.Key is Behaviour b)
					((Behaviour)p.Value).enabledField = b.enabledField;
			}
			Engine.MakeLive(clone);
			return (Object)map[original];
		}

		static GameObject Build(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject go = new GameObject(src.name, true);
			go.tag = src.tag;
			go.layer = src.layer;
			go.selfActive = src.selfActive;
			map[src] = go;
			map[src.transform] = go.transform;
			if (parent != null)
				go.transform.SetParent(parent, false);
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
				if (!(c is Transform) && !c.isDestroyed)
				{
					Component n = (Component)Activator.CreateInstance(c.GetType(), true);
					Engine.Attach(go, n);
					map[c] = n;
					pairs.Add(new KeyValuePair<Component, Component>(c, n));
				}
			foreach (Transform child in src.transform.children)
				Build(child.gameObject, go.transform, map, pairs);
			return go;
		}

		// A stand-in type's own fields, all of them (its state is not only in serialized fields).
		static IEnumerable<FieldInfo> AllFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		static void CopyFields(object from, object to, IEnumerable<FieldInfo> fields, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in fields)
				if (!typeof(Delegate).IsAssignableFrom(f.FieldType))
					f.SetValue(to, Copy(f.GetValue(from), map));
		}

		// Unity objects inside the cloned hierarchy map to their copies; plain data, arrays and lists are deep-copied.
		static object Copy(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v.GetType().IsValueType || v is Delegate)
				return v;
			if (map.TryGetValue(v, out object mapped))
				return mapped;
			if (v is Object)
				return v;
			Type t = v.GetType();
			if (t.IsArray && t.GetArrayRank() == 1)
			{
				Array a = (Array)v;
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				map[v] = n;
				for (int i = 0; i < a.Length; i++)
					n.SetValue(Copy(a.GetValue(i), map), i);
				return n;
			}
			if (Serialized.ListElement(t) != null)
			{
				IList l = (IList)v, n = (IList)Activator.CreateInstance(t);
				map[v] = n;
				foreach (object e in l)
					n.Add(Copy(e, map));
				return n;
			}
			if (Serialized.IsPlain(t))
			{
				object n = Activator.CreateInstance(t, true);
				map[v] = n;
				CopyFields(v, n, Serialized.Fields(t), map);
				return n;
			}
			return v;
		}
	}
}
