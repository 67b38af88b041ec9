// Lengua game 6 "Bit Verbos" (SceneLengua6), as its scene and prefab files would hold it: the three
// backgrounds, Bulgo with its tongue (the aiming sprite, the tongue tip with its "move" and "stop"
// clips and the "boxColl" trigger it carries), the fly, the three parts of a tribelula chain, the star
// with its popup and splash, the thought cloud, the help text and the four level prefabs.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		// How far the tongue tip reaches, in Bulgo's units (Bulgo is scaled 0.25: 9 world units).
		const float Lengua6Alcance = 36f;

		static void Lengua6()
		{
			GameScene("SceneLengua6", () => new[] {
				Host.Prefab("Lengua6/Level1"), Host.Prefab("Lengua6/Level2"), Host.Prefab("Lengua6/Level3"), Host.Prefab("Lengua6/Level4") },
				new Vector3(0, 0, -10), new Vector3(100, 0, -10), () =>
				{
					Add<SpriteRenderer>(Obj("fondo_level"), s => { s.sprite = Host.Sprite("FondoLengua6", 14, 10); s.sortingOrder = -10; });
					Add<SpriteRenderer>(Obj("fondo_level2"), s => s.sortingOrder = -9);
					Add<SpriteRenderer>(Obj("fondo_level2_Top"), s => s.sortingOrder = 20);
					MenuStartController start = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					start.messagelevel1 = new[] { "ATRAPA CON LA LENGUA DE BULGO LOS VERBOS QUE PIENSA: REGULARES, IRREGULARES, SU CONJUGACIÓN, SINGULAR O PLURAL" };
					start.messagelevel2 = new[] { "ATRAPA CON LA LENGUA DE BULGO LO QUE PIENSA: RAÍZ, DESINENCIAS, PERSONA, INFINITIVO, GERUNDIO O PARTICIPIO" };
					start.messagelevel3 = start.messagelevel4 = new[] { "ATRAPA CON LA LENGUA DE BULGO LOS VERBOS QUE PIENSA: SIMPLES, COMPUESTOS, SU TIEMPO O SU MODO" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "-ar es 1ª conjugación, -er 2ª y -ir 3ª; voy es irregular.";
					solutions.messagelevel2 = "Cantar es infinitivo, cantando gerundio y cantado participio.";
					solutions.messagelevel3 = solutions.messagelevel4 = "Canto es simple y he cantado compuesto; canté es pasado.";
				});

			Host.RegisterPrefab("Lengua6/Bulgo", () =>
			{
				GameObject go = Obj("Bulgo", null, 0, -8);
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Bulgo", 6, 6));
				Add<CircleCollider2D>(go, c => c.radius = 3);
				GameObject tongue = Obj("Tongue", go, 0, 1.5f);
				GameObject aim = Obj("TongueSprite", tongue);
				Add<SpriteRenderer>(aim, s => { s.sprite = Host.Sprite("TongueSprite", 1, Lengua6Alcance); s.enabled = false; });
				Add<Animator>(Obj("Good", aim), a => a.runtimeAnimatorController = Host.Controller("BulgoGood", "eat", Host.Clip("BulgoEat", 0.5f)));
				// The tip goes out along the tongue and back; it drops its trigger at full reach and ends
				// the round when back. "stop" (a catch) pulls it back with what it caught.
				GameObject tip = Obj("TongueAnim", aim);
				Add<SpriteRenderer>(tip, s => { s.sprite = Host.Sprite("TongueAnim", 1, 1); s.enabled = false; });
				Add<Animator>(tip, a => a.runtimeAnimatorController = Host.Controller("TongueAnim",
					"move", Host.Clip("Lenguetazo", 0.5f).Key(0, Vector3.zero).Key(0.25f, new Vector3(0, Lengua6Alcance, 0)).Key(0.5f, Vector3.zero)
						.Event(0.25f, "RemoveCollider").Event(0.5f, "NextBulgo"),
					"stop", Host.Clip("LenguaVuelve", 0.3f).Key(0.3f, Vector3.zero)));
				Add<NextBulgoLengua6>(tip);
				Add<RemoveColliderBulgoLengua6>(tip);
				// Out of picking (layer Ignore Raycast), so a press on Bulgo reaches Bulgo.
				GameObject box = Obj("boxColl", tip);
				box.layer = 2;
				Add<BoxCollider2D>(box, b => { b.isTrigger = true; b.size = new Vector2(2.4f, 3.2f); });
				Add<Rigidbody2D>(box, r => { r.isKinematic = true; r.gravityScale = 0; });
				Add<BulgoControllerLengua6>(go, b => b.Tongue = tongue);
				GameObject grogui = Obj("GroguiEyes", go, 0, 0.5f);
				for (int i = 0; i < 2; i++)
					Add<SpriteRenderer>(Obj("Ojo" + i, grogui, i * 1.6f - 0.8f), s => { s.sprite = Host.Sprite("OjoGrogui"); s.enabled = false; });
				Add<SpriteRenderer>(Obj("HappyEyes", go, 0, 0.5f), s => { s.sprite = Host.Sprite("OjosFelices", 3, 1); s.enabled = false; });
				go.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
				return go;
			});

			Host.RegisterPrefab("Lengua6/Picus", () =>
			{
				GameObject go = Obj("Picus");
				go.transform.localScale = new Vector3(0.4f, 0.4f, 1);
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Picus"));
				Add<CircleCollider2D>(go, c => c.radius = 0.5f);
				Add<BadHitControllerLengua6>(go);
				return go;
			});
			foreach (string part in new[] { "head", "back", "tail" })
			{
				string name = part;
				Host.RegisterPrefab("Lengua6/Tribelula-" + name, () =>
				{
					GameObject go = Obj("Tribelula-" + name);
					Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Tribelula-" + name));
					Add<AnswerControllerLengua6>(go);
					Add<BadHitControllerLengua6>(go);
					if (name != "head") Add<Reubicador>(go);
					if (name == "back") Text("answertext", go);
					go.transform.localScale = new Vector3(0.5f, 0.5f, 1);
					return go;
				});
			}

			Host.RegisterPrefab("Lengua6/Star", () =>
			{
				GameObject go = Obj("Star");
				go.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Estrella", 3, 3));
				Add<CircleCollider2D>(go, c => c.radius = 1.5f);
				Add<BadHitControllerLengua6>(go, b => b.PopupEstrella = Host.Prefab("Lengua6/PopupEstrella"));
				Add<DestroyStarLengua6>(go);
				return go;
			});
			Host.RegisterPrefab("Lengua6/PopupEstrella", () =>
			{
				GameObject go = Obj("PopupEstrella");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("PopupEstrella", 2, 1));
				Add<PopupStarControllerIngles6>(go, p => p.Text = Text("Text", go).GetComponent<TextMesh>());
				return go;
			});

			Host.RegisterPrefab("Lengua6/Nube", () =>
			{
				GameObject go = Obj("Nube");
				Add<NubePensamientoController>(go, n =>
				{
					n.GOIzq = NubeLengua6("NubeIzq", go, -1);
					n.TextIzq = n.GOIzq.GetComponentInChildren<TextMesh>();
					n.GODer = NubeLengua6("NubeDer", go, 1);
					n.TextDer = n.GODer.GetComponentInChildren<TextMesh>();
				});
				return go;
			});
			Host.RegisterPrefab("Lengua6/TextoEfimero", () =>
			{
				GameObject go = Obj("TextoEfimero");
				GameObject fondo = Obj("Fondo", go);
				Add<SpriteRenderer>(fondo, s => s.sprite = Host.Sprite("FondoTextoEfimero", 3, 1.2f));
				Add<TextoEfimero>(go, t => { t.Fondo = fondo; t.TextGO = Text("Text", go); });
				return go;
			});

			for (int n = 1; n <= 4; n++)
			{
				int level = n;
				Host.RegisterPrefab("Lengua6/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					Add<Level1Lengua6>(go, l =>
					{
						l.level = level;
						l.timeGame = 120;
						l.TongueVelocity = 1f;
						l.NumberOfTribelulas = 3;
						l.TribelulasPathPoints = 5;
						l.TribelulasSpeed = 1.5f;
						l.NumberOfPicus = 2;
						l.PicusSpeed = 2f;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.GEHeartController = Host.Prefab("GEHeartController");
						l.geBulgo = Host.Prefab("Lengua6/Bulgo");
						l.gePicus = Host.Prefab("Lengua6/Picus");
						l.geHeadTri = Host.Prefab("Lengua6/Tribelula-head");
						l.geBackTri = Host.Prefab("Lengua6/Tribelula-back");
						l.geTailTri = Host.Prefab("Lengua6/Tribelula-tail");
						l.geStar = Host.Prefab("Lengua6/Star");
						l.geWater = Effect("AguaLengua6");
						l.geCloud = Host.Prefab("Lengua6/Nube");
						l.GOTextoEfimero = Host.Prefab("Lengua6/TextoEfimero");
						l.backgroundLevel = Host.Sprite("FondoLengua6-" + level, 14, 10);
						l.backgroundLevelTop = Host.Sprite("FondoLengua6Top-" + level, 14, 10);
						l.progressBarTimerGame = Host.BuildAsset(() =>
						{
							GameObject b = Obj("ProgressBarTimerGame");
							Add<ProgressBarTimerGameController>(b, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.TopCenter);
							return b;
						});
						l.hitEffect = Effect("HitLengua6");
						l.failEffect = Effect("FailLengua6");
					});
					return go;
				});
			}
		}

		// A side of the thought cloud: its open, close and idle clips and the text it shows.
		static GameObject NubeLengua6(string name, GameObject parent, float side)
		{
			GameObject go = Obj(name, parent, side, 1);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("NubePensamiento", 3, 2));
			Add<Animation>(go, a => a.playAutomatically = false).Clips(Host.Clip("AbrirGloboDespiece", 0.75f), Host.Clip("CerrarGloboDespiece", 0.5f).EndsAt(null, Vector3.zero), Host.Clip("GloboIdle", 1, WrapMode.Loop));
			Text("Text", go);
			return go;
		}
	}
}
