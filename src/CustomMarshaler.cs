/*
 * Serializes a fixed set of game types into a ProudNet Message and back by reflection. Each public
 * overload passes its value and static type to WriteValue or ReadValue, which branch on that type:
 * numbers, bools, strings and Guids go straight to Marshaler, and every other kind recurses until
 * it reaches them. The stream carries no type tags or field names, only values in order, so a
 * reader must call the Read overloads in the same order the writer called Write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Nettention.Proud;
using UnityEngine;

/// <summary>
/// Marshals the game's own types for the RMI code: a class or struct goes field by field through
/// Marshaler in declaration order, an enum as an int, a list as its count then its items, a
/// dictionary as its count then key and value pairs, a Vector3 as three floats. Client and server
/// share this class, so both sides always agree on the layout.
/// </summary>
public static class CustomMarshaler
{
	/// <summary>
	/// Each pair passes the declared type explicitly, so a null argument still marshals by its
	/// declared shape; the actual layout comes from WriteValue and ReadValue, and Vector3 takes the
	/// three-float branch rather than its fields.
	/// </summary>
	public static void Write(Message msg, Vector3 v) { WriteValue(msg, typeof(Vector3), v); }
	public static bool Read(Message msg, out Vector3 v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.XMLDataSet v) { WriteValue(msg, typeof(Defined.XMLDataSet), v); }
	public static bool Read(Message msg, out Defined.XMLDataSet v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.LocalData v) { WriteValue(msg, typeof(Defined.LocalData), v); }
	public static bool Read(Message msg, out Defined.LocalData v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.VersionInfo v) { WriteValue(msg, typeof(Defined.VersionInfo), v); }
	public static bool Read(Message msg, out Defined.VersionInfo v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.ServerData v) { WriteValue(msg, typeof(Defined.ServerData), v); }
	public static bool Read(Message msg, out Defined.ServerData v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.TankInfo v) { WriteValue(msg, typeof(Defined.TankInfo), v); }
	public static bool Read(Message msg, out Defined.TankInfo v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.CardInfo v) { WriteValue(msg, typeof(Defined.CardInfo), v); }
	public static bool Read(Message msg, out Defined.CardInfo v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.SkillInfo v) { WriteValue(msg, typeof(Defined.SkillInfo), v); }
	public static bool Read(Message msg, out Defined.SkillInfo v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.MvpInfo v) { WriteValue(msg, typeof(Defined.MvpInfo), v); }
	public static bool Read(Message msg, out Defined.MvpInfo v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.ResultInfo v) { WriteValue(msg, typeof(Defined.ResultInfo), v); }
	public static bool Read(Message msg, out Defined.ResultInfo v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.MetalInfo v) { WriteValue(msg, typeof(Defined.MetalInfo), v); }
	public static bool Read(Message msg, out Defined.MetalInfo v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.FriendData v) { WriteValue(msg, typeof(Defined.FriendData), v); }
	public static bool Read(Message msg, out Defined.FriendData v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.NoticeData v) { WriteValue(msg, typeof(Defined.NoticeData), v); }
	public static bool Read(Message msg, out Defined.NoticeData v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.AIInfo v) { WriteValue(msg, typeof(Defined.AIInfo), v); }
	public static bool Read(Message msg, out Defined.AIInfo v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.WaveData v) { WriteValue(msg, typeof(Defined.WaveData), v); }
	public static bool Read(Message msg, out Defined.WaveData v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.RankingData v) { WriteValue(msg, typeof(Defined.RankingData), v); }
	public static bool Read(Message msg, out Defined.RankingData v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.MailboxData v) { WriteValue(msg, typeof(Defined.MailboxData), v); }
	public static bool Read(Message msg, out Defined.MailboxData v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.PremiumServiceInfo v) { WriteValue(msg, typeof(Defined.PremiumServiceInfo), v); }
	public static bool Read(Message msg, out Defined.PremiumServiceInfo v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.UserPicData v) { WriteValue(msg, typeof(Defined.UserPicData), v); }
	public static bool Read(Message msg, out Defined.UserPicData v) { return ReadAs(msg, out v); }
	public static void Write(Message msg, Defined.InviteData v) { WriteValue(msg, typeof(Defined.InviteData), v); }
	public static bool Read(Message msg, out Defined.InviteData v) { return ReadAs(msg, out v); }

	/// <summary>
	/// ReadValue builds the value as an object, and the cast turns it back into T. On false, v may
	/// hold a partly filled instance or a shortened collection, built from what was read before the
	/// failure.
	/// </summary>
	static bool ReadAs<T>(Message msg, out T v)
	{
		object o;
		bool ok = ReadValue(msg, typeof(T), out o);
		v = (T)o;
		return ok;
	}

	// Declaration order: the metadata token follows the order of the fields in the source.
	static IEnumerable<FieldInfo> Fields(Type t)
	{
		// Only public instance fields take part, inherited public ones included; properties,
		// static fields and non-public fields are neither written nor read.
		return t.GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.MetadataToken);
	}

	/// <summary>
	/// The branch is chosen from t, not from v's runtime type, which is why a null list, dictionary
	/// or object can still be written. Enums are caught before the generic and fallback cases, and
	/// Vector3 is caught before the field-by-field fallback.
	/// </summary>
	static void WriteValue(Message msg, Type t, object v)
	{
		// Each scalar maps to one Marshaler.Write call. A null string is sent as empty, so it
		// reads back as empty rather than null, and an enum is sent as its int, so HitType.SIDE
		// goes out as 1.
		if (t == typeof(int)) Marshaler.Write(msg, (int)v);
		else if (t == typeof(short)) Marshaler.Write(msg, (short)v);
		else if (t == typeof(long)) Marshaler.Write(msg, (long)v);
		else if (t == typeof(byte)) Marshaler.Write(msg, (byte)v);
		else if (t == typeof(bool)) Marshaler.Write(msg, (bool)v);
		else if (t == typeof(float)) Marshaler.Write(msg, (float)v);
		else if (t == typeof(string)) Marshaler.Write(msg, (string)v ?? string.Empty);
		else if (t == typeof(Guid)) Marshaler.Write(msg, (Guid)v);
		else if (t.IsEnum) Marshaler.Write(msg, Convert.ToInt32(v));
		else if (t == typeof(Vector3))
		{
			// Written as x, y, z in that order, with no count or marker.
			Vector3 p = (Vector3)v;
			Marshaler.Write(msg, p.x);
			Marshaler.Write(msg, p.y);
			Marshaler.Write(msg, p.z);
		}
		else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
		{
			IList list = (IList)v;
			Type item = t.GetGenericArguments()[0];
			// A null list writes a count of 0 and reads back as an empty list. Example: List<int>
			// {5, 7} is written as 2, 5, 7.
			Marshaler.Write(msg, list == null ? 0 : list.Count);
			if (list != null)
			{
				foreach (object o in list)
					WriteValue(msg, item, o);
			}
		}
		else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
		{
			IDictionary dict = (IDictionary)v;
			Type[] args = t.GetGenericArguments();
			// Dictionaries use the same shape: the count, then the key and value of each entry in
			// enumeration order. Example: {3: 40} becomes 1, 3, 40.
			Marshaler.Write(msg, dict == null ? 0 : dict.Count);
			if (dict != null)
			{
				foreach (DictionaryEntry e in dict)
				{
					WriteValue(msg, args[0], e.Key);
					WriteValue(msg, args[1], e.Value);
				}
			}
		}
		else
		{
			// A missing object goes as a fresh one, so the reader always gets an instance.
			if (v == null)
				v = Activator.CreateInstance(t);
			// Each field recurses with its declared type, so a nested object such as the MetalInfo
			// inside ResultInfo is written inline with no marker of its own.
			foreach (FieldInfo f in Fields(t))
				WriteValue(msg, f.FieldType, f.GetValue(v));
		}
	}

	/// <summary>
	/// Mirrors WriteValue branch by branch and returns false once a Marshaler read fails, for
	/// example when the message runs out of data.
	/// </summary>
	static bool ReadValue(Message msg, Type t, out object v)
	{
		bool ok = true;
		// Scalars read back one for one. An enum's int becomes that enum through Enum.ToObject
		// even when no member has that value.
		if (t == typeof(int)) { int x; ok = Marshaler.Read(msg, out x); v = x; }
		else if (t == typeof(short)) { short x; ok = Marshaler.Read(msg, out x); v = x; }
		else if (t == typeof(long)) { long x; ok = Marshaler.Read(msg, out x); v = x; }
		else if (t == typeof(byte)) { byte x; ok = Marshaler.Read(msg, out x); v = x; }
		else if (t == typeof(bool)) { bool x; ok = Marshaler.Read(msg, out x); v = x; }
		else if (t == typeof(float)) { float x; ok = Marshaler.Read(msg, out x); v = x; }
		else if (t == typeof(string)) { string x; ok = Marshaler.Read(msg, out x); v = x; }
		else if (t == typeof(Guid)) { Guid x; ok = Marshaler.Read(msg, out x); v = x; }
		else if (t.IsEnum) { int x; ok = Marshaler.Read(msg, out x); v = Enum.ToObject(t, x); }
		else if (t == typeof(Vector3))
		{
			// y and z start at 0 only so the compiler sees them as assigned. The && chain stops at
			// the first failed read, and the result is then Vector3.zero.
			float x, y = 0, z = 0;
			ok = Marshaler.Read(msg, out x) && Marshaler.Read(msg, out y) && Marshaler.Read(msg, out z);
			v = ok ? new Vector3(x, y, z) : Vector3.zero;
		}
		else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
		{
			// The list is created empty from its own type. A count of 0 or less leaves it empty,
			// and a failed item read ends the loop, keeping the items read so far.
			IList list = (IList)Activator.CreateInstance(t);
			Type item = t.GetGenericArguments()[0];
			int count;
			ok = Marshaler.Read(msg, out count);
			for (int i = 0; ok && i < count; i++)
			{
				object o;
				ok = ReadValue(msg, item, out o);
				if (ok)
					list.Add(o);
			}
			v = list;
		}
		else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
		{
			IDictionary dict = (IDictionary)Activator.CreateInstance(t);
			Type[] args = t.GetGenericArguments();
			int count;
			ok = Marshaler.Read(msg, out count);
			for (int i = 0; ok && i < count; i++)
			{
				object key, value = null;
				// A key repeated in the stream overwrites the earlier value through the indexer,
				// instead of throwing as Add would.
				ok = ReadValue(msg, args[0], out key) && ReadValue(msg, args[1], out value);
				if (ok)
					dict[key] = value;
			}
			v = dict;
		}
		else
		{
			// CreateInstance runs the parameterless constructor, so initializers such as the empty
			// lists in the Defined classes run first and are then replaced by what is read. A
			// struct arrives boxed, and SetValue changes that box, which is what gets returned.
			v = Activator.CreateInstance(t);
			foreach (FieldInfo f in Fields(t))
			{
				object o;
				// The first failed field ends the read with false, and later fields keep their
				// constructed values.
				if (!ReadValue(msg, f.FieldType, out o))
					return false;
				f.SetValue(v, o);
			}
		}
		return ok;
	}
}
