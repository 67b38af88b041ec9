// Ingles game 2 "Bit To be" (SceneIngles2), as its scene and prefab files would hold it: the street with
// the bus, its door and its inside where passengers board, the queue of passengers, the robot that asks,
// the number character with its thought cloud for level 3, the passenger and bubble prefabs, the four
// level prefabs (the fourth carries the first level's controller) and the bonus round of spelled words;
// the time bar is game 3's.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		/// <summary>
		/// Ingles2 registers the scene through GameScene, with Ingles2Scene building the scene's
		/// own objects, and registers each prefab as a factory. PassengerIngles2 and EffectIngles2
		/// build the passenger and effect objects that those factories and the level settings use.
		/// NumberOff is both where the number character starts and where its exit clip ends.
		/// </summary>
		static readonly Vector3 NumberOff = new Vector3(-9.1f, 17.6f, 0);

		static void Ingles2()
		{
			GameScene("SceneIngles2", () => new[] {
				Host.Prefab("Ingles2/Level1"), Host.Prefab("Ingles2/Level2"), Host.Prefab("Ingles2/Level3"), Host.Prefab("Ingles2/Level4") },
				new Vector3(0, 16, -10), BonusCenter + new Vector3(0, 0, -10), Ingles2Scene);

			Host.RegisterPrefab("Ingles2/Passenger", () => PassengerIngles2(true));
			Host.RegisterPrefab("Ingles2/PassengerColor", () => PassengerIngles2(false));
			Host.RegisterPrefab("Ingles2/Bubble", () =>
			{
				GameObject go = Obj("GEAnswerId");
				Add<BoxCollider2D>(go, b => b.size = new Vector2(1.8f, 1));
				Add<Animation>(go, a => a.playAutomatically = false).Clips(Host.Clip("AparecerId", 0.5f).EndsAt(null, Vector3.one),
					Host.Clip("IdFlotando", 2, WrapMode.Loop), Host.Clip("OcultarId", 0.5f).EndsAt(null, Vector3.zero));
				Add<SpriteRenderer>(Obj("answerbackground", go, 0, 0, 0.1f), s => s.sprite = Host.Sprite("BurbujaId", 1.8f, 1));
				Text("answertext", go);
				Add<AnswerControllerIngles2>(go);
				return go;
			});
			Host.RegisterPrefab("Ingles2/BackgroundLevel3", () =>
			{
				GameObject go = Obj("BackgroundLevel3", null, 0, 16, 2);
				Add<SpriteRenderer>(go, s => { s.sprite = Host.Sprite("FondoLevel3Ingles2", 14, 10); s.sortingOrder = -12; });
				return go;
			});
			Host.RegisterPrefab("Ingles2/Bonus", () => BonusLevel(1, BonusCenter, false, true));

			for (int n = 1; n <= 4; n++)
			{
				// Copying n gives each registered lambda its own level value. If the lambdas
				// captured the loop variable n directly, every factory would see 5 once the loop
				// ends.
				int level = n;
				Host.RegisterPrefab("Ingles2/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					if (level == 3)
						Add<LevelAnswersControllerIngles2Lv3>(go, l =>
						{
							l.level = 3; l.isIngles = true; l.timeGame = 90;
							l.GEFinishGame = Host.Prefab("GEFinishGame");
							l.GEHeartController = Host.Prefab("GEHeartController");
							l.progressBarTimerGame = Host.Prefab("Matematicas3/ProgressBar");
							l.geAnswerLevel1 = Host.Prefab("Ingles2/Bubble");
							l.GEBackgroundLevel3 = Host.Prefab("Ingles2/BackgroundLevel3");
							l.GEEffectRight = EffectIngles2("Right"); l.GEEffectFail = EffectIngles2("Fail");
						});
					else if (level == 2)
						Add<LevelAnswersControllerIngles2Lv2>(go, l =>
						{
							l.level = 2; l.isIngles = true; l.timeGame = 120;
							l.GEFinishGame = Host.Prefab("GEFinishGame");
							l.GEHeartController = Host.Prefab("GEHeartController");
							l.progressBarTimerGame = Host.Prefab("Matematicas3/ProgressBar");
							l.geAnswerLevel1 = Host.Prefab("Ingles2/PassengerColor");
							l.GEEffectRight = EffectIngles2("Right"); l.GEEffectError = EffectIngles2("Error");
						});
					else
						// Level 4 spells words as level 1 does, with less time.
						Add<LevelAnswersControllerIngles2Lv1>(go, l =>
						{
							l.level = level; l.isIngles = true; l.timeGame = level == 1 ? 120 : 90;
							l.GEFinishGame = Host.Prefab("GEFinishGame");
							l.GEHeartController = Host.Prefab("GEHeartController");
							l.progressBarTimerGame = Host.Prefab("Matematicas3/ProgressBar");
							l.geAnswerLevel1 = Host.Prefab("Ingles2/Passenger");
							l.GEBonusLevel = Host.Prefab("Ingles2/Bonus");
							l.GEEffectRight = EffectIngles2("Right"); l.GEEffectError = EffectIngles2("Error");
						});
					return go;
				});
			}
		}

		// The scene's own objects: help texts, the sounds said, the street and its bus, the queue, the
		// robot, and level 3's number character and thought cloud.
		static void Ingles2Scene()
		{
			MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
			help.messagelevel1 = help.messagelevel4 = new[] { "ESCUCHA LA PALABRA Y SUBE A LA GUAGUA SUS LETRAS EN ORDEN" };
			help.messagelevel2 = new[] { "SUBE A LA GUAGUA A TODOS LOS PASAJEROS DEL COLOR QUE TE DICEN" };
			help.messagelevel3 = new[] { "TOCA LA BURBUJA CON EL NOMBRE EN INGLÉS DEL NÚMERO" };
			MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
			solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
			solutions.messagelevel1 = solutions.messagelevel4 = "Las letras suben en el orden de la palabra: C, A, T es CAT.";
			solutions.messagelevel2 = "RED es rojo, BLUE azul, GREEN verde, YELLOW amarillo...";
			solutions.messagelevel3 = "ONE, TWO, THREE, FOUR, FIVE, SIX, SEVEN, EIGHT, NINE, TEN.";

			BonusScene(BonusCenter);
			// Questions: the words of level 1, the colours, the numbers; answers: the colours, the numbers.
			Add<AudiosInglesController>(GameObject.FindWithTag("MainCamera"), a =>
			{
				a.ListAudiosPreguntas = new AudioClip[36];
				for (int i = 0; i < 36; i++) a.ListAudiosPreguntas[i] = Host.Sound("PreguntaIngles2-" + i);
				a.ListAudiosRespuestas = new AudioClip[20];
				for (int i = 0; i < 20; i++) a.ListAudiosRespuestas[i] = Host.Sound("RespuestaIngles2-" + i);
			});

			Add<SpriteRenderer>(Obj("BackgroundLevel", null, 0, 16, 5), s => { s.sprite = Host.Sprite("CieloIngles2", 14, 10); s.sortingOrder = -20; });
			Add<SpriteRenderer>(Obj("fondo_level4", null, 0, 16, 4), s => { s.sprite = Host.Sprite("FondoLevel4Ingles2", 14, 10); s.sortingOrder = -15; });
			Add<SpriteRenderer>(Obj("fondo_level", null, 0, 16, 3), s => { s.sprite = Host.Sprite("CalleIngles2", 14, 10); s.sortingOrder = -10; });
			Add<SpriteRenderer>(Obj("GEParada", null, -5.8f, 14, 1), s => s.sprite = Host.Sprite("Parada", 1, 3));

			GameObject bus = Obj("GEBus", null, 4.2f, 14, 0.5f);
			Add<SpriteRenderer>(bus, s => s.sprite = Host.Sprite("Guagua", 5, 3));
			Add<Animation>(bus, a => a.playAutomatically = false).Clips(Host.Clip("EnterSceneBus", 1.5f), Host.Clip("ExitSceneBus", 1));
			GameObject door = Obj("GEDoorBus", bus, -1.4f, -0.3f, -0.1f);
			Add<SpriteRenderer>(door, s => s.sprite = Host.Sprite("PuertaGuagua", 0.8f, 2));
			Add<Animation>(door, a => a.playAutomatically = false).Clips(Host.Clip("OpenDoorBus", 0.5f), Host.Clip("CloseDoorBus", 0.5f));
			// Where passengers walk to: they board on touching it.
			GameObject enter = Obj("GEEnterBus", null, 3.4f, 13, 0);
			Add<BoxCollider2D>(enter, b => { b.isTrigger = true; b.size = new Vector2(0.6f, 2.5f); });
			Add<Rigidbody2D>(enter, r => { r.isKinematic = true; r.gravityScale = 0; });
			Add<DestroyObjectsIngles2>(enter);

			Add<Animation>(Obj("GEGroupAnswer", null, 0, 15.32981f), a => a.playAutomatically = false).Clips(Host.Clip("EnterScenePeople", 1), Host.Clip("ExitScenePeopleAbajo", 1));
			Obj("GECenter", null, -1.5f, 13);

			GameObject robot = Obj("PackRobotCustomIngles2", null, -4.6f, 18.5f, -1);
			Add<Animation>(robot, a => a.playAutomatically = false).Clips(Host.Clip("AbrirGlobo", 0.5f));
			GameObject speak = Obj("GESpeak", robot, 2.8f, 0.8f);
			Add<SpriteRenderer>(speak, s => s.sprite = Host.Sprite("Bocadillo", 4, 1.6f));
			Text("questiontext", speak);
			Robotito(robot);
			Add<Robot>(robot, r => r.FloatRobot = true);

			GameObject nube = Obj("NubePensamiento", null, 2, 18.4f, 0.2f);
			Add<SpriteRenderer>(nube, s => s.sprite = Host.Sprite("NubePensamiento", 6, 3.5f));
			Add<Animation>(nube, a => a.playAutomatically = false).Clips(Host.Clip("AbrirGloboDespiece", 1), Host.Clip("GloboIdle", 2, WrapMode.Loop), Host.Clip("CerrarGloboDespiece", 0.5f));
			// The bubbles' rows hang 15 and 16.2 below it, in the cloud.
			Obj("GETopLv3", null, 2, 34);

			// The number walks in from the left, landing (Rebote) where it stands, and back out.
			GameObject number = Obj("GENumber", null, NumberOff.x, NumberOff.y);
			Add<SpriteRenderer>(number, s => s.sprite = Host.Sprite("Numero", 2.5f, 3.5f));
			Add<Animation>(number, a => a.playAutomatically = false).Clips(Host.Clip("EnterSceneNumber 1", 1).EndsAt(new Vector3(-3.5f, 15, 0)).Event(1, "Rebote"),
				Host.Clip("RespirandoNumero", 2, WrapMode.Loop), Host.Clip("ExitSceneNumber 1", 0.5f).EndsAt(NumberOff));
			GameObject ojos = Obj("Ojos", number, 0, 0.9f, -0.1f);
			Add<SpriteRenderer>(ojos, s => s.sprite = Host.Sprite("Ojos", 0.8f, 0.4f));
			Add<NumerosIngles2>(number, nm =>
			{
				nm.Ojos = ojos;
				nm.PosicionOjosNumeros = new[] { new Vector3(0.1f, 1.2f, -0.1f), new Vector3(0, 0.9f, -0.1f), new Vector3(0, 1, -0.1f), new Vector3(-0.2f, 0.6f, -0.1f),
					new Vector3(0, 1, -0.1f), new Vector3(0, -0.5f, -0.1f), new Vector3(-0.2f, 1.2f, -0.1f), new Vector3(0, 0.9f, -0.1f), new Vector3(0, 0.8f, -0.1f), new Vector3(-0.5f, 0.8f, -0.1f) };
			});
		}

		// A passenger: its body with the head (a colour on level 2) and, for letters, the sign and the letter.
		static GameObject PassengerIngles2(bool letter)
		{
			GameObject go = Obj("GEAnswerPeople");
			Add<BoxCollider2D>(go, b => { b.size = new Vector2(1.2f, 3.2f); b.offset = new Vector2(0, 0.4f); });
			GameObject people = Obj("answerpeople", go);
			Add<SpriteRenderer>(people, s => s.sprite = Host.Sprite("Pasajero", 1.2f, 2.4f));
			Add<Animator>(people, a => a.runtimeAnimatorController = Host.Controller("PeopleIngles2", "RunPeople", Host.Clip("RunPeople", 1),
				"EnterBus", Host.Clip("EnterBus", 1), "AngryPeople", Host.Clip("AngryPeople", 1.5f)));
			GameObject head = Obj("answerhead", people, 0, 0.8f, -0.1f);
			Add<SpriteRenderer>(head, s => s.sprite = Host.Sprite("Cabeza", 0.9f, 0.9f));
			Add<EliminarTextoIngles2>(head);
			GameObject sign = null, text = null;
			if (letter)
			{
				sign = Obj("answerbackground", people, 0, 1.6f, -0.1f);
				Add<SpriteRenderer>(sign, s => s.sprite = Host.Sprite("CartelLetra", 0.8f, 0.8f));
				text = Text("answertext", people, 0, 1.6f);
				Add<EliminarTextoIngles2>(text);
			}
			Add<AnswerControllerIngles2>(go, a => { a.Texto = text; a.Cabeza = head; a.Imagen = sign; });
			return go;
		}

		// A particle effect with its renderer, whose sorting order the levels set.
		static GameObject EffectIngles2(string name)
		{
			return Host.BuildAsset(() =>
			{
				GameObject fx = Effect(name + "Ingles2");
				Add<ParticleRenderer>(fx);
				return fx;
			});
		}
	}
}
