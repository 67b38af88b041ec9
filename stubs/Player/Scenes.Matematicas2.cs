// Game 2 "Bit Las Horas" (SceneMatematicas2), as its scene and prefab files would hold it: three doors
// with their backgrounds and the robot slots behind them, the question clock and text, the robot that
// says the question, the six robot prefabs (digital and analog, low, middle and high) and the four
// level prefabs.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Matematicas2()
		{
			GameScene("SceneMatematicas2", () => new[] {
				Host.Prefab("Matematicas2/Level1"), Host.Prefab("Matematicas2/Level2"),
				Host.Prefab("Matematicas2/Level3"), Host.Prefab("Matematicas2/Level4") },
				new Vector3(0, 0, -10), new Vector3(100, 0, -10), Matematicas2Scene);

			string[] robots = { "RobotDigitalAbajo", "RobotDigitalMedio", "RobotDigitalArriba", "RobotAnalogicoAbajo", "RobotAnalogicoMedio", "RobotAnalogicoArriba" };
			for (int i = 0; i < robots.Length; i++)
			{
				string name = robots[i];
				float y = i % 3 - 1;
				bool analog = i >= 3;
				Host.RegisterPrefab("Matematicas2/" + name, () => RobotMatematicas2(name, y, analog));
			}
			Host.RegisterPrefab("Matematicas2/ProgressBarTimerGame", () =>
			{
				GameObject go = Obj("ProgressBarTimerGame");
				Add<ProgressBarTimerGameController>(go, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.BottomCenter);
				return go;
			});
			for (int level = 1; level <= 4; level++)
			{
				int n = level;
				Host.RegisterPrefab("Matematicas2/Level" + n, () =>
				{
					GameObject go = Obj("Level" + n);
					Add<LevelAnswersControllerMatematicas2>(go, l =>
					{
						l.level = n;
						// Ten times, each waiting for its door and 2.8 s of the robot walking in.
						l.timeGame = 90;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.GEHeartController = Host.Prefab("GEHeartController");
						l.progressBarTimerGame = Host.Prefab("Matematicas2/ProgressBarTimerGame");
					});
					return go;
				});
			}
		}

		// The scene's own objects: the start menu's help, background, doors, robot slots, question clock and text, the robot.
		static void Matematicas2Scene()
		{
			MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
			help.messagelevel1 = new[] { "MIRA EL RELOJ Y TOCA EL ROBOT QUE MARCA ESA HORA CUANDO SE ABRA SU PUERTA" };
			help.messagelevel2 = new[] { "LEE LA HORA Y TOCA EL ROBOT CUYO RELOJ LA MARCA" };
			help.messagelevel3 = new[] { "LEE LA HORA Y TOCA EL ROBOT QUE LA MARCA CON 24 HORAS" };
			help.messagelevel4 = new[] { "LEE LA HORA Y TOCA EL ROBOT CUYO RELOJ LA MARCA: EL CIELO DE SU PUERTA DICE SI ES MAÑANA, TARDE O NOCHE" };
			MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
			solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
			solutions.messagelevel1 = "La aguja corta da la hora; la larga en el 6 es y media.";
			solutions.messagelevel2 = "Larga en el 3: y cuarto; en el 6: y media; en el 9: menos cuarto.";
			solutions.messagelevel3 = "Por la tarde y la noche se suma 12: las 5 de la tarde son las 17:00.";
			solutions.messagelevel4 = "Cada número son 5 minutos; el cielo dice mañana, tarde o noche.";
			Add<SpriteRenderer>(Obj("BackgroundLevel", null, 0, 0, 5), s => s.sprite = Host.Sprite("FondoMatematicas2", 20, 10));
			Add<ControladorFondo>(Obj("PreparaFondo"), c =>
			{
				c.Matematicas2.Fondos = new[] { Host.Sprite("FondoMatematicas2-1", 20, 10), Host.Sprite("FondoMatematicas2-2", 20, 10), Host.Sprite("FondoMatematicas2-3", 20, 10), Host.Sprite("FondoMatematicas2-4", 20, 10) };
				c.Matematicas2.Puertas = new[] { Host.Sprite("Puerta-1", 3, 4.5f), Host.Sprite("Puerta-2", 3, 4.5f), Host.Sprite("Puerta-3", 3, 4.5f), Host.Sprite("Puerta-4", 3, 4.5f) };
			});
			string[] slots = { "RobotIzq", "RobotCentro", "RobotDer" };
			for (int i = 0; i < 3; i++)
			{
				float x = (i - 1) * 4.5f;
				Add<SpriteRenderer>(Obj("Door" + (i + 1) + "Background", null, x, -1, 2), s => s.sprite = Host.Sprite("FondoPuerta", 3, 4.5f));
				GameObject door = Obj("Door" + (i + 1), null, x, -1, 0);
				Add<SpriteRenderer>(door, s => { s.sprite = Host.Sprite("Puerta", 3, 4.5f); s.sortingOrder = 2; });
				Add<Animation>(door, a => a.playAutomatically = false).Clips(Host.Clip("OpenDoor", 0.5f).EndsAt(null, null, new Vector3(0, 100, 0)), Host.Clip("CloseDoor", 0.5f).EndsAt(null, null, Vector3.zero));
				Add<StatusDoor>(door);
				GameObject slot = Obj(slots[i], null, x, -1, 1);
				Add<BoxCollider2D>(slot, b => b.size = new Vector2(2.5f, 4));
				GameObject robot = RobotMatematicas2("RobotDigitalMedio", 0, false);
				robot.transform.parent = slot.transform;
				robot.transform.localPosition = Vector3.zero;
				Add<NuevoRobotMatematicas2>(slot, r =>
				{
					r.Robot = robot;
					r.RobotDigitalAbajo = Host.Prefab("Matematicas2/RobotDigitalAbajo"); r.RobotDigitalMedio = Host.Prefab("Matematicas2/RobotDigitalMedio");
					r.RobotDigitalArriba = Host.Prefab("Matematicas2/RobotDigitalArriba"); r.RobotAnalogicoAbajo = Host.Prefab("Matematicas2/RobotAnalogicoAbajo");
					r.RobotAnalogicoMedio = Host.Prefab("Matematicas2/RobotAnalogicoMedio"); r.RobotAnalogicoArriba = Host.Prefab("Matematicas2/RobotAnalogicoArriba");
				});
			}
			GameObject reloj = Obj("RelojPregunta", null, -6.5f, 2.5f, -1);
			Add<SpriteRenderer>(reloj, s => s.sprite = Host.Sprite("RelojPregunta", 2, 2));
			Add<Animation>(reloj, a => a.playAutomatically = false).Clips(Host.Clip("AparecerHud", 0.5f), Host.Clip("DesaparecerHud", 0.5f));
			ClockMatematicas2(reloj);
			GameObject pregunta = Obj("TextoPregunta", null, 0, 4, -1);
			Add<SpriteRenderer>(pregunta, s => s.sprite = Host.Sprite("BocadilloPregunta", 7, 1.5f));
			Add<Animation>(pregunta, a => a.playAutomatically = false).Clips(Host.Clip("AparecerHud", 0.5f), Host.Clip("DesaparecerHud", 0.5f));
			Text("questiontextSuperior", pregunta, 0, -0.5f);
			GameObject pack = Obj("PackRobotCustom", null, 6.5f, 2.5f, -1);
			Add<Animation>(pack, a => a.playAutomatically = false).Clips(Host.Clip("EnterRightToLeft", 1), Host.Clip("ExitLeftToRight", 1));
			Add<SpriteRenderer>(Obj("GESpeak", pack, -1.5f, 1), s => s.sprite = Host.Sprite("Bocadillo", 2, 1));
			Robotito(pack);
			Add<RobotCustomMatematicas2>(pack, r => r.FloatRobot = true);
		}

		// A robot that shows an answer: its face, its label, its clips, and a clock when analog.
		static GameObject RobotMatematicas2(string name, float y, bool analog)
		{
			GameObject go = Obj(name, null, 0, y * 0.5f);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite(name, 2, 3));
			Add<Animation>(go, a => a.playAutomatically = false).Clips(Host.Clip(analog ? "FloatSuave" : "Float", analog ? 2 : 1, WrapMode.Loop),
				Host.Clip("DesaparecerFondo", 1).EndsAt(null, Vector3.zero, new Vector3(0, 0, 180)), Host.Clip("EntradaRobotMates2", 1).EndsAt(null, Vector3.zero));
			Add<TextoMatematicas2>(go, t => t.Texto = Text("Texto", go, 0, analog ? -1.2f : 0.3f));
			if (analog) ClockMatematicas2(go);
			return go;
		}

		// A clock face with its hour and minute hands.
		static void ClockMatematicas2(GameObject go)
		{
			Add<ClockAnalogRobotito>(go, c =>
			{
				c.hour = Obj("hour", go, 0, 0, -0.1f);
				Add<SpriteRenderer>(c.hour, s => s.sprite = Host.Sprite("AgujaHora", 0.1f, 0.5f));
				c.minutes = Obj("minutes", go, 0, 0, -0.2f);
				Add<SpriteRenderer>(c.minutes, s => s.sprite = Host.Sprite("AgujaMinutos", 0.1f, 0.8f));
			});
		}
	}
}
