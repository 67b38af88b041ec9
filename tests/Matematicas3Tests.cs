using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EngineHost;
using UnityEngine;
using Xunit;

public class Matematicas3Tests
{
	static LevelAnswersControllerMatematicas3Lv1 Level { get { return Game.Level<LevelAnswersControllerMatematicas3Lv1>(); } }
	static GameObject Ball { get { return Host.FindAny("GEBall(Clone)"); } }
	static List<GameObject> Baskets { get { return Host.FindAll("GEAnswer(Clone)"); } }
	static Collider2D Enter(GameObject basket) { return basket.transform.Find("answerballenter").GetComponent<Collider2D>(); }

	static int RightIndex()
	{
		LevelAnswersControllerMatematicas3Lv1 l = Level;
		var moves = Game.Field<List<JugadaRespuestasMatematicas3>>(l, "actualJugadaRespuestas");
		return moves[l.move].indicerespuestacorrecta;
	}

	// The three baskets grown and the ball resting on the floor.
	static bool Ready()
	{
		GameObject ball = Ball;
		return Baskets.Count == 3 && Baskets.All(b => b.transform.localScale.x > 0.199f) && ball != null && ball.transform.localScale.x > 0.159f
			&& ball.transform.position.y < -3.2f && Mathf.Abs(ball.rigidbody2D.velocity.y) < 0.5f;
	}

	// Where a basket's mouth will be t seconds after the frame n of its positions s, from that frame and
	// the two before.
	static Vector2 Predict(List<Vector2> s, int n, float t)
	{
		Vector2 x = s[n], v = (x - s[n - 1]) / 0.02f, a = (x - 2 * s[n - 1] + s[n - 2]) / 0.0004f;
		return x + v * t + a * (0.5f * t * t);
	}

	// Pulls the ball and lets it go so that it flies into the basket with the right answer (or a wrong
	// one), aiming where that basket will be when the ball gets there (the two frames of the release and
	// the flight), when its motion is steady and no other basket will be near it.
	static void Throw(bool right)
	{
		Assert.True(Host.RunUntil(Ready, 10f), "not ready to throw");
		List<GameObject> baskets = Baskets;
		GameObject target = baskets.Find(b => (Enter(b).GetComponent<AnswerControllerMatematicas3>().answerindex == RightIndex()) == right);
		Vector2 b0 = Ball.transform.position;
		Dictionary<GameObject, List<Vector2>> seen = baskets.ToDictionary(b => b, b => new List<Vector2>());
		Host.PointerDown(Host.ScreenPointOf(Ball));
		for (int i = 0; ; i++)
		{
			Assert.True(i < 500, "no clear shot");
			foreach (var kv in seen) kv.Value.Add(Enter(kv.Key).bounds.center);
			if (i < 5) { Host.Frame(); continue; }
			List<Vector2> s = seen[target];
			float t = 0.4f;
			Vector2 c = Vector2.zero, vel = Vector2.zero;
			for (; t < 1.5f; t += 0.02f)
			{
				c = Predict(s, i, t + 0.04f);
				vel = new Vector2((c.x - b0.x) / t, (c.y - b0.y + 4.905f * t * t) / t);
				if (vel.magnitude < 14.5f) break;
			}
			Host.PointerMove(Host.ScreenPointOf((Vector3)(b0 + vel / 5f)));
			if ((Predict(s, i - 3, 0.06f) - s[i]).magnitude < 0.01f && Mathf.Abs(c.x) < 4.6f
				&& baskets.All(o => o == target || Mathf.Abs(Predict(seen[o], i, t + 0.04f).x - c.x) > 1.5f)) break;
		}
		int done = Level.exerciseNow, fails = Level.failsExercise + Level.totalFails;
		Host.PointerUp();
		Assert.True(Host.RunUntil(() => Level.exerciseNow != done || Level.failsExercise + Level.totalFails != fails, 3f), "missed");
	}

	static List<GameObject> Buttons { get { return Host.FindAll("GEAnswerBonus(Clone)"); } }
	static void Tap(string answer) { Host.TapObject(Buttons.Find(b => b.transform.Find("answerbuttontext").GetComponent<TextMesh>().text == answer)); }

	// Waits for an exercise of the bonus round and picks the digits of its question in order.
	static void PlayBonusExercise()
	{
		BonusIngles2 bonus = null;
		Assert.True(Host.RunUntil(() => (bonus = Object.FindObjectOfType<BonusIngles2>()) != null && Buttons.Count == 10 && !bonus.blockButton, 5f), "no bonus exercise");
		foreach (Match m in Regex.Matches(Host.FindAny("bonustext").GetComponent<TextMesh>().text, "[0-9]")) Tap(m.Value);
	}

	// The points a right basket adds, against those a fast (or slow) answer earns at the given factor.
	static void ScoresTimes(int factor)
	{
		int before = Level.score;
		Throw(true);
		float t = Level.timeToHitExercise;
		Assert.Equal(factor * (t > 4.5f ? 2 : (int)(2 + 13 * (4.5f - t) / 4.5f)), Level.score - before);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void LevelPlaysFromStartMenuToEndMenu(int level)
	{
		Game.Play("SceneMatematicas3", level, level);
		Game.StartLevel();
		HeartsController hearts = Level.GetComponentInChildren<HeartsController>();
		Throw(false);
		Assert.Equal(2, hearts.actualLives);
		Assert.Equal(0, Level.exerciseNow);
		for (int i = 1; i <= 10; i++)
		{
			Throw(true);
			Assert.Equal(i, Level.exerciseNow);
			for (int e = 0; i % 3 == 0 && e < 5; e++) PlayBonusExercise();
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
		Assert.Equal(3, MenuEndController.star);
		Assert.True(MenuEndController.score > 0);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ThreeRightInARowPlayTheBonusRoundThatDoublesTheScoreOrNot()
	{
		Game.Play("SceneMatematicas3");
		Game.StartLevel();
		for (int i = 0; i < 3; i++) Throw(true);
		PlayBonusExercise();
		Assert.Equal(PlayerHost.Scenes.BonusCenter + new Vector3(0, 0, -10), Camera.main.transform.position);
		Tap("0");
		Assert.Empty(Host.Errors);
		for (int e = 1; e < 5; e++) PlayBonusExercise();
		Assert.True(Host.RunUntil(() => Host.FindAny("GEBonusText") != null && Host.FindAny("GEBonusText").GetComponent<TextMesh>().text == "HAS OBTENIDO BONUS X 2", 3f));
		Assert.True(Host.RunUntil(() => Camera.main.transform.position == new Vector3(0, 0, -10), 3f));
		Assert.Equal(2, Level.scalefactorBonus);
		ScoresTimes(2);
		Assert.Equal("x2", Level.PuntuacionGameObject.GetComponent<ScoreController>().Multiplicador.GetComponent<TextMesh>().text);
		Throw(true);
		Throw(true);
		Assert.True(Host.RunUntil(() => Object.FindObjectOfType<BonusIngles2>() != null, 3f));
		Assert.True(Host.RunUntil(() => Object.FindObjectOfType<BonusIngles2>() == null, 70f));
		Assert.Equal(1, Level.scalefactorBonus);
		ScoresTimes(1);
		Assert.True(Level.timeLeft > 0);
		Assert.Empty(Host.Errors);
	}
}
