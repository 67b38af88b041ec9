// Stand-in for the Unity engine's runtime services: Time (a fixed simulated step), Screen (size set by
// the host), Application (levels, platform, Quit and OpenURL recorded for the host), PlayerPrefs (kept
// in one file), Resources (what the host registered, else blank art), Debug, SystemInfo, Handheld.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public class Time
	{
		internal static float step = 0.02f;
		internal static float levelLoadTime;
		static float scale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float fixedDeltaTime { get; set; }
		public static int frameCount { get; private set; }
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
		public static float timeScale { get { return scale; } set { scale = Math.Max(0f, value); } }

		internal static void Reset(float frameStep)
		{
			step = frameStep;
			time = deltaTime = realtimeSinceStartup = levelLoadTime = 0;
			unscaledDeltaTime = frameStep;
			fixedDeltaTime = 0.02f;
			frameCount = 0;
			scale = 1f;
		}

		internal static void BeginFrame()
		{
			frameCount++;
			unscaledDeltaTime = step;
			deltaTime = step * scale;
			time += deltaTime;
			// Both clocks advance by the fixed step each frame, so realtimeSinceStartup counts
			// simulated time and ignores timeScale, unlike Unity, where it follows the wall clock.
			realtimeSinceStartup += step;
		}
	}

	public static class Screen
	{
		internal static int w = 1024, h = 768;
		public static int width { get { return w; } }
		public static int height { get { return h; } }
		/// <summary>
		/// The dpi is fixed at 132, unlike Unity, which reports the screen of the device it runs
		/// on.
		/// </summary>
		public static float dpi { get { return 132f; } }
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
		WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
	}

	public static class Application
	{
		internal static RuntimePlatform platformValue = RuntimePlatform.WindowsPlayer;
		public static RuntimePlatform platform { get { return platformValue; } }
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static void LoadLevel(string name) { World.LoadLevel(name); }
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= World.sceneOrder.Count) { Debug.LogError("Level " + index + " couldn't be loaded."); return; }
			World.LoadLevel(World.sceneOrder[index]);
		}
		/// <summary>
		/// Quit only emits an event and sets a flag for the host to act on, unlike Unity, which
		/// closes the player.
		/// </summary>
		public static void Quit() { EngineHost.Host.Emit("quit", ""); EngineHost.Host.QuitRequested = true; }
		/// <summary>
		/// No browser opens here: the URL is recorded and emitted to the host, unlike Unity, which
		/// hands it to the system.
		/// </summary>
		public static void OpenURL(string url) { EngineHost.Host.OpenedUrls.Add(url); EngineHost.Host.Emit("url", url); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();
		internal static string file;

		internal static void Load(string path)
		{
			file = path;
			values = new Dictionary<string, string>();
			if (path != null && File.Exists(path))
				values = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? values;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return values.TryGetValue(key, out v) ? v : defaultValue; }
		/// <summary>
		/// Each change is written to the file at once, unlike Unity, which writes the preferences
		/// on Save or on quitting.
		/// </summary>
		public static void SetString(string key, string value) { values[key] = value; Save(); }
		public static int GetInt(string key, int defaultValue = 0) { int v; return int.TryParse(GetString(key, null), out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); Save(); }
		public static void DeleteAll() { values.Clear(); Save(); }
		public static void Save()
		{
			if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(values));
		}
	}

	public static class Resources
	{
		internal static Dictionary<string, Func<Object>> registered = new Dictionary<string, Func<Object>>();
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		internal static void Reset() { registered = new Dictionary<string, Func<Object>>(); loaded = new Dictionary<string, Object>(); }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type type)
		{
			if (path == null) return null;
			Object o;
			if (!loaded.TryGetValue(path, out o) || o == null)
			{
				Func<Object> make;
				o = registered.TryGetValue(path, out make) ? make() : null;
				if (o != null) loaded[path] = o;
			}
			if (o != null && type.IsInstanceOfType(o)) return o;
			if (o == null && Blank.IsArt(type)) return Blank.Make(type, path);
			return null;
		}
	}

	// Blank placeholders for missing art and sound.
	internal static class Blank
	{
		internal static bool IsArt(Type t)
		{
			return t == typeof(Texture) || t == typeof(Texture2D) || t == typeof(Sprite) || t == typeof(AudioClip) || t == typeof(Font) || t == typeof(Material);
		}
		internal static Object Make(Type t, string name)
		{
			Object o;
			if (t == typeof(Texture) || t == typeof(Texture2D)) o = new Texture2D(128, 128);
			else if (t == typeof(Sprite)) o = new Sprite();
			else if (t == typeof(AudioClip)) o = new AudioClip();
			else if (t == typeof(Font)) o = new Font();
			else o = new Material();
			o.name = name;
			return o;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Host.Emit("log", message == null ? "Null" : message.ToString()); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { EngineHost.Host.Emit("warning", message == null ? "Null" : message.ToString()); }
		public static void LogError(object message)
		{
			string m = message == null ? "Null" : message.ToString();
			EngineHost.Host.Errors.Add(m);
			EngineHost.Host.Emit("error", m);
		}
		public static void LogException(Exception ex)
		{
			LogError(ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace);
		}
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
	}

	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public static class SystemInfo
	{
		public static string operatingSystem
		{
			get
			{
				switch (Application.platform)
				{
					case RuntimePlatform.Android: return "Android OS 4.4.2 / API-19";
					case RuntimePlatform.IPhonePlayer: return "iPhone OS 7.1";
					default: return Environment.OSVersion.ToString();
				}
			}
		}
		public static DeviceType deviceType
		{
			get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ? DeviceType.Handheld : DeviceType.Desktop; }
		}
	}

	public static class Handheld
	{
		public static void Vibrate() { EngineHost.Host.Emit("vibrate", ""); }
	}

	public struct LayerMask
	{
		internal static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		int mask;
		public int value { get { return mask; } set { mask = value; } }
		public static implicit operator int(LayerMask m) { return m.mask; }
		public static implicit operator LayerMask(int i) { return new LayerMask { mask = i }; }
		public static int NameToLayer(string name)
		{
			int i = names.IndexOf(name);
			// An unknown name is added as a new layer and its index is returned, unlike Unity,
			// which returns -1.
			if (i < 0 && !string.IsNullOrEmpty(name)) { names.Add(name); i = names.Count - 1; }
			return i;
		}
	}
}
