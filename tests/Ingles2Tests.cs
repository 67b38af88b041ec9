/*
 * Tests SceneIngles2, where each round shows riders (passengers, or bubbles on level 3) to tap,
 * and some rounds are followed by a bonus round of spelled words. The helpers read private fields
 * by reflection to find the current move, its correct answers and whether the passengers are
 * angry. Ready polls until a round is fully shown; Tap waits until a rider is full size, calm and
 * not overlapped by a same-named clone; PlayRound taps an optional wrong rider, then the right
 * ones in order, and waits for exerciseNow to rise. PlayBonus taps each word's letters in order
 * among 26 buttons, five times.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EngineHost;
using UnityEngine;
using Xunit;

public class Ingles2Tests
{
	static LevelController Level { get { return Game.Level<LevelController>(); } }
	/// <summary>
	/// Returns null when the field does not exist, where Game.Field would fail on the missing
	/// FieldInfo.
	/// </summary>
	static object Field(object o, string name) { FieldInfo f = o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance); return f == null ? null : f.GetValue(o); }
	/// <summary>
	/// The current round is the private actualJugadaRespuestas list indexed by the level's public
	/// move.
	/// </summary>
	static JugadaRespuestasIngles2 Move { get { return ((List<JugadaRespuestasIngles2>)Field(Level, "actualJugadaRespuestas"))[Level.move]; } }
	// The passengers (bubbles on level 3) waiting on screen.
	static List<AnswerControllerIngles2> Riders
	{
		// Riders with moveRight set are leaving and are left out.
		get { return Host.FindAll("GEAnswerPeople(Clone)").Concat(Host.FindAll("GEAnswerId(Clone)")).Select(g => g.GetComponent<AnswerControllerIngles2>()).Where(r => !r.moveRight).ToList(); }
	}
	/// <summary>
	/// Compares answer text rather than index, so every rider carrying the same word as the first
	/// correct index counts as right.
	/// </summary>
	static bool Right(AnswerControllerIngles2 r) { JugadaRespuestasIngles2 m = Move; return m.respuestas[r.answerindex] == m.respuestas[m.indicerespuestacorrecta[0]]; }
	/// <summary>
	/// true.Equals treats a missing field (null) as calm and also accepts the boxed bool.
	/// </summary>
	static bool Calm() { return !true.Equals(Field(Level, "angryPeople")); }

	// A new round: all its riders shown, none picked, the passengers calm.
	static bool Ready()
	{
		LevelController l = Level;
		if (l == null || !l.startGame) return false;
		List<AnswerControllerIngles2> rs = Riders;
		// The round is ready when there is one rider per answer, none is already touched, all have
		// grown to at least 0.99 scale and the passengers are calm.
		return rs.Count == Move.respuestas.Count && rs.All(r => !r.touchRight && r.transform.localScale.x > 0.99f) && Calm();
	}

	// Taps the rider once it has appeared and no other covers it.
	static void Tap(AnswerControllerIngles2 r)
	{
		Collider2D c = r.GetComponent<Collider2D>();
		// A same-named clone whose collider overlaps this one could take the tap, so the wait
		// lasts until none intersects.
		Assert.True(Host.RunUntil(() => r.transform.localScale.x > 0.99f && Calm() && Host.FindAll(r.name).All(o => o == r.gameObject || !o.GetComponent<Collider2D>().bounds.Intersects(c.bounds)), 5f), "covered");
		Host.TapObject(r.gameObject);
	}

	// Plays a round: a wrong rider first (a heart) if asked, then the right ones in their order.
	static void PlayRound(bool wrongFirst = false)
	{
		Assert.True(Host.RunUntil(Ready, 10f), "no round");
		JugadaRespuestasIngles2 m = Move;
		LevelController l = Level;
		// The round counter is read before tapping, and the round counts as done when it has risen
		// by one within two seconds.
		int done = l.exerciseNow;
		HeartsController hearts = l.GetComponentInChildren<HeartsController>();
		int lives = hearts.actualLives;
		if (wrongFirst)
		{
			Tap(Riders.First(r => !Right(r)));
			Assert.Equal(lives - 1, hearts.actualLives);
		}
		// The correct indices are tapped in the order the move lists them.
		foreach (int i in m.indicerespuestacorrecta) Tap(Riders.Find(r => r.answerindex == i));
		Assert.True(Host.RunUntil(() => l.exerciseNow == done + 1, 2f), "round not done");
	}

	static List<GameObject> Buttons { get { return Host.FindAll("GEAnswerBonus(Clone)"); } }

	// The bonus round of spelled words: each word said is spelled with the 26 letters, five times.
	static void PlayBonus()
	{
		for (int e = 0; e < 5; e++)
		{
			BonusIngles2 bonus = null;
			// A bonus exercise is ready when the bonus exists, all 26 letter buttons are present
			// and its buttons are not blocked.
			Assert.True(Host.RunUntil(() => (bonus = Object.FindObjectOfType<BonusIngles2>()) != null && Buttons.Count == 26 && !bonus.blockButton, 8f), "no bonus exercise");
			JugadaRespuestasBonusIngles2 m = ((List<JugadaRespuestasBonusIngles2>)Field(bonus, "actualJugadaRespuestas"))[(int)Field(bonus, "move")];
			foreach (int i in m.indicerespuestacorrecta) Host.TapObject(Buttons.Find(b => b.GetComponent<AnswerControllerBonusIngles2>().answerindex == i));
		}
		Assert.True(Host.RunUntil(() => Host.FindAny("GEBonusText") != null && Host.FindAny("GEBonusText").GetComponent<TextMesh>().text == "HAS OBTENIDO BONUS X 2", 3f));
		Assert.True(Host.RunUntil(() => Object.FindObjectOfType<BonusIngles2>() == null, 3f));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void LevelPlaysFromStartMenuToEndMenu(int level)
	{
		Game.Play("SceneIngles2", level, level);
		Game.StartLevel();
		for (int i = 1; i <= 10; i++)
		{
			PlayRound(i == 1);
			// A bonus is played after rounds 3, 6 and 9 only when level % 3 == 1, which holds for
			// levels 1 and 4 of those run here.
			if (i % 3 == 0 && level % 3 == 1) PlayBonus();
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 10f));
		Assert.Equal(3, MenuEndController.star);
		Assert.True(MenuEndController.score > 0);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ThreeCleanRoundsPlayTheBonusRoundWhileTheLevelClockWaitsThenScoreDouble()
	{
		Game.Play("SceneIngles2");
		Game.StartLevel();
		LevelController level = Level;
		PlayRound();
		PlayRound(true);
		PlayRound();
		// The round with a wrong letter broke the streak: the fourth round comes, no bonus yet.
		PlayRound();
		Assert.True(Host.RunUntil(() => Object.FindObjectOfType<BonusIngles2>() != null, 8f), "no bonus");
		// During the bonus the camera sits at BonusCenter with z at -10, and twenty seconds there
		// leave the level clock unchanged.
		Assert.True(Host.RunUntil(() => Camera.main.transform.position == PlayerHost.Scenes.BonusCenter + new Vector3(0, 0, -10), 3f));
		float left = level.timeLeft;
		Host.RunSeconds(20f);
		Assert.Equal(left, level.timeLeft);
		PlayBonus();
		// After the bonus the camera returns to (0, 16, -10) and the score factor is 2.
		Assert.True(Host.RunUntil(() => Camera.main.transform.position == new Vector3(0, 16, -10), 3f));
		Assert.Equal(2, level.scalefactorBonus);
		int before = level.score;
		PlayRound();
		float t = level.timeToHitExercise;
		// A round scores 2 when timeToHitExercise exceeds 9, else 2 + 13(9 - t)/9 truncated,
		// doubled by the factor: t=0 gives 15, so 30; t=4.5 gives 8, so 16.
		Assert.Equal(2 * (t > 9 ? 2 : (int)(2 + 13 * (9 - t) / 9)), level.score - before);
		// The clock runs again after the bonus, but by less than ten seconds.
		Assert.True(level.timeLeft < left && level.timeLeft > left - 10);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void EveryPassengerOfTheColourBoardsAndAngryPassengersTakeNoTaps()
	{
		Game.Play("SceneIngles2", 2, 2);
		Game.StartLevel();
		Assert.True(Host.RunUntil(Ready, 10f), "no round");
		LevelController level = Level;
		List<AnswerControllerIngles2> right = Riders.Where(Right).ToList();
		Tap(right[0]);
		// A wrong tap after the first right rider costs a heart and angers the passengers.
		Host.TapObject(Riders.First(r => !Right(r)).gameObject);
		Assert.Equal(2, level.GetComponentInChildren<HeartsController>().actualLives);
		// Tapped directly rather than through Tap, so it lands while the passengers are angry and
		// must not count.
		Host.TapObject(right[1].gameObject);
		Assert.False(right[1].touchRight);
		for (int i = 1; i < right.Count; i++)
		{
			// The round stays at 0 until the last rider of the colour has boarded.
			Assert.Equal(0, level.exerciseNow);
			Tap(right[i]);
		}
		Assert.Equal(1, level.exerciseNow);
		Assert.True(Host.RunUntil(Ready, 10f), "no next round");
		Assert.Empty(Host.Errors);
	}
}
