// Ingles game 1 "Bit Hello" (SceneIngles1), as its scene and prefab files would hold it: the sky, the
// five answer clouds with their texts, the question HUD with its repeat button, the robot with its
// chat bubble, the voice clips on the main camera, the level 1 hearts, the timer bar and the four
// level prefabs (level 1 the greeting dialogue, levels 2 to 4 three clouds).
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Ingles1()
		{
			GameScene("SceneIngles1", () => new[] {
				Host.Prefab("Ingles1/Level1"), Host.Prefab("Ingles1/Level2"),
				Host.Prefab("Ingles1/Level3"), Host.Prefab("Ingles1/Level4") },
				new Vector3(0, 15, -10), new Vector3(100, 15, -10), Ingles1Scene, true, 10);

			Host.RegisterPrefab("Ingles1/GEHeartController", () =>
			{
				GameObject go = Obj("GEHeartControllerIngles1", null, 0, 0, 5);
				Add<HeartsControllerIngles1>(go);
				for (int i = 0; i < 3; i++)
					Add<SpriteRenderer>(Obj("GELive" + i, go, i * 1.2f), s => s.sprite = Host.Sprite("Heart"));
				return go;
			});
			Host.RegisterPrefab("Ingles1/ProgressBarTimerGame", () =>
			{
				GameObject go = Obj("ProgressBarTimerGame");
				Add<ProgressBarTimerGameController>(go, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.BottomCenter);
				return go;
			});
			Host.RegisterPrefab("Ingles1/Level1", () =>
			{
				GameObject go = Obj("Level1");
				Add<LevelSecuencialControllerIngles1>(go, l =>
				{
					// The five answers of the dialogue after the player's hello.
					l.exercise = 5;
					l.GEHeartController = Host.Prefab("Ingles1/GEHeartController");
					l.gameMusic = Host.Sound("MusicaIngles1", 120);
				});
				return go;
			});
			for (int level = 2; level <= 4; level++)
			{
				int n = level;
				Host.RegisterPrefab("Ingles1/Level" + n, () =>
				{
					GameObject go = Obj("Level" + n);
					Add<LevelAnswersControllerIngles1>(go, l =>
					{
						l.level = n;
						// Ten questions, each waiting 3.2 s for the spoken answer and 1.9 s for the clouds.
						l.exercise = 10;
						l.timeGame = 120;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.GEHeartController = Host.Prefab("GEHeartController");
						l.progressBarTimerGame = Host.Prefab("Ingles1/ProgressBarTimerGame");
						l.hitEffect = Effect("Hit");
						l.failEffect = Effect("Fail");
						l.gameMusic = Host.Sound("MusicaIngles1", 120);
					});
					return go;
				});
			}
		}

		// The scene's own objects: the menus' texts, the voices, the sky, the clouds, the question HUD, the robot.
		static void Ingles1Scene()
		{
			MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
			help.messagelevel1 = new[] { "SALUDA A BIT: TOCA LA NUBE CON LA FRASE QUE RESPONDE A LO QUE TE DICE" };
			help.messagelevel2 = new[] { "ESCUCHA EL SALUDO DE BIT Y TOCA LA NUBE QUE LE RESPONDE" };
			help.messagelevel3 = new[] { "ESCUCHA LA PREGUNTA DE BIT Y TOCA LA NUBE CON TU RESPUESTA" };
			help.messagelevel4 = new[] { "ESCUCHA LA PREGUNTA Y TOCA LA NUBE QUE LA RESPONDE" };
			MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
			solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
			solutions.messagelevel2 = "A un saludo se responde con otro: Hello! - Hi!";
			solutions.messagelevel3 = "How old are you? - I'm eight years old.";
			solutions.messagelevel4 = "What colour is the sky? - It's blue.";

			// The recorded voices: one clip a question and one an answer, as JugadasLevelIngles1 numbers them.
			GameObject cam = Camera.main.gameObject;
			Add<AudioSource>(cam, a => a.playOnAwake = false);
			Add<AudiosInglesController>(cam, a =>
			{
				a.ListAudiosPreguntas = Clips("Pregunta", 33, 2);
				a.ListAudiosRespuestas = Clips("Respuesta", 72, 2);
			});

			GameObject sky = Obj("BackgroundLevel", null, 0, 15, 5);
			Add<SpriteRenderer>(sky, s => s.sprite = Host.Sprite("FondoDia", 27, 20));
			Add<Animation>(sky, a => a.playAutomatically = false).Clips(Host.Clip("PasoDiaEntero", 120));
			Add<BackgroundControllerIngles1>(sky, b =>
			{
				b.spriteBackGroundDay = Host.Sprite("FondoDia", 27, 20);
				b.spriteBackGroundAfternoon = Host.Sprite("FondoTarde", 27, 20);
				b.spriteBackGroundNight = Host.Sprite("FondoNoche", 27, 20);
			});

			string[] clouds = { "Centro", "ArrIzq", "ArrDer", "AbjIzq", "AbjDer" };
			float[] x = { 0, -8, 8, -8, 8 }, y = { 15, 19, 19, 11, 11 };
			for (int i = 0; i < clouds.Length; i++)
			{
				GameObject cloud = Obj("Nube" + clouds[i], null, x[i], y[i], 0);
				cloud.transform.localScale = Vector3.zero;
				Add<SpriteRenderer>(cloud, s => s.sprite = Host.Sprite("Nube", 6, 3.5f));
				Add<BoxCollider2D>(cloud, b => b.size = new Vector2(6, 3.5f));
				Add<Animation>(cloud, a => a.playAutomatically = false).Clips(Host.Clip("AbrirGloboDespiece", 0.75f).EndsAt(null, Vector3.one),
					Host.Clip("CerrarGloboDespiece", 0.5f).EndsAt(null, Vector3.zero), Host.Clip("GloboIdle", 2, WrapMode.Loop));
				Add<AnswerControllerIngles1>(cloud);
				Text("Texto" + clouds[i], cloud);
			}

			GameObject hud = Obj("TextoPregunta", null, 0, 24.54268f, 0);
			Add<SpriteRenderer>(hud, s => s.sprite = Host.Sprite("HudPregunta", 12, 3));
			Add<Animation>(hud, a => a.playAutomatically = false).Clips(Host.Clip("AparecerHud", 0.5f));
			Text("questiontext", hud, 0, -1.5f);
			GameObject repeat = Obj("BotonRepetirIngles1", hud, 5, -1.5f);
			Add<SpriteRenderer>(repeat, s => s.sprite = Host.Sprite("BotonRepetir", 1.2f, 1.2f));
			Add<BoxCollider2D>(repeat, b => b.size = new Vector2(1.2f, 1.2f));
			Add<BotonRepetirIngles1>(repeat);

			Add<SpriteRenderer>(Obj("Puntuacion", null, -10, 23), s => s.sprite = Host.Sprite("Puntuacion", 4, 1.5f));

			GameObject pack = Obj("PackRobotPensativo", null, 0, 8.810712f, -1);
			Add<Animation>(pack, a => a.playAutomatically = false).Clips(Host.Clip("AparecerRobot", 1));
			Add<SpriteRenderer>(Obj("GESpeak", pack, -2, 2), s => s.sprite = Host.Sprite("Bocadillo", 3, 1.5f));
			Robotito(pack, 2, 2.5f);
			GameObject chat = Obj("GloboPalique", pack, 4, 1.5f);
			Add<SpriteRenderer>(chat, s => s.sprite = Host.Sprite("GloboPalique", 5, 2));
			Add<Animation>(chat, a => a.playAutomatically = false).Clips(Host.Clip("GloboPaliqueAbre", 0.5f).EndsAt(null, Vector3.one),
				Host.Clip("GloboPaliqueCierra", 0.5f).EndsAt(null, Vector3.zero));
			PaliqueIngles1 palique = Add<PaliqueIngles1>(chat, p => p.Texto = Text("TextoPalique", chat).GetComponent<TextMesh>());
			Add<Robot>(pack, r => { r.FloatRobot = true; r.GloboPalique = palique; });
		}

		// A list of voice clips, numbered.
		static AudioClip[] Clips(string name, int count, float length)
		{
			AudioClip[] clips = new AudioClip[count];
			for (int i = 0; i < count; i++) clips[i] = Host.Sound(name + i, length);
			return clips;
		}
	}
}
