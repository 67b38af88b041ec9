// Game 3 "Bit Cifras I" (SceneMatematicas3) and the bonus round, as its scene and prefab files would hold it:
// the floor the ball rests on, the blocks the baskets slide between, the ball and basket prefabs, the
// four level prefabs, and the bonus round prefab (GEBonusLevel) that other game scenes build too.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		// Where the bonus round sits: the three-answer layout of BonusIngles2 places its buttons about here.
		public static readonly Vector3 BonusCenter = new Vector3(0, 33, 0);

		static void Matematicas3()
		{
			GameScene("SceneMatematicas3", () => new[] {
				Host.Prefab("Matematicas3/Level1"), Host.Prefab("Matematicas3/Level2"),
				Host.Prefab("Matematicas3/Level3"), Host.Prefab("Matematicas3/Level4") },
				new Vector3(0, 0, -10), BonusCenter + new Vector3(0, 0, -10), () =>
				{
					Add<SpriteRenderer>(Obj("fondo_level", null, 0, 0, 1), s => s.sprite = Host.Sprite("fondo_level", 13.4f, 10));
					GameObject down = Obj("GEGroupDown", null, 0, -4.25f);
					GameObject floor = Obj("fondo-parte-inferior-mates3", down);
					Add<SpriteRenderer>(floor, s => s.sprite = Host.Sprite("fondo-parte-inferior-mates3", 14, 1));
					Add<BoxCollider2D>(floor, b => b.size = new Vector2(14, 1));
					Add<SpriteRenderer>(Obj("brilloInferiorMates3", down, 0, 0.5f), s => s.sprite = Host.Sprite("brilloInferiorMates3", 14, 0.3f));
					foreach (float x in new[] { -7.2f, 7.2f })
						Add<BoxCollider2D>(Obj("pared", null, x, 0), b => b.size = new Vector2(1, 12));
					Text("questiontext", null);
					Text("questiontextSombra", null);
					Obj("GEStartBaskets", null, 0, 2.5f);
					Obj("GECenterBaskets", null, -5.5f, 2.5f);
					Obj("GELeftBlock", null, -5.5f, 2.5f);
					Obj("GERightBlock", null, 5.5f, 2.5f);
					Obj("GECenter", null, 0, -3);
					MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					help.messagelevel1 = new[] { "LANZA LA BOLA A LA CESTA CON EL NÚMERO QUE FALTA: DECENAS Y UNIDADES" };
					help.messagelevel2 = new[] { "LANZA LA BOLA A LA CESTA CON EL NÚMERO QUE FALTA: CENTENAS, DECENAS Y UNIDADES" };
					help.messagelevel3 = new[] { "LANZA LA BOLA A LA CESTA CON EL VALOR DE LA CIFRA O EL NÚMERO QUE FALTA" };
					help.messagelevel4 = new[] { "LANZA LA BOLA A LA CESTA CON EL NÚMERO QUE FALTA: LOS MILLARES" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "Una decena son 10 unidades: 47 son 4 decenas y 7 unidades.";
					solutions.messagelevel2 = "Una centena son 100 unidades: 365 = 300 + 60 + 5.";
					solutions.messagelevel3 = "Cada cifra vale según su lugar: en 736 el 3 vale 30.";
					solutions.messagelevel4 = "Un millar son 1000 unidades: 2345 = 2000 + 300 + 40 + 5.";
					BonusScene(BonusCenter);
				});

			Host.RegisterPrefab("Matematicas3/Ball", () =>
			{
				GameObject go = Obj("GEBall");
				go.transform.localScale = new Vector3(0.16f, 0.16f, 0.16f);
				Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Ball", 5, 5));
				Add<Rigidbody2D>(go, r => r.fixedAngle = true);
				Add<CircleCollider2D>(go, c => c.radius = 2.5f);
				GameObject brillo = Obj("Brillo", go);
				Add<SpriteRenderer>(brillo, s => s.sprite = Host.Sprite("Brillo", 6, 6));
				brillo.SetActive(false);
				BallControllerMatematicas3 ball = Add<BallControllerMatematicas3>(go, b =>
				{
					b.Brillo = brillo; b.Estela = Add<TrailRenderer>(go); b.Explosion = Effect("Explosion");
					b.geArrow = Host.BuildAsset(() => { GameObject a = Obj("Arrow"); Add<SpriteRenderer>(a, s => s.sprite = Host.Sprite("Arrow", 0.3f, 1)); return a; });
				});
				// The touch area, in front of the ball, forwards the pointer to it.
				GameObject touch = Obj("TouchBall", go, 0, 0, -1);
				Add<CircleCollider2D>(touch, c => { c.radius = 4; c.isTrigger = true; });
				Add<TouchBallControllerMatematicas3>(touch, t => t.ballControllerMatematicas3 = ball);
				return go;
			});

			Host.RegisterPrefab("Matematicas3/Basket", () =>
			{
				GameObject go = Obj("GEAnswer");
				go.transform.localScale = Vector3.zero;
				Add<SpriteRenderer>(Obj("answerbackground", go), s => s.sprite = Host.Sprite("answerbackground", 7, 5));
				GameObject front = Obj("answerforeground", go, 0, -1.64f);
				Add<SpriteRenderer>(front, s => s.sprite = Host.Sprite("answerforeground", 7, 3));
				GameObject enter = Obj("answerballenter", go, 0, 1.5f);
				Add<BoxCollider2D>(enter, b => b.size = new Vector2(6, 2));
				Add<AnswerControllerMatematicas3>(enter);
				Text("answertext1", go, 0, -1, "").GetComponent<TextMesh>().characterSize = 0.5f;
				Add<BasketMoveControllerMatematicas3>(go, b => { b.Estela = Add<TrailRenderer>(go); b.SpriteFront = front; });
				return go;
			});

			Host.RegisterPrefab("Matematicas3/ProgressBar", () =>
			{
				GameObject go = Obj("ProgressBarTimerGame");
				Add<ProgressBarTimerGameController>(go, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.TopCenter);
				return go;
			});

			Host.RegisterPrefab("Matematicas3/Bonus", () => BonusLevel(3, BonusCenter));
			for (int i = 1; i <= 4; i++)
			{
				int level = i;
				Host.RegisterPrefab("Matematicas3/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					Add<LevelAnswersControllerMatematicas3Lv1>(go, l =>
					{
						l.level = level;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.progressBarTimerGame = Host.Prefab("Matematicas3/ProgressBar");
						l.geAnswerLevel1 = Host.Prefab("Matematicas3/Basket");
						l.GEBall = Host.Prefab("Matematicas3/Ball");
						l.GEHeartController = Host.Prefab("GEHeartController");
						l.GEBonusLevel = Host.Prefab("Matematicas3/Bonus");
						l.hitParticle = Effect("Hit"); l.failParticle = Effect("Fail"); l.GERespawnEffect = Effect("Respawn");
						l.DistanciaSombra = 0.05f;
					});
					return go;
				});
			}
		}

		// ---- the bonus round (BonusIngles2), shared by the games that play it ----

		// In a game scene: "GECenterBonus", where the bonus round lays out its answers, and on the main
		// camera the AudiosBonusIngles2 whose clips the bonus questions index (26 letters, one a question).
		public static void BonusScene(Vector3 center)
		{
			Obj("GECenterBonus", null, center.x, center.y, center.z);
			GameObject cam = GameObject.FindWithTag("MainCamera");
			Add<AudioSource>(cam, a => a.playOnAwake = false);
			Add<AudiosBonusIngles2>(cam, a =>
			{
				a.ListAudiosRespuestas = new AudioClip[26];
				for (int i = 0; i < 26; i++) a.ListAudiosRespuestas[i] = Host.Sound("Letra" + (char)('A' + i));
				a.ListAudiosPreguntas = new AudioClip[60];
				for (int i = 0; i < 60; i++) a.ListAudiosPreguntas[i] = Host.Sound("Pregunta" + i);
			});
		}

		// The GEBonusLevel prefab: BonusIngles2 playing the list LevelMoves<level> of JugadasLevelBonusIngles2,
		// its background with the question text and the sound button at center (the scene's GECenterBonus),
		// its answer buttons, result slots, result message and time bar. threeAnswers is the three-answer
		// layout, audioQuestion speaks the question (the sound button replays it) instead of writing it,
		// audioAnswer plays a sound on each right pick.
		public static GameObject BonusLevel(int level, Vector3 center, bool threeAnswers = false, bool audioQuestion = false, bool audioAnswer = false)
		{
			GameObject go = Obj("GEBonusLevel");
			Add<AudioSource>(go, a => a.playOnAwake = false);
			Add<BonusIngles2>(go, b =>
			{
				b.Level = level; b.typeAnswer3MaxQuestion = threeAnswers; b.audioQuestionButton = audioQuestion; b.audioAnswerButton = audioAnswer;
				b.geAnswerLevel1 = BonusButton(0.75f, 0.45f);
				b.geAnswer3MaxQuestionLevel1 = BonusButton(2.5f, 0.8f);
				b.progressBarTimerGame = Host.BuildAsset(() => { GameObject p = Obj("ProgressBarTimerBonus"); Add<ProgressBarTimerBonusGameControllerIngles2>(p); return p; });
				b.GEBonusIngles2 = Host.BuildAsset(() =>
				{
					GameObject bg = Obj("GEBonusIngles2", null, center.x, center.y, center.z);
					Add<SpriteRenderer>(Obj("backgroundbonusingles2", bg, 0, 0, 1), s => s.sprite = Host.Sprite("backgroundbonusingles2", 13.4f, 10));
					Text("bonustext", bg, 0, 2.5f);
					GameObject sound = Obj("buttonsound", bg, 5.5f, 3.5f);
					Add<SpriteRenderer>(sound, s => s.sprite = Host.Sprite("buttonsound", 1, 1));
					Add<BoxCollider2D>(sound);
					Add<SoundControllerBonusIngles2>(sound);
					return bg;
				});
				b.GEBonusResult = Host.BuildAsset(() =>
				{
					GameObject r = Obj("GEBonusResult", null, center.x, center.y, center.z);
					Add<SpriteRenderer>(r, s => s.sprite = Host.Sprite("GEBonusResult", 8, 3));
					Text("GEBonusText", r);
					return r;
				});
				b.GEBonusText = Host.BuildAsset(() =>
				{
					GameObject t = Obj("GEBonusText");
					Add<SpriteRenderer>(t, s => s.sprite = Host.Sprite("answerresult", 0.75f, 0.6f));
					Text("answerresulttext", t);
					return t;
				});
			});
			return go;
		}

		// An answer button of the bonus round, tapped through its collider.
		static GameObject BonusButton(float width, float height)
		{
			return Host.BuildAsset(() =>
			{
				GameObject go = Obj("GEAnswerBonus");
				Add<BoxCollider2D>(go, c => c.size = new Vector2(width, height));
				Add<SpriteRenderer>(Obj("answerbuttonbackground", go), s => s.sprite = Host.Sprite("answerbuttonbackground", width, height));
				Text("answerbuttontext", go);
				Add<AnswerControllerBonusIngles2>(go);
				return go;
			});
		}
	}
}
