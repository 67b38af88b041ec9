// Ingles game 6 "Bit Space" (SceneIngles6), as its scene and prefab files would hold it: the four level
// prefabs, the level's scenery (GELevelIngles6: the four border blocks the level places on the screen's
// edges, the snake's start, the question, and from level 2 on the walls a star can switch off), the
// snake with its head and body, the word satellite, the bonus star, the star's popup, and the bonus
// round of space words. The camera shows 13.3 x 10 units around the origin; the snake plays below the
// upper block (y 2.5), the satellites come out between x -2.7 and 4.7, y -4 and 1.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		// The walls (centre and size) of levels 2, 3 and 4: away from where the satellites come out and
		// from the snake's start.
		static readonly float[][][] Walls6 = {
			new[] { new[] { -5f, 0.8f, 2, 0.3f } },
			new[] { new[] { -5f, 0.8f, 2, 0.3f }, new[] { -5f, -4f, 2, 0.3f } },
			new[] { new[] { -5f, 0.8f, 2, 0.3f }, new[] { -5f, -4f, 2, 0.3f }, new[] { 2f, 1.95f, 3, 0.3f } } };

		static void Ingles6()
		{
			GameScene("SceneIngles6", () => new[] {
				Host.Prefab("Ingles6/Level1"), Host.Prefab("Ingles6/Level2"),
				Host.Prefab("Ingles6/Level3"), Host.Prefab("Ingles6/Level4") },
				new Vector3(0, 0, -10), BonusCenter + new Vector3(0, 0, -10), () =>
				{
					Add<SpriteRenderer>(Obj("fondo_level", null, 0, 0, 6), s => s.sprite = Host.Sprite("fondo_level", 13.4f, 10));
					BonusScene(BonusCenter);
					MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					help.messagelevel1 = new[] { "TOCA LA PANTALLA PARA GUIAR A LA SERPIENTE Y CÓMETE EN ORDEN LAS DOS PALABRAS QUE FALTAN EN LA FRASE" };
					help.messagelevel2 = help.messagelevel3 = new[] { "CÓMETE EN ORDEN LAS TRES PALABRAS QUE FALTAN SIN CHOCAR CON LOS MUROS NI CON TU COLA" };
					help.messagelevel4 = new[] { "CÓMETE EN ORDEN LAS CUATRO PALABRAS QUE FALTAN SIN CHOCAR CON LOS MUROS NI CON TU COLA" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "Come las palabras en orden: The Sun is a big star.";
					solutions.messagelevel2 = "Come las palabras en orden: Saturn has big rings.";
					solutions.messagelevel3 = "Come las palabras en orden: Venus is the hottest planet.";
					solutions.messagelevel4 = "Come las palabras en orden: Our rocket flies faster than a plane.";
					// The spoken sentences, one a sentence of JugadasLevelIngles6 (its id).
					Add<AudiosInglesController>(GameObject.FindWithTag("MainCamera"), a =>
					{
						a.ListAudiosPreguntas = new AudioClip[0];
						a.ListAudiosRespuestas = new AudioClip[32];
						for (int i = 0; i < a.ListAudiosRespuestas.Length; i++) a.ListAudiosRespuestas[i] = Host.Sound("RespuestaIngles6_" + i, 2.5f);
					});
				});

			Host.RegisterPrefab("Ingles6/Snake", () =>
			{
				GameObject go = Obj("Snake");
				Add<ControllerSnakeIngles6>(go, c =>
				{
					c.bodyLength = 4;
					c.spriteTail = Host.Sprite("SnakeTailIngles6", 0.4f, 0.4f);
					c.GEHead = Host.BuildAsset(() =>
					{
						GameObject head = Obj("GEHeadSnake");
						Add<SpriteRenderer>(head, s => s.sprite = Host.Sprite("SnakeHeadIngles6", 0.6f, 0.6f));
						Add<Rigidbody2D>(head, r => { r.isKinematic = true; r.gravityScale = 0; });
						Add<CircleCollider2D>(head, k => { k.radius = 0.25f; k.isTrigger = true; });
						Add<Animation>(head, a => a.playAutomatically = false).Clips(Host.Clip("EatSnakeIngles6", 0.3f));
						Add<HeadFollowLineControllerIngles6>(head);
						return head;
					});
					c.GEBody = Host.BuildAsset(() =>
					{
						GameObject body = Obj("GEBodySnake");
						Add<SpriteRenderer>(body, s => s.sprite = Host.Sprite("SnakeBodyIngles6", 0.4f, 0.4f));
						Add<Rigidbody2D>(body, r => { r.isKinematic = true; r.gravityScale = 0; });
						Add<CircleCollider2D>(body, k => { k.radius = 0.15f; k.isTrigger = true; });
						Add<SnakeBodyIngles6>(body);
						return body;
					});
				});
				return go;
			});
			// A word: 1 unit across at its scale 0.2, floating until it stops as kinematic.
			Host.RegisterPrefab("Ingles6/Satelite", () =>
			{
				GameObject go = Obj("GESatelite");
				go.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("SateliteIngles6", 5, 5));
				Add<Rigidbody2D>(go, r => { r.gravityScale = 0; r.fixedAngle = true; });
				Add<CircleCollider2D>(go, k => k.radius = 2);
				Add<SateliteControllerIngles6>(go);
				Text("answertext", go).GetComponent<TextMesh>().fontSize = 100;
				return go;
			});
			// The star drifts and spins, bouncing off the blocks and the words with a spark.
			Host.RegisterPrefab("Ingles6/Star", () =>
			{
				GameObject go = Obj("GEStarBonus");
				go.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("StarIngles6", 5, 5));
				Add<Rigidbody2D>(go, r => { r.gravityScale = 0; r.angularDrag = 1; });
				Add<CircleCollider2D>(go, k => { k.radius = 2.5f; k.sharedMaterial = new PhysicsMaterial2D { bounciness = 1 }; });
				Add<SateliteControllerIngles6>(go, s => s.Chispazo = Effect("ChispazoIngles6"));
				return go;
			});
			Host.RegisterPrefab("Ingles6/PopupEstrella", () =>
			{
				GameObject go = Obj("PopupEstrella");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("PopupEstrellaIngles6", 2, 1.2f));
				Add<PopupStarControllerIngles6>(go, p => p.Text = Text("Text", go).GetComponent<TextMesh>());
				return go;
			});
			Host.RegisterPrefab("Ingles6/ProgressBar", () =>
			{
				GameObject go = Obj("ProgressBarTimerGame");
				Add<ProgressBarTimerGameController>(go, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.BottomCenter);
				return go;
			});
			// The bonus round asks for space words in English (list 8), two answers a question.
			Host.RegisterPrefab("Ingles6/Bonus", () => BonusLevel(8, BonusCenter, true));
			for (int n = 1; n <= 4; n++)
			{
				int level = n;
				Host.RegisterPrefab("Ingles6/Scenery" + level, () => Scenery6(level));
				Host.RegisterPrefab("Ingles6/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					Add<LevelControllerIngles6>(go, l =>
					{
						l.level = level;
						l.isIngles = true;
						l.exercise = 6;
						l.timeGame = 120;
						l.controlTouchLimit = true;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.progressBarTimerGame = Host.Prefab("Ingles6/ProgressBar");
						l.GELevelIngles6 = Host.Prefab("Ingles6/Scenery" + level);
						l.GEHeartController = Host.Prefab("GEHeartController");
						l.Snake = Host.Prefab("Ingles6/Snake");
						l.GESatelite = Host.Prefab("Ingles6/Satelite");
						l.GEStarBonus = Host.Prefab("Ingles6/Star");
						l.PopupEstrella = Host.Prefab("Ingles6/PopupEstrella");
						l.GEBonusLevel = Host.Prefab("Ingles6/Bonus");
						l.GEEffectRightAnswer = Effect("RightAnswerIngles6");
						l.GEEffectFailAnswer = Effect("FailAnswerIngles6");
						l.SpritesSateliteBackground = new[] { Host.Sprite("SateliteIngles6_0", 5, 5), Host.Sprite("SateliteIngles6_1", 5, 5), Host.Sprite("SateliteIngles6_2", 5, 5) };
					});
					return go;
				});
			}
		}

		// GELevelIngles6, the level's scenery that the level controller finds by name and removes at its end.
		static GameObject Scenery6(int level)
		{
			GameObject go = Obj("GELevelIngles6");
			// The blocks' colliders are their "GEBlock" children; the side blocks stand on the point the
			// level gives them, under the screen's bottom, and reach up to the upper block.
			Block6(Obj("GELeftBlock", go), 0, 5.25f, 0.3f, 10.5f);
			Block6(Obj("GERightBlock", go), 0, 5.25f, 0.3f, 10.5f);
			Block6(Obj("GEUpBlock", go), 0, 0, 13.4f, 0.3f);
			Block6(Obj("GEDowntBlock", go), 0, 0, 13.4f, 0.3f);
			Obj("GEInstantiateSnakePosition", go, -3.8f, -2);
			Text("questiontext", Obj("TextoPregunta", go), 0, -0.7f);
			if (level > 1)
			{
				GameObject walls = Obj("GEGroupWalls", go);
				foreach (float[] w in Walls6[level - 2]) Block6(walls, w[0], w[1], w[2], w[3]);
			}
			return go;
		}

		static void Block6(GameObject parent, float x, float y, float width, float height)
		{
			GameObject block = Obj("GEBlock", parent, x, y);
			Add<SpriteRenderer>(block, s => s.sprite = Host.Sprite("GEBlockIngles6", width, height));
			Add<BoxCollider2D>(block, b => b.size = new Vector2(width, height));
		}
	}
}
