// Lengua game 5 "Bit Gramática" (SceneLengua5), as its scene and prefab files would hold it: the road
// the letter chain drives round (GEGroupRoad), the four doors with their burrows and posters along the
// bottom, the lizard that eats the bees, the cutting trail, and the four level prefabs with where the
// chain comes in, the chain (Letris), its cubes, the dots of a drawn line, the bee and the bar; the bonus
// round plays grammar questions.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Lengua5()
		{
			GameScene("SceneLengua5", () => new[] {
				Host.Prefab("Lengua5/Level1"), Host.Prefab("Lengua5/Level2"), Host.Prefab("Lengua5/Level3"), Host.Prefab("Lengua5/Level4") },
				new Vector3(0, 0, -10), BonusCenter + new Vector3(0, 0, -10), () =>
				{
					Add<SpriteRenderer>(Obj("fondo_level"), s => { s.sprite = Host.Sprite("FondoLengua5", 13.4f, 10); s.sortingOrder = -10; });
					GameObject corte = Obj("CutNinja");
					Add<TrailRenderer>(corte, t => { t.time = 0.3f; t.enabled = false; });
					Add<CorteNinja>(corte, c => c.enabled = false);

					GameObject lizard = Obj("GELizard", null, 6, -4.2f);
					Add<SpriteRenderer>(lizard, s => s.sprite = Host.Sprite("Lagarto", 1.2f, 1.2f));
					GameObject tongue = Obj("GELanguage", lizard, 0, 0.5f);
					Add<SpriteRenderer>(tongue, s => s.sprite = Host.Sprite("Lengua", 0.2f, 1));
					Add<Animator>(tongue, a => a.runtimeAnimatorController = Host.Controller("Lengua", "launchtongue", Host.Clip("LaunchTongue", 0.3f)));
					foreach (string eye in new[] { "EyeLeft", "EyeRight" })
						Add<SpriteRenderer>(Obj(eye, lizard, eye == "EyeLeft" ? -0.2f : 0.2f, 0.3f), s => { s.sprite = Host.Sprite(eye, 0.2f, 0.2f); s.enabled = false; });

					// The road zigzags steeply across the top half: a head takes a road point as reached once
					// level with it across to the hundredth, so its step across each frame stays below that.
					GameObject road = Obj("GEGroupRoad");
					for (int i = 0; i < 8; i++) Obj("GERoad" + i, road, -6.3f + 2 * i, i % 2 == 0 ? 4.5f : 0);
					foreach (string marker in new[] { "GELeftBlock", "GERightBlockUp", "GERightBlockDown", "GEControlEnter", "GEControlExit", "GEGroupPositions" })
						Obj(marker);

					string[] kinds = { "ARTÍCULO", "SUSTANTIVO", "ADJETIVO", "VERBO" };
					for (int i = 0; i < kinds.Length; i++) DoorLengua5(i, kinds[i], -4.5f + 3 * i);
					MenuStartController start = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					start.messagelevel1 = new[] { "TOCA LA PALABRA BIEN ESCRITA Y DIBUJA SU CAMINO HASTA LA PUERTA DE SU CLASE" };
					start.messagelevel2 = new[] { "CORTA LA FRASE EN PALABRAS Y DIBUJA EL CAMINO DE CADA UNA HASTA LA PUERTA DE SU CLASE" };
					start.messagelevel3 = new[] { "TOCA LA PALABRA BIEN ESCRITA Y LLÉVALA A LA PUERTA DE SU CLASE: AHORA VIENEN DOS ABEJAS" };
					start.messagelevel4 = new[] { "CORTA LA FRASE EN PALABRAS Y LLEVA CADA UNA A LA PUERTA DE SU CLASE: AHORA VIENEN DOS ABEJAS" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = solutions.messagelevel3 = "Elige la palabra sin faltas: CABALLO, no CAVALLO.";
					solutions.messagelevel2 = solutions.messagelevel4 = "Corta entre palabras: EL es artículo, GATO sustantivo, DUERME verbo.";
					BonusScene(BonusCenter);
				});

			Host.RegisterPrefab("Lengua5/Bonus", () => BonusLevel(5, BonusCenter, true));

			Host.RegisterPrefab("Lengua5/Cube", () =>
			{
				GameObject go = Obj("cube");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Letris", 1, 1));
				Text("answertext", go).GetComponent<TextMesh>().characterSize = 0.05f;
				GameObject pins = Obj("pins", go, 0, -0.5f);
				Add<SpriteRenderer>(pins, s => s.sprite = Host.Sprite("Pins", 1, 0.3f));
				Add<Animation>(pins).Clips(Host.Clip("PinsLetris", 0.5f, WrapMode.Loop));
				return go;
			});

			Host.RegisterPrefab("Lengua5/Dot", () =>
			{
				GameObject go = Obj("Dot");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Dot", 0.1f, 0.1f));
				Add<CircleCollider2D>(go, c => { c.isTrigger = true; c.radius = 0.01f; });
				return go;
			});

			Host.RegisterPrefab("Lengua5/Bee", () =>
			{
				GameObject go = Obj("GEBee");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Abeja", 0.6f, 0.6f));
				Add<CircleCollider2D>(go, c => { c.isTrigger = true; c.radius = 0.3f; });
				Add<Rigidbody2D>(go, r => r.isKinematic = true);
				Add<BeeControllerLengua5>(go);
				return go;
			});

			// The level gives both bars their level; the Lengua 5 one shows, and hides for the bonus round.
			Host.RegisterPrefab("Lengua5/ProgressBar", () =>
			{
				GameObject go = Obj("ProgressBarTimerGame");
				Add<ProgressBarTimerGameController>(go, p => { p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.TopCenter; p.enabled = false; });
				Add<ProgressBarTimerGameControllerLengua5>(go);
				return go;
			});

			// The chain: levels 1 and 3 pick the well-written word (touch mode), 2 and 4 cut a sentence into words.
			foreach (bool mode in new[] { false, true })
			{
				bool cut = mode;
				Host.RegisterPrefab("Lengua5/Letris" + (cut ? "Cut" : "Touch"), () =>
				{
					GameObject go = Obj("Letris");
					Add<fallingandcuttingLetrisLengua5>(go, f =>
					{
						f.cutletris = cut; f.touchletris = !cut;
						f.GroupWordsLengua5 = Host.BuildAsset(() => Obj("GroupWordsLengua5"));
						f.geAnswerLevel1 = Host.Prefab("Lengua5/Cube");
						f.letrisSprite = new[] { Host.Sprite("LetrisHead", 1, 1), Host.Sprite("LetrisBody", 1, 1), Host.Sprite("LetrisTail", 1, 1) };
						f.ropesprite = Host.Sprite("Cuerda", 0.2f, 1);
						f.GEanimationCut = Effect("Corte");
						f.GEEffectDetroy = Effect("Destruir");
						f.GEAlphaHeadLetris = Host.BuildAsset(() => { GameObject a = Obj("GEAlphaHeadLetris"); Add<SpriteRenderer>(a, s => s.sprite = Host.Sprite("LetrisHeadAlpha", 1, 1)); return a; });
					});
					return go;
				});
			}
			for (int n = 1; n <= 4; n++)
			{
				int level = n;
				bool cut = level % 2 == 0;
				Host.RegisterPrefab("Lengua5/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					Add<LevelControllerLengua5>(go, l =>
					{
						l.level = level;
						l.exercise = 3;
						l.timeGame = new[] { 240, 300, 210, 270 }[level - 1];
						l.maxBee = level < 3 ? 1 : 2;
						l.controlTouchLimit = true;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.GEHeartController = Host.Prefab("GEHeartController");
						l.progressBarTimerGame = Host.Prefab("Lengua5/ProgressBar");
						l.GEBonusLevel = Host.Prefab("Lengua5/Bonus");
						l.Letris = Host.Prefab("Lengua5/Letris" + (cut ? "Cut" : "Touch"));
						l.GEBee = Host.Prefab("Lengua5/Bee");
						l.GELevelLengua5 = Host.BuildAsset(() =>
						{
							GameObject g = Obj("GELevelLengua5");
							Add<SpriteRenderer>(Obj("fondo", g, 0, 0, 1), s => { s.sprite = Host.Sprite("FondoNivel" + level, 13.4f, 10); s.sortingOrder = -9; });
							// Where the chain comes in and goes back to after the road's last point: the
							// words of touch mode from far below the left edge, a sentence from just left of it.
							Obj("GEInstantiateLetrisPosition", g, cut ? -8.5f : -16, cut ? 0.5f : -7.5f);
							return g;
						});
						l.GEEffectRightAnswer = Effect("Acierto"); l.GEEffectFailAnswer = Effect("Fallo");
						l.GEEffectRightAnswerBurrow = Effect("AciertoMadriguera"); l.GEEffectFailAnswerBurrow = Effect("FalloMadriguera");
					});
					Add<LineFollowColliderLengua5>(go, f => f.DotPrefab = Host.Prefab("Lengua5/Dot"));
					return go;
				});
			}
		}

		// A door of Lengua 5 along the bottom: its trigger where a drawn line ends, the poster naming its
		// kind above it, and the burrow below it that the words go into.
		static void DoorLengua5(int kind, string name, float x)
		{
			GameObject door = Obj("GEDoorController", null, x, -2.8f);
			Add<SpriteRenderer>(door, s => s.sprite = Host.Sprite("Puerta", 1.6f, 1.2f));
			Add<BoxCollider2D>(door, b => { b.isTrigger = true; b.size = new Vector2(1.6f, 1.2f); });
			Add<Animation>(door, a => a.playAutomatically = false).Clips(Host.Clip("OpenDoor", 0.3f), Host.Clip("CloseDoor", 0.3f));
			GameObject poster = Obj("GEPoster", door, 0, 0.9f);
			Add<SpriteRenderer>(poster, s => s.sprite = Host.Sprite("Cartel", 1.6f, 0.5f));
			Text("postertext", poster, 0, 0, name);
			GameObject burrow = Obj("GEBurrowPosition", door, 0, -1.4f);
			Add<CircleCollider2D>(burrow, c => { c.isTrigger = true; c.radius = 0.3f; });
			Add<DoorControllerLengua5>(door, d => { d.doorAnswer = kind; d.GEPoster = poster; d.GEBurrowPosition = burrow; });
		}
	}
}
