// The frame every game scene shares, as the scene and prefab files would hold it: the camera and its
// markers, the audio manager, the start, end and solutions menus, "Game" with its level prefabs,
// LoadGame, and the general prefabs (_MenuGames, _Puntuaciones, hearts, the end bubble, the counter).
using System;
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void GameFrame()
		{
			Host.RegisterPrefab("Prefabs/General/_MenuGames", () =>
			{
				GameObject go = Obj("_MenuGames");
				MenuGamesOn(go);
				return go;
			});

			Host.RegisterPrefab("_Puntuaciones", () =>
			{
				GameObject go = Obj("_Puntuaciones");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("FondoPuntuaciones", 2.5f, 1.2f));
				Add<ScoreController>(go, s =>
				{
					s.Nivel = Text("Nivel", go);
					s.Multiplicador = Text("Multiplicador", go);
					s.Score = Text("Score", go);
					s.TituloPuntos = Text("TituloPuntos", go);
				});
				return go;
			});

			Host.RegisterPrefab("Prefabs/General/GETouchBlock", () =>
			{
				GameObject go = Obj("GETouchBlock");
				Add<BoxCollider2D>(go, b => b.size = new Vector2(100, 100));
				return go;
			});

			Host.RegisterPrefab("GEHeartController", () =>
			{
				GameObject go = Obj("GEHeartController", null, 0, 0, 5);
				Add<HeartsController>(go);
				for (int i = 0; i < 3; i++)
					Add<SpriteRenderer>(Obj("GELive" + i, go, i * 0.6f), s => s.sprite = Host.Sprite("Heart"));
				return go;
			});

			Host.RegisterPrefab("GEFinishGame", () =>
			{
				GameObject go = Obj("GEFinishGame");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("BubbleFinish", 4, 2));
				Add<TextFinishGame>(go, t => t.getextmesh = Text("Text", go));
				return go;
			});

			Host.RegisterPrefab("GECounter", () =>
			{
				GameObject go = Obj("GECounter");
				Add<ControlTiempoAtrasGeneric>(go, c => c.texto = Text("Text", go).GetComponent<TextMesh>());
				return go;
			});
		}

		public static GameObject Text(string name, GameObject parent, float x = 0, float y = 0, string text = "")
		{
			GameObject go = Obj(name, parent, x, y);
			Add<MeshRenderer>(go);
			Add<TextMesh>(go, t => { t.text = text; t.fontSize = 40; t.characterSize = 0.1f; });
			return go;
		}

		// The inspector values of MenuGames and ReloginMenuController, on _MenuGames and in SceneLevels.
		public static void MenuGamesOn(GameObject go)
		{
			Add<MenuGames>(go, m =>
			{
				m.guiSkinAlertError = Skin("AlertError");
				m.GUISkinBlock = Skin("Block");
				m.guiSkinButtonHome = Skin("ButtonHome");
				m.guiSkinButtonPlay = Skin("ButtonPlay");
				m.guiSkinButtonLevel = Skin("ButtonLevel");
				m.Texturas.BotonPausaOn = Host.Texture("BotonPausaOn", 150, 150);
				m.Texturas.BotonPausaOff = Host.Texture("BotonPausaOff", 150, 150);
				m.Texturas.BarraPanelInfo = Host.Texture("BarraPanelInfo", 400, 100);
				m.Texturas.BarraPanelBottomInfo = Host.Texture("BarraPanelBottomInfo", 420, 120);
			});
			Relogin(go);
		}

		// The robot floating in its pack (GEPositionRobotito/Robotito) with its greeting, happy, unhappy and speaking states.
		public static void Robotito(GameObject pack, float width = 1.5f, float height = 2)
		{
			GameObject position = Obj("GEPositionRobotito", pack);
			Add<Animation>(position).Clips(Host.Clip("FloatRobotito", 2, WrapMode.Loop));
			GameObject robotito = Obj("Robotito", position);
			Add<SpriteRenderer>(robotito, s => s.sprite = Host.Sprite("Robotito", width, height));
			Add<Animator>(robotito, a => a.runtimeAnimatorController = Host.Controller("Robotito", "HelloAndGreet", Host.Clip("HelloAndGreet", 1),
				"Happy", Host.Clip("Happy", 1), "Unhappy", Host.Clip("Unhappy", 1), "SpeakRunDuration", Host.Clip("Speak", 0.5f, WrapMode.Loop)));
		}

		// A particle effect prefab that stops by itself.
		public static GameObject Effect(string name)
		{
			return Host.BuildAsset(() =>
			{
				GameObject go = Obj(name);
				Add<ParticleSystem>(go, p => p.loop = false);
				Add<CFX3_AutoStopLoopedEffect>(go);
				return go;
			});
		}

		// A game scene: the frame with the game's level prefabs; the camera sits at marker 4 (the game),
		// marker 3 is the level screen and marker 2 the bonus round; game builds the scene's own objects.
		public static void GameScene(string name, Func<GameObject[]> levels, Vector3 game, Vector3 bonus, Action scene = null, bool orthographic = true, float size = 5f)
		{
			Host.RegisterScene(name, () =>
			{
				Camera cam = MainCamera(game.x, game.y, game.z, size, orthographic);
				cam.fieldOfView = 60;
				GameObject cc = Obj("cameraController");
				Add<CameraControllerGames>(cc, c => c._positionMarkers = new[] { Obj("Marker0", cc), Obj("Marker1", cc), Obj("Marker2", cc, bonus.x, bonus.y, bonus.z), Obj("Marker3", cc, game.x, game.y + 40, game.z), Obj("Marker4", cc, game.x, game.y, game.z) });
				GameObject audio = Obj("_AudioManager");
				AudioSource music = Add<AudioSource>(audio, a => { a.loop = true; a.playOnAwake = false; });
				AudioSource fx = Add<AudioSource>(audio, a => a.playOnAwake = false);
				Add<AudioManager>(audio, a => { a.MusicSource = music; a.FXSource = fx; });
				Add<MenuStartController>(Obj("MenuStart"), m =>
				{
					m.guiSkin = Skin("MenuStart");
					m.guiSkinPlay = Skin("StartPlay");
					m.guiSkinNext = Skin("StartNext");
					m.guiSkinPrevious = Skin("StartPrevious");
				});
				Add<MenuEndController>(Obj("MenuEnd"), m =>
				{
					m.guiSkin = Skin("MenuEnd");
					m.starsTexture = new[] { Host.Sprite("Star") };
				});
				Add<MenuSolutionsController>(Obj("MenuSolutions"), m => m.guiSkin = Skin("MenuSolutions"));
				if (scene != null) scene();
				Add<GameController>(Obj("Game"), g => g.levels = levels());
				Add<LoadGame>(Obj("LoadGame"));
			});
		}
	}
}
