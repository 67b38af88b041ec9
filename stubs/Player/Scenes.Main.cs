// The main menu (SceneMain), the level screen (SceneLevels), the GamesDrop screens and each game
// scene's place in the build order (a bare camera that the game's own scene file replaces), as the
// scene files would hold them.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void MainMenu()
		{
			Host.RegisterScene("SceneMain", () =>
			{
				Add<CameraController>(MainCamera().gameObject);
				SoundManager("_AudioManager", false);
				GameObject menu = Obj("MenuManager");
				MenuControllerMainSolarSystem solar = Add<MenuControllerMainSolarSystem>(Obj("MenuControllerMainSolarSystem"));
				MenuControllerMainGalaxy galaxy = Add<MenuControllerMainGalaxy>(Obj("MenuControllerMainGalaxy"));
				Relogin(menu);
				MenuManager manager = Add<MenuManager>(menu, m =>
				{
					m.Texturas.BarraTop = Host.Texture("BarraTop", 2048, 300);
					m.Texturas.BarraBot = Host.Texture("BarraBot", 2048, 300);
					m.Texturas.PanelControlsBottomLeft = Host.Texture("PanelControlsBottomLeft", 280, 128);
					m.Texturas.PanelControlsBottomRight = Host.Texture("PanelControlsBottomRight", 280, 128);
					m.Texturas.BackgroundCourse = Host.Texture("BackgroundCourse", 400, 200);
					m.Texturas.BotonAudioOn = Host.Texture("BotonAudioOn", 170, 120);
					m.Texturas.BotonAudioOff = Host.Texture("BotonAudioOff", 170, 120);
					m.Texturas.BotonMusicaOn = Host.Texture("BotonMusicaOn", 170, 120);
					m.Texturas.BotonMusicaOff = Host.Texture("BotonMusicaOff", 170, 120);
					m.ButtonLogin = Style("ButtonLogin", 350, 100);
					m.ButtonProfile = Style("ButtonProfile", 300, 331);
					m.ButtonLinks = Style("ButtonLinks", 350, 80);
					m.ButtonCloseGames = Style("ButtonCloseGames", 100, 100);
					m.ButtonExitGalaxy = Style("ButtonExitGalaxy", 180, 200);
					m.GUIStyleButtonHelp = Style("ButtonHelp", 170, 120);
					m.GUIStyleButtonExit = Style("ButtonExit", 180, 200);
					m.EstiloScroll = Skin("EstiloScroll");
					m.guiSkinAlertError = Skin("AlertError");
					m.GUISkinBlock = Skin("Block");
					m.guiSkinLeft = Skin("FlechaIzq");
					m.guiSkinRight = Skin("FlechaDer");
					m.GUISkinButtonChooseAvatar = Skin("ButtonChooseAvatar");
					m.guiSkinButtonRanking = Skin("ButtonRanking");
					m.guiSkinButtonGreen = Skin("ButtonGreen");
					m.guiSkinButtonRed = Skin("ButtonRed");
					m.menuControllerMainSolarSystem = solar;
				});
				solar.menuManager = galaxy.menuManager = manager;
				GameObject control = Obj("cameraController");
				Add<CameraControllerMain>(control, c =>
				{
					c._positionMarkers = new[] { Obj("Marker0", control, 0, 0, -10), Obj("Marker1", control, 100, 0, -10) };
					c.goDarkSpeed = 0.5f;
					c.menuManager = manager;
				});
				// The galaxy of courses around marker 0, the solar system of subjects around marker 1.
				float[] x = { -3.5f, 0, 3.5f, -3.5f, 0, 3.5f }, y = { 1.8f, 2.2f, 1.8f, -1, -0.6f, -1 };
				for (int i = 0; i < 6; i++)
				{
					int curso = i + 1;
					GameObject planet = Obj("Primaria" + curso, null, x[i], y[i]);
					Add<CircleCollider2D>(planet, c => c.radius = 0.8f);
					Add<ButtomControllerMainGalaxy>(planet, b => { b.CursoActual = (GamesManager.Cursos)curso; b.menuControllerMainGalaxy = galaxy; });
				}
				foreach (GamesManager.Asignaturas a in new[] { GamesManager.Asignaturas.Matematicas, GamesManager.Asignaturas.Lengua, GamesManager.Asignaturas.Ingles })
				{
					GameObject planet = Obj(a.ToString(), null, 100 + ((int)a - 1) * 3.5f - 3.5f, a == GamesManager.Asignaturas.Lengua ? 1 : -0.5f);
					Add<CircleCollider2D>(planet, c => c.radius = 0.8f);
					Add<ButtomControllerMainSolarSystem>(planet, b => { b.TipoAsignaturaActual = a; b.menuControllerMainSolarSystem = solar; });
				}
				Robot("RobotGalaxia", -5.5f, "Toca un planeta para elegir tu curso");
				Robot("RobotSistemaSolar", 94.5f, "Elige una asignatura: Matemáticas, Lengua o Inglés");
			});

			Host.RegisterScene("SceneLevels", () =>
			{
				MainCamera();
				GameObject fondo = Obj("GEBackGround", null, 0, 0, 5);
				Add<SpriteRenderer>(fondo);
				Add<LoadImagesBackGround>(Obj("LoadImagesBackGround"), l =>
				{
					l.GEBackGround = fondo;
					for (int i = 0; i < 18; i++) l.imagesBackGround.Add(Host.Sprite("FondoNivel" + i, 14, 10));
				});
				// Only told to hide by the camera controller on the way into the game: never active here.
				GameObject holder = Obj("MenuManager");
				holder.SetActive(false);
				MenuManager manager = Add<MenuManager>(holder);
				Add<CameraControllerMain>(Obj("cameraController"), c => { c.goDarkSpeed = 0.5f; c.menuManager = manager; });
				GameObject door = Obj("GEDoor", null, 0, -1);
				Add<SpriteRenderer>(door, s => s.sprite = Host.Sprite("Puerta", 2, 3));
				Add<BoxCollider2D>(door, c => c.size = new Vector2(2, 3));
				Add<DoorMain>(door);
				Add<ButtomControllerMain>(door, b => { b.toScreen = 4; b.thisPosition = door.transform; b.GEDoor = door; });
				GameObject menu = Obj("MenuGames");
				Relogin(menu);
				Add<MenuGames>(menu, m =>
				{
					m.guiSkinAlertError = Skin("AlertError");
					m.GUISkinBlock = Skin("Block");
					m.guiSkinButtonHome = Skin("ButtonHome");
					m.guiSkinButtonPlay = Skin("ButtonPlay");
					m.guiSkinButtonLevel = Skin("ButtonLevel");
					m.Texturas.PanelUpGame = Host.Texture("PanelUpGame", 700, 206);
					m.BotonVolverOn = Host.Texture("BotonVolverOn", 300, 86);
					m.BotonVolverOff = Host.Texture("BotonVolverOff", 300, 86);
					m.onlyBack = true;
				});
			});

			Host.RegisterScene("SceneMenuGamesDropStart", () =>
			{
				MainCamera();
				GameObject sound = SoundManager();
				Add<SceneLoadMusic>(sound);
				Add<SceneGamesDropMenuControllerStart>(Obj("SceneMenuGamesDropStart"), s =>
				{
					s.TipoCursoActual = GamesManager.Cursos.Primaria1;
					s.TipoAsignaturaActual = GamesManager.Asignaturas.Matematicas;
					s.GUIStyleButtonLogin = Style("ButtonLogin", 500, 120);
				});
			});

			Host.RegisterScene("SceneMenuGamesDropEnd", () =>
			{
				MainCamera();
				Add<SceneGamesDropMenuControllerEnd>(Obj("SceneMenuGamesDropEnd"), s =>
				{
					s.GUIStyleButtonRegister = Style("ButtonRegister", 500, 125);
					s.GUIStyleButtonRepeat = Style("ButtonRepeat", 500, 120);
				});
			});

			// A collider in front of the camera that takes the touches while a menu screen is open.
			Host.RegisterPrefab("Prefabs/General/GETouchBlock", () =>
			{
				GameObject go = Obj("GETouchBlock");
				Add<BoxCollider2D>(go, c => c.size = new Vector2(40, 30));
				return go;
			});

			// The thought bubble of the menu robots.
			Host.RegisterPrefab("Prefabs/General/GEBubble", () =>
			{
				GameObject go = Obj("GEBubble");
				GameObject izq = Globo("GOIzq", go), der = Globo("GODer", go);
				Add<NubePensamientoController>(go, n =>
				{
					n.GOIzq = izq; n.TextIzq = izq.GetComponentInChildren<TextMesh>();
					n.GODer = der; n.TextDer = der.GetComponentInChildren<TextMesh>();
				});
				return go;
			});

			for (int i = 1; i <= 12; i++) Host.RegisterResource("uploads/avatares/" + i, Host.Texture("avatar" + i, 280, 280));
			foreach (string area in new[] { "MATES", "LENGUA", "INGLES" })
				for (int i = 1; i <= 6; i++) Host.RegisterResource("uploads/juegos/" + area + "_0" + i, Host.Texture(area + "_0" + i, 250, 250));

			foreach (string s in "Matematicas1-v2 Matematicas2 Matematicas3 Matematicas4 Matematicas5 Matematicas6 Lengua1-v2 Lengua2 Lengua3 Lengua4 Lengua5 Lengua6 Ingles1 Ingles2 Ingles3 Ingles4 Ingles5 Ingles6".Split(' '))
				Host.RegisterScene("Scene" + s, () => MainCamera());
		}

		// The relogin screen that the menus draw when the player must confirm who is playing.
		static void Relogin(GameObject go)
		{
			Add<ReloginMenuController>(go, r =>
			{
				r.FondoLogin = Host.Texture("FondoLogin", 500, 500);
				r.guiSkinButtonGreen = Skin("ButtonGreen");
				r.guiSkinButtonRed = Skin("ButtonRed");
				r.GUISkinBlock = Skin("Block");
				r.guiSkinAlertReloginAdvise = Skin("AlertReloginAdvise");
			});
		}

		static void Robot(string name, float x, string text)
		{
			GameObject go = Obj(name, null, x, 0);
			Add<BoxCollider2D>(go, c => c.size = new Vector2(1, 1.5f));
			Add<Animator>(go, a => a.runtimeAnimatorController = Host.Controller("Robotito"));
			Add<RobotMenu>(go, r => { r.GEBubble = Host.Prefab("Prefabs/General/GEBubble"); r.text = text; });
		}

		static GameObject Globo(string name, GameObject parent)
		{
			GameObject go = Obj(name, parent);
			Add<Animation>(go, a => { a.playAutomatically = false; a.Clips(Host.Clip("AbrirGloboDespiece", 0.75f), Host.Clip("CerrarGloboDespiece", 0.5f), Host.Clip("GloboIdle", 1f, WrapMode.Loop)); });
			Add<TextMesh>(Obj("Text", go));
			return go;
		}
	}
}
