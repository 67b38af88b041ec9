// Game 1 "Bit Sumas y Restas" (SceneMatematicas1-v2), as its scene and prefab files would hold it: the
// five level prefabs with the balls, baskets and wheels their controllers instantiate.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static readonly Vector3 CircleRest = new Vector3(-0.3435269f, 18.01392f, 0);

		static void Matematicas1()
		{
			GameScene("SceneMatematicas1-v2", () => new[] {
				Host.Prefab("Matematicas1/Level1"), Host.Prefab("Matematicas1/Level2"), Host.Prefab("Matematicas1/Level3"),
				Host.Prefab("Matematicas1/Level4"), Host.Prefab("Matematicas1/Level5") },
				new Vector3(0, 18, -10), new Vector3(100, 18, -10), () =>
				{
					GameObject puntos = Obj("GUI-Puntos", null, 0, 22);
					Add<SpriteRenderer>(puntos, s => s.sprite = Host.Sprite("GUI-Puntos", 2, 1));
					Text("TextoPuntos", puntos);
					MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					help.messagelevel1 = new[] { "ARRASTRA A LA CESTA DE LA RUEDA LA BOLA CON SU MISMO NÚMERO" };
					help.messagelevel2 = new[] { "METE CADA BOLA EN LA CESTA DE SU MISMO NÚMERO, AUNQUE NO SE VEA" };
					help.messagelevel3 = new[] { "PON DOS BOLAS EN LA RUEDA: SU SUMA O SU RESTA DEBE DAR EL NÚMERO DE LA RUEDA" };
					help.messagelevel4 = new[] { "LLENA LAS CUATRO CESTAS: LA OPERACIÓN DE ARRIBA Y LA DE ABAJO DEBEN DAR LO MISMO" };
					help.messagelevel5 = new[] { "LEE LA OPERACIÓN DE CADA RUEDA Y PON EN ELLA LAS BOLAS QUE LA COMPLETAN" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "Arrastra a la cesta la bola de su mismo número.";
					solutions.messagelevel2 = "Cada bola va a la cesta de su mismo número.";
					solutions.messagelevel3 = "Dos bolas cuya suma o resta da el número de la rueda.";
					solutions.messagelevel4 = "Las dos bolas de arriba y las dos de abajo dan lo mismo.";
				}, true, 7);

			Host.RegisterPrefab("Matematicas1/Ball", () =>
			{
				GameObject go = Obj("GEBall");
				Add<Rigidbody>(go, r => { r.isKinematic = true; r.useGravity = false; });
				Add<SphereCollider>(go, c => c.radius = 0.8f);
				Add<AudioSource>(go, a => a.playOnAwake = false);
				Add<Animation>(go).Clips(Host.Clip("BallIdle", 1, WrapMode.Loop), Host.Clip("CogerBola", 0.3f), Host.Clip("Ball NewMatematicas1", 0.5f));
				Add<BallControllerMatematicas1>(go, b => b.MaxXPoint = 6);
				Text("Value", go);
				return go;
			});
			Host.RegisterPrefab("Matematicas1/Basket", () => Basket("GEBasket"));
			Host.RegisterPrefab("Matematicas1/Circle", () => Circle("GECircle", CircleRest, Host.Clip("CircleMatematicas1", 1).EndsAt(CircleRest),
				Host.Clip("Circle halfMatematicas1", 1).EndsAt(CircleRest), Host.Clip("Circle half2Matematicas1", 1).EndsAt(CircleRest),
				Host.Clip("Circle half", 1).EndsAt(CircleRest), Host.Clip("Circle", 1).EndsAt(CircleRest)));
			Host.RegisterPrefab("Matematicas1/ProgressBar", () =>
			{
				GameObject go = Obj("ProgressBar");
				Add<ProgressBarControllerMatematicas1>(go, p =>
				{
					p.bar = Host.BuildAsset(() => { GameObject b = Obj("Bar", null, 6, 14); Add<SpriteRenderer>(b); return b; });
					p.barTime = Host.BuildAsset(() =>
					{
						GameObject t = Obj("BarTime", null, 6, 14);
						Add<Animation>(t).Clips(Host.Clip("60Matematicas1", 60), Host.Clip("90Matematicas1", 90));
						return t;
					});
				});
				return go;
			});
			Host.RegisterPrefab("Matematicas1/Level1", () => Level<Level1ControllerMatematicas1, JugadasLevel1Matematicas1>("Level1", 1, false, (l, moves, markersBall, markersBasket) =>
			{
				l.templateBall = Host.Prefab("Matematicas1/Ball"); l.basketTemplate = Host.Prefab("Matematicas1/Basket");
				l.circle = Host.Prefab("Matematicas1/Circle"); l.progressBar = Host.Prefab("Matematicas1/ProgressBar");
				l.moves = moves; l.markersBall = markersBall; l.markersBasket = markersBasket;
				l.GEHeartController = Host.Prefab("GEHeartController"); l.hitParticle = Effect("Hit"); l.failParticle = Effect("Fail");
			}));
			Host.RegisterPrefab("Matematicas1/Level2", () => Level<Level2ControllerMatematicas1, JugadasLevel2Matematicas1>("Level2", 2, false, (l, moves, markersBall, markersBasket) =>
			{
				l.templateBall = Host.Prefab("Matematicas1/Ball"); l.basketTemplate = Host.Prefab("Matematicas1/Basket");
				l.circle = Host.Prefab("Matematicas1/Circle"); l.progressBar = Host.Prefab("Matematicas1/ProgressBar");
				l.moves = moves; l.markersBall = markersBall; l.markersBasket = markersBasket;
				l.GEHeartController = Host.Prefab("GEHeartController"); l.hitParticle = Effect("Hit"); l.failParticle = Effect("Fail");
			}));
			Host.RegisterPrefab("Matematicas1/Level3", () => Level<Level3ControllerMatematicas1, JugadasLevel3Matematicas1>("Level3", 3, false, (l, moves, markersBall, markersBasket) =>
			{
				l.templateBall = Host.Prefab("Matematicas1/Ball"); l.basketTemplate = Host.Prefab("Matematicas1/Basket");
				l.circle = Host.Prefab("Matematicas1/Circle"); l.progressBar = Host.Prefab("Matematicas1/ProgressBar");
				l.moves = moves; l.markersBall = markersBall; l.markersBasket = markersBasket;
				l.valueLevel = Host.BuildAsset(() => Text("ValueLevel", null, -0.35f, 21));
				l.muro = Host.BuildAsset(() => { GameObject m = Obj("Muro", null, 8, 18, 0, "MuroRebote"); Add<BoxCollider>(m, b => { b.isTrigger = true; b.size = new Vector3(1, 14, 2); }); return m; });
				l.GEHeartController = Host.Prefab("GEHeartController"); l.hitParticle = Effect("Hit"); l.failParticle = Effect("Fail");
			}));
			Host.RegisterPrefab("Matematicas1/Level4", () => Level<Level4ControllerMatematicas1, JugadasLevel4Matematicas1>("Level4", 4, false, (l, moves, markersBall, markersBasket) =>
			{
				l.templateBall = Host.Prefab("Matematicas1/Ball"); l.basketTemplate = Host.Prefab("Matematicas1/Basket");
				l.circle = Host.Prefab("Matematicas1/Circle"); l.progressBar = Host.Prefab("Matematicas1/ProgressBar");
				l.moves = moves; l.markersBall = markersBall; l.markersBasket = markersBasket; l.initialBall = 4;
				l.hitParticle = Effect("Hit"); l.failParticle = Effect("Fail");
			}));
			Host.RegisterPrefab("Matematicas1/Level5", () => Level<Level5ControllerMatematicas1, JugadasLevel1Matematicas1>("Level5", 5, true, (l, moves, markersBall, markersBasket) =>
			{
				l.templateBall = Host.Prefab("Matematicas1/Ball"); l.basketTemplate = Host.Prefab("Matematicas1/Basket");
				l.progressBar = Host.Prefab("Matematicas1/ProgressBar");
				l.markersBall = markersBall; l.markersBasket = markersBasket;
				l.GEHeartController = Host.Prefab("GEHeartController"); l.hitParticle = Effect("Hit"); l.failParticle = Effect("Fail");
				l.level5Bonus = true; l.timelevel5BonusBase = 10; l.timelevel5BonusMin = 4; l.GECounter = Host.Prefab("GECounter");
				Vector3 enter = new Vector3(-0.3435269f, 18.47071f, -8.100098f);
				int[] platforms = { 1, 3, 1, 2, 2 };
				l.GECircle0 = Wheel(0, platforms[0], enter); l.GECircle1 = Wheel(1, platforms[1], enter); l.GECircle2 = Wheel(2, platforms[2], enter);
				l.GECircle3 = Wheel(3, platforms[3], enter); l.GECircle4 = Wheel(4, platforms[4], enter);
				l.progressBarTimerGame = Host.BuildAsset(() => { GameObject b = Obj("ProgressBarTimer"); Add<ProgressBarTimerGameController5LevelBonus>(b); return b; });
				l.fillpipe = Host.BuildAsset(() => Obj("FillPipe"));
			}));
		}

		// A level prefab: its controller, the moves table and the ball and basket markers as children.
		static GameObject Level<T, M>(string name, int level, bool bonus, System.Action<T, GameObject, GameObject[], GameObject[]> set) where T : LevelController where M : Component
		{
			GameObject go = Obj(name);
			float z = bonus ? -8.100098f : 0;
			// Left of every level's baskets, a ball's width apart: a free ball drifting up and down meets no basket and no other ball.
			GameObject[] balls = { Obj("MarkerBall0", go, -8.5f, 20, z), Obj("MarkerBall1", go, -7.4f, 16, z), Obj("MarkerBall2", go, -6.3f, 21, z), Obj("MarkerBall3", go, -5.2f, 15, z) };
			GameObject[] baskets = { Obj("MarkerBasket0", go, -2, 20, z), Obj("MarkerBasket1", go, 0, 20, z), Obj("MarkerBasket2", go, -2, 16, z), Obj("MarkerBasket3", go, 0, 16, z) };
			GameObject moves = Host.BuildAsset(() => { GameObject m = Obj("moves"); Add<M>(m); return m; });
			Add<AudioSource>(go, a => a.playOnAwake = false);
			Add<T>(go, l =>
			{
				l.level = level;
				l.GEFinishGame = Host.Prefab("GEFinishGame");
				set(l, moves, balls, baskets);
			});
			return go;
		}

		static GameObject Basket(string name)
		{
			GameObject go = Obj(name, null, 0, 0, 0, "Basket");
			Add<SphereCollider>(go, c => { c.isTrigger = true; c.radius = 0.6f; });
			Add<BasketControllerMatematicas1>(go, b => b.textValue = Text("Value", go));
			return go;
		}

		static GameObject Circle(string name, Vector3 rest, params AnimationClip[] clips)
		{
			GameObject go = Obj(name, null, rest.x, rest.y, rest.z, "Circulo");
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Circle", 8, 8));
			Add<Animation>(go, a => a.playAutomatically = false).Clips(clips);
			return go;
		}

		// A wheel of the level-5 bonus: its question text and its platforms, entering to where it rests.
		static GameObject Wheel(int tipo, int platforms, Vector3 rest)
		{
			return Host.BuildAsset(() =>
			{
				GameObject go = Circle("GECircle" + tipo, new Vector3(-5, rest.y, rest.z), Host.Clip("CircleMatematicasEnter", 1).EndsAt(rest), Host.Clip("CircleMatematicasExit", 1).EndsAt(new Vector3(-20, rest.y, rest.z)));
				LinksMatematicas1 links = Add<LinksMatematicas1>(go, k => k.valueLevel = Text("ValueLevel", go, 0, 2.5f));
				links.baskets = new GameObject[platforms];
				for (int i = 0; i < platforms; i++)
				{
					links.baskets[i] = Basket("Platform" + i);
					links.baskets[i].transform.parent = go.transform;
					links.baskets[i].transform.localPosition = new Vector3((i - (platforms - 1) * 0.5f) * 2.5f, 0, 0);
				}
				return go;
			});
		}
	}
}
