// Game 6 "Bit Potencias" (SceneMatematicas6), as its scene and prefab files would hold it: the four
// level prefabs with their destroy blocks, the ship with its jump and shoot buttons and bullet, the
// asteroid, enemy, bubble and star that scroll in, the top and bottom borders, the question notifier
// and the Mates6 time bar. The camera shows 5.3 x 4 units around the origin.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Matematicas6()
		{
			GameScene("SceneMatematicas6", () => new[] {
				Host.Prefab("Matematicas6/Level1"), Host.Prefab("Matematicas6/Level2"),
				Host.Prefab("Matematicas6/Level3"), Host.Prefab("Matematicas6/Level4") },
				new Vector3(0, 0, -10), new Vector3(100, 0, -10), () =>
				{
					Add<SpriteRenderer>(Obj("fondo_level"), s => s.sprite = Host.Sprite("fondo_level", 6, 4));
					MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					help.messagelevel1 = new[] { "SALTA CON LA NAVE HASTA LA BURBUJA CON EL NÚMERO AL CUADRADO" };
					help.messagelevel2 = new[] { "SALTA CON LA NAVE HASTA LA BURBUJA CON EL VALOR DE LA POTENCIA" };
					help.messagelevel3 = new[] { "SALTA CON LA NAVE HASTA LA BURBUJA CON LA POTENCIA QUE DA ESE NÚMERO" };
					help.messagelevel4 = new[] { "SALTA CON LA NAVE HASTA LA BURBUJA QUE RESPONDE: ELEVADO A 0, A 1 Y POTENCIAS DE 10" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "Al cuadrado es el número por sí mismo: 3 al cuadrado = 3 x 3 = 9.";
					solutions.messagelevel2 = "2 al cubo es multiplicar 2 tres veces: 2 x 2 x 2 = 8.";
					solutions.messagelevel3 = "Busca factores iguales: 8 = 2 x 2 x 2, que es 2 elevado a 3.";
					solutions.messagelevel4 = "Elevado a 1 es la base; elevado a 0, 1; y 10 elevado a 4, 10000.";
				}, true, 2);

			for (int n = 1; n <= 4; n++)
			{
				int level = n;
				Host.RegisterPrefab("Matematicas6/Level" + level, () => Level6(level));
			}
			Host.RegisterPrefab("Matematicas6/Nave", () =>
			{
				GameObject go = Obj("NaveMatematicas6");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("NaveMatematicas6", 0.6f, 0.4f));
				Add<Rigidbody2D>(go, r => { r.gravityScale = 0.5f; r.fixedAngle = true; });
				Add<BoxCollider2D>(go, b => b.size = new Vector2(0.5f, 0.3f));
				Add<NaveControllerMatematicas6>(go, c =>
				{
					c.bullet = Host.Prefab("Matematicas6/Bullet");
					c.jump = Host.Prefab("Matematicas6/JumpButton");
					c.shoot = Host.Prefab("Matematicas6/ShootButton");
				});
				return go;
			});
			Host.RegisterPrefab("Matematicas6/JumpButton", () =>
			{
				GameObject go = Button6("JumpButtonMatematicas6");
				Add<JumpControllerMatematicas6>(go, j => { j.jumpForce = new Vector2(0, 100); j.VariacionFuerza = 10; });
				return go;
			});
			Host.RegisterPrefab("Matematicas6/ShootButton", () =>
			{
				GameObject go = Button6("ShootButtonMatematicas6");
				Add<ShootControllerMatematicas6>(go, s => { s.bullet = Host.Prefab("Matematicas6/Bullet"); s.timeShoot = 0.3f; s.DistanciaDeLaNave = 0.1f; });
				return go;
			});
			Host.RegisterPrefab("Matematicas6/Bullet", () =>
			{
				GameObject go = Obj("BulletMatematicas6");
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("BulletMatematicas6", 0.15f, 0.08f));
				Add<Rigidbody2D>(go, r => r.gravityScale = 0);
				Add<CircleCollider2D>(go, c => c.radius = 0.06f);
				Add<bulletControllerMatematicas6>(go, b => { b.force = new Vector2(300, 0); b.damage = 1; });
				return go;
			});
			// The asteroid sits under its group, which moves it and which it removes when it dies.
			Host.RegisterPrefab("Matematicas6/Asteroid", () =>
			{
				GameObject go = Obj("AsteroidGroupMatematicas6");
				Add<Rigidbody2D>(go, r => { r.isKinematic = true; r.gravityScale = 0; });
				GameObject asteroid = Obj("AsteroidMatematicas6", go);
				GameObject estela = Obj("Estela", go);
				Add<ParticleSystem>(estela);
				Add<SpriteRenderer>(asteroid);
				Add<Rigidbody2D>(asteroid, r => r.gravityScale = 0);
				Add<CircleCollider2D>(asteroid, c => { c.isTrigger = true; c.radius = 0.25f; });
				Add<AsteroidControllerMatematicas6>(asteroid, a =>
				{
					a.sprites = new[] { Host.Sprite("Asteroid1", 0.5f, 0.5f), Host.Sprite("Asteroid2", 0.5f, 0.5f) };
					a.GEAsteroid = go; a.Estela = estela; a.GEEffectDie = Effect("AsteroidDie");
				});
				Add<SpeedControllerMatematicas6>(go, s => s.GEAsteroid = asteroid);
				return go;
			});
			Host.RegisterPrefab("Matematicas6/Enemy", () =>
			{
				GameObject go = Scroller6("Enemy1Matematicas6", 0.25f, false);
				Add<EnemyControllerMatematicas6>(go, e => { e.lifes = 2; e.sprites = new[] { Host.Sprite("Enemy1", 0.5f, 0.5f) }; e.GEEffectDie = Effect("EnemyDie"); });
				return go;
			});
			Host.RegisterPrefab("Matematicas6/Bubble", () =>
			{
				GameObject go = Scroller6("BubbleMatematicas6", 0.3f, false);
				GameObject potencia = Obj("BubblePotencia", go, 0.15f, 0.15f);
				Add<BubbleControllerMatematicas6>(go, b =>
				{
					b.valueObject = Text("Value", go); b.valueObject2 = Text("Exponente", potencia); b.BubblePotencia = potencia;
					b.GEEffectDie = Effect("BubbleDie");
				});
				return go;
			});
			Host.RegisterPrefab("Matematicas6/Star", () =>
			{
				GameObject go = Scroller6("StarMatematicas6", 0.2f, true);
				go.GetComponent<SpeedControllerMatematicas6>().FactorVelocidadObjeto = 1.5f;
				Add<StarControllerMatematicas6>(go, s => s.GEEffectDie = Effect("StarDie"));
				return go;
			});
			Host.RegisterPrefab("Matematicas6/ColliderTop", () => Border6("ColliderTopMatematicas6"));
			Host.RegisterPrefab("Matematicas6/ColliderBottom", () => Border6("ColliderBottomMatematicas6"));
			Host.RegisterPrefab("Matematicas6/Notificador", () =>
			{
				GameObject go = Obj("NotificadorMatematicas6", null, 0, 0, -0.5f);
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Notificador", 3, 0.5f));
				Add<NotificadorControllerMatematicas6>(go, n => { n.XPos = 0.5f; n.YPos = 0.93f; n.TextGO = Text("Texto", go); });
				return go;
			});
			Host.RegisterPrefab("Matematicas6/ProgressBar", () =>
			{
				GameObject go = Obj("ProgressBarMates6");
				Add<ProgressBarTimerGameControllerMatematicas6>(go);
				return go;
			});
		}

		static GameObject Level6(int level)
		{
			GameObject go = Obj("Level" + level);
			GameObject block = Obj("DestroyBlockMatematicas6", go);
			Add<BoxCollider2D>(block, b => { b.isTrigger = true; b.size = new Vector2(0.5f, 10); });
			Add<DestroyBlockControllerMatematicas6>(block);
			// Catches the bullets that miss, far right of where objects come in.
			GameObject right = Obj("DestroyBlockRightMatematicas6", go, 8);
			Add<BoxCollider2D>(right, b => { b.isTrigger = true; b.size = new Vector2(0.5f, 10); });
			Add<DestroyBlockControllerMatematicas6>(right);
			Add<LevelControllerMatematicas6>(go, l =>
			{
				l.level = level; l.timeGame = 90; l.exercise = 6;
				l.minTimeInstantiate = 2.5f - level * 0.25f; l.maxTimeInstantiate = 4.5f - level * 0.25f;
				l.GEFinishGame = Host.Prefab("GEFinishGame"); l.block = block;
				l.GENave = Host.Prefab("Matematicas6/Nave"); l.GEAsteroid = Host.Prefab("Matematicas6/Asteroid");
				l.GEEnemy = Host.Prefab("Matematicas6/Enemy"); l.GEBubble = Host.Prefab("Matematicas6/Bubble");
				l.GEStar = Host.Prefab("Matematicas6/Star"); l.GEColliderTop = Host.Prefab("Matematicas6/ColliderTop");
				l.GEColliderBottom = Host.Prefab("Matematicas6/ColliderBottom"); l.GENotificador = Host.Prefab("Matematicas6/Notificador");
				l.progressBarTimerGame = Host.Prefab("Matematicas6/ProgressBar"); l.GEHeartController = Host.Prefab("GEHeartController");
				l.ChispasGolpe = Effect("ChispasGolpe"); l.ParticulasGolpe = Effect("ParticulasGolpe");
				l.hitParticle = Effect("Hit"); l.failParticle = Effect("Fail");
				l.impactoMeteoritoSound = Host.Sound("ImpactoMeteorito"); l.explosionBurbujaSound = Host.Sound("ExplosionBurbuja");
				l.explosionSound = Host.Sound("Explosion"); l.hitSound = Host.Sound("Hit"); l.failSound = Host.Sound("Fail");
				l.gameMusic = Host.Sound("MusicMatematicas6", 60);
			});
			return go;
		}

		// A button of the ship, in front of the rest; its collider is only for taps.
		static GameObject Button6(string name)
		{
			GameObject go = Obj(name, null, 0, 0, -1);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite(name, 0.5f, 0.5f));
			Add<CircleCollider2D>(go, c => { c.isTrigger = true; c.radius = 0.22f; });
			return go;
		}

		// An object that scrolls from the right edge to the destroy block.
		static GameObject Scroller6(string name, float radius, bool trigger)
		{
			GameObject go = Obj(name);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite(name, radius * 2, radius * 2));
			Add<Rigidbody2D>(go, r => { r.gravityScale = 0; r.fixedAngle = !trigger; });
			Add<CircleCollider2D>(go, c => { c.isTrigger = trigger; c.radius = radius; });
			Add<SpeedControllerMatematicas6>(go);
			return go;
		}

		// A scrolling border that keeps the ship on screen.
		static GameObject Border6(string name)
		{
			GameObject go = Obj(name);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite(name, 20, 0.4f));
			Add<BoxCollider2D>(go, b => b.size = new Vector2(20, 0.4f));
			Add<ScrollControllerMatematicas6>(go, s => { s.speed = 1; s.val = 0.002f; });
			return go;
		}
	}
}
