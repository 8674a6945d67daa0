// Stand-in for the Unity engine: Resources.Load and TextAsset. Never throws.
//
// Resources live in the folder Host.resourcesFolder (default: "Resources" next to the running assembly).
//   <path>.prefab  a prefab: an inert template GameObject (not in the scene, never awake, not listed);
//                  Instantiate makes live copies. Loaded once per path.
//   <path>.txt     a TextAsset (text, bytes).
//   otherwise      a blank placeholder of the asked type named after the last path part (a GameObject
//                  when no type or GameObject is asked; an AudioClip is 0 s long).
//
// Prefab text format: one directive a line; lines whose first non-tab character is '#' are comments;
// leading tabs give the hierarchy (a line belongs to the nearest "child" line one tab less indented, or
// to the root at no indentation). The root GameObject is named after the file's last path part.
//   <ComponentType>                 add that component (a simple type name: the game's global types,
//                                   UnityEngine, NGUI, Pathfinding)
//   child <name>                    a child GameObject; the following lines one tab deeper belong to it
//   tag <tag>                       the object's tag
//   layer <LayerName or number>     the object's layer
//   active false                    the object starts inactive
//   set <Type>.<field>[.<sub>...] <value>
//                                   set a field (or property) of the object's component of that type;
//                                   a path part may index an array or list: items[2]; a null [Serializable]
//                                   instance on the way is created. Value: a number, true/false, an enum
//                                   member name, "x y z" for a Vector3 (also Vector2/4, "r g b a" Color),
//                                   a string (the rest of the line), @<resource path> for another prefab
//                                   (or asset) loaded by Resources.Load (for a Component-typed field, that
//                                   component of the prefab's root), ./<child path> for an object inside
//                                   this prefab (or "." for its root), null for null.
//   length <Type>.<field> <n>       give that array or list n elements
//   wire <Type>                     wire that component's serialized fields as Host.Wire does
// Components and children are made first; set, length and wire then run in file order, so give lengths
// before a wire and references before the wire that would otherwise fill them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; } = "";
		public byte[] bytes { get; internal set; } = new byte[0];
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		internal static string Folder
		{
			get { return Host.resourcesFolder ?? Path.Combine(AppContext.BaseDirectory, "Resources"); }
		}

		internal static void ClearCache()
		{
			cache.Clear();
			prefabs.Clear();
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance ?? typeof(Object);
			try
			{
				string file = Path.Combine(Folder, path.Replace('/', Path.DirectorySeparatorChar));
				string key = path + "|" + type.FullName;
				if (cache.TryGetValue(key, out Object hit) && hit)
					return hit;
				Object result;
				bool wantsPrefab = type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
				if (wantsPrefab && File.Exists(file + ".prefab"))
				{
					if (!prefabs.TryGetValue(path, out GameObject prefab) || !prefab)
						prefab = LoadPrefab(path, file + ".prefab");
					result = type == typeof(Object) || type == typeof(GameObject) ? prefab : prefab.GetComponent(type);
				}
				else if ((type == typeof(Object) || type == typeof(TextAsset)) && File.Exists(file + ".txt"))
				{
					byte[] bytes = File.ReadAllBytes(file + ".txt");
					result = new TextAsset { bytes = bytes, text = System.Text.Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'), name = LastPart(path) };
				}
				else if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
				{
					GameObject go = new GameObject(LastPart(path), true);
					result = type == typeof(Object) || type == typeof(GameObject) ? go : Engine.AddComponent(go, type, null);
				}
				else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract)
				{
					result = (Object)Activator.CreateInstance(type, true);
					result.name = LastPart(path);
				}
				else
					result = null;
				if (result)
					cache[key] = result;
				return result;
			}
			catch (Exception ex)
			{
				Debug.LogError("Resources.Load(" + path + "): " + ex.Message);
				return null;
			}
		}

		static string LastPart(string path)
		{
			int i = path.LastIndexOf('/');
			return i < 0 ? path : path.Substring(i + 1);
		}

		// ---- prefabs ----

		static GameObject LoadPrefab(string path, string file)
		{
			GameObject root = new GameObject(LastPart(path), true);
			prefabs[path] = root;
			List<GameObject> stack = new List<GameObject> { root };
			List<KeyValuePair<GameObject, string>> later = new List<KeyValuePair<GameObject, string>>();
			string[] lines = File.ReadAllLines(file);
			for (int n = 0; n < lines.Length; n++)
			{
				string line = lines[n].TrimEnd();
				int depth = 0;
				while (depth < line.Length && line[depth] == '\t')
					depth++;
				string text = line.Substring(depth).Trim();
				if (text.Length == 0 || text[0] == '#')
					continue;
				string where = file + ":" + (n + 1) + ": ";
				if (depth >= stack.Count)
				{
					Debug.LogError(where + "indented deeper than its parent");
					continue;
				}
				stack.RemoveRange(depth + 1, stack.Count - depth - 1);
				GameObject go = stack[depth];
				string word = text.Split(' ')[0], rest = text.Substring(word.Length).Trim();
				switch (word)
				{
				case "child":
					GameObject child = new GameObject(rest, true);
					child.transform.SetParent(go.transform, false);
					stack.Add(child);
					break;
				case "tag":
					go.tag = rest;
					break;
				case "layer":
					go.layer = int.TryParse(rest, out int l) ? l : LayerMask.NameToLayer(rest);
					break;
				case "active":
					go.selfActive = rest != "false";
					break;
				case "set":
				case "length":
				case "wire":
					later.Add(new KeyValuePair<GameObject, string>(go, where + text));
					break;
				default:
					Type t = FindType(text);
					if (t == null)
						Debug.LogError(where + "unknown component type " + text);
					else
						Engine.AddComponent(go, t, null);
					break;
				}
			}
			foreach (KeyValuePair<GameObject, string> p in later)
				Directive(root, p.Key, p.Value);
			return root;
		}

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		// A prefab may name a component of an assembly nothing has touched yet (NGUI while the game's
		// static fields load): load every assembly the loaded ones reference.
		static void LoadReferences()
		{
			HashSet<string> seen = new HashSet<string>();
			Queue<Assembly> queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			while (queue.Count > 0)
			{
				foreach (AssemblyName reference in queue.Dequeue().GetReferencedAssemblies())
				{
					if (!seen.Add(reference.FullName))
						continue;
					try
					{
						queue.Enqueue(Assembly.Load(reference));
					}
					catch (Exception)
					{
					}
				}
			}
		}

		internal static Type FindType(string name)
		{
			if (types.TryGetValue(name, out Type found))
				return found;
			LoadReferences();
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] all;
				try
				{
					all = a.GetTypes();
				}
				catch (ReflectionTypeLoadException ex)
				{
					all = ex.Types;
				}
				foreach (Type t in all)
					if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)
						&& (t.Namespace == null || t.Namespace == "UnityEngine" || t.Namespace.StartsWith("Pathfinding")))
						found = t;
			}
			if (found != null)
				types[name] = found;
			return found;
		}

		static void Directive(GameObject root, GameObject go, string line)
		{
			int colon = line.IndexOf(": ");
			string where = line.Substring(0, colon + 2);
			string[] words = line.Substring(colon + 2).Split(' ', 3);
			try
			{
				int dot = words.Length > 1 ? words[1].IndexOf('.') : -1;
				string typeName = dot < 0 ? words.Length > 1 ? words[1] : "" : words[1].Substring(0, dot);
				Type t = FindType(typeName);
				Component c = t == null ? null : go.GetComponent(t);
				if (c == null)
					throw new Exception("no component " + typeName + " on " + go.name);
				if (words[0] == "wire")
				{
					Wiring.Wire(c);
					return;
				}
				string[] parts = words[1].Substring(dot + 1).Split('.');
				object target = c;
				for (int i = 0; i < parts.Length - 1; i++)
					target = Member(target, parts[i], null, true);
				string value = words.Length > 2 ? words[2] : "";
				string last = parts[parts.Length - 1];
				if (words[0] == "length")
				{
					int count = int.Parse(value, CultureInfo.InvariantCulture);
					Type ft = MemberType(target, last);
					IList old = Member(target, last, null, false) as IList;
					IList list;
					if (ft.IsArray)
					{
						list = Array.CreateInstance(ft.GetElementType(), count);
						for (int i = 0; old != null && i < Math.Min(count, old.Count); i++)
							list[i] = old[i];
					}
					else
					{
						list = old ?? (IList)Activator.CreateInstance(ft);
						while (list.Count > count)
							list.RemoveAt(list.Count - 1);
						Type et = ft.GetGenericArguments()[0];
						while (list.Count < count)
							list.Add(et.IsValueType ? Activator.CreateInstance(et) : null);
					}
					Member(target, last, list, false);
				}
				else
					Member(target, last, Parse(MemberType(target, last), value, root), false);
			}
			catch (Exception ex)
			{
				Debug.LogError(where + (ex.InnerException ?? ex).Message);
			}
		}

		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		static FieldInfo Field(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
				if (f != null)
					return f;
			}
			return null;
		}

		// The type of a member named "x" or "x[i]" (then the element type).
		static Type MemberType(object target, string part)
		{
			int br = part.IndexOf('[');
			string name = br < 0 ? part : part.Substring(0, br);
			FieldInfo f = Field(target.GetType(), name);
			Type t = f != null ? f.FieldType : target.GetType().GetProperty(name, Any)?.PropertyType;
			if (t == null)
				throw new Exception("no member " + name + " in " + target.GetType().Name);
			if (br >= 0)
				t = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
			return t;
		}

		// Gets (get true; a missing [Serializable] instance on the way is made) or sets (get false) a member "x" or "x[i]".
		static object Member(object target, string part, object value, bool get)
		{
			int br = part.IndexOf('[');
			string name = br < 0 ? part : part.Substring(0, br);
			FieldInfo f = Field(target.GetType(), name);
			PropertyInfo p = f == null ? target.GetType().GetProperty(name, Any) : null;
			if (f == null && p == null)
				throw new Exception("no member " + name + " in " + target.GetType().Name);
			object current = f != null ? f.GetValue(target) : p.GetValue(target);
			if (br >= 0)
			{
				int index = int.Parse(part.Substring(br + 1).TrimEnd(']'), CultureInfo.InvariantCulture);
				IList list = (IList)current;
				if (list == null)
					throw new Exception(name + " has no length yet");
				if (get)
				{
					if (list[index] == null && Serialized.IsPlain(MemberType(target, part)))
						list[index] = Activator.CreateInstance(MemberType(target, part), true);
					return list[index];
				}
				list[index] = value;
				return null;
			}
			if (get)
			{
				if (current == null && Serialized.IsPlain(MemberType(target, part)))
				{
					current = Activator.CreateInstance(MemberType(target, part), true);
					Member(target, part, current, false);
				}
				if (current == null)
					throw new Exception(name + " is null");
				return current;
			}
			if (f != null)
				f.SetValue(target, value);
			else
				p.SetValue(target, value);
			return null;
		}

		static object Parse(Type t, string s, GameObject root)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			if (s == "null" && !t.IsValueType)
				return null;
			if (t == typeof(string))
				return s;
			if (t == typeof(bool))
				return bool.Parse(s);
			if (t.IsEnum)
				return Enum.Parse(t, s);
			if (t.IsPrimitive)
				return Convert.ChangeType(double.Parse(s, inv), t, inv);
			if (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Color))
			{
				string[] n = s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				float F(int i) { return i < n.Length ? float.Parse(n[i], inv) : t == typeof(Color) ? 1f : 0f; }
				if (t == typeof(Vector2))
					return new Vector2(F(0), F(1));
				if (t == typeof(Vector3))
					return new Vector3(F(0), F(1), F(2));
				if (t == typeof(Vector4))
					return new Vector4(F(0), F(1), F(2), F(3));
				return new Color(F(0), F(1), F(2), F(3));
			}
			if (typeof(Object).IsAssignableFrom(t))
			{
				Object o;
				if (s.StartsWith("@"))
					o = Load(s.Substring(1), t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) ? typeof(GameObject) : t);
				else if (s == "." || s.StartsWith("./"))
					o = s == "." ? root : root.transform.Find(s.Substring(2))?.gameObject;
				else
					throw new Exception("a reference is @<resource path> or ./<child path>: " + s);
				if (o is GameObject g && typeof(Component).IsAssignableFrom(t))
					o = g.GetComponent(t);
				if (!o)
					throw new Exception("nothing of type " + t.Name + " at " + s);
				return o;
			}
			throw new Exception("can't set a " + t.Name);
		}
	}
}
