// Game 5 "Bit Operaciones" (SceneMatematicas5), as its scene and prefab files would hold it: the sky and
// the background in the scene; the four level prefabs; the stage each level instantiates (the ship with
// its head, body and engine flames, the question and bonus texts, the spawn markers, the earth that sends
// missed numbers back up and the left border where clouds end); the falling number, star and cloud
// prefabs, the effects and the bonus round. The camera shows 10.7 x 8 units, its top at the height
// where numbers appear (18.8).
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Matematicas5()
		{
			GameScene("SceneMatematicas5", () => new[] {
				Host.Prefab("Matematicas5/Level1"), Host.Prefab("Matematicas5/Level2"),
				Host.Prefab("Matematicas5/Level3"), Host.Prefab("Matematicas5/Level4") },
				new Vector3(0, 15, -10), BonusCenter + new Vector3(0, 0, -10), () =>
				{
					Add<SpriteRenderer>(Obj("cielo_matematicas5", null, 0, 15, 2), s => s.sprite = Host.Sprite("cielo_matematicas5", 10.7f, 8));
					Add<SpriteRenderer>(Obj("fondo_level", null, 0, 15, 1), s => s.sprite = Host.Sprite("fondo_level", 10.7f, 8));
					MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					help.messagelevel1 = new[] { "MUEVE LA NAVE Y ATRAPA EL NÚMERO QUE RESUELVE LA SUMA" };
					help.messagelevel2 = new[] { "MUEVE LA NAVE Y ATRAPA EL NÚMERO QUE RESUELVE LA RESTA" };
					help.messagelevel3 = new[] { "MUEVE LA NAVE Y ATRAPA EL NÚMERO QUE RESUELVE LA MULTIPLICACIÓN" };
					help.messagelevel4 = new[] { "MUEVE LA NAVE Y ATRAPA EL NÚMERO QUE RESUELVE LA DIVISIÓN" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "Junta los dos números: 7 + 5 = 12.";
					solutions.messagelevel2 = "Quita al primer número el segundo: 15 - 7 = 8.";
					solutions.messagelevel3 = "3 x 4 es sumar tres veces el 4: 4 + 4 + 4 = 12.";
					solutions.messagelevel4 = "Piensa qué número por el divisor da el primero: 9 x 4 = 36.";
					BonusScene(BonusCenter);
				}, true, 4);

			for (int n = 1; n <= 4; n++)
			{
				int level = n;
				Host.RegisterPrefab("Matematicas5/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					Add<LevelControllerMatematicas5>(go, l =>
					{
						l.level = level; l.timeGame = 120; l.exercise = 8;
						l.GEFinishGame = Host.Prefab("GEFinishGame"); l.GEHeartController = Host.Prefab("GEHeartController");
						l.progressBarTimerGame = Host.Prefab("Matematicas5/ProgressBar"); l.GELevelMatematicas5 = Host.Prefab("Matematicas5/Stage");
						l.spriteBackGround = Host.Sprite("cielo" + level, 10.7f, 8);
						l.geAnswerLevel = Host.Prefab("Matematicas5/Answer"); l.GEStarBonus = Host.Prefab("Matematicas5/Star");
						l.GECloud = Host.Prefab("Matematicas5/Cloud"); l.GEBonusLevel = Host.Prefab("Matematicas5/Bonus");
						l.spriteCloud1 = Host.Sprite("nube1", 3, 1.5f); l.spriteCloud2 = Host.Sprite("nube2", 2.5f, 1.2f);
						l.spriteCloud3 = Host.Sprite("nube3", 3.5f, 1.6f); l.spriteCloud4 = Host.Sprite("nube4", 2, 1);
						l.GEEffectRightAnswer = Effect("RightAnswer"); l.GEEffectFailAnswer = Effect("FailAnswer");
						l.GEEffectExplotion = Effect("Explotion"); l.GEEffectStar = Effect("Star");
						l.GEEffectSnow = Snow("Snow"); l.GEEffectSnowMini = Snow("SnowMini");
						l.gameMusic = Host.Sound("MusicMatematicas5", 60);
					});
					return go;
				});
			}

			// The level's stage: found by name by the level and its ship.
			Host.RegisterPrefab("Matematicas5/Stage", () =>
			{
				GameObject go = Obj("GELevelMatematicas5");
				GameObject pregunta = Obj("TextoPregunta", go, 0, 18.5f);
				Add<SpriteRenderer>(pregunta, s => s.sprite = Host.Sprite("TextoPregunta", 5, 1));
				Text("questiontext", pregunta, 0, -0.5f);
				GameObject bonus = Obj("TextoBonus", go, 0, 11.5f);
				Add<SpriteRenderer>(bonus, s => s.sprite = Host.Sprite("TextoBonus", 4, 1));
				Text("questiontext", bonus);
				// The clouds, moved by their tweens, carry no body: the border's body (no gravity) meets them.
				GameObject border = Obj("GEBorderLeftClouds", go);
				Add<Rigidbody2D>(border, r => r.gravityScale = 0);
				Add<BoxCollider2D>(border, b => { b.isTrigger = true; b.size = new Vector2(1, 24); });
				Obj("GEInstantiateDropStart", go);
				Obj("GEInstantiateDropFinish", go);
				Add<BoxCollider2D>(Obj("GEBottomEarth", go, 0, 10.3f), b => { b.isTrigger = true; b.size = new Vector2(40, 1); });
				Ship5(go);
				return go;
			});

			Host.RegisterPrefab("Matematicas5/Answer", () =>
			{
				GameObject go = Drop5("GEAnswerMatematicas5", "gota");
				Text("answertextMatematicas5", go);
				return go;
			});
			Host.RegisterPrefab("Matematicas5/Star", () =>
			{
				GameObject go = Drop5("GEStarBonusMatematicas5", "estrella");
				go.GetComponent<AnswerControllerMatematicas5>().isStar = true;
				return go;
			});
			Host.RegisterPrefab("Matematicas5/Cloud", () =>
			{
				GameObject go = Obj("GECloud");
				Add<SpriteRenderer>(go);
				Add<BoxCollider2D>(go, b => { b.isTrigger = true; b.size = new Vector2(0.2f, 0.2f); });
				Add<CloudMatematicas5>(go);
				return go;
			});
			Host.RegisterPrefab("Matematicas5/ProgressBar", () =>
			{
				GameObject go = Obj("ProgressBarTimerGame");
				Add<ProgressBarTimerGameController>(go, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.BottomCenter);
				return go;
			});
			Host.RegisterPrefab("Matematicas5/Bonus", () => BonusLevel(4, BonusCenter, true));
		}

		// The ship at the bottom of the screen, drawn at 0.13 of its art (1.6 x 1.2 units): the head that
		// catches the numbers, the body the caught ones shrink into, and the two engine flames.
		static void Ship5(GameObject stage)
		{
			GameObject ship = Obj("GEShip", stage, 0, 12.87171f);
			Add<SpriteRenderer>(ship, s => s.sprite = Host.Sprite("GEShip", 12, 9));
			Add<Rigidbody2D>(ship, r => { r.gravityScale = 0; r.fixedAngle = true; r.drag = 3; });
			GameObject head = Obj("GEShipHead", ship, 0, 4);
			Add<BoxCollider2D>(head, b => { b.isTrigger = true; b.size = new Vector2(8, 2); });
			GameObject body = Obj("GEShipCollider", ship);
			Add<BoxCollider2D>(body, b => { b.isTrigger = true; b.size = new Vector2(12, 6); });
			GameObject left = Obj("MotorIzq", ship, -4, -4.5f), right = Obj("MotorDer", ship, 4, -4.5f);
			foreach (GameObject motor in new[] { left, right })
			{
				Add<SpriteRenderer>(motor, s => s.sprite = Host.Sprite("llama", 2, 3));
				Add<MotorControllerMatematicas5>(motor);
			}
			Add<ShipControllerMatematicas5>(ship);
			Add<ClickShipMoveControllerMatematicas5>(ship, c => { c.MaxVelocity = 2; c.Aceleration = 15; c.DeadZoneWidth = 0.1f; c.MotorIzq = left; c.MotorDer = right; });
			ship.transform.localScale = new Vector3(0.1306071f, 0.1306071f, 1);
		}

		// A falling number or star, waiting at the top until the level lets it fall.
		static GameObject Drop5(string name, string art)
		{
			GameObject go = Obj(name);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite(art, 0.8f, 0.8f));
			Add<Rigidbody2D>(go, r => { r.isKinematic = true; r.fixedAngle = true; });
			Add<CircleCollider2D>(go, c => { c.isTrigger = true; c.radius = 0.4f; });
			Add<Reubicador>(go, r => r.SortingOrder = 2);
			Add<AnswerControllerMatematicas5>(go);
			return go;
		}

		// A snow effect that keeps falling until it is destroyed.
		static GameObject Snow(string name)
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
