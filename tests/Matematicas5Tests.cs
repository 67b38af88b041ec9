/*
 * Drives the fifth maths scene through the engine host as a player would, steering a ship under
 * falling numbers and stars. Start opens a level and stores its controller in the shared static
 * level, which every helper reads, so each test calls it first. Play loops one pass at a time: it
 * answers a bonus round when one is up, otherwise Target predicts with Arrival where falling
 * objects cross the ship's head and Steer holds the pointer over the chosen x. The tests then
 * check hearts, score, the question text, star effects, bonus rounds and the end menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

public class Matematicas5Tests
{
	/// <summary>
	/// Set by Start and read by the helpers, so each test calls Start before using them.
	/// </summary>
	static LevelControllerMatematicas5 level;

	static void Start(int n)
	{
		Game.Play("SceneMatematicas5", n, n);
		Game.StartLevel();
		level = Game.Level<LevelControllerMatematicas5>();
	}

	static GameObject Ship { get { return GameObject.Find("GEShip"); } }
	static int Lives { get { return level.GetComponentInChildren<HeartsController>().actualLives; } }
	/// <summary>
	/// The right answer is the last dash-separated field of the play description; a description
	/// ending in "-7" gives "7".
	/// </summary>
	static string Right { get { return level.getPlayDescription().Split('-').Last(); } }
	/// <summary>
	/// Objects with no answer text child read as "*", which is what IsStar tests for.
	/// </summary>
	static string Text(GameObject o) { Transform t = o.transform.Find("answertextMatematicas5"); return t == null ? "*" : t.GetComponent<TextMesh>().text; }
	static bool IsRight(GameObject o) { return Text(o) == Right; }
	static bool IsStar(GameObject o) { return Text(o) == "*"; }
	/// <summary>
	/// Reads the level's private storm flag by name; Arrival uses it to switch to the stronger pull
	/// and the sideways drift.
	/// </summary>
	static bool Storm { get { return Game.Field<bool>(level, "startStorm"); } }

	// The numbers and stars falling above the ship's head.
	static List<GameObject> Falling(float head)
	{
		// Takes answer and star clones alike, keeping only active, non-kinematic ones no lower
		// than 0.3 under the head.
		return Host.FindAll("GEAnswerMatematicas5(Clone)").Concat(Host.FindAll("GEStarBonusMatematicas5(Clone)"))
			.Where(o => o.activeSelf && !o.rigidbody2D.isKinematic && o.transform.position.y > head - 0.3f).ToList();
	}

	// Where o will cross the ship's head, and in how many seconds; a storm pushes it left and down.
	static float Arrival(GameObject o, float head, out float t)
	{
		Vector2 v = o.rigidbody2D.velocity;
		// u is the downward speed, never negative; g is the acceleration the prediction assumes,
		// larger in a storm.
		float g = Storm ? 2.46f : 1.96f, u = Math.Max(0, -v.y);
		// Positive root of drop = u·t + g·t²/2; e.g. u = 0, g = 1.96, drop 0.98 gives t = √3.8416
		// / 1.96 = 1 s. A drop below zero is clamped, giving t = 0.
		t = (-u + (float)Math.Sqrt(u * u + 2 * g * Math.Max(0, o.transform.position.y - head))) / g;
		// Horizontal position at t, with a 0.5·t² pull to the left while the storm is on.
		return o.transform.position.x + v.x * t - (Storm ? 0.5f * t * t : 0);
	}

	// Where to steer: where the ship, at its top speed, meets the fewest other numbers and comes nearest
	// to the wanted one (the middle while none falls).
	static float Target(Func<GameObject, bool> wanted, Func<GameObject, bool> harmless)
	{
		// goal stays 0, the middle, when no wanted object falls.
		float head = GameObject.Find("GEShipHead").transform.position.y, x = Ship.transform.position.x, t = 0, goal = 0;
		float speed = Math.Min(Ship.GetComponent<ClickShipMoveControllerMatematicas5>().MaxVelocity, 5f);
		List<GameObject> falling = Falling(head);
		// Of the wanted objects, the lowest one is aimed for.
		GameObject want = falling.Where(wanted).OrderBy(o => o.transform.position.y).FirstOrDefault();
		if (want != null) goal = Arrival(want, head, out t);
		// Each object to avoid is paired with its crossing x and time; the initializer reads t
		// only after Arrival has written it, so that order matters. Ones more than 3 s away are
		// ignored.
		var bad = falling.Where(o => !wanted(o) && !harmless(o)).Select(o => new { x = Arrival(o, head, out t), t }).Where(b => b.t < 3).ToList();
		// Ship x after the given time heading for c at full speed, stopping once at c; e.g. x = 0,
		// speed 2, c = 3, time 1 gives 2.
		Func<float, float, float> at = (c, time) => x + Math.Sign(c - x) * Math.Min(speed * time, Math.Abs(c - x));
		float best = x, bestCost = float.MaxValue;
		// Tries targets 0.1 apart across -5..5; the strict comparison keeps the leftmost on ties.
		for (float c = -5f; c <= 5f; c += 0.1f)
		{
			// Each object that would be within 1.5 of the ship when it crosses adds 100/(t + 0.2),
			// so nearer ones weigh more (t = 0.8 adds 100); distance to the goal settles the rest.
			float cost = bad.Sum(b => Math.Abs(at(c, b.t) - b.x) < 1.5f ? 100 / (b.t + 0.2f) : 0) + Math.Abs(c - goal);
			if (cost < bestCost) { bestCost = cost; best = c; }
		}
		return best;
	}

	// Holds the pointer over the sky at x for a frame: the ship steers there.
	static void Steer(float x)
	{
		Vector2 p = Host.ScreenPointOf(new Vector3(x, 15, 0));
		// Presses on the first call and only moves the held pointer after, so one press stays held
		// across frames.
		if (Host.PointerHeld) Host.PointerMove(p); else Host.PointerDown(p);
	}

	// Plays as a player would until done: catches the wanted numbers (the right ones) clear of the others,
	// stars aside, and picks the right answer of each bonus exercise (wrongly, if told so).
	static bool Play(Func<bool> done, float seconds = 60, Func<GameObject, bool> wanted = null, bool failBonus = false)
	{
		// Stops at the time limit or once done holds; the result is done's value at the end, not
		// whether time ran out.
		for (float end = Time.time + seconds; Time.time < end && !done(); )
		{
			BonusIngles2 bonus = Bonus;
			List<GameObject> buttons = Host.FindAll("GEAnswerBonus(Clone)");
			// When a bonus round shows, a held pointer is released first, taking one pass of the
			// loop.
			if (bonus != null && Host.PointerHeld) Host.PointerUp();
			else if (bonus != null && buttons.Count == 2 && !bonus.blockButton)
			{
				// The bonus question is read as three space-separated tokens "a op b"; e.g. "12 :
				// 4" gives 3 by integer division, and any other operator counts as subtraction.
				string[] q = Host.FindAny("bonustext").GetComponent<TextMesh>().text.Split(' ');
				int a = int.Parse(q[0]), b = int.Parse(q[2]), r = q[1] == "x" ? a * b : q[1] == ":" ? a / b : q[1] == "+" ? a + b : a - b;
				// Taps the button whose text equals r, or, with failBonus set, one whose text
				// differs.
				Host.TapObject(buttons.Find(o => (o.transform.Find("answerbuttontext").GetComponent<TextMesh>().text == r.ToString()) != failBonus));
			}
			else if (bonus != null || level == null || !level.startGame) Host.Frame();
			else Steer(Target(wanted ?? IsRight, IsStar));
		}
		// Leaves the pointer released so the next Steer starts with a fresh press.
		if (Host.PointerHeld) Host.PointerUp();
		return done();
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void EachLevelPlaysFromStartMenuToEndMenu(int n)
	{
		Start(n);
		// Only level 4 has snow.
		Assert.Equal(n == 4, Host.FindAny("Snow(Clone)") != null);
		Assert.True(Play(() => MenuEndController._enabledMenu, 240));
		Assert.True(Game.Shows(Game.Text.ButtonRepeat));
		Assert.True(MenuEndController.star >= 2);
		Assert.True(MenuEndController.score > 0);
		Assert.Empty(Host.Errors);
	}

	static TextMesh Question { get { return GameObject.Find("TextoPregunta").transform.Find("questiontext").GetComponent<TextMesh>(); } }
	static bool Flame(string motor) { return GameObject.Find(motor).renderer.enabled; }
	static BonusIngles2 Bonus { get { return UnityEngine.Object.FindObjectOfType<BonusIngles2>(); } }
	static bool Wrong(GameObject o) { return !IsRight(o) && !IsStar(o); }

	[Fact]
	public void HoldingThePointerSteersTheShipWithTheFlameOfTheOtherSide()
	{
		Start(4);
		// Holding left must speed the ship left with the right motor's flame lit, and the other
		// way round; releasing turns both flames off.
		Assert.True(Host.RunUntil(() => level.startGame, 2));
		Steer(-5);
		Host.RunSeconds(0.3f);
		Assert.True(Ship.rigidbody2D.velocity.x < -1);
		Assert.True(Flame("MotorDer") && !Flame("MotorIzq"));
		Steer(5);
		Host.RunSeconds(0.5f);
		Assert.True(Ship.rigidbody2D.velocity.x > 1);
		Assert.True(Flame("MotorIzq") && !Flame("MotorDer"));
		Host.PointerUp();
		Assert.False(Flame("MotorIzq") || Flame("MotorDer"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AWrongNumberCostsAHeartTheRightOneScoresCompletesTheQuestionAndHoldsTheShip()
	{
		Start(4);
		// Steers for wrong numbers until a heart is lost; exerciseNow staying 0 shows a wrong
		// catch does not advance the exercise.
		Assert.True(Play(() => Lives < 3, 60, Wrong));
		Assert.Equal(2, Lives);
		Assert.Equal(0, level.exerciseNow);
		Assert.NotNull(Host.FindAny("FailAnswer(Clone)"));
		string question = Question.text, right = Right;
		Assert.EndsWith("= ?", question);
		// The first right catch must score and fill the ? of the question with the answer.
		Assert.True(Play(() => level.exerciseNow == 1, 60));
		Assert.True(level.score > 0);
		Assert.Equal(question.Replace("?", right), Question.text);
		// The ship stops where it caught the number and stays there a moment, however it is steered.
		float x = Ship.transform.position.x;
		Assert.Equal(Vector2.zero, Ship.rigidbody2D.velocity);
		// Steers away from the side the ship is on; it must not move for 0.2 s yet must have moved
		// by 0.5 s.
		Steer(x > 0 ? -6 : 6);
		Host.RunSeconds(0.2f);
		Assert.Equal(x, Ship.transform.position.x);
		Host.RunSeconds(0.3f);
		Assert.NotEqual(x, Ship.transform.position.x);
		// A caught number falls again later, and caught again it counts again.
		GameObject drop = null;
		Assert.True(Host.RunUntil(() => (drop = Host.FindAll("GEAnswerMatematicas5(Clone)").FirstOrDefault(o => Wrong(o) && !o.rigidbody2D.isKinematic)) != null, 30));
		for (int i = 0; i < 2; i++)
		{
			// Each round waits for the number to fall again, then puts it on the ship's head; a
			// heart must go each time.
			Assert.True(Host.RunUntil(() => !drop.rigidbody2D.isKinematic, 60));
			int lives = Lives;
			drop.transform.position = GameObject.Find("GEShipHead").transform.position;
			Assert.True(Host.RunUntil(() => Lives == lives - 1, 1));
		}
		Assert.Empty(Host.Errors);
	}

	// With a heart lost, a star gives it back or makes the ship faster or slower for ten seconds.
	[Fact]
	public void AStarGivesALostHeartOrASpeedForTenSeconds()
	{
		Start(1);
		// On level 1, loses a heart, then steers for stars until the bonus text panel shows.
		Assert.True(Play(() => Lives < 3, 60, Wrong));
		GameObject panel = GameObject.Find("GELevelMatematicas5(Clone)").transform.Find("TextoBonus").gameObject;
		Assert.True(Play(() => panel.activeSelf, 60, IsStar));
		Assert.Equal(0, level.exerciseNow);
		Host.Frame();
		string effect = panel.transform.Find("questiontext").GetComponent<TextMesh>().text;
		ClickShipMoveControllerMatematicas5 mover = Ship.GetComponent<ClickShipMoveControllerMatematicas5>();
		Assert.Contains(effect, new[] { "¡NUEVA VIDA!", "¡MÁS RÁPIDO!", "¡MÁS LENTO!" });
		Assert.Equal(effect == "¡NUEVA VIDA!" ? 3 : 2, Lives);
		// A speed star sets top speed to 8 or 0.5 instead of 2.
		Assert.Equal(effect == "¡MÁS RÁPIDO!" ? 8 : effect == "¡MÁS LENTO!" ? 0.5f : 2, mover.MaxVelocity);
		Assert.Contains("cogerEstrellaSound", Host.Sounds);
		// Within 11 s the panel must close and top speed be back at 2.
		Assert.True(Play(() => !panel.activeSelf, 11));
		Assert.Equal(2, mover.MaxVelocity);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ThreeRightInARowPlayTheBonusRoundThenTheLevelGoesOnWithItsScoreDoubledOrNot()
	{
		Start(4);
		// Three right catches in a row open the bonus round; the camera moves to the bonus centre
		// and the timer bar hides.
		Assert.True(Play(() => Bonus != null));
		Assert.Equal(3, level.exerciseNow);
		Assert.True(Host.RunUntil(() => Camera.main.transform.position == PlayerHost.Scenes.BonusCenter + new Vector3(0, 0, -10), 3));
		Assert.False(Host.FindAny("ProgressBarTimerGame(Clone)").GetComponent<ProgressBarTimerGameController>().showProgress);
		Assert.True(Play(() => Bonus == null));
		// Winning the bonus sets the score factor to 2; the camera returns to (0, 15, -10) and the
		// bar shows again.
		Assert.Equal(2, level.scalefactorBonus);
		Assert.True(Host.RunUntil(() => Camera.main.transform.position == new Vector3(0, 15, -10), 3));
		Assert.True(Host.FindAny("ProgressBarTimerGame(Clone)").GetComponent<ProgressBarTimerGameController>().showProgress);
		Assert.True(Play(() => Bonus != null, 120));
		Assert.Equal(6, level.exerciseNow);
		// The second bonus, after six exercises, is answered wrongly, setting the factor back to
		// 1, and the level goes on to exercise 7.
		Assert.True(Play(() => Bonus == null, 60, null, true));
		Assert.Equal(1, level.scalefactorBonus);
		Assert.True(Play(() => level.exerciseNow == 7));
		Assert.Empty(Host.Errors);
	}
}
