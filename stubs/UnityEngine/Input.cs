// Stand-in for the Unity engine's input: mouse, one touch, keys, axes and acceleration, as the host
// injects them frame by frame. A pointer from the host is a touch that is also the mouse, as Unity
// reports a finger on a tablet. OnMouseDown/Drag/Up/Over go to the topmost collider under the pointer.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public float deltaTime { get; internal set; }
		public int tapCount { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Mouse0 = 323 }

	public static class Input
	{
		internal enum Pointer { None, Down, Move, Up }
		static Pointer pending;
		static Vector2 pendingPos;
		static bool pendingTouch;
		static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();

		static Vector3 mouse;
		static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		static bool touching, touchHeld;
		static Touch[] touchList = new Touch[0];
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Vector3 accel = new Vector3(0, 0, -1);
		static GameObject pressTarget, hoverTarget;

		internal static void Reset()
		{
			pending = Pointer.None;
			pendingKeys.Clear();
			mouse = Vector3.zero;
			for (int i = 0; i < 3; i++) held[i] = down[i] = up[i] = false;
			touching = touchHeld = false;
			touchList = new Touch[0];
			keysDown.Clear();
			axes.Clear();
			accel = new Vector3(0, 0, -1);
			pressTarget = hoverTarget = null;
		}

		internal static void QueuePointer(Pointer p, Vector2 pos, bool touch)
		{
			pending = p;
			pendingPos = pos;
			pendingTouch = touch;
		}
		internal static void QueueKey(KeyCode k) { pendingKeys.Add(k); }
		internal static bool Held { get { return held[0]; } }
		internal static Vector2 PointerPosition { get { return mouse; } }

		internal static void BeginFrame()
		{
			for (int i = 0; i < 3; i++) down[i] = up[i] = false;
			keysDown.Clear();
			keysDown.UnionWith(pendingKeys);
			pendingKeys.Clear();
			Vector2 prev = mouse;
			Touch t = new Touch { fingerId = 0, deltaTime = Time.unscaledDeltaTime, tapCount = 1 };
			switch (pending)
			{
				case Pointer.Down:
					held[0] = down[0] = true;
					mouse = pendingPos;
					touchHeld = pendingTouch;
					t.phase = TouchPhase.Began;
					break;
				case Pointer.Move:
					mouse = pendingPos;
					t.phase = TouchPhase.Moved;
					break;
				case Pointer.Up:
					held[0] = false;
					up[0] = true;
					t.phase = TouchPhase.Ended;
					break;
				default:
					t.phase = TouchPhase.Stationary;
					break;
			}
			t.position = mouse;
			t.deltaPosition = (Vector2)mouse - prev;
			touching = touchHeld && (held[0] || up[0]);
			if (pending == Pointer.Up) touchHeld = false;
			touchList = touching ? new[] { t } : new Touch[0];
			pending = Pointer.None;
		}

		internal static void EndFrame() { }

		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButton(int button) { return button < 3 && held[button]; }
		public static bool GetMouseButtonDown(int button) { return button < 3 && down[button]; }
		public static bool GetMouseButtonUp(int button) { return button < 3 && up[button]; }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool multiTouchEnabled { get; set; }
		public static Vector3 acceleration { get { return accel; } }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyDown(string name) { return name == "escape" && keysDown.Contains(KeyCode.Escape); }
		public static bool GetKey(KeyCode key) { return keysDown.Contains(key); }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
		public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }

		// OnMouseDown on the press, OnMouseDrag while held, OnMouseUp on release (to the pressed object),
		// OnMouseOver every frame the pointer is over an object; all to the topmost collider.
		internal static void DispatchMouseEvents()
		{
			Camera cam = Camera.main;
			GameObject hit = cam == null ? null : Physics2D.PickObject(cam, mouse);
			if (down[0])
			{
				pressTarget = hit;
				Send(hit, "OnMouseDown");
			}
			else if (held[0] && pressTarget) Send(pressTarget, "OnMouseDrag");
			if (up[0])
			{
				if (pressTarget)
				{
					Send(pressTarget, "OnMouseUp");
					if (hit == pressTarget) Send(hit, "OnMouseUpAsButton");
				}
				pressTarget = null;
			}
			if (hit != hoverTarget)
			{
				if (hoverTarget) Send(hoverTarget, "OnMouseExit");
				hoverTarget = hit;
				if (hit) Send(hit, "OnMouseEnter");
			}
			if (hit) Send(hit, "OnMouseOver");
		}

		static void Send(GameObject go, string message)
		{
			if (!go || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed && mb.enabledValue && mb.started) World.CallMessage(mb, message, null, false);
			}
		}
	}
}
