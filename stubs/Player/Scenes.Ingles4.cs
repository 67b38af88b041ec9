// Ingles game 4 "Bit Was" (SceneIngles4), as its scene and prefab files would hold it: the four level
// prefabs, the level's scenery (GELevelIngles4: sky, clouds, the hen that shoots with its pins, the
// question, the four eggs, the saucer spawn markers, the top border and the ground), the group of hens
// the saucer beams up, the saucer with its laser, the bullet and its shadow, the floating egg, the
// ephemeral text, and the bonus round of was and were. The camera shows 13.3 x 10 units around the origin.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		// The hen's scale, that its shooting squash tweens come back to.
		const float HenScale = 0.1569375f;
		// The saucer's scale: its laser's local sizes (OvniControllerIngles4.SetTypeLaser) are in these units.
		const float OvniScale = 0.1f;

		static void Ingles4()
		{
			GameScene("SceneIngles4", () => new[] {
				Host.Prefab("Ingles4/Level1"), Host.Prefab("Ingles4/Level2"),
				Host.Prefab("Ingles4/Level3"), Host.Prefab("Ingles4/Level4") },
				new Vector3(0, 0, -10), BonusCenter + new Vector3(0, 0, -10), () =>
				{
					Add<SpriteRenderer>(Obj("fondo_level", null, 0, 0, 6), s => s.sprite = Host.Sprite("fondo_level", 13.4f, 10));
					BonusScene(BonusCenter);
					MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					help.messagelevel1 = new[] { "TOCA EL HUEVO DE LA PALABRA QUE FALTA Y DISPÁRALO CON LA GALLINA AL OVNI ANTES DE QUE SE LLEVE LAS GALLINAS" };
					help.messagelevel2 = help.messagelevel3 = new[] { "DISPARA AL OVNI EL HUEVO DE LA PALABRA QUE FALTA: AHORA VA MÁS RÁPIDO" };
					help.messagelevel4 = new[] { "DISPARA AL OVNI EL HUEVO DE LA PALABRA QUE FALTA: AHORA VA MUY RÁPIDO" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = solutions.messagelevel2 = solutions.messagelevel3 = solutions.messagelevel4 = "La frase está en pasado: I was, they were, she went, we saw.";
					// The spoken sentences (one a question of JugadasLevelIngles4) and answer words.
					Add<AudiosInglesController>(GameObject.FindWithTag("MainCamera"), a =>
					{
						a.ListAudiosPreguntas = new AudioClip[18];
						for (int i = 0; i < a.ListAudiosPreguntas.Length; i++) a.ListAudiosPreguntas[i] = Host.Sound("PreguntaIngles4_" + i, 2.5f);
						a.ListAudiosRespuestas = new AudioClip[16];
						for (int i = 0; i < a.ListAudiosRespuestas.Length; i++) a.ListAudiosRespuestas[i] = Host.Sound("RespuestaIngles4_" + i, 0.8f);
					});
				});

			Host.RegisterPrefab("Ingles4/Scenery", Scenery4);
			Host.RegisterPrefab("Ingles4/Chikens", () =>
			{
				GameObject go = Obj("GEGroupChikens", null, -1, -3.5f);
				for (int i = 0; i < 4; i++)
				{
					GameObject chiken = Obj("GEChiken" + i, go, i * 1.3f);
					Add<SpriteRenderer>(chiken, s => s.sprite = Host.Sprite("GEChiken", 0.7f, 0.8f));
					Add<Rigidbody2D>(chiken, r => { r.gravityScale = 0; r.fixedAngle = true; });
					Add<BoxCollider2D>(chiken, b => { b.size = new Vector2(0.6f, 0.7f); b.isTrigger = true; });
					Add<ChikenControllerIngles4>(chiken, c => c.TextoEfimeroGO = Host.Prefab("Ingles4/TextoEfimero"));
					Add<Animation>(Obj("GEChikenBody", chiken), a => a.playAutomatically = false).Clips(Host.Clip("ChikenBodyIngles4", 0.5f));
				}
				return go;
			});
			Host.RegisterPrefab("Ingles4/Ovni", () =>
			{
				GameObject go = Obj("GEOvni");
				go.transform.localScale = new Vector3(OvniScale, OvniScale, 1);
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("GEOvni", 12, 5));
				Add<Rigidbody2D>(go, r => { r.isKinematic = true; r.gravityScale = 0; r.fixedAngle = true; });
				Add<BoxCollider2D>(go, b => b.size = new Vector2(12, 5));
				GameObject laser = Obj("GELaser", go);
				Add<SpriteRenderer>(laser, s => s.sprite = Host.Sprite("GELaser", 1, 4.5f));
				Add<OvniControllerIngles4>(go, o =>
				{
					o.GELaser = laser;
					o.GESmoke = Effect("SmokeOvni"); o.GEBeam = Effect("BeamOvni"); o.GEEffectNothing = Effect("NothingOvni");
				});
				return go;
			});
			Host.RegisterPrefab("Ingles4/Bullet", () =>
			{
				GameObject go = Obj("GEBulletIngles4");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("GEBulletIngles4", 0.3f, 0.3f));
				Add<Rigidbody2D>(go, r => r.mass = 0.07f);
				Add<CircleCollider2D>(go, c => c.radius = 0.15f);
				Add<BulletIngles4>(go, b =>
				{
					b.GEShockParticle = Effect("ShockIngles4");
					b.GEShadow = Host.BuildAsset(() =>
					{
						GameObject shadow = Obj("ShadowIngles4");
						Add<SpriteRenderer>(shadow, s => s.sprite = Host.Sprite("GEBulletIngles4", 0.3f, 0.3f));
						Add<ShadowIngles4>(shadow);
						return shadow;
					});
				});
				return go;
			});
			Host.RegisterPrefab("Ingles4/HuevoFlotante", () =>
			{
				GameObject go = Obj("HuevoFlotante");
				GameObject fondo = Obj("Fondo", go);
				Add<SpriteRenderer>(fondo, s => s.sprite = Host.Sprite("HuevoFlotante", 0.6f, 0.8f));
				Add<HuevoSeleccionadoIngles4>(go, h => { h.Fondo = fondo; h.TextGO = Text("Text", go); h.TiempoDesaparicion = 1; });
				return go;
			});
			Host.RegisterPrefab("Ingles4/TextoEfimero", () =>
			{
				GameObject go = Obj("TextoEfimero");
				GameObject fondo = Obj("Fondo", go);
				Add<SpriteRenderer>(fondo, s => s.sprite = Host.Sprite("BocadilloIngles4", 6, 3));
				Add<TextoEfimero>(go, t => { t.Fondo = fondo; t.TextGO = Text("Text", go); });
				return go;
			});
			Host.RegisterPrefab("Ingles4/ProgressBar", () =>
			{
				GameObject go = Obj("ProgressBarTimerGame");
				Add<ProgressBarTimerGameController>(go, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.BottomCenter);
				return go;
			});
			// The bonus round asks was or were (list 6), two answers a question.
			Host.RegisterPrefab("Ingles4/Bonus", () => BonusLevel(6, BonusCenter, true));
			for (int n = 1; n <= 4; n++)
			{
				int level = n;
				Host.RegisterPrefab("Ingles4/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					Add<LevelControllerIngles4>(go, l =>
					{
						l.level = level;
						l.isIngles = true;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.progressBarTimerGame = Host.Prefab("Ingles4/ProgressBar");
						l.GELevelIngles4 = Host.Prefab("Ingles4/Scenery");
						l.GEGroupChikens = Host.Prefab("Ingles4/Chikens");
						l.GEOvni = Host.Prefab("Ingles4/Ovni");
						l.GEBonusLevel = Host.Prefab("Ingles4/Bonus");
						l.PrefabHuevoFlotante = Host.Prefab("Ingles4/HuevoFlotante");
						l.TextoEfimeroGO = Host.Prefab("Ingles4/TextoEfimero");
						l.spriteBackGround = Host.Sprite("cielo_Ingles" + level, 13.4f, 10);
						l.spriteEggStandar = Host.Sprite("EggStandar", 1, 1.3f);
						l.spriteEggSelect = Host.Sprite("EggSelect", 1, 1.3f);
						l.textureCloud = Host.Texture("nubes_ingles4", 1024, 256);
					});
					return go;
				});
			}
		}

		// GELevelIngles4, the level's scenery that the level controller finds by name and removes at its end.
		static GameObject Scenery4()
		{
			GameObject go = Obj("GELevelIngles4");
			Add<SpriteRenderer>(Obj("cielo_Ingles", go, 0, 0, 5), s => s.sprite = Host.Sprite("cielo_Ingles", 13.4f, 10));
			GameObject nubes = Obj("nubes_ingles4", go, 0, 3, 4);
			Add<MeshRenderer>(nubes);
			Add<MoveCloudsIngles4>(nubes);

			// The hen, pulled back and let go to shoot from its cannon; its pins hop with it.
			GameObject hen = Obj("GEHen", go, -5, -3);
			hen.transform.localScale = new Vector3(HenScale, HenScale, 1);
			Add<SpriteRenderer>(hen, s => s.sprite = Host.Sprite("GEHen", 7.6f, 7.6f));
			Add<Rigidbody2D>(hen, r => { r.isKinematic = true; r.gravityScale = 0; });
			Add<CircleCollider2D>(hen, c => c.radius = 3.5f);
			GameObject canon = Obj("GECanon", hen, 0, 5);
			GameObject arrow = Obj("GEArrow", hen, 0, 8);
			Add<SpriteRenderer>(arrow, s => s.sprite = Host.Sprite("GEArrow", 2, 4));
			Add<DragShotMoverIngles4>(hen, d =>
			{
				d.GEBullet = Host.Prefab("Ingles4/Bullet"); d.GECanon = canon; d.GEArrow = arrow; d.GEPen = Effect("GEPen");
				d.dragPlaneNormal = Vector3.back; d.magMultiplier = 25;
			});
			Add<SpriteRenderer>(Obj("GEPins", go, -5, -3.7f), s => s.sprite = Host.Sprite("GEPins", 1, 0.4f));

			GameObject pregunta = Obj("TextoPregunta", go, 0, 4);
			Text("questiontext", pregunta, 0, -0.7f);

			// The eggs in a row under the question; the bullets fly through them.
			GameObject answers = Obj("GEGroupAnswers", go, -3.25f, 2.4f, -1);
			for (int i = 0; i < 4; i++)
			{
				GameObject egg = Obj("GEAnswer" + i, answers, i * 1.8f);
				Add<SpriteRenderer>(egg, s => s.sprite = Host.Sprite("EggStandar", 1, 1.3f));
				Add<CircleCollider2D>(egg, c => { c.radius = 0.6f; c.isTrigger = true; });
				Add<AnswerControllerIngles4>(egg);
				Text("GEAnswerText", egg);
			}

			// Where the saucers come from (1 long laser, 2 short, and home), the border they leave by,
			// and the ground the hens stand and land on.
			Obj("GEInstantiateOvnis1", go, 6, -1.26f);
			Obj("GEInstantiateOvnis2", go, -2.5f, -1.9f);
			Add<BoxCollider2D>(Obj("GEBorderTop", go, 0, 6.5f), b => b.size = new Vector2(40, 1));
			Add<BoxCollider2D>(Obj("GEBottom", go, 0, -4.35f), b => b.size = new Vector2(40, 1));
			return go;
		}
	}
}
