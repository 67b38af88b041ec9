// Lengua game 1 "Bit Sílabas I" (SceneLengua1-v2), as its scene and prefab files would hold it: the
// interface bars with their markers, the ground and the ceiling, the start menu's help, and the four
// level prefabs with the jet-pack player, the bubble and enemy spawners, the word, the walls, the timer
// bar and the moves table they instantiate.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Lengua1()
		{
			GameScene("SceneLengua1-v2", () => new[] {
				Host.Prefab("Lengua1/Level1"), Host.Prefab("Lengua1/Level2"), Host.Prefab("Lengua1/Level3"), Host.Prefab("Lengua1/Level4") },
				new Vector3(0, 0, -10), new Vector3(100, 0, -10), () =>
				{
					GameObject top = Obj("InterfazTop");
					Add<SpriteRenderer>(top, s => s.sprite = Host.Sprite("InterfazTop", 13.4f, 1.2f));
					Obj("MarkInterfazTop", top, -5, -0.2f);
					Obj("MarkInterfazBot", top, 5, -0.5f);
					GameObject bot = Obj("InterfazBot");
					Add<SpriteRenderer>(bot, s => s.sprite = Host.Sprite("InterfazBot", 13.4f, 2.4f));
					Obj("MarcaTopLeft", bot, -3, 1.1f);
					Obj("MarcaBotRight", bot, 3, 0.2f);
					GameObject ground = Obj("Ground", null, 0, -5);
					ground.layer = LayerMask.NameToLayer("Ground");
					Add<BoxCollider2D>(ground, b => b.size = new Vector2(14, 2.4f));
					Add<BoxCollider2D>(Obj("Techo", null, 0, 5.6f), b => b.size = new Vector2(14, 2.4f));
					MenuStartController start = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					start.messagelevel1 = new[] { "VUELA CON EL PROPULSOR Y ATRAPA LA BURBUJA DE LA LETRA QUE VES ABAJO" };
					start.messagelevel2 = new[] { "ATRAPA LAS LETRAS EN ORDEN PARA FORMAR LA SÍLABA" };
					start.messagelevel3 = new[] { "LEE LA PISTA Y ATRAPA LA SÍLABA QUE COMPLETA LA PALABRA" };
					start.messagelevel4 = new[] { "ATRAPA LAS SÍLABAS EN ORDEN PARA FORMAR LA PALABRA" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "La burbuja buena lleva la misma letra que ves abajo.";
					solutions.messagelevel2 = "Las letras en orden: C y luego A forman CA.";
					solutions.messagelevel3 = "La pista dice la palabra: para SAPO ya tienes SA y falta PO.";
					solutions.messagelevel4 = "Las sílabas en orden: PA, TA, TA forman PATATA.";
				});

			Host.RegisterPrefab("Lengua1/Player", () =>
			{
				GameObject go = Obj("Player", null, 0, -3, 0, "Player");
				Add<Rigidbody2D>(go, r => { r.fixedAngle = true; r.drag = 4; });
				Add<CircleCollider2D>(go, c => c.radius = 0.45f);
				Obj("groundCheck", go, 0, -0.6f);
				Add<SpriteRenderer>(Obj("Body", go), s => s.sprite = Host.Sprite("Body"));
				GameObject particulas = Obj("Particulas", go, 0, -0.5f);
				Add<ParticleEmitter>(particulas, e => e.emit = false);
				GameObject explosion = Obj("Explosion", go);
				Add<ParticleSystem>(explosion, p => { p.loop = false; p.playOnAwake = false; });
				Add<PlayerControlLengua1>(go, p =>
				{
					p.touchpad = Add<JoystickLengua1>(Obj("TouchPad", go));
					p.touchPadDer = Add<JoystickLengua1>(Obj("TouchPadDer", go));
					p.touchPadIzq = Add<JoystickLengua1>(Obj("TouchPadIzq", go));
					p.Particulas = particulas; p.Explosion = explosion;
					p.Umbral = new Vector2(0.5f, 0.5f);
				});
				return go;
			});
			Host.RegisterPrefab("Lengua1/Bubble", () =>
			{
				GameObject go = Obj("Burbuja", null, 0, 0, 0, "Ball");
				Add<Rigidbody2D>(go, r => { r.gravityScale = 0; r.fixedAngle = true; });
				Add<CircleCollider2D>(go, c => { c.isTrigger = true; c.radius = 0.5f; });
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Burbuja"));
				Add<BurbujaLengua1>(go);
				Text("Text", go);
				return go;
			});
			Host.RegisterPrefab("Lengua1/SpawnBurbujas", () =>
			{
				GameObject go = Obj("SpawnBurbujas");
				Add<BackgroundPropSpawnerLengua1>(go, s =>
				{
					s.backgroundProp = Host.Prefab("Lengua1/Bubble").GetComponent<Rigidbody2D>();
					s.leftSpawnPosX = -6.5f; s.rightSpawnPosX = 6.5f; s.minSpawnPosY = -1.5f; s.maxSpawnPosY = 3.5f;
					s.minTimeBetweenSpawns = 1.5f; s.maxTimeBetweenSpawns = 2.5f; s.minSpeed = 1; s.maxSpeed = 1.5f;
				});
				return go;
			});
			Host.RegisterPrefab("Lengua1/EnemyLeft", () => Enemy("EnemyLeft", TipoEnemigoLengua.Normal));
			Host.RegisterPrefab("Lengua1/EnemyRight", () => Enemy("EnemyRight", TipoEnemigoLengua.Saltarin));
			Host.RegisterPrefab("Lengua1/SpawnEnemies", () =>
			{
				GameObject go = Obj("SpawnEnemies");
				Add<ParticleSystem>(Obj("Portal", go), p => { p.loop = false; p.playOnAwake = false; });
				Add<SpawnerEnemyLengua1>(go, s =>
				{
					s.enemies = new[] { Host.Prefab("Lengua1/EnemyLeft"), Host.Prefab("Lengua1/EnemyRight") };
					s.markers = new[] { Obj("Marker0", go, 6, -3.3f), Obj("Marker1", go, -6, -3.3f), Obj("Marker2", go, 6, -2), Obj("Marker3", go, -6, -2) };
					s.spawnTime = 6; s.spawnDelay = 4;
				});
				return go;
			});
			Host.RegisterPrefab("Lengua1/WallController", () =>
			{
				GameObject go = Obj("WallController");
				Add<WallControllerLengua1>(go, w => { w.WallRight = Wall("WallRight", 6.9f); w.WallLeft = Wall("WallLeft", -6.9f); });
				return go;
			});
			Host.RegisterPrefab("Lengua1/Palabra", () =>
			{
				GameObject go = Obj("Palabra");
				Add<ScoreLengua1>(go);
				return go;
			});
			Host.RegisterPrefab("Lengua1/ProgressBarTimerGame", () =>
			{
				GameObject go = Obj("ProgressBarTimerGame");
				Add<ProgressBarTimerGameControllerLengua1>(go);
				return go;
			});
			Host.RegisterPrefab("Lengua1/Ayuda", () => Text("Ayuda", null));

			Host.RegisterPrefab("Lengua1/Level1", () => LevelLengua1<Level1ControllerLengua1, JugadasLevel1Lengua1>("Level1", 1, 60));
			Host.RegisterPrefab("Lengua1/Level2", () => LevelLengua1<Level2ControllerLengua1, JugadasLevel2Lengua1>("Level2", 2, 120));
			Host.RegisterPrefab("Lengua1/Level3", () => LevelLengua1<Level3ControllerLengua1, JugadasLevel3Lengua1>("Level3", 3, 90, "ayuda", Host.Prefab("Lengua1/Ayuda")));
			Host.RegisterPrefab("Lengua1/Level4", () => LevelLengua1<Level4ControllerLengua1, JugadasLevel4Lengua1>("Level4", 4, 180));
		}

		// A level prefab of game L1: its controller (the four declare the same inspector fields) with the
		// level's time, the prefabs it instantiates and its moves table, then the given extra fields.
		static GameObject LevelLengua1<T, M>(string name, int level, float time, params object[] nameThenValue) where T : LevelController where M : Component
		{
			GameObject go = Obj(name);
			GameObject moves = Host.BuildAsset(() => { GameObject m = Obj("moves"); Add<M>(m); return m; });
			Add<T>(go, l =>
			{
				l.level = level; l.timeGame = time;
				l.GEFinishGame = Host.Prefab("GEFinishGame");
				Fields(l, "moves", moves, "player", Host.Prefab("Lengua1/Player"), "SpawnBurbujas", Host.Prefab("Lengua1/SpawnBurbujas"),
					"SpawnEnemies", Host.Prefab("Lengua1/SpawnEnemies"), "palabra", Host.Prefab("Lengua1/Palabra"),
					"WallController", Host.Prefab("Lengua1/WallController"), "timeToDestroyBall", 12,
					"progressBarTimerGame", Host.Prefab("Lengua1/ProgressBarTimerGame"), "hitParticle", Effect("Hit"), "failParticle", Effect("Fail"),
					"GEHeartController", Host.Prefab("GEHeartController"));
				Fields(l, nameThenValue);
			});
			return go;
		}

		// Inspector values by field name, as the serializer sets them.
		static void Fields(object target, params object[] nameThenValue)
		{
			// Type.GetField(string) finds only public fields. A name that matches no public field
			// gives null, and SetValue then throws NullReferenceException. This is unlike the
			// Unity serializer, which also fills private [SerializeField] fields and skips a
			// stored value that matches no field.
			for (int i = 0; i + 1 < nameThenValue.Length; i += 2)
				target.GetType().GetField((string)nameThenValue[i]).SetValue(target, nameThenValue[i + 1]);
		}

		static GameObject Enemy(string name, TipoEnemigoLengua tipo)
		{
			GameObject go = Obj(name, null, 0, 0, 0, "Enemy");
			go.layer = LayerMask.NameToLayer("Enemy");
			Add<Rigidbody2D>(go, r => r.fixedAngle = true);
			Add<BoxCollider2D>(go, b => b.size = new Vector2(0.8f, 0.8f));
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Bicho"));
			Add<EnemyLengua1>(go, e => { e.tipo = tipo; e.timeToDestroy = 7; });
			return go;
		}

		static GameObject Wall(string name, float x)
		{
			return Host.BuildAsset(() =>
			{
				GameObject go = Obj(name, null, x, 0);
				Add<BoxCollider2D>(go, b => b.size = new Vector2(0.6f, 14));
				return go;
			});
		}
	}
}
