// Stand-in for the Unity engine: time, screen, application, input, random numbers and the PlayerPrefs file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float PingPong (float t, float length)
		{
			float rest = t % (length * 2);
			if (rest < 0)
				rest += length * 2;
			return length - Math.Abs (rest - length);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1080;

		public static int height { get; private set; } = 1920;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application
	{
		// The level is loaded when the current frame ends.
		public static void LoadLevel (string name)
		{
			Engine.Running.pending = name;
		}

		// A phone would open the address; the stand-in says it.
		public static void OpenURL (string url)
		{
			Engine.Running.Say ("open " + url);
		}

		public static void Quit ()
		{
			Engine.Running.Quit = true;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return key == KeyCode.Escape && Engine.Running.escape;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		// max is exclusive
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	// Ints kept in a file, one "key=value" a line: PLAYERPREFS_FILE names it, else a file in the user's data folder.
	public static class PlayerPrefs
	{
		static string path;

		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		internal static void Open ()
		{
			path = Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE");
			if (string.IsNullOrEmpty (path))
				path = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData),
					Assembly.GetEntryAssembly ().GetName ().Name, "PlayerPrefs.txt");
			ints.Clear ();
			if (!File.Exists (path))
				return;
			foreach (string line in File.ReadAllLines (path))
			{
				int at = line.LastIndexOf ('=');
				int value;
				if (at > 0 && int.TryParse (line.Substring (at + 1), out value))
					ints[line.Substring (0, at)] = value;
			}
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (path)));
			var lines = new List<string> ();
			foreach (var pair in ints)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (path, lines);
		}
	}
}
