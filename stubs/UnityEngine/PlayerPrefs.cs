// Stand-in for the Unity engine: PlayerPrefs, kept in playerprefs.json in the folder named by the
// environment variable PLAYERPREFS_DIR (else LocalApplicationData/PlayerPrefsStandIn, or Host.prefsFolder).
// Every change is written at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		sealed class Store
		{
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
		}

		static Store store;
		static string loadedFrom;

		internal static string Folder
		{
			get
			{
				string env = Environment.GetEnvironmentVariable("PLAYERPREFS_DIR");
				return Host.prefsFolder ?? (!string.IsNullOrEmpty(env) ? env
					: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PlayerPrefsStandIn"));
			}
		}

		static string FilePath { get { return Path.Combine(Folder, "playerprefs.json"); } }

		static Store Data
		{
			get
			{
				string file = FilePath;
				if (store == null || loadedFrom != file)
				{
					loadedFrom = file;
					store = new Store();
					try
					{
						if (File.Exists(file))
							store = JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) ?? new Store();
					}
					catch (Exception ex)
					{
						Debug.LogError("PlayerPrefs: can't read " + file + ": " + ex.Message);
					}
				}
				return store;
			}
		}

		public static void Save()
		{
			try
			{
				Directory.CreateDirectory(Folder);
				File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));
			}
			catch (Exception ex)
			{
				Debug.LogError("PlayerPrefs: can't write " + FilePath + ": " + ex.Message);
			}
		}

		public static bool HasKey(string key) { return Data.strings.ContainsKey(key) || Data.ints.ContainsKey(key) || Data.floats.ContainsKey(key); }

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Data.strings.TryGetValue(key, out string v) ? v : defaultValue; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Data.ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Data.floats.TryGetValue(key, out float v) ? v : defaultValue; }

		public static void SetString(string key, string value)
		{
			DeleteKey(key);
			Data.strings[key] = value ?? "";
			Save();
		}

		public static void SetInt(string key, int value)
		{
			DeleteKey(key);
			Data.ints[key] = value;
			Save();
		}

		public static void SetFloat(string key, float value)
		{
			DeleteKey(key);
			Data.floats[key] = value;
			Save();
		}

		/// <summary>
		/// Private in this stub, so callers can't remove a key; Unity's PlayerPrefs.DeleteKey is
		/// public.
		/// </summary>
		static void DeleteKey(string key)
		{
			Data.strings.Remove(key);
			Data.ints.Remove(key);
			Data.floats.Remove(key);
		}
	}
}
