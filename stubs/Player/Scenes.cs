// What the scenes and prefabs would hold, for the Player: each scene the scripts load and each prefab
// or resource they ask for, with just the objects, components and inspector values the scripts read.
// Art and sound are blank placeholders. No game logic lives here.
using System;
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		public static void RegisterAll()
		{
			General();
			Login();
			MainMenu();
			GameFrame();
			Matematicas1();
			Matematicas2();
			Matematicas3();
			Matematicas4();
			Matematicas5();
			Matematicas6();
			Lengua1();
			Lengua2();
			Lengua3();
			Lengua4();
			Lengua5();
			Lengua6();
			Ingles1();
			Ingles2();
			Ingles3();
			Ingles4();
			Ingles5();
			Ingles6();
		}

		// ---- helpers for building scene and prefab objects ----

		public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = null)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.parent = parent.transform;
			go.transform.localPosition = new Vector3(x, y, z);
			if (tag != null) go.tag = tag;
			return go;
		}

		// A component with blank art in its empty art fields, then the given inspector values.
		public static T Add<T>(GameObject go, Action<T> set = null) where T : Component
		{
			T c = Host.Blank(go.AddComponent<T>());
			if (set != null) set(c);
			return c;
		}

		public static Camera MainCamera(float x = 0, float y = 0, float z = -10, float size = 5f, bool orthographic = true)
		{
			GameObject go = Obj("Main Camera", null, x, y, z, "MainCamera");
			go.AddComponent<AudioListener>();
			return Add<Camera>(go, c => { c.orthographic = orthographic; c.orthographicSize = size; });
		}

		public static GUISkin Skin(string name)
		{
			GUISkin s = new GUISkin();
			s.name = name;
			foreach (GUIStyle st in new[] { s.box, s.button, s.label, s.textField, s.window }) st.normal.background = Host.Texture(name + "-" + st.name);
			return s;
		}

		public static GUIStyle Style(string name, int width = 256, int height = 128)
		{
			GUIStyle s = new GUIStyle();
			s.name = name;
			s.normal.background = Host.Texture(name, width, height);
			s.active.background = Host.Texture(name + "-active", width, height);
			return s;
		}

		// The object that keeps music and sound effects across scenes, playing the menu music; or, not
		// kept, a scene's own sound manager.
		public static GameObject SoundManager(string name = "SoundManagerBackGround", bool kept = true)
		{
			GameObject go = Obj(name, null, 0, 0, 0, name);
			AudioSource music = Add<AudioSource>(go, a => { a.loop = true; a.playOnAwake = kept; a.clip = Host.Sound("Musica" + name, 120f); });
			AudioSource fx = Add<AudioSource>(go, a => a.playOnAwake = false);
			Add<AudioManager>(go, m => { m.MusicSource = music; m.FXSource = fx; });
			if (kept) Add<DontDestroy>(go);
			return go;
		}

		// ---- the first scene and the general prefabs ----

		static void General()
		{
			Host.RegisterScene("SceneLoad", () =>
			{
				MainCamera();
				SoundManager();
				GameObject load = Obj("SceneLoad");
				Add<SceneLoad>(load, s => { s.Logotipo = Host.Texture("Logotipo", 1024, 512); s.CompilarPlataforma = SystemConfig.CompilarPlataforma.GameCenter; });
				Add<SceneLoadMusic>(load);
			});

			Host.RegisterPrefab("Prefabs/General/GEplayerController", () =>
			{
				GameObject go = Obj("GEplayerController");
				Add<PlayerController>(go);
				Add<DontDestroy>(go);
				return go;
			});
		}
	}
}
