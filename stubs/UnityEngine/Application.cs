// Stand-in for the Unity engine: the application, the log and the stored preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		// The level is replaced at the end of the frame.
		public static void LoadLevel(int index)
		{
			LoadLevel(index.ToString());
		}

		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel " + name);
			PlayerLoop.pending = name;
		}

		public static void Quit()
		{
			Debug.Log("Quit");
			PlayerLoop.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			PlayerLoop.Print(message.ToString());
		}
	}

	// Kept as key=value lines in PlayerPrefs.txt in the working folder, or in the file that the
	// PLAYERPREFS environment variable names: read at first use, written on each change.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; } }

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(Path))
						foreach (var line in File.ReadAllLines(Path))
						{
							int split = line.LastIndexOf('=');
							values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
						}
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			Values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			int old;
			if (Values.TryGetValue(key, out old) && old == value)
				return;
			values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(Path, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
