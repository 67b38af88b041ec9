// Stand-in for the Unity engine's runtime: the live objects, the frame loop (Start, FixedUpdate,
// mouse messages, Update, coroutines, Invoke, LateUpdate, OnGUI, deferred Destroy, level loads),
// message dispatch by name, Instantiate and the serializer's defaults.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class World
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Component> engineComponents = new List<Component>();
		internal static int building, prefabBuilding;
		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static List<string> sceneOrder = new List<string>();
		internal static string pendingLevel;
		internal static bool inFrame;
		static List<Object> pendingDestroy = new List<Object>();
		static List<KeyValuePair<Object, float>> delayedDestroy = new List<KeyValuePair<Object, float>>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<InvokeEntry> invokes = new List<InvokeEntry>();
		static float fixedAccum;

		class InvokeEntry { public MonoBehaviour mb; public string name; public float time, repeat; }

		internal static void Reset()
		{
			objects = new List<GameObject>();
			behaviours = new List<MonoBehaviour>();
			engineComponents = new List<Component>();
			building = prefabBuilding = 0;
			scenes = new Dictionary<string, Action>();
			sceneOrder = new List<string>();
			pendingLevel = null;
			inFrame = false;
			pendingDestroy = new List<Object>();
			delayedDestroy = new List<KeyValuePair<Object, float>>();
			coroutines = new List<Coroutine>();
			invokes = new List<InvokeEntry>();
			fixedAccum = 0;
		}

		// ---- message dispatch ----

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		internal static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			lock (methodCache)
			{
				if (!methodCache.TryGetValue(type, out byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo>();
				MethodInfo found;
				if (byName.TryGetValue(name, out found)) return found;
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) { found = m; break; }
					if (found != null) break;
				}
				byName[name] = found;
				return found;
			}
		}

		// Calls a message method by name (any visibility); an IEnumerator result runs as a coroutine.
		internal static bool CallMessage(Component c, string name, object arg, bool passArg)
		{
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 1 ? new[] { passArg ? arg : null } : null;
			object r = Invoke(c, m, args);
			if (r is IEnumerator && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, (IEnumerator)r, null);
			return true;
		}

		internal static object Invoke(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
			catch (ArgumentException ex) { Debug.LogException(ex); }
			return null;
		}

		internal static IEnumerator CallForEnumerator(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null) { Debug.LogError("Coroutine '" + name + "' couldn't be started!"); return null; }
			return Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { arg } : null) as IEnumerator;
		}

		static readonly Dictionary<string, Type> scriptTypes = new Dictionary<string, Type>();
		internal static Type FindScriptType(string name)
		{
			Type t;
			if (scriptTypes.TryGetValue(name, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
				t = types.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
				if (t != null) break;
			}
			scriptTypes[name] = t;
			return t;
		}

		// ---- components and lifecycle ----

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == typeof(Transform)) return go.tr;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = go;
			go.components.Add(c);
			if (building > 0 || prefabBuilding > 0) Serializer.FillDefaults(c);
			if (go.live)
			{
				Register(c);
				if (building == 0 && go.activeInHierarchy) Activate(c);
			}
			return c;
		}

		internal static void Register(Component c)
		{
			if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
			else if (!(c is Transform)) engineComponents.Add(c);
		}

		// Awake (once) and OnEnable for a component whose object is active.
		internal static void Activate(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) { c.OnEngineEnable(true); return; }
			if (!mb.awoken) { mb.awoken = true; CallMessage(mb, "Awake", null, false); }
			if (mb.enabledValue && !mb.enabledCalled && !mb.destroyed && mb.go.activeInHierarchy)
			{
				mb.enabledCalled = true;
				CallMessage(mb, "OnEnable", null, false);
			}
		}

		static void Deactivate(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) { c.OnEngineEnable(false); return; }
			if (mb.enabledCalled) { mb.enabledCalled = false; CallMessage(mb, "OnDisable", null, false); }
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go.selfActive == value) return;
			bool was = go.activeInHierarchy;
			go.selfActive = value;
			bool now = go.activeInHierarchy;
			if (!go.live || was == now) return;
			foreach (Transform t in go.tr.AllInHierarchy())
			{
				if (t != go.tr && !t.go.selfActive) continue;
				if (t.go.activeInHierarchy != now) continue;
				foreach (Component c in t.go.components.ToArray())
				{
					if (c is Transform) continue;
					if (now) Activate(c);
					else
					{
						Deactivate(c);
						if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, null, null);
					}
				}
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!b.go.live || !b.go.activeInHierarchy) return;
			if (b.enabledValue) Activate(b); else Deactivate(b);
		}

		// ---- destroy ----

		internal static void Destroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			if (t <= 0f) { if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj); }
			else delayedDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
			// Outside a frame, an immediate Destroy runs at once, unlike Unity, which always waits
			// until the end of the current frame's Update loop.
			if (!inFrame && t <= 0f) FlushDestroy();
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				List<Transform> all = go.tr.AllInHierarchy();
				foreach (Transform t in all)
					foreach (Component c in t.go.components.ToArray()) DestroyComponent(c, false);
				foreach (Transform t in all) { t.go.destroyed = true; t.destroyed = true; }
				if (go.tr.par != null) go.tr.par.children.Remove(go.tr);
				objects.RemoveAll(o => o.destroyed);
				return;
			}
			Component comp = obj as Component;
			if (comp != null)
			{
				if (comp is Transform) { Debug.LogError("Destroying the transform component is not allowed"); return; }
				DestroyComponent(comp, true);
				return;
			}
			// Any other object, such as a material or texture, is only marked destroyed, unlike
			// Unity, which also frees the asset.
			obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool remove)
		{
			if (c.destroyed) return;
			if (c is Transform) return;
			MonoBehaviour mb = c as MonoBehaviour;
			if (c.go.live)
			{
				if (c.go.activeInHierarchy) Deactivate(c);
				if (mb != null && mb.awoken) CallMessage(mb, "OnDestroy", null, false);
			}
			c.destroyed = true;
			if (remove) c.go.components.Remove(c);
		}

		static void FlushDestroy()
		{
			while (pendingDestroy.Count > 0)
			{
				Object[] batch = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (Object o in batch) DestroyNow(o);
			}
		}

		// ---- find ----

		internal static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject o in objects)
				{
					if (o.destroyed || o.tr.par != null || o.name != parts[0]) continue;
					Transform t = parts.Length > 1 ? o.tr.Find(parts[1]) : o.tr;
					if (t != null && t.go.activeInHierarchy) return t.go;
				}
				return null;
			}
			foreach (GameObject o in objects)
				if (!o.destroyed && o.name == name && o.activeInHierarchy) return o;
			return null;
		}

		internal static List<Object> FindObjectsOfType(Type type)
		{
			List<Object> r = new List<Object>();
			foreach (GameObject o in objects)
			{
				if (o.destroyed || !o.activeInHierarchy) continue;
				if (type.IsInstanceOfType(o)) { r.Add(o); continue; }
				foreach (Component c in o.components) if (type.IsInstanceOfType(c) && !c.destroyed) r.Add(c);
			}
			return r;
		}

		// ---- instantiate ----

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (ReferenceEquals(original, null) || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject ?? (original is Component ? ((Component)original).go : null);
			if (srcGo == null)
			{
				Object copy = (Object)Serializer.CloneAsset(original);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Serializer.CloneHierarchy(srcGo, map);
			clone.name = srcGo.name + "(Clone)";
			if (position.HasValue) clone.tr.position = position.Value;
			if (rotation.HasValue) clone.tr.rotation = rotation.Value;
			if (clone.live)
				foreach (Transform t in clone.tr.AllInHierarchy())
					if (t.go.activeInHierarchy)
						foreach (Component c in t.go.components.ToArray()) if (!(c is Transform) && !c.destroyed) Activate(c);
			return original is GameObject ? clone : map[original];
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
		{
			Coroutine co = new Coroutine { owner = mb, routine = routine, methodName = methodName };
			if (routine == null) { co.done = true; return co; }
			if (!mb.go.activeInHierarchy)
			{
				Debug.LogWarning("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				co.done = true;
				return co;
			}
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				if (co.stack.Count == 0) { co.done = true; break; }
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex) { Debug.LogException(ex); co.done = true; break; }
				if (!more) { co.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				co.waitingOn = y;
				co.yieldFrame = Time.frameCount;
				if (y is WaitForSeconds) co.resumeTime = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object w = co.waitingOn;
			if (w is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (w is WWW) return ((WWW)w).isDone;
			if (w is Coroutine) return ((Coroutine)w).done && Time.frameCount > co.yieldFrame;
			if (Time.frameCount <= co.yieldFrame) return false;
			if (w is WaitForSeconds) return Time.time >= co.resumeTime;
			return true;
		}

		static void StepCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				if (Ready(co, endOfFrame)) Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void StopCoroutines(MonoBehaviour mb, string methodName, IEnumerator routine)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == mb && (methodName == null || co.methodName == methodName) && (routine == null || co.routine == routine))
					co.done = true;
		}

		// ---- invoke ----

		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float repeat)
		{
			invokes.Add(new InvokeEntry { mb = mb, name = name, time = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour mb, string name)
		{
			invokes.RemoveAll(e => e.mb == mb && (name == null || e.name == name));
		}
		internal static bool IsInvoking(MonoBehaviour mb, string name)
		{
			return invokes.Exists(e => e.mb == mb && (name == null || e.name == name));
		}
		static void StepInvokes()
		{
			foreach (InvokeEntry e in invokes.ToArray())
			{
				if (!invokes.Contains(e)) continue;
				if (e.mb.destroyed) { invokes.Remove(e); continue; }
				if (Time.time < e.time) continue;
				if (e.repeat < 0) invokes.Remove(e); else e.time += Math.Max(e.repeat, 0.0001f);
				if (!CallMessage(e.mb, e.name, null, false))
					Debug.LogError("Trying to Invoke method: " + e.mb.GetType().Name + "." + e.name + " couldn't be called.");
			}
		}

		// ---- levels ----

		internal static void LoadLevel(string name)
		{
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pendingLevel = name;
			// Outside a frame, the level loads at once, unlike Unity, which loads it after the
			// current frame.
			if (!inFrame) DoLoadLevel();
		}

		static void DoLoadLevel()
		{
			string name = pendingLevel;
			pendingLevel = null;
			FlushDestroy();
			foreach (GameObject o in objects.ToArray())
				if (!o.destroyed && o.tr.par == null && !o.dontDestroy) DestroyNow(o);
			delayedDestroy.RemoveAll(kv => kv.Key.destroyed);
			Application.loadedLevelName = name;
			Application.loadedLevel = sceneOrder.IndexOf(name);
			Time.levelLoadTime = Time.time;
			EngineHost.Host.Emit("scene", name);
			int mark = objects.Count;
			building++;
			try { scenes[name](); }
			finally { building--; }
			List<GameObject> built = objects.GetRange(mark, objects.Count - mark);
			foreach (GameObject o in built)
				if (!o.destroyed && o.activeInHierarchy)
					foreach (Component c in o.components.ToArray()) if (!(c is Transform) && !c.destroyed) Activate(c);
		}

		// ---- the frame ----

		internal static void Frame()
		{
			inFrame = true;
			try
			{
				Time.BeginFrame();
				Input.BeginFrame();
				RunStarts();
				fixedAccum += Time.deltaTime;
				while (fixedAccum >= Time.fixedDeltaTime - 1e-6f && Time.fixedDeltaTime > 0)
				{
					fixedAccum -= Time.fixedDeltaTime;
					CallAll("FixedUpdate");
					Physics2D.Step(Time.fixedDeltaTime);
				}
				Input.DispatchMouseEvents();
				CallAll("Update");
				StepCoroutines(false);
				StepInvokes();
				CallAll("LateUpdate");
				foreach (Component c in engineComponents.ToArray())
					if (!c.destroyed && c.go.activeInHierarchy) c.EngineTick(Time.deltaTime);
				GUI.RunOnGUI(behaviours);
				StepCoroutines(true);
				foreach (KeyValuePair<Object, float> kv in delayedDestroy.ToArray())
					if (Time.time >= kv.Value) { delayedDestroy.Remove(kv); Destroy(kv.Key, 0f); }
				FlushDestroy();
				behaviours.RemoveAll(b => b.destroyed);
				engineComponents.RemoveAll(c => c.destroyed);
				if (pendingLevel != null) DoLoadLevel();
				Input.EndFrame();
			}
			finally { inFrame = false; }
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				bool any = false;
				foreach (MonoBehaviour b in behaviours.ToArray())
				{
					if (b.started || b.destroyed || !b.enabledValue || !b.awoken || !b.go.activeInHierarchy) continue;
					b.started = true;
					any = true;
					CallMessage(b, "Start", null, false);
				}
				if (!any) break;
			}
		}

		internal static void CallAll(string name)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.destroyed || !b.started || !b.enabledValue || !b.go.activeInHierarchy) continue;
				MethodInfo m = FindMethod(b.GetType(), name);
				if (m != null) Invoke(b, m, null);
			}
		}
	}
}
