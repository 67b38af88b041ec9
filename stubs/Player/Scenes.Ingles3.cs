// Ingles game 3 "Bit Is" (SceneIngles3), as its scene and prefab files would hold it: the kitchen
// (fondo_level), the blackboard the sentence is built on, the two markers the food is thrown from,
// the sentence clips on the main camera, and the four level prefabs with the food item, the
// saucepan, the smoke columns and the effects.
using System.Collections.Generic;
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Ingles3()
		{
			GameScene("SceneIngles3", () => new[] {
				Host.Prefab("Ingles3/Level1"), Host.Prefab("Ingles3/Level2"),
				Host.Prefab("Ingles3/Level3"), Host.Prefab("Ingles3/Level4") },
				new Vector3(0, 0, -10), new Vector3(100, 0, -10), () =>
				{
					Add<SpriteRenderer>(Obj("fondo_level", null, 0, 0, 5), s => s.sprite = Host.Sprite("fondo_level", 13.4f, 10));
					GameObject board = Obj("BlackBoard", null, 0, 1, 5);
					Add<SpriteRenderer>(board, s => s.sprite = Host.Sprite("BlackBoard", 7, 2.5f));
					Text("PrincipalText", board, 0, 0.8f);
					Text("Text", board);
					MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					help.messagelevel1 = new[] { "CORTA EN ORDEN LAS PALABRAS DE LA FRASE AFIRMATIVA PARA ECHARLAS A LA CAZUELA" };
					help.messagelevel2 = new[] { "CORTA EN ORDEN LAS PALABRAS DE LA FRASE NEGATIVA" };
					help.messagelevel3 = new[] { "CORTA EN ORDEN LAS PALABRAS DE LA PREGUNTA" };
					help.messagelevel4 = new[] { "CORTA EN ORDEN LAS PALABRAS DE CADA FRASE: AFIRMATIVA, NEGATIVA O PREGUNTA" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "Corta en el orden de la frase: She is eating an apple.";
					solutions.messagelevel2 = "Corta en el orden de la frase: It isn't snowing.";
					solutions.messagelevel3 = "Corta en el orden de la pregunta: Is it raining?";
					solutions.messagelevel4 = "Corta en el orden de la frase: My mother is making a cake.";
					// The food is thrown up from just below the bottom corners of the screen.
					Obj("LeftMarker", null, -5.5f, -5.2f, 4);
					Obj("RightMarker", null, 5.5f, -5.2f, 4);
					// The sentences' clips, one a row of JugadasLevelIngles3 (preguntaaudio 0 to 31).
					GameObject cam = GameObject.FindWithTag("MainCamera");
					Add<AudioSource>(cam, a => a.playOnAwake = false);
					Add<AudiosInglesController>(cam, a =>
					{
						a.ListAudiosRespuestas = new AudioClip[0];
						a.ListAudiosPreguntas = new AudioClip[32];
						for (int i = 0; i < 32; i++) a.ListAudiosPreguntas[i] = Host.Sound("Ingles3Frase" + i, 2f);
					});
				});

			Host.RegisterPrefab("Ingles3/Item", () =>
			{
				GameObject go = Obj("GEItem");
				Add<SpriteRenderer>(go);
				// Light gravity: the food floats up to about the middle of the screen and falls back.
				Add<Rigidbody2D>(go, r => r.gravityScale = 0.2f);
				Add<AnswerControllerIngles3>(go);
				Add<Reubicador>(go);
				Text("answertextIngles3", go).GetComponent<TextMesh>().characterSize = 0.5f;
				go.transform.localScale = new Vector3(0.22f, 0.22f, 0.2f);
				return go;
			});

			Host.RegisterPrefab("Ingles3/Saucepan", () =>
			{
				GameObject go = Obj("Saucepan");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("BackSaucepan", 3, 2));
				GameObject front = Obj("FrontSaucepan", go, 0, -0.2f);
				Add<SpriteRenderer>(front, s => s.sprite = Host.Sprite("FrontSaucepan", 3, 1.5f));
				Add<BoxCollider2D>(front, b => { b.isTrigger = true; b.size = new Vector2(2.5f, 1); });
				Add<SaucepanControllerIngles3>(front);
				return go;
			});

			Host.RegisterPrefab("Ingles3/TextoPregunta", () =>
			{
				GameObject go = Obj("GETextoPregunta");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("CuadroPregunta", 8, 1));
				Text("questiontext", go, 0, -0.5f);
				return go;
			});

			Host.RegisterPrefab("Ingles3/ProgressBar", () =>
			{
				GameObject go = Obj("ProgressBarTimerGame");
				Add<ProgressBarTimerGameController>(go, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.TopCenter);
				return go;
			});

			Host.RegisterPrefab("Ingles3/EfectoCorte", () =>
			{
				GameObject go = Obj("EfectoCorte");
				Add<TrailRenderer>(go, t => { t.time = 0.3f; t.enabled = false; });
				Add<CorteNinja>(go);
				return go;
			});

			for (int i = 1; i <= 4; i++)
			{
				int level = i;
				Host.RegisterPrefab("Ingles3/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					Add<Level1Ingles3>(go, l =>
					{
						l.level = level;
						l.timeGame = 120;
						l.exercise = 6;
						l.isIngles = true;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.geItem = Host.Prefab("Ingles3/Item");
						l.food = FoodIngles3();
						l.geSaucepan = Host.Prefab("Ingles3/Saucepan");
						l.GEColumnBlack = Column("ColumnBlack");
						l.GEColumnWhite = Column("ColumnWhite");
						l.progressBarTimerGame = Host.Prefab("Ingles3/ProgressBar");
						l.GEHeartController = Host.Prefab("GEHeartController");
						l.GETextoPregunta = Host.Prefab("Ingles3/TextoPregunta");
						l.starSprite = Host.Sprite("Star", 4, 4);
						l.MaterialFisicoObjetos = new PhysicsMaterial2D { bounciness = 0.2f };
						l.EfectoCorte = Host.Prefab("Ingles3/EfectoCorte");
						l.EfectoAcierto = Effect("EfectoAcierto");
						l.EfectoError = Effect("EfectoError");
						l.EfectoAparicion = Effect("EfectoAparicion");
					});
					return go;
				});
			}
		}

		// The food sprites, four of each type (0 for words of up to four letters, 1 of four or more,
		// 2 of up to six), with the colour and place of the word written on them.
		static List<Level1Ingles3.Food> FoodIngles3()
		{
			string[] names = { "Tomate", "Huevo", "Cebolla", "Seta", "Zanahoria", "Pepino", "Platano", "Salchicha", "Pan", "Queso", "Manzana", "Pimiento" };
			float[] widths = { 6, 6, 6, 6, 10, 10, 10, 10, 8, 8, 8, 8 };
			List<Level1Ingles3.Food> food = new List<Level1Ingles3.Food>();
			for (int i = 0; i < names.Length; i++)
				food.Add(new Level1Ingles3.Food { img = Host.Sprite(names[i], widths[i], 6), type = i / 4, color = i % 2, LocalY = -0.5f });
			return food;
		}

		// A smoke column over the saucepan, stopped until the level plays it.
		static GameObject Column(string name)
		{
			return Host.BuildAsset(() =>
			{
				GameObject go = Obj(name);
				Add<ParticleSystem>(go, p => p.loop = true);
				return go;
			});
		}
	}
}
