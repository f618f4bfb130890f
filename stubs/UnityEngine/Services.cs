// A plain stand-in for the Unity engine (not Unity's code): application, input, log, GUI text
// and PlayerPrefs, with the browser standing in as a printed line.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum SystemLanguage { English, French }

	public enum KeyCode { Escape }

	public enum TouchPhase { Began }

	public static class Application
	{
		public static int targetFrameRate;
		public static string loadedLevelName;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name)
		{
			Engine.nextLevel = name;
		}

		/// <summary>French when LANG starts with "fr", English otherwise.</summary>
		public static SystemLanguage systemLanguage {
			get { return (Environment.GetEnvironmentVariable ("LANG") ?? "").StartsWith ("fr") ? SystemLanguage.French : SystemLanguage.English; }
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open: " + url);
		}
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The host fills in what is down for a frame; the frame's end clears keys and touches.</summary>
	public static class Input
	{
		public static List<KeyCode> keysDown = new List<KeyCode> ();
		public static List<string> buttons = new List<string> ();
		public static List<Touch> touchList = new List<Touch> ();

		internal static void Clear ()
		{
			keysDown.Clear ();
			touchList.Clear ();
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keysDown.Contains (key);
		}

		public static bool GetButton (string name)
		{
			return buttons.Contains (name);
		}

		public static int touchCount { get { return touchList.Count; } }

		public static Touch[] touches { get { return touchList.ToArray (); } }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public static class GUI
	{
		/// <summary>Shows the text for this frame beside the object whose OnGUI runs.</summary>
		public static string TextArea (Rect position, string text)
		{
			Engine.gui [Engine.guiObject] = text;
			return text;
		}
	}

	/// <summary>Keys kept as lines of "key TAB value" in the file that PLAYERPREFS_FILE names.</summary>
	public static class PlayerPrefs
	{
		static string loadedPath;
		static Dictionary<string, string> keys;

		static string Path { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, string> Keys ()
		{
			if (loadedPath != Path) {
				loadedPath = Path;
				keys = new Dictionary<string, string> ();
				if (File.Exists (loadedPath))
					foreach (string line in File.ReadAllLines (loadedPath))
						keys [line.Split ('\t') [0]] = line.Substring (line.IndexOf ('\t') + 1);
			}
			return keys;
		}

		static void Set (string key, string value)
		{
			Keys () [key] = value;
			var lines = new List<string> ();
			foreach (var k in keys)
				lines.Add (k.Key + "\t" + k.Value);
			File.WriteAllLines (loadedPath, lines);
		}

		public static bool HasKey (string key)
		{
			return Keys ().ContainsKey (key);
		}

		public static void SetInt (string key, int value)
		{
			Set (key, value.ToString ());
		}

		public static int GetInt (string key)
		{
			Keys ().TryGetValue (key, out string value);
			int.TryParse (value, out int i);
			return i;
		}

		public static void SetString (string key, string value)
		{
			Set (key, value);
		}

		public static string GetString (string key)
		{
			return Keys ().TryGetValue (key, out string value) ? value : "";
		}
	}
}
