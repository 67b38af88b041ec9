// Stand-in for the Unity engine's immediate-mode GUI: GUI, GUILayout, GUIStyle, GUISkin, GUIContent,
// Event. Controls lay out as drawn (through GUI.matrix, groups, scroll views and windows); a press and
// release inside a Button makes it return true on the release frame (a RepeatButton also on each frame
// the press is held inside it), the front-most control taking the press; text the host types into a field (replacing its content) comes back from that TextField. Each frame keeps the list
// of what was drawn for the host.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's immediate-mode GUI by recording controls rather than rendering them.
	/// RunOnGUI calls each behaviour's OnGUI in ascending saved depth and keeps that frame's
	/// DrawnControl list for the host. Groups, areas and scroll views only shift the positions of
	/// later controls and clip nothing. Most drawing overloads ignore their style.
	/// </summary>
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextClipping { Overflow, Clip }
	public enum ImagePosition { ImageLeft, ImageAbove, ImageOnly, TextOnly }
	public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Used = 12 }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
		public int horizontal { get { return left + right; } }
		public int vertical { get { return top + bottom; } }
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
		public RectOffset border = new RectOffset(), margin = new RectOffset(), padding = new RectOffset(), overflow = new RectOffset();
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool wordWrap, richText = true, stretchWidth = true, stretchHeight;
		public TextClipping clipping;
		public ImagePosition imagePosition;
		public Vector2 contentOffset;
		public float fixedWidth, fixedHeight;

		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			if (other == null) return;
			foreach (FieldInfo f in typeof(GUIStyle).GetFields())
			{
				object v = f.GetValue(other);
				if (v is GUIStyleState) { GUIStyleState s = (GUIStyleState)v; v = new GUIStyleState { background = s.background, textColor = s.textColor }; }
				else if (v is RectOffset) { RectOffset r = (RectOffset)v; v = new RectOffset(r.left, r.right, r.top, r.bottom); }
				f.SetValue(this, v);
			}
		}
		public static GUIStyle none { get { return new GUIStyle(); } }
		public static implicit operator GUIStyle(string styleName) { return GUI.skin.GetStyle(styleName); }
		/// <summary>
		/// Width is estimated as character count times 0.55 of the font size plus horizontal
		/// padding, with size 0 taken as 13. Unity instead measures the glyphs of the style's font.
		/// For example, "OK" with no padding gives about 14.3 by 16.9.
		/// </summary>
		public Vector2 CalcSize(GUIContent content)
		{
			float fs = fontSize > 0 ? fontSize : 13;
			string t = content == null ? "" : content.text ?? "";
			return new Vector2(t.Length * fs * 0.55f + padding.horizontal, fs * 1.3f + padding.vertical);
		}
		/// <summary>
		/// The width is ignored, so text is never wrapped onto more lines here. In Unity, a
		/// word-wrapping style is wrapped to the given width.
		/// </summary>
		public float CalcHeight(GUIContent content, float width) { return CalcSize(content).y; }
	}

	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle box = new GUIStyle { name = "box" }, button = new GUIStyle { name = "button" }, label = new GUIStyle { name = "label" };
		public GUIStyle textField = new GUIStyle { name = "textfield" }, textArea = new GUIStyle { name = "textarea" }, toggle = new GUIStyle { name = "toggle" };
		public GUIStyle window = new GUIStyle { name = "window" }, scrollView = new GUIStyle { name = "scrollview" };
		public GUIStyle horizontalScrollbar = new GUIStyle { name = "horizontalscrollbar" }, verticalScrollbar = new GUIStyle { name = "verticalscrollbar" };
		public GUIStyle horizontalSlider = new GUIStyle { name = "horizontalslider" }, verticalSlider = new GUIStyle { name = "verticalslider" };
		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle s = FindStyle(styleName);
			if (s == null) { Debug.LogWarning("Unable to find style '" + styleName + "' in skin '" + name + "'"); return new GUIStyle(); }
			return s;
		}
		public GUIStyle FindStyle(string styleName)
		{
			foreach (GUIStyle s in new[] { box, button, label, textField, textArea, toggle, window, scrollView, horizontalScrollbar, verticalScrollbar, horizontalSlider, verticalSlider })
				if (s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
			foreach (GUIStyle s in customStyles)
				if (s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
			return null;
		}
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public GUIContent(GUIContent src) { text = src.text; image = src.image; tooltip = src.tooltip; }
		public static GUIContent none { get { return new GUIContent(""); } }
	}

	public class Event
	{
		public EventType type;
		public Vector2 mousePosition;
		public int button;
		public static Event current { get { return GUI.currentEvent; } }
		public void Use() { type = EventType.Used; }
	}

	public sealed class GUILayoutOption
	{
		internal float? width, height;
	}

	// One drawn control, with its rectangle on the screen (origin top-left), for the host.
	public sealed class DrawnControl
	{
		public string Kind;
		public string Text;
		public string Image;
		public Rect ScreenRect;
		public string Owner;
		public override string ToString() { return Kind + " \"" + Text + "\"" + (string.IsNullOrEmpty(Image) ? "" : " [" + Image + "]"); }
	}

	public static class GUIUtility
	{
		public static Vector2 ScreenToGUIPoint(Vector2 screenPoint) { return GUI.ToGui(screenPoint); }
		public static Vector2 GUIToScreenPoint(Vector2 guiPoint) { return GUI.ToScreen(guiPoint); }
		/// <summary>
		/// Nothing in this stub sets these, so they keep whatever was last assigned (0 at start).
		/// In Unity, pressing a control makes it the hot control.
		/// </summary>
		public static int hotControl { get; set; }
		public static int keyboardControl { get; set; }
	}

	public class GUI
	{
		static GUISkin defaultSkin, currentSkin;
		internal static Event currentEvent = new Event();
		internal static List<DrawnControl> drawn = new List<DrawnControl>(), lastDrawn = new List<DrawnControl>();
		static readonly List<Vector2> offsets = new List<Vector2>();
		static MonoBehaviour owner;
		static int controlIndex, fieldIndex, depthAtFirstControl;
		static bool drewAny, claimed, inWindow, pressOnWindow;
		static int hotOwner = -1, hotIndex = -1;
		internal static int focusedField = -1;
		internal static readonly Dictionary<int, string> typed = new Dictionary<int, string>();
		static readonly Dictionary<MonoBehaviour, int> depths = new Dictionary<MonoBehaviour, int>();
		static Vector2 downAt, upAt;
		static bool isDown, isUp;

		public static Matrix4x4 matrix { get; set; }
		public static Color color { get; set; }
		public static Color backgroundColor { get; set; }
		public static Color contentColor { get; set; }
		public static int depth { get; set; }
		public static bool enabled { get; set; }
		public static bool changed { get; set; }
		public static GUISkin skin
		{
			get { return currentSkin ?? DefaultSkin; }
			set { currentSkin = value; }
		}
		static GUISkin DefaultSkin { get { if (defaultSkin == null) { defaultSkin = new GUISkin(); defaultSkin.name = "GameSkin"; } return defaultSkin; } }

		internal static void Reset()
		{
			defaultSkin = currentSkin = null;
			drawn = new List<DrawnControl>();
			lastDrawn = new List<DrawnControl>();
			hotOwner = hotIndex = focusedField = -1;
			typed.Clear();
			depths.Clear();
		}

		internal static void RunOnGUI(List<MonoBehaviour> behaviours)
		{
			drawn = new List<DrawnControl>();
			Vector2 m = Input.PointerPosition;
			Vector2 guiPointer = new Vector2(m.x, Screen.height - m.y);
			isDown = Input.GetMouseButtonDown(0);
			isUp = Input.GetMouseButtonUp(0);
			if (isDown) downAt = guiPointer;
			if (isUp) upAt = guiPointer;
			// Windows lie above the other controls: a press on one goes to the window's controls only.
			pressOnWindow = isDown && lastDrawn.Exists(c => c.Kind == "window" && c.ScreenRect.Contains(downAt));
			List<MonoBehaviour> list = behaviours.FindAll(b => !b.destroyed && b.started && b.enabledValue && b.go.activeInHierarchy && World.FindMethod(b.GetType(), "OnGUI") != null);
			List<KeyValuePair<int, MonoBehaviour>> ordered = new List<KeyValuePair<int, MonoBehaviour>>();
			foreach (MonoBehaviour b in list) { int d; depths.TryGetValue(b, out d); ordered.Add(new KeyValuePair<int, MonoBehaviour>(d, b)); }
			ordered.Sort((a, b) => a.Key.CompareTo(b.Key));
			RunPass(ordered, guiPointer);
			// As Unity does, a frame with a mouse event repaints after handling it: what a click changed shows in this frame.
			if (isDown || isUp)
			{
				bool up = isUp;
				isDown = isUp = false;
				drawn = new List<DrawnControl>();
				RunPass(ordered, guiPointer);
				isUp = up;
			}
			owner = null;
			currentSkin = null;
			if (isUp) hotOwner = hotIndex = -1;
			lastDrawn = drawn;
		}

		static void RunPass(List<KeyValuePair<int, MonoBehaviour>> ordered, Vector2 guiPointer)
		{
			claimed = false;
			fieldIndex = 0;
			foreach (KeyValuePair<int, MonoBehaviour> kv in ordered)
			{
				MonoBehaviour b = kv.Value;
				if (b.destroyed || !b.go.activeInHierarchy || !b.enabledValue) continue;
				owner = b;
				controlIndex = 0;
				drewAny = false;
				matrix = Matrix4x4.identity;
				color = backgroundColor = contentColor = Color.white;
				depth = 0;
				enabled = true;
				changed = false;
				currentSkin = null;
				offsets.Clear();
				GUILayout.Clear();
				currentEvent = new Event { type = isDown ? EventType.MouseDown : isUp ? EventType.MouseUp : EventType.Repaint, mousePosition = guiPointer };
				World.CallMessage(b, "OnGUI", null, false);
				depths[b] = drewAny ? depthAtFirstControl : depth;
			}
		}

		static Vector2 Offset { get { return offsets.Count == 0 ? Vector2.zero : offsets[offsets.Count - 1]; } }

		internal static Vector2 ToGui(Vector2 screenPoint)
		{
			Vector3 p = matrix.inverse.MultiplyPoint3x4(new Vector3(screenPoint.x, screenPoint.y, 0));
			return new Vector2(p.x, p.y) - Offset;
		}
		internal static Vector2 ToScreen(Vector2 guiPoint)
		{
			Vector3 p = matrix.MultiplyPoint3x4(new Vector3(guiPoint.x + Offset.x, guiPoint.y + Offset.y, 0));
			return new Vector2(p.x, p.y);
		}
		static Rect ScreenRect(Rect r)
		{
			Vector2 a = ToScreen(new Vector2(r.xMin, r.yMin)), b = ToScreen(new Vector2(r.xMax, r.yMax));
			return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
		}

		static Rect Record(string kind, Rect r, string text, Texture image)
		{
			if (!drewAny) { drewAny = true; depthAtFirstControl = depth; }
			Rect sr = ScreenRect(r);
			drawn.Add(new DrawnControl { Kind = kind, Text = text ?? "", Image = image == null ? "" : image.name, ScreenRect = sr, Owner = owner == null ? "" : owner.GetType().Name });
			return sr;
		}

		// True on the frame a press that began inside this control is released inside it.
		static bool Clickable(Rect sr, out bool pressed)
		{
			int id = controlIndex++;
			int who = owner == null ? 0 : owner.GetInstanceID();
			pressed = false;
			if (!enabled) return false;
			if (isDown && !claimed && sr.Contains(downAt) && (inWindow || !pressOnWindow)) { claimed = true; hotOwner = who; hotIndex = id; pressed = true; }
			return isUp && hotOwner == who && hotIndex == id && sr.Contains(upAt);
		}

		public static void Label(Rect position, string text) { Record("label", position, text, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("label", position, text, null); }
		public static void Label(Rect position, Texture image) { Record("label", position, "", image); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Record("label", position, "", image); }
		public static void Label(Rect position, GUIContent content) { Record("label", position, content.text, content.image); }
		public static void Label(Rect position, GUIContent content, GUIStyle style) { Record("label", position, content.text, content.image); }
		public static void Box(Rect position, string text) { Record("box", position, text, null); }
		public static void Box(Rect position, string text, GUIStyle style) { Record("box", position, text, null); }
		public static void Box(Rect position, GUIContent content) { Record("box", position, content.text, content.image); }
		public static void Box(Rect position, GUIContent content, GUIStyle style) { Record("box", position, content.text, content.image); }
		public static void Box(Rect position, Texture image) { Record("box", position, "", image); }

		public static bool Button(Rect position, string text) { return Button(position, new GUIContent(text), skin.button); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, new GUIContent(text), style); }
		public static bool Button(Rect position, Texture image) { return Button(position, new GUIContent(image), skin.button); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, new GUIContent(image), style); }
		public static bool Button(Rect position, GUIContent content) { return Button(position, content, skin.button); }
		public static bool Button(Rect position, GUIContent content, GUIStyle style)
		{
			// A button without a picture of its own shows its style's background, which names it for the host.
			Rect sr = Record("button", position, content.text, content.image ?? (style == null ? null : style.normal.background));
			bool pressed;
			return Clickable(sr, out pressed);
		}
		// As a Button, and also true on each frame (from the press's own) that a press begun inside it is held inside it.
		public static bool RepeatButton(Rect position, string text, GUIStyle style) { return RepeatButton(position, new GUIContent(text), style); }
		public static bool RepeatButton(Rect position, GUIContent content, GUIStyle style)
		{
			int id = controlIndex, who = owner == null ? 0 : owner.GetInstanceID();
			if (Button(position, content, style)) return true;
			return enabled && !isDown && Input.GetMouseButton(0) && hotOwner == who && hotIndex == id && ScreenRect(position).Contains(currentEvent.mousePosition);
		}

		public static string TextField(Rect position, string text) { return Field(position, text, null); }
		public static string TextField(Rect position, string text, GUIStyle style) { return Field(position, text, null); }
		public static string TextField(Rect position, string text, int maxLength) { return Field(position, text, null, maxLength); }
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) { return Field(position, text, null, maxLength); }
		public static string PasswordField(Rect position, string password, char maskChar) { return Field(position, password, maskChar); }
		public static string PasswordField(Rect position, string password, char maskChar, GUIStyle style) { return Field(position, password, maskChar); }
		public static string PasswordField(Rect position, string password, char maskChar, int maxLength) { return Field(position, password, maskChar, maxLength); }
		public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style) { return Field(position, password, maskChar, maxLength); }

		static string Field(Rect position, string text, char? mask, int maxLength = -1)
		{
			int field = fieldIndex++;
			text = text ?? "";
			string add;
			if (typed.TryGetValue(field, out add))
			{
				typed.Remove(field);
				text = add ?? "";
				if (maxLength > 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
				changed = true;
			}
			Rect sr = Record(mask.HasValue ? "password" : "textfield", position, mask.HasValue ? new string(mask.Value, text.Length) : text, null);
			bool pressed;
			Clickable(sr, out pressed);
			if (pressed) focusedField = field;
			return text;
		}

		public static void DrawTexture(Rect position, Texture image) { Record("texture", position, "", image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Record("texture", position, "", image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { Record("texture", position, "", image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { Record("texture", position, "", image); }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { Record("texture", position, "", image); }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend) { Record("texture", position, "", image); }

		public static void BeginGroup(Rect position) { offsets.Add(Offset + position.position); }
		public static void BeginGroup(Rect position, GUIStyle style) { BeginGroup(position); }
		public static void BeginGroup(Rect position, string text, GUIStyle style) { Record("box", position, text, null); BeginGroup(position); }
		public static void EndGroup() { if (offsets.Count > 0) offsets.RemoveAt(offsets.Count - 1); }
		/// <summary>
		/// No scrollbars are drawn, and the given position comes back unchanged, so content is
		/// shifted by it but never scrolled or clipped. Unity returns the position after the user
		/// scrolls.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			offsets.Add(Offset + position.position - scrollPosition);
			return scrollPosition;
		}
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical) { return BeginScrollView(position, scrollPosition, viewRect); }
		public static void EndScrollView() { EndGroup(); }
		public static void EndScrollView(bool handleScrollWheel) { EndGroup(); }

		public delegate void WindowFunction(int id);
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return Window(id, clientRect, func, new GUIContent(text), skin.window); }
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) { return Window(id, clientRect, func, new GUIContent(text), style); }
		/// <summary>
		/// The window function runs at once, inside this call, and the rectangle comes back as
		/// given. In Unity, the returned rectangle follows any drag.
		/// </summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent content, GUIStyle style)
		{
			Record("window", clientRect, content.text, content.image);
			offsets.Add(Offset + clientRect.position);
			inWindow = true;
			try { func(id); }
			finally { EndGroup(); inWindow = false; }
			return clientRect;
		}
		/// <summary>
		/// Does nothing here, so windows never move. In Unity it lets the user drag the window.
		/// </summary>
		public static void DragWindow() { }
		public static void DragWindow(Rect position) { }
	}

	public static class GUILayout
	{
		class Area { public Rect rect; public float x, y; public readonly Stack<bool> horizontal = new Stack<bool>(); public float rowHeight; }
		static readonly Stack<Area> areas = new Stack<Area>();

		internal static void Clear() { areas.Clear(); }

		public static GUILayoutOption Width(float w) { return new GUILayoutOption { width = w }; }
		public static GUILayoutOption Height(float h) { return new GUILayoutOption { height = h }; }
		/// <summary>
		/// The expand flag is ignored and the option has no effect here. In Unity it lets the
		/// control stretch or keep its size.
		/// </summary>
		public static GUILayoutOption ExpandWidth(bool expand) { return new GUILayoutOption(); }
		public static GUILayoutOption ExpandHeight(bool expand) { return new GUILayoutOption(); }

		public static void BeginArea(Rect screenRect)
		{
			GUI.BeginGroup(screenRect);
			areas.Push(new Area { rect = screenRect });
		}
		public static void BeginArea(Rect screenRect, GUIStyle style) { BeginArea(screenRect); }
		public static void EndArea()
		{
			if (areas.Count > 0) areas.Pop();
			GUI.EndGroup();
		}
		public static void BeginHorizontal(params GUILayoutOption[] options) { Current.horizontal.Push(true); }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { BeginHorizontal(options); }
		public static void EndHorizontal() { EndGroupLayout(); }
		public static void BeginVertical(params GUILayoutOption[] options) { Current.horizontal.Push(false); }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { BeginVertical(options); }
		public static void EndVertical() { EndGroupLayout(); }
		public static void Space(float pixels) { Advance(pixels, pixels); }
		/// <summary>
		/// Takes no room here. In Unity it fills the space left over in the current row or column.
		/// </summary>
		public static void FlexibleSpace() { }

		static void EndGroupLayout()
		{
			Area a = Current;
			if (a.horizontal.Count > 0 && a.horizontal.Pop()) { a.x = 0; a.y += a.rowHeight; a.rowHeight = 0; }
		}

		static Area Current
		{
			get
			{
				if (areas.Count == 0) areas.Push(new Area { rect = new Rect(0, 0, Screen.width, Screen.height) });
				return areas.Peek();
			}
		}
		static bool Horizontal { get { Area a = Current; return a.horizontal.Count > 0 && a.horizontal.Peek(); } }

		static Rect Next(GUIStyle style, GUIContent content, GUILayoutOption[] options)
		{
			Area a = Current;
			Vector2 size = style.CalcSize(content);
			float w = Horizontal ? size.x : a.rect.width, h = size.y;
			foreach (GUILayoutOption o in options) { if (o.width.HasValue) w = o.width.Value; if (o.height.HasValue) h = o.height.Value; }
			w += style.margin.horizontal;
			h += style.margin.vertical;
			Rect r = new Rect(a.x + style.margin.left, a.y + style.margin.top, w - style.margin.horizontal, h - style.margin.vertical);
			Advance(w, h);
			return r;
		}
		static void Advance(float w, float h)
		{
			Area a = Current;
			if (Horizontal) { a.x += w; a.rowHeight = Math.Max(a.rowHeight, h); }
			else a.y += h;
		}

		public static bool Button(string text, params GUILayoutOption[] options) { return Button(new GUIContent(text), GUI.skin.button, options); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return Button(new GUIContent(text), style, options); }
		public static bool Button(Texture image, GUIStyle style, params GUILayoutOption[] options) { return Button(new GUIContent(image), style, options); }
		public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options)
		{
			return GUI.Button(Next(style, content, options), content, style);
		}
		public static void Label(string text, params GUILayoutOption[] options) { Label(text, GUI.skin.label, options); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			GUIContent c = new GUIContent(text);
			GUI.Label(Next(style, c, options), c, style);
		}
		public static void Label(Texture image, params GUILayoutOption[] options)
		{
			GUIContent c = new GUIContent(image);
			GUI.Label(Next(GUI.skin.label, c, options), c);
		}
		public static void Box(string text, params GUILayoutOption[] options)
		{
			GUIContent c = new GUIContent(text);
			GUI.Box(Next(GUI.skin.box, c, options), c);
		}
	}
}
