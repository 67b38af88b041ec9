// Lengua game 2 "Bit Sílabas II" (SceneLengua2), as its scene and prefab files would hold it: the
// cutting ground (MarkerCortar, paisaje, PantallaSuperior), the hippos' ground (MarkerRepartir,
// fondo_level2, the bag, the ring of hippos h1-h4 with their thought clouds, the DistributionTrigger
// edges), the robot, and the four level prefabs with the falling word, the fruit and the bar.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Lengua2()
		{
			GameScene("SceneLengua2", () => new[] {
				Host.Prefab("Lengua2/Level1"), Host.Prefab("Lengua2/Level2"),
				Host.Prefab("Lengua2/Level3"), Host.Prefab("Lengua2/Level4") },
				new Vector3(0, 30, -10), new Vector3(100, 30, -10), () =>
				{
					Obj("MarkerCortar", null, 0, 30, -10);
					Obj("MarkerRepartir", null, 0, 51, -10);
					Add<SpriteRenderer>(Obj("paisaje", null, 0, 30, 5), s => s.sprite = Host.Sprite("Paisaje", 16, 12));
					Add<SpriteRenderer>(Obj("PantallaSuperior", null, 0, 36, 5), s => s.sprite = Host.Sprite("PantallaSuperior", 16, 2));
					Add<SpriteRenderer>(Obj("fondo_level2", null, 0, 51, 5), s => s.sprite = Host.Sprite("FondoLevel2", 16, 12));
					RobotLengua2();

					// The bag lets taps through to the fruit in it (layer Ignore Raycast).
					GameObject bag = Obj("bag", null, 0, 51, 1);
					bag.layer = 2;
					Add<SpriteRenderer>(bag, s => s.sprite = Host.Sprite("Bag", 2, 2));
					Add<CircleCollider2D>(bag, c => { c.isTrigger = true; c.radius = 1f; });
					Add<bagtrigger>(bag);

					GameObject hippos = Obj("hippos", null, 0, 51, 0);
					for (int i = 1; i <= 4; i++) Hippo("h" + i, hippos);

					// The edges of the hippos' ground: a fruit that reaches one has left the level.
					Edge("LimiteIzquierdo", -10, 51, 2, 24); Edge("LimiteDerecho", 10, 51, 2, 24);
					Edge("LimiteArriba", 0, 59, 24, 2); Edge("LimiteAbajo", 0, 43, 24, 2);
					MenuStartController start = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					start.messagelevel1 = new[] { "CORTA LAS PALABRAS ENTRE SÍLABAS Y LANZA CADA FRUTA AL HIPOPÓTAMO CON SU NÚMERO DE SÍLABAS" };
					start.messagelevel2 = new[] { "CORTA LAS PALABRAS ENTRE SÍLABAS Y LANZA CADA FRUTA AL HIPOPÓTAMO CON SU NÚMERO DE SÍLABAS: AHORA GIRAN MÁS RÁPIDO" };
					start.messagelevel3 = new[] { "CORTA PALABRAS DE HASTA CUATRO SÍLABAS Y LANZA CADA FRUTA AL HIPOPÓTAMO CON SU NÚMERO DE SÍLABAS: AHORA HAY CUATRO" };
					start.messagelevel4 = new[] { "CORTA PALABRAS DE HASTA CUATRO SÍLABAS Y LANZA CADA FRUTA AL HIPOPÓTAMO CON SU NÚMERO DE SÍLABAS: HAY CUATRO Y GIRAN MÁS RÁPIDO" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = solutions.messagelevel2 = "Ca-sa tiene 2 sílabas y va al hipopótamo del 2; sol, al del 1.";
					solutions.messagelevel3 = solutions.messagelevel4 = "Cuenta las sílabas: ma-ri-po-sa tiene 4 y va al hipopótamo del 4.";
				}, true, 6);

			Host.RegisterPrefab("Lengua2/Level1", () => LevelLengua2("Level1", 1, false, false));
			Host.RegisterPrefab("Lengua2/Level2", () => LevelLengua2("Level2", 2, false, true));
			Host.RegisterPrefab("Lengua2/Level3", () => LevelLengua2("Level3", 3, true, false));
			Host.RegisterPrefab("Lengua2/Level4", () => LevelLengua2("Level4", 4, true, true));

			Host.RegisterPrefab("Lengua2/Palabra", () =>
			{
				GameObject go = Obj("Palabra");
				Add<fallingandcuttingwords>(go, f =>
				{
					f.velocidad = 1.5f;
					f.geSilaba = Host.BuildAsset(() =>
					{
						GameObject s = Obj("silaba");
						Add<SpriteRenderer>(s, r => r.sprite = Host.Sprite("Silaba"));
						Add<BoxCollider2D>(s);
						Add<Rigidbody2D>(s, r => r.isKinematic = true);
						Text("answertext", s);
						return s;
					});
					f.geCorte = Host.BuildAsset(() =>
					{
						GameObject c = Obj("corte");
						Add<SpriteRenderer>(c, r => r.sprite = Host.Sprite("Corte", 0.1f, 1.2f));
						Add<BoxCollider2D>(c, b => { b.isTrigger = true; b.size = new Vector2(0.5f, 1.2f); });
						return c;
					});
				});
				return go;
			});

			Host.RegisterPrefab("Lengua2/Distribution", () =>
			{
				GameObject go = Obj("Distribution");
				Add<Distribution>(go, d =>
				{
					d.animvelocity = 100;
					d.fruitSprite = new[] { Host.Sprite("Manzana", 3, 3), Host.Sprite("Naranja", 3, 3), Host.Sprite("Pera", 3, 3) };
					d.geAnswerLevel1 = Host.BuildAsset(() =>
					{
						GameObject f = Obj("fruta");
						Add<SpriteRenderer>(f);
						Text("answertext", f);
						return f;
					});
				});
				return go;
			});

			Host.RegisterPrefab("Lengua2/EfectoCortar", () =>
			{
				GameObject go = Obj("EfectoCortar");
				Add<TrailRenderer>(go, t => { t.time = 0.3f; t.enabled = false; });
				Add<CorteNinja>(go);
				return go;
			});

			Host.RegisterPrefab("Lengua2/ProgressBar", () =>
			{
				GameObject go = Obj("ProgressBarTimerGame");
				Add<ProgressBarTimerGameController>(go, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.TopCenter);
				return go;
			});
		}

		static GameObject LevelLengua2(string name, int level, bool hard, bool faster)
		{
			GameObject go = Obj(name);
			Add<Level1Lengua2>(go, l =>
			{
				l.level = level;
				l.leveleasy = !hard;
				l.levelhard = hard;
				l.hippofaster = faster;
				l.timeGame = 60;
				l.GEFinishGame = Host.Prefab("GEFinishGame");
				l.guiSkin = Skin("Lengua2Menu");
				l.facw = Host.Prefab("Lengua2/Palabra");
				l.distr = Host.Prefab("Lengua2/Distribution");
				l.progressBarTimerGame = Host.Prefab("Lengua2/ProgressBar");
				l.PrefabEfectoCortar = Host.Prefab("Lengua2/EfectoCortar");
				l.PrefabVidas = Host.Prefab("GEHeartController");
			});
			return go;
		}

		// A hippo of the ring, its mouth (hipposhead, TragarPoint) toward the bag, its local x outward.
		static void Hippo(string name, GameObject ring)
		{
			GameObject h = Obj(name, ring);
			Add<SpriteRenderer>(h, s => s.sprite = Host.Sprite("Hippo", 2, 2));
			Add<BoxCollider2D>(h, b => { b.isTrigger = true; b.size = new Vector2(2, 2); });
			GameObject head = Obj("hipposhead", h, -0.8f, 0, -0.1f);
			Add<SpriteRenderer>(head, s => s.sprite = Host.Sprite("HippoHead"));
			Add<Animator>(head, a => a.runtimeAnimatorController = Host.Controller("HippoHead", "Eat", Host.Clip("HippoEat", 0.7f), "Vomit", Host.Clip("HippoVomit", 0.5f)));
			GameObject tragar = Obj("TragarPoint", h, -1.2f, 0);
			GameObject marcador = Obj("MarcadorNube", h, 3f, 0);
			GameObject pensamiento = Obj("Pensamiento", h);
			Add<PensamientoHipopotamoLengua2>(pensamiento, p =>
			{
				p.NubeGrande = Nube("NubeGrande", pensamiento, 2.5f, 1.5f);
				p.NubeMedia = Nube("NubeMedia", pensamiento, 1.8f, 0.5f);
				p.NubeChica = Nube("NubeChica", pensamiento, 1.4f, 0.3f);
				p.CabezaHipo = head;
				p.MarcadorNube = marcador;
			});
			Add<HipposTrigger>(h, t => { t.TragarPoint = tragar; t.GOPensamiento = pensamiento; });
		}

		static GameObject Nube(string name, GameObject parent, float x, float size)
		{
			GameObject go = Obj(name, parent, x, 0);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Nube", size, size));
			Add<Animation>(go).Clips(Host.Clip("GloboIdleLengua2", 1, WrapMode.Loop));
			return go;
		}

		static void Edge(string name, float x, float y, float width, float height)
		{
			GameObject go = Obj(name, null, x, y);
			Add<BoxCollider2D>(go, b => { b.isTrigger = true; b.size = new Vector2(width, height); });
			Add<DistributionTrigger>(go);
		}

		// The robot that speaks between the two parts: its bubble (GESpeak/questiontext) and Robotito.
		static void RobotLengua2()
		{
			GameObject robot = Obj("PackRobotlengua2", null, -6, 26, 0);
			GameObject speak = Obj("GESpeak", robot, 2, 1.5f);
			Add<SpriteRenderer>(speak, s => s.sprite = Host.Sprite("Bocadillo", 4, 2));
			Text("questiontext", speak);
			GameObject position = Obj("GEPositionRobotito", robot);
			Add<Animation>(position).Clips(Host.Clip("RobotitoFloat", 2, WrapMode.Loop));
			GameObject robotito = Obj("Robotito", position);
			Add<SpriteRenderer>(robotito, s => s.sprite = Host.Sprite("Robotito", 1.5f, 2));
			Add<Animator>(robotito, a => a.runtimeAnimatorController = Host.Controller("Robotito", "SpeakRunDuration", Host.Clip("RobotitoSpeak", 1, WrapMode.Loop)));
			Add<Robot>(robot);
		}
	}
}
