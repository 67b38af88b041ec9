// The host-facing side of the engine stand-in, for the Player and the tests: register scenes, prefabs
// and resources, load a scene, step frames, inject input, click a GUI control or tap an object, stage
// animation clips, and read what was drawn, logged, played and opened.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace EngineHost
{
	public static class Host
	{
		public static Action<string> Printer;
		public static readonly List<string> Output = new List<string>();
		public static readonly List<string> Errors = new List<string>();
		public static readonly List<string> Sounds = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static readonly List<string> ScenesLoaded = new List<string>();
		public static bool QuitRequested;
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, Func<GameObject>> prefabMakers = new Dictionary<string, Func<GameObject>>();

		internal static void Emit(string kind, string text)
		{
			string line = "[" + kind + "] " + text;
			if (kind == "scene") ScenesLoaded.Add(text);
			lock (Output) Output.Add(line);
			if (Printer != null) Printer(line);
		}

		// A fresh engine: no objects, scenes or resources; time at zero; the given prefs file, seed and screen.
		public static void Reset(string playerPrefsFile, int seed = 1, int width = 1024, int height = 768, RuntimePlatform platform = RuntimePlatform.WindowsPlayer, params Assembly[] scripts)
		{
			World.Reset();
			Time.Reset(0.02f);
			Input.Reset();
			GUI.Reset();
			UnityEngine.Resources.Reset();
			Physics2D.Reset();
			PlayerPrefs.Load(playerPrefsFile);
			UnityEngine.Random.seed = seed;
			Screen.w = width; Screen.h = height;
			Application.platformValue = platform;
			Application.loadedLevelName = "";
			Printer = null;
			Output.Clear(); Errors.Clear(); Sounds.Clear(); OpenedUrls.Clear(); ScenesLoaded.Clear();
			QuitRequested = false;
			prefabs.Clear(); prefabMakers.Clear();
			foreach (Assembly a in scripts) ResetStatics(a);
		}

		// Puts the scripts' static fields back to the values a new run of the program starts with (taken
		// once, after their static initializers ran; a list is given back as a new list of the same items).
		static readonly Dictionary<FieldInfo, object> initialStatics = new Dictionary<FieldInfo, object>();
		static readonly HashSet<Assembly> snapshotted = new HashSet<Assembly>();
		static void ResetStatics(Assembly a)
		{
			if (snapshotted.Add(a))
				foreach (Type t in a.GetTypes())
				{
					if (t.ContainsGenericParameters) continue;
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly) initialStatics[f] = Copy(f.GetValue(null));
				}
			foreach (KeyValuePair<FieldInfo, object> kv in initialStatics)
				if (kv.Key.DeclaringType.Assembly == a) kv.Key.SetValue(null, Copy(kv.Value));
		}
		static object Copy(object v)
		{
			System.Collections.IList list = v as System.Collections.IList;
			if (list == null || v is Array) return v is Array ? ((Array)v).Clone() : v;
			System.Collections.IList n = (System.Collections.IList)Activator.CreateInstance(v.GetType());
			foreach (object o in list) n.Add(o);
			return n;
		}

		public static RuntimePlatform Platform { get { return Application.platform; } set { Application.platformValue = value; } }
		public static void SetScreen(int width, int height) { Screen.w = width; Screen.h = height; }
		public static float FrameStep { get { return Time.step; } set { Time.step = value; } }

		// ---- scenes, prefabs, resources ----

		public static void RegisterScene(string name, Action build)
		{
			if (!World.scenes.ContainsKey(name)) World.sceneOrder.Add(name);
			World.scenes[name] = build;
		}
		public static void RegisterPrefab(string path, Func<GameObject> build)
		{
			prefabMakers[path] = build;
			UnityEngine.Resources.registered[path] = () => Prefab(path);
		}
		public static void RegisterResource(string path, Object asset) { UnityEngine.Resources.registered[path] = () => asset; }

		// The prefab registered under path, built once as an asset (not in the scene, never updated).
		public static GameObject Prefab(string path)
		{
			GameObject go;
			if (prefabs.TryGetValue(path, out go)) return go;
			Func<GameObject> make;
			if (!prefabMakers.TryGetValue(path, out make)) throw new KeyNotFoundException("No prefab registered at " + path);
			go = BuildAsset(make);
			prefabs[path] = go;
			return go;
		}

		// Objects made inside build are assets, as prefabs are: not found, not updated, not awoken.
		public static GameObject BuildAsset(Func<GameObject> build)
		{
			World.prefabBuilding++;
			try { return build(); }
			finally { World.prefabBuilding--; }
		}

		public static void LoadScene(string name) { Application.LoadLevel(name); }
		public static string Scene { get { return Application.loadedLevelName; } }

		// ---- frames ----

		public static void Frame() { WWW.Settle(); World.Frame(); }
		public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }
		public static void RunSeconds(float seconds)
		{
			int n = (int)Math.Ceiling(seconds / Time.step);
			Frames(n);
		}
		// Runs frames until the condition holds; false if it did not within the (unscaled) seconds.
		public static bool RunUntil(Func<bool> condition, float seconds = 30f)
		{
			int n = (int)Math.Ceiling(seconds / Time.step);
			for (int i = 0; i < n; i++)
			{
				if (condition()) return true;
				Frame();
			}
			return condition();
		}

		// ---- input ----

		public static void PointerDown(Vector2 screen, bool touch = true) { Input.QueuePointer(Input.Pointer.Down, screen, touch); Frame(); }
		public static void PointerMove(Vector2 screen) { Input.QueuePointer(Input.Pointer.Move, screen, true); Frame(); }
		public static void PointerUp() { Input.QueuePointer(Input.Pointer.Up, Input.PointerPosition, true); Frame(); }
		public static bool PointerHeld { get { return Input.Held; } }
		public static void Tap(Vector2 screen) { PointerDown(screen); PointerUp(); }
		public static void Drag(Vector2 from, Vector2 to, int steps = 10)
		{
			PointerDown(from);
			for (int i = 1; i <= steps; i++) PointerMove(Vector2.Lerp(from, to, (float)i / steps));
			PointerUp();
		}
		// Where an object's collider (or the object) shows on the screen through the main camera.
		public static Vector2 ScreenPointOf(GameObject go)
		{
			Vector3 p = go.transform.position;
			Collider2D c2 = go.GetComponent<Collider2D>();
			Collider c3 = go.GetComponent<Collider>();
			if (c2 != null) { Vector3 c = c2.bounds.center; p = new Vector3(c.x, c.y, p.z); }
			else if (c3 != null) p = c3.bounds.center;
			return Camera.main.WorldToScreenPoint(p);
		}
		public static Vector2 ScreenPointOf(Vector3 world) { return Camera.main.WorldToScreenPoint(world); }
		public static void TapObject(GameObject go) { Tap(ScreenPointOf(go)); }
		public static void DragObject(GameObject go, Vector3 worldTarget, int steps = 10) { Drag(ScreenPointOf(go), ScreenPointOf(worldTarget), steps); }
		public static void Key(KeyCode key) { Input.QueueKey(key); Frame(); }
		public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }
		public static void SetAcceleration(Vector3 value) { Input.accel = value; }

		public static void Pause(bool paused) { SendAll("OnApplicationPause", paused); }
		public static void Quit() { SendAll("OnApplicationQuit", null); }
		static void SendAll(string message, object arg)
		{
			foreach (MonoBehaviour mb in World.behaviours.ToArray())
				if (!mb.destroyed && mb.awoken) World.CallMessage(mb, message, arg, true);
		}

		// ---- GUI ----

		public static List<DrawnControl> Drawn { get { return new List<DrawnControl>(GUI.lastDrawn); } }
		public static DrawnControl FindControl(string textOrImage, int nth = 0)
		{
			foreach (DrawnControl c in GUI.lastDrawn)
				if ((c.Kind == "button" || c.Kind == "textfield" || c.Kind == "password") && (c.Text == textOrImage || (c.Text == "" && c.Image == textOrImage)) && nth-- == 0)
					return c;
			return null;
		}
		public static bool IsDrawn(string text) { return GUI.lastDrawn.Exists(c => c.Text == text); }
		// Taps the centre of the control drawn last frame with this text (or, for a picture, this image).
		public static bool ClickGUI(string textOrImage, int nth = 0)
		{
			DrawnControl c = FindControl(textOrImage, nth);
			if (c == null) return false;
			Tap(new Vector2(c.ScreenRect.center.x, Screen.height - c.ScreenRect.center.y));
			return true;
		}
		// Taps a point given in GUI coordinates (origin top-left).
		public static void TapGUI(Vector2 guiPoint) { Tap(new Vector2(guiPoint.x, Screen.height - guiPoint.y)); }
		// Text for the n-th text or password field drawn, replacing what it held, as if typed into it.
		public static void TypeInto(int fieldIndex, string text) { GUI.typed[fieldIndex] = text; Frame(); }
		public static void Type(string text) { if (GUI.focusedField >= 0) TypeInto(GUI.focusedField, text); }

		// ---- staging ----

		// Blank art for every empty art or sound field of a component, named after the field.
		public static T Blank<T>(T c) where T : Component { BlankFields(c, 0); return c; }
		static void BlankFields(object target, int depth)
		{
			if (target == null || depth > 3) return;
			for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					object v = f.GetValue(target);
					if (v == null && UnityEngine.Blank.IsArt(f.FieldType) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
						f.SetValue(target, UnityEngine.Blank.Make(f.FieldType, f.Name));
					else if (v != null && f.IsPublic && f.FieldType.IsDefined(typeof(SerializableAttribute), false) && !f.FieldType.IsValueType && f.FieldType.Assembly == target.GetType().Assembly)
						BlankFields(v, depth + 1);
				}
		}
		public static Texture2D Texture(string name, int width = 128, int height = 128) { Texture2D t = new Texture2D(width, height); t.name = name; return t; }
		public static Sprite Sprite(string name, float widthUnits = 1f, float heightUnits = 1f)
		{
			Sprite s = UnityEngine.Sprite.Create(Texture(name), new Rect(0, 0, widthUnits * 100f, heightUnits * 100f), new Vector2(0.5f, 0.5f), 100f);
			s.name = name;
			return s;
		}
		public static AudioClip Sound(string name, float length = 1f) { AudioClip c = new AudioClip(); c.name = name; c.length = length; return c; }
		public static AnimationClip Clip(string name, float length = 1f, WrapMode wrap = WrapMode.Default)
		{
			AnimationClip c = new AnimationClip(); c.name = name; c.length = length; c.wrapMode = wrap; return c;
		}
		public static AnimationClip EndsAt(this AnimationClip c, Vector3? localPosition = null, Vector3? localScale = null, Vector3? localEuler = null)
		{
			c.endLocalPosition = localPosition; c.endLocalScale = localScale; c.endLocalEuler = localEuler; return c;
		}
		// The object's local position at this time of the clip (keys in time order), as a curve would.
		public static AnimationClip Key(this AnimationClip c, float time, Vector3 localPosition)
		{
			c.positionKeys.Add(new KeyValuePair<float, Vector3>(time, localPosition)); return c;
		}
		public static AnimationClip Event(this AnimationClip c, float time, string function, string stringParameter = null)
		{
			c.AddEvent(new AnimationEvent { time = time, functionName = function, stringParameter = stringParameter }); return c;
		}
		public static Animation Clips(this Animation a, params AnimationClip[] clips)
		{
			foreach (AnimationClip c in clips) a.AddClip(c, c.name);
			return a;
		}
		public static RuntimeAnimatorController Controller(string name, params object[] keyThenClip)
		{
			RuntimeAnimatorController r = new RuntimeAnimatorController(); r.name = name;
			for (int i = 0; i + 1 < keyThenClip.Length; i += 2) r.states[(string)keyThenClip[i]] = (AnimationClip)keyThenClip[i + 1];
			return r;
		}
		public static string AnimatorState(Animator a) { return a.CurrentState; }

		// Every live object with this name, active or not.
		public static List<GameObject> FindAll(string name) { return World.objects.FindAll(o => !o.destroyed && o.name == name); }
		public static GameObject FindAny(string name) { return World.objects.Find(o => !o.destroyed && o.name == name); }
		public static List<GameObject> Objects { get { return World.objects.FindAll(o => !o.destroyed); } }
	}
}
