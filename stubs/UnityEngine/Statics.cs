// Stand-in for the Unity engine: Time, Random, Debug, Input, Application, SystemInfo, Handheld and
// LayerMask, driven by the host's frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeD;

		public static float time { get { return (float)timeD; } }
		public static float deltaTime { get; private set; }
		/// <summary>
		/// This stub returns the raw frame delta with no smoothing, unlike Unity, which returns a
		/// smoothed deltaTime.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1f;

		internal static void BeginFrame()
		{
			frameCount++;
			deltaTime = Host.frameTime * timeScale;
			timeD += deltaTime;
		}

		internal static void Reset()
		{
			timeD = 0;
			deltaTime = 0;
			frameCount = 0;
			timeScale = 1f;
		}
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		// Upper bound exclusive (inclusive when min == max).
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		/// <summary>
		/// The maximum is never returned here, because NextDouble stays below 1, unlike Unity,
		/// whose float Range includes max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		static readonly object gate = new object();

		static void Write(string line)
		{
			lock (gate)
				Console.WriteLine(line);
		}

		public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Write("Error: " + message); }
	}

	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276
	}

	// A key is down in the frame after the host held it.
	public static class Input
	{
		internal static HashSet<KeyCode> pending = new HashSet<KeyCode>();
		static HashSet<KeyCode> held = new HashSet<KeyCode>();

		internal static void BeginFrame()
		{
			held = pending;
			pending = new HashSet<KeyCode>();
		}

		internal static void Reset()
		{
			pending.Clear();
			held.Clear();
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
		Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
		Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
	}

	public enum DeviceType
	{
		Unknown,
		Handheld,
		Console,
		Desktop
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>
		/// This is always English here, unlike Unity, which reports the device's language.
		/// </summary>
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

		// Queued: done at the end of the frame.
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
			Host.openedURLs.Add(url);
		}

		public static void Quit() { Host.quitRequested = true; }
	}

	public static class SystemInfo
	{
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
	}

	public static class Handheld
	{
		/// <summary>
		/// The body is empty, so nothing happens, unlike Unity, which vibrates on handheld devices.
		/// </summary>
		public static void Vibrate()
		{
		}
	}

	public struct LayerMask
	{
		static readonly Dictionary<string, int> layers = new Dictionary<string, int>
		{
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 },
			{ "Ground", 8 }, { "Active", 9 }, { "ActiveObstacle", 10 }, { "Obstacle", 11 }, { "GUI", 12 }, { "GUIPopup", 13 }
		};

		public static int NameToLayer(string layerName)
		{
			return layerName != null && layers.TryGetValue(layerName, out int l) ? l : -1;
		}
	}
}
