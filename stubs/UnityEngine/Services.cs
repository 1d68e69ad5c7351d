// Stand-in for the engine's services: PlayerPrefs, Time, Random, Input, Screen, Application, Debug, Resources and the like.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	/// <summary>Saved values; with a file, read at start and rewritten on every Set, one "key TAB type TAB value" a line.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, KeyValuePair<string, string>> values = new Dictionary<string, KeyValuePair<string, string>>();
		static string file;

		internal static void Open(string path)
		{
			values.Clear();
			file = path;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				if (parts.Length == 3) values[parts[0]] = new KeyValuePair<string, string>(parts[1], parts[2]);
			}
		}

		public static IEnumerable<string> Lines() { return values.Select(v => v.Key + "\t" + v.Value.Key + "\t" + v.Value.Value); }

		static void Set(string key, string type, string value)
		{
			values[key] = new KeyValuePair<string, string>(type, value);
			if (file != null) File.WriteAllLines(file, Lines());
		}

		static string Get(string key, string type)
		{
			KeyValuePair<string, string> v;
			return values.TryGetValue(key, out v) && v.Key == type ? v.Value : null;
		}

		public static void SetInt(string key, int value) { Set(key, "int", value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, "float", value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, "string", value); }
		public static int GetInt(string key, int defaultValue = 0) { string v = Get(key, "int"); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
		public static float GetFloat(string key, float defaultValue = 0f) { string v = Get(key, "float"); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, "string") ?? defaultValue; }
	}

	public static class Time
	{
		internal static double now;
		public static float deltaTime { get { return Engine.frameTime; } }
		public static float time { get { return (float)now; } }
		public static int frameCount { get { return Engine.frameCount; } }
	}

	public static class Random
	{
		static System.Random source = new System.Random(0);
		public static void Seed(int seed) { source = new System.Random(seed); }
		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
		/// <summary>
		/// Never returns max, which Unity's float Range can.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool mouseNext, mouseDown;
		internal static readonly List<KeyCode> keysNext = new List<KeyCode>();
		static readonly List<KeyCode> keysDown = new List<KeyCode>();

		internal static void NextFrame()
		{
			mouseDown = mouseNext; mouseNext = false;
			keysDown.Clear(); keysDown.AddRange(keysNext); keysNext.Clear();
		}
		internal static void Clear() { mousePosition = new Vector3(); mouseNext = mouseDown = false; keysNext.Clear(); keysDown.Clear(); }
		/// <summary>
		/// Only the left button ever reads as pressed, where Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 1136;
	}

	public static class iPhoneSettings
	{
		public static string model = "iPhone";
	}

	public class AsyncOperation { }

	public static class Application
	{
		public static int targetFrameRate;
		public static SystemLanguage systemLanguage;
		public static string loadedLevelName = "";
		public static string dataPath = ".";

		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static AsyncOperation LoadLevelAsync(string name) { Engine.pendingLoad = name; return new AsyncOperation(); }
		/// <summary>
		/// Only logs, where Unity opens the address in a browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application: open URL " + url); }
		/// <summary>
		/// Only logs, where Unity writes the screenshot file.
		/// </summary>
		public static void CaptureScreenshot(string fileName) { Debug.Log("Application: capture screenshot " + fileName); }
	}

	public static class Debug
	{
		public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Write("ERROR: " + message); }
		static void Write(string line) { Engine.log.Add(line); Console.WriteLine(line); }
	}

	public static class Resources
	{
		public static Object Load(string path) { GameObject prefab; return Engine.prefabs.TryGetValue(path, out prefab) ? prefab : null; }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public class ScriptableObject : Object { }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame { }

	/// <summary>A web request, fetched when made; text is empty when the address can't be reached.</summary>
	public class WWW
	{
		public string text = "";
		public WWW(string url)
		{
			// Blocks the caller for up to five seconds, where Unity's WWW downloads in the
			// background and is waited on by yielding it.
			try { using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) }) text = client.GetStringAsync(url).Result; }
			catch (Exception) { Debug.Log("WWW: could not fetch " + url); }
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			// Only logs, where Unity plays the movie.
			Debug.Log("Handheld: play movie " + path + " (" + controlMode + ")");
		}
	}

	public static class GUI
	{
		/// <summary>True in the frame of a click inside position (y down from the top).</summary>
		public static bool Button(Rect position, string text)
		{
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		}
	}
}
