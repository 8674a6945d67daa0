// Stand-in for the Unity engine: SendMessage, BroadcastMessage and StartCoroutine by name, through reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		static readonly Dictionary<(Type, string), List<MethodInfo>> cache = new Dictionary<(Type, string), List<MethodInfo>>();

		// Methods of that name on the script type and its bases up to MonoBehaviour, most derived first.
		static List<MethodInfo> Methods(Type type, string name)
		{
			if (cache.TryGetValue((type, name), out List<MethodInfo> list))
				return list;
			list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
						list.Add(m);
			cache[(type, name)] = list;
			return list;
		}

		static bool Accepts(ParameterInfo p, object value)
		{
			Type t = p.ParameterType;
			return value == null ? !t.IsValueType || Nullable.GetUnderlyingType(t) != null : t.IsInstanceOfType(value);
		}

		// The receiver for a message: one parameter that takes the value, else no parameter.
		internal static MethodInfo Pick(Type type, string name, object value, bool hasValue, out bool mismatch)
		{
			List<MethodInfo> all = Methods(type, name);
			mismatch = all.Count > 0;
			if (hasValue)
				foreach (MethodInfo m in all)
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && Accepts(ps[0], value))
						return m;
				}
			foreach (MethodInfo m in all)
				if (m.GetParameters().Length == 0)
					return m;
			return null;
		}

		// Returns whether a receiver took the message.
		internal static bool Send(GameObject go, string name, object value, bool hasValue, SendMessageOptions options, bool broadcast)
		{
			bool taken = false;
			List<GameObject> targets = new List<GameObject>();
			if (broadcast)
				Engine.Subtree(go, targets);
			else
				targets.Add(go);
			foreach (GameObject target in targets)
			{
				if (!target.activeInHierarchy)
					continue;
				foreach (Component c in target.components.ToArray())
				{
					if (!(c is MonoBehaviour mb) || mb.isDestroyed)
						continue;
					MethodInfo m = Pick(mb.GetType(), name, value, hasValue, out bool mismatch);
					if (m != null)
					{
						taken = true;
						Engine.Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { value } : null);
					}
					else if (mismatch)
					{
						taken = true;
						Debug.LogError("Failed to call function " + name + " of class " + mb.GetType().Name + ": no overload takes " + (hasValue ? value == null ? "null" : value.GetType().Name : "no argument"));
					}
				}
			}
			if (!taken && options == SendMessageOptions.RequireReceiver)
				Debug.LogError((broadcast ? "BroadcastMessage " : "SendMessage ") + name + " has no receiver!");
			return taken;
		}

		internal static Coroutine StartCoroutineByName(MonoBehaviour mb, string name, object value, bool hasValue)
		{
			MethodInfo m = Pick(mb.GetType(), name, value, hasValue, out bool mismatch);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + name + "' couldn't be started!");
				return null;
			}
			IEnumerator routine;
			try
			{
				routine = (IEnumerator)m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (TargetInvocationException ex)
			{
				Debug.LogError(ex.InnerException ?? ex);
				return null;
			}
			return Engine.StartCoroutine(mb, routine);
		}
	}
}
