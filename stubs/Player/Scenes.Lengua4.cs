// Lengua game 4 "Bit Acentos" (SceneLengua4), as its scene and prefab files would hold it: the day and
// night backgrounds and trees, the hose on its base with the water and the splash, the two answer
// creatures with their hands and mouth, the question board, the rule's label and counter, the sleeping
// Zzz, and the four level prefabs with the text prefabs t1..t11 (an "Item" a word, each with its
// "answertext"), the category signs, clouds, eyes and effects.
using System.Collections.Generic;
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Lengua4()
		{
			GameScene("SceneLengua4", () => new[] {
				Host.Prefab("Lengua4/Level1"), Host.Prefab("Lengua4/Level2"), Host.Prefab("Lengua4/Level3"), Host.Prefab("Lengua4/Level4") },
				new Vector3(0, 0, -10), new Vector3(100, 0, -10), () =>
				{
					foreach (string fondo in new[] { "fondo_level", "fondo_level2", "arboles", "arboles2", "BigTree", "BigTree2" })
					{
						bool night = fondo.EndsWith("2");
						Add<SpriteRenderer>(Obj(fondo, null, 0, 0, fondo.StartsWith("fondo") ? 5 : 4.8f), s =>
						{
							s.sprite = Host.Sprite(fondo, 14, 10);
							s.sortingOrder = -10;
							s.color = new Color(1, 1, 1, night ? 0 : 1);
						});
					}

					// The hose on its base, the water at its nozzle, the splash where the water lands.
					GameObject base_ = Obj("Base", null, 0, -4.5f, 4);
					Add<SpriteRenderer>(base_, s => s.sprite = Host.Sprite("Base", 2, 1));
					GameObject manguera = Obj("Manguera", base_, 0, 0.5f);
					Add<SpriteRenderer>(manguera, s => s.sprite = Host.Sprite("Manguera", 0.4f, 1.5f));
					Add<ParticleSystem>(Obj("FireLengua4", manguera, 0, 1), p => { p.startSpeed = 12; p.playOnAwake = false; });
					GameObject salpicadura = Obj("Salpicadura", null, 0, 0, 4);
					Add<ParticleEmitter>(salpicadura, e => e.emit = false);
					Add<ParticleRenderer>(salpicadura);

					CreatureLengua4("1Ans", "");
					CreatureLengua4("2Ans", "2");

					GameObject questions = Obj("Questions", null, 0, 10, 4);
					Add<SpriteRenderer>(questions, s => s.sprite = Host.Sprite("Pizarra", 8, 1.5f));
					Text("questiontext", questions, 0, -0.7f);
					Text("MarkerPalabraSombra", null, -3.95f, 3.35f).transform.position += new Vector3(0, 0, 4.1f);
					Text("MarkerPalabra", null, -4, 3.4f).transform.position += new Vector3(0, 0, 4);

					GameObject marcador = Obj("Marcador", null, 8, 5, 4);
					Text("Aciertos", marcador, -0.6f, -0.8f, "0");
					Text("Total", marcador, 0.6f, -0.8f, "0");

					GameObject zzz = Obj("Zzz", null, 3, 2, 4);
					Add<AnimacionZzzController>(zzz, z =>
					{
						z.TiempoAnimacion = 1;
						z.ObjetoOrigen = Obj("ZOrigen", zzz);
						z.ObjetoFin = Obj("ZFin", zzz, 1, 1.5f);
						z.ZChicaGORef = SpriteLengua4("ZChica", zzz, 0.2f);
						z.ZMediaGORef = SpriteLengua4("ZMedia", zzz, 0.35f);
						z.ZGrandeGORef = SpriteLengua4("ZGrande", zzz, 0.5f);
					});
					MenuStartController start = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					start.messagelevel1 = new[] { "LEE EL TEXTO Y MOJA CON LA MANGUERA LA RESPUESTA CORRECTA A LA PREGUNTA" };
					start.messagelevel2 = new[] { "MOJA CON LA MANGUERA LAS PALABRAS DEL TEXTO QUE SE PIDEN: SUSTANTIVOS O ADJETIVOS" };
					start.messagelevel3 = new[] { "MOJA CON LA MANGUERA LAS PALABRAS DEL TEXTO QUE SE PIDEN: AGUDAS, LLANAS O ESDRÚJULAS" };
					start.messagelevel4 = new[] { "MOJA CON LA MANGUERA LAS PALABRAS DEL TEXTO QUE LLEVAN TILDE" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "La respuesta está en el texto: léelo otra vez.";
					solutions.messagelevel2 = "El sustantivo nombra (gato); el adjetivo dice cómo es (negro).";
					solutions.messagelevel3 = "Sílaba fuerte: salón es aguda, gato llana y pájaro esdrújula.";
					solutions.messagelevel4 = "Solo cuentan las palabras con tilde, como sofá, árbol o música.";
				});

			for (int n = 1; n <= 11; n++)
			{
				int k = n - 1;
				Host.RegisterPrefab("Lengua4/t" + n, () => TextLengua4("t" + (k + 1), new JugadasLevelLengua4().LevelMoves1[k].texto));
			}
			for (int n = 1; n <= 4; n++)
			{
				int level = n;
				Host.RegisterPrefab("Lengua4/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					Add<Level1Lengua4>(go, l =>
					{
						l.level = level;
						l.timeGame = 120;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.GEHeartController = Host.Prefab("GEHeartController");
						l.progressBarTimerGame = Host.BuildAsset(() =>
						{
							GameObject b = Obj("ProgressBarTimerGame");
							Add<ProgressBarTimerGameController>(b, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.TopCenter);
							return b;
						});
						l.t1 = Host.Prefab("Lengua4/t1"); l.t2 = Host.Prefab("Lengua4/t2"); l.t3 = Host.Prefab("Lengua4/t3");
						l.t4 = Host.Prefab("Lengua4/t4"); l.t5 = Host.Prefab("Lengua4/t5"); l.t6 = Host.Prefab("Lengua4/t6");
						l.t7 = Host.Prefab("Lengua4/t7"); l.t8 = Host.Prefab("Lengua4/t8"); l.t9 = Host.Prefab("Lengua4/t9");
						l.t10 = Host.Prefab("Lengua4/t10"); l.t11 = Host.Prefab("Lengua4/t11");
						l.Sust = SignLengua4("Sustantivos"); l.Adj = SignLengua4("Adjetivos"); l.Agudas = SignLengua4("Agudas");
						l.Llanas = SignLengua4("Llanas"); l.Esdr = SignLengua4("Esdrujulas"); l.Acent = SignLengua4("Acentos");
						l.cloud1 = SignLengua4("NubeDia"); l.cloud2 = SignLengua4("NubeDia2"); l.cloud3 = SignLengua4("NubeNoche"); l.cloud4 = SignLengua4("NubeNoche2");
						l.ParticulasAcierto = Effect("AciertoLengua4");
						l.ParticulasError = Effect("ErrorLengua4");
						l.EfectoHojasError = Effect("HojasErrorLengua4");
						l.EfectoDespertar = Host.BuildAsset(() =>
						{
							GameObject e = Obj("EfectoDespertar");
							ParticleSystem[] p = new ParticleSystem[3];
							for (int i = 0; i < 3; i++) p[i] = Add<ParticleSystem>(Obj("Particulas" + (i + 1), e), s => s.loop = false);
							Add<EfectoDespertarLengua4>(e, d => { d.Particulas1 = p[0]; d.Particulas2 = p[1]; d.Particulas3 = p[2]; d.TiempoDestruccion = 2; });
							return e;
						});
						l.Bocas = new List<Sprite> { Host.Sprite("Boca0"), Host.Sprite("Boca1"), Host.Sprite("Boca2") };
						l.OjosRespuestas = Host.BuildAsset(() =>
						{
							GameObject o = Obj("Ojos");
							Add<SpriteRenderer>(o, s => s.sprite = Host.Sprite("Ojos", 2, 1));
							Add<Animator>(o, a => a.runtimeAnimatorController = Host.Controller("Ojos", "abrir", Host.Clip("OjosAbrir", 0.5f)));
							return o;
						});
					});
					return go;
				});
			}
		}

		// An answer creature: its body (the collider the water hits), mouth, answer text and the Normal,
		// Good and Bad hands (names prefixed "2" on the second); hidden at scale 0 until a question.
		static void CreatureLengua4(string name, string prefix)
		{
			GameObject go = Obj(name, null, 0, 0, 5);
			go.transform.localScale = Vector3.zero;
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Criatura", 6, 6));
			Add<CircleCollider2D>(go, c => c.radius = 3);
			SpriteRenderer boca = Add<SpriteRenderer>(Obj("Boca", go, 0, -0.5f, -0.1f));
			Add<TrueFalseControllerLengua4>(go, t => t.BocaSprite = boca);
			Add<MovingBoxesLengua4>(go);
			Text("Text", go, 0, 0.5f).transform.localScale = new Vector3(3, 3, 1);
			foreach (string hands in new[] { "Normal", "Good", "Bad" })
				Add<SpriteRenderer>(Obj(prefix + hands, go, 0, -2, -0.1f), s => { s.sprite = Host.Sprite("Guantes" + hands, 5, 1.5f); s.enabled = hands == "Normal"; });
		}

		// A text prefab: its words in lines of four, each an "Item" (grown in by the level) holding its
		// "answertext".
		static GameObject TextLengua4(string name, string texto)
		{
			GameObject go = Obj(name, null, 0, 2.6f, 4);
			go.transform.localScale = new Vector3(0.5f, 0.5f, 1);
			string[] words = texto.Split(' ');
			for (int i = 0; i < words.Length; i++)
			{
				GameObject item = Obj("Item", go, (i % 4 - 1.5f) * 6, -(i / 4) * 1.6f);
				item.transform.localScale = Vector3.zero;
				Text("answertext", item, 0, 0, words[i]);
			}
			return go;
		}

		static GameObject SignLengua4(string name)
		{
			return Host.BuildAsset(() =>
			{
				GameObject go = Obj(name);
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite(name, 2, 1));
				return go;
			});
		}

		static GameObject SpriteLengua4(string name, GameObject parent, float size)
		{
			GameObject go = Obj(name, parent);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite(name, size, size));
			return go;
		}
	}
}
