// Stand-in for the engine's static services (the engine is not on these machines): time, screen,
// input and device values that the host sets, PlayerPrefs kept in a plain text file, level loads
// recorded for the host, and the log.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Input
	{
		public static Vector3 acceleration;
	}

	public static class SystemInfo
	{
		public static string deviceModel = "PC";
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// max is left out.
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.PendingLevel = name; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Log("Error: " + message); }
	}

	// One line a key in Engine.PrefsFile: "int" or "string", the key and the value, tab-separated.
	// A missing key reads as 0 or "".
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string loaded;

		static Dictionary<string, string> Values()
		{
			if (loaded != Engine.PrefsFile)
			{
				loaded = Engine.PrefsFile;
				values.Clear();
				if (File.Exists(loaded))
					foreach (string line in File.ReadAllLines(loaded))
					{
						string[] parts = line.Split('\t', 3);
						if (parts.Length == 3)
							values[parts[0] + "\t" + parts[1]] = parts[2];
					}
			}
			return values;
		}

		static void Set(string key, string value)
		{
			Values()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(loaded, lines);
		}

		public static int GetInt(string key)
		{
			string value;
			return Values().TryGetValue("int\t" + key, out value) ? int.Parse(value) : 0;
		}

		public static string GetString(string key)
		{
			string value;
			return Values().TryGetValue("string\t" + key, out value) ? value : "";
		}

		public static void SetInt(string key, int value) { Set("int\t" + key, value.ToString()); }
		public static void SetString(string key, string value) { Set("string\t" + key, value); }
	}
}
