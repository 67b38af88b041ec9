// Stand-in for the Unity engine's cameras and rendering state: Camera projection (orthographic and
// perspective), renderers, sprites, textures, materials, fonts, TextMesh and GUIText. Nothing is drawn:
// the state is kept for the scripts and the host. Art is a blank placeholder.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		internal int w = 128, h = 128;
		public virtual int width { get { return w; } set { w = value; } }
		public virtual int height { get { return h; } set { h = value; } }
		public TextureWrapMode wrapMode { get; set; }
		public FilterMode filterMode { get; set; }
	}
	public enum TextureWrapMode { Repeat, Clamp }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { w = width; h = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		/// <summary>
		/// SetPixel and Apply do nothing in this stub, and GetPixel always gives white, unlike
		/// Unity, where the texture stores the pixels it is given.
		/// </summary>
		public void SetPixel(int x, int y, Color c) { }
		public Color GetPixel(int x, int y) { return Color.white; }
		public void Apply() { }
		/// <summary>
		/// Any non-empty array counts as loaded here, and the size stays as it was, unlike Unity,
		/// which decodes PNG or JPG data and resizes the texture to the image.
		/// </summary>
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
	}

	public class Sprite : Object
	{
		internal Texture2D tex;
		internal Rect r = new Rect(0, 0, 100, 100);
		internal float ppu = 100f;
		public Sprite() { }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			// The pivot is ignored here, so bounds always centre on zero, unlike Unity, where the
			// pivot shifts the sprite's bounds.
			return new Sprite { tex = texture, r = rect, ppu = pixelsPerUnit, name = texture == null ? "" : texture.name };
		}
		public Texture2D texture { get { return tex; } }
		public Rect rect { get { return r; } }
		public Rect textureRect { get { return r; } }
		public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(r.width / ppu, r.height / ppu, 0.2f)); } }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
		public Shader shader;
		public Material() { }
		public Material(Material source) { if (source != null) { color = source.color; mainTexture = source.mainTexture; shader = source.shader; } }
		public Material(Shader shader) { this.shader = shader; }
		/// <summary>
		/// The property name is ignored: every name sets and reads the one main colour, unlike
		/// Unity, which keeps a value per named property.
		/// </summary>
		public void SetColor(string propertyName, Color c) { color = c; }
		public Color GetColor(string propertyName) { return color; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
	}

	public class Shader : Object
	{
		/// <summary>
		/// A new shader comes back for any name here, unlike Unity, which gives null when no shader
		/// has that name.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Font : Object { }

	public class Renderer : Behaviour
	{
		internal Material mat;
		public Material material
		{
			get { if (mat == null) mat = new Material(); return mat; }
			set { mat = value; }
		}
		/// <summary>
		/// Both properties share one material in this stub, unlike Unity, where reading material
		/// makes a copy for this renderer.
		/// </summary>
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return new[] { material }; } set { if (value != null && value.Length > 0) mat = value[0]; } }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; }
		public int sortingLayerID { get; set; }
		public bool isVisible { get { return enabled && go.activeInHierarchy; } }
		public bool castShadows { get; set; }
		public bool receiveShadows { get; set; }

		public virtual Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector3 size = LocalSize();
				return new Bounds(transform.position, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)));
			}
		}
		internal virtual Vector3 LocalSize()
		{
			TextMesh tm = GetComponent<TextMesh>();
			if (tm != null) return tm.LocalSize();
			return Vector3.one;
		}
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		internal override Vector3 LocalSize() { return sprite == null ? Vector3.zero : sprite.bounds.size; }
	}

	public class TrailRenderer : Renderer
	{
		public float time = 5f, startWidth = 1f, endWidth;
		public bool autodestruct;
	}

	public class LineRenderer : Renderer
	{
		internal List<Vector3> points = new List<Vector3>();
		public bool useWorldSpace = true;
		public void SetVertexCount(int count) { while (points.Count < count) points.Add(Vector3.zero); if (points.Count > count) points.RemoveRange(count, points.Count - count); }
		/// <summary>
		/// An index past the end grows the list here, unlike Unity, which reports an out-of-range
		/// index.
		/// </summary>
		public void SetPosition(int index, Vector3 position) { if (index >= points.Count) SetVertexCount(index + 1); points[index] = position; }
		public void SetWidth(float start, float end) { }
		public void SetColors(Color start, Color end) { }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
		public float characterSize = 1f;
		public float lineSpacing = 1f;
		public float offsetZ;
		public TextAnchor anchor;
		public TextAlignment alignment;
		public FontStyle fontStyle;
		public Font font;
		public bool richText = true;
		public float tabSize = 4f;
		internal Vector3 LocalSize()
		{
			string t = text ?? "";
			int lines = 1, longest = 0, cur = 0;
			foreach (char ch in t) { if (ch == '\n') { lines++; cur = 0; } else { cur++; longest = Math.Max(longest, cur); } }
			float em = (fontSize > 0 ? fontSize : 13) * characterSize * 0.1f;
			return new Vector3(longest * em * 0.55f, lines * em * lineSpacing, 0.01f);
		}
	}
	public enum TextAlignment { Left, Center, Right }

	public class GUIElement : Behaviour { }
	public class GUIText : GUIElement
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
		public TextAnchor anchor;
		public TextAlignment alignment;
		public Vector2 pixelOffset;
		public Font font;
		public Material material;
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1f, range = 10f;
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f, farClipPlane = 1000f;
		public float depth;
		public Color backgroundColor = Color.black;
		public Rect rect = new Rect(0, 0, 1, 1);
		public int cullingMask = -1;

		public bool isOrthoGraphic { get { return orthographic; } set { orthographic = value; } }
		public float aspect { get { return (float)pixelWidth / Math.Max(1, pixelHeight); } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		public Rect pixelRect { get { return new Rect(0, 0, pixelWidth, pixelHeight); } }

		public static Camera main
		{
			get
			{
				foreach (GameObject o in World.objects)
				{
					if (o.destroyed || o.tag != "MainCamera" || !o.activeInHierarchy) continue;
					Camera c = o.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
		public static Camera[] allCameras
		{
			get { return World.FindObjectsOfType(typeof(Camera)).ConvertAll(o => (Camera)o).FindAll(c => c.enabled).ToArray(); }
		}

		// Camera space: x right, y up, z forward (distance in front of the camera).
		Vector3 ToCamera(Vector3 world) { return Quaternion.Inverse(transform.rotation) * (world - transform.position); }
		Vector3 FromCamera(Vector3 local) { return transform.position + transform.rotation * local; }
		float HalfHeightAt(float z) { return orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 c = ToCamera(position);
			float hh = HalfHeightAt(orthographic ? 1f : Math.Max(Math.Abs(c.z), 1e-6f) * Math.Sign(c.z == 0 ? 1 : c.z));
			float hw = hh * aspect;
			return new Vector3(c.x / hw * 0.5f + 0.5f, c.y / hh * 0.5f + 0.5f, c.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float hh = HalfHeightAt(position.z), hw = hh * aspect;
			return FromCamera(new Vector3((position.x - 0.5f) * 2f * hw, (position.y - 0.5f) * 2f * hh, position.z));
		}
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));
		}
		public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z); }
		public Vector3 ViewportToScreenPoint(Vector3 position) { return new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z); }
		public Ray ScreenPointToRay(Vector3 position)
		{
			if (orthographic)
			{
				Vector3 o = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
				return new Ray(o, transform.forward);
			}
			Vector3 p = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
			return new Ray(transform.position, p - transform.position);
		}
		public Ray ViewportPointToRay(Vector3 position) { return ScreenPointToRay(ViewportToScreenPoint(position)); }
	}
}
