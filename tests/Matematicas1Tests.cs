/*
 * Plays the first maths game in its built scene by dragging balls into baskets the way a player
 * would. SolveExercise checks the type of the running level controller and works out, from the
 * ball and basket values, which balls answer the current exercise; Drop performs each drag with
 * pointer events. PlayToEndMenu repeats this until Game.Level returns null and the end menu shows.
 * The tests then check hearts, stars, the player's saved level and the move to the next level.
 */
using System.Collections.Generic;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

public class Matematicas1Tests
{
	static int Value(GameObject ball) { return ball.GetComponent<BallControllerMatematicas1>().ballValue; }
	static int Value(BasketControllerMatematicas1 basket) { return basket.getValue(); }

	// Drags a ball up or down to the basket's height, then across to it, once no other free ball
	// drifts across that way, as a player waits to.
	internal static void Drop(GameObject ball, GameObject basket)
	{
		Vector3 to = basket.transform.position;
		// The wait passes when every other ball is locked, more than one unit left or right of the
		// drag path, or more than 2.5 units above or below the basket; its result is not asserted,
		// so after three seconds the drag goes ahead anyway.
		Host.RunUntil(() => System.Array.TrueForAll(Object.FindObjectsOfType<BallControllerMatematicas1>(), b =>
		{
			Vector3 from = ball.transform.position, p = b.transform.position;
			return b.gameObject == ball || b.locked || p.x < Mathf.Min(from.x, to.x) - 1 || p.x > Mathf.Max(from.x, to.x) + 1 || Mathf.Abs(p.y - to.y) > 2.5f;
		}), 3f);
		// The corner shares the ball's x and the basket's y, so the drag goes vertically first and
		// then across, five moves for each leg.
		Vector2 start = Host.ScreenPointOf(ball), corner = Host.ScreenPointOf(new Vector3(ball.transform.position.x, to.y, to.z)), end = Host.ScreenPointOf(to);
		Host.PointerDown(start);
		for (int i = 1; i <= 5; i++) Host.PointerMove(Vector2.Lerp(start, corner, i / 5f));
		for (int i = 1; i <= 5; i++) Host.PointerMove(Vector2.Lerp(corner, end, i / 5f));
		Host.PointerUp();
		// Eight frames let the drop register before anything is read.
		Host.Frames(8);
	}

	// Drops the balls that answer the current exercise of whichever level is playing.
	internal static void SolveExercise(bool right = true)
	{
		LevelController l = Game.Level<LevelController>();
		System.Reflection.FieldInfo ready = l.GetType().GetField("isReady");
		// GetField finds only public fields, so for a level with no public isReady it returns null
		// and the wait is skipped.
		Host.RunUntil(() => ready == null || (bool)ready.GetValue(l), 3f);
		Host.Frames(5);
		// Level 1 wants the ball whose value equals the basket's; with right false the first ball
		// with a different value is dropped instead.
		if (l is Level1ControllerMatematicas1)
		{
			Level1ControllerMatematicas1 c = (Level1ControllerMatematicas1)l;
			int v = Value(c.baskets[0].GetComponent<BasketControllerMatematicas1>());
			Drop(c.balls.First(b => (Value(b) == v) == right), c.baskets[0]);
		}
		else if (l is Level2ControllerMatematicas1)
		{
			Level2ControllerMatematicas1 c = (Level2ControllerMatematicas1)l;
			int exercise = c.exerciseNow;
			// Level 2 drops the first unlocked ball into the basket of equal value until
			// exerciseNow changes, at most six drops.
			for (int i = 0; i < 6 && c.exerciseNow == exercise; i++)
			{
				GameObject b = c.balls.First(x => !x.GetComponent<BallControllerMatematicas1>().locked);
				Drop(b, c.baskets.First(k => Value(k.GetComponent<BasketControllerMatematicas1>()) == Value(b)));
			}
		}
		else if (l is Level3ControllerMatematicas1)
		{
			Level3ControllerMatematicas1 c = (Level3ControllerMatematicas1)l;
			int total = int.Parse(c.valueLevel.GetComponent<TextMesh>().text);
			// Takes the first ordered pair of distinct balls whose sum (tipo 0) or
			// first-minus-second equals the shown total; with total 2 and balls 5 and 3 under
			// subtraction, 5 goes to the first basket.
			GameObject[] pair = (from x in c.balls from y in c.balls where x != y && (c.tipo == 0 ? Value(x) + Value(y) : Value(x) - Value(y)) == total select new[] { x, y }).First();
			Drop(pair[0], c.baskets[0]);
			Drop(pair[1], c.baskets[1]);
		}
		else if (l is Level4ControllerMatematicas1)
		{
			Level4ControllerMatematicas1 c = (Level4ControllerMatematicas1)l;
			// Even exercises want a + b = c − d and odd ones a − b = c + d over the first four
			// balls of each ordering; for example 2, 3, 9, 4 fits an even exercise as 5 = 5.
			GameObject[] order = Orders(c.balls).First(p => c.exerciseNow % 2 == 0 ? Value(p[0]) + Value(p[1]) == Value(p[2]) - Value(p[3]) : Value(p[0]) - Value(p[1]) == Value(p[2]) + Value(p[3]));
			for (int i = 0; i < 4; i++) Drop(order[i], c.baskets[i]);
		}
		Host.Frames(10);
	}

	/// <summary>
	/// Yields every ordering lazily, each element followed by each ordering of the rest, so n balls
	/// give n! arrays but First stops at the first fit; an empty array yields nothing.
	/// </summary>
	static IEnumerable<GameObject[]> Orders(GameObject[] s)
	{
		if (s.Length == 1) { yield return s; yield break; }
		for (int i = 0; i < s.Length; i++)
			foreach (GameObject[] rest in Orders(s.Where((x, k) => k != i).ToArray())) yield return new[] { s[i] }.Concat(rest).ToArray();
	}

	static void PlayToEndMenu()
	{
		while (Game.Level<LevelController>() != null) SolveExercise();
		// The end menu must show its repeat button within three seconds of the last exercise.
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 3f));
	}

	[Fact]
	public void LevelOnePlaysFromStartMenuToEndMenu()
	{
		Game.Play("SceneMatematicas1-v2");
		Game.StartLevel();
		HeartsController hearts = Game.Level<LevelController>().GetComponentInChildren<HeartsController>();
		// A wrong drop costs one of the three hearts and keeps the exercise at 0.
		SolveExercise(false);
		Assert.Equal(0, Game.Level<LevelController>().exerciseNow);
		Assert.Equal(2, hearts.actualLives);
		PlayToEndMenu();
		Assert.Equal(3, MenuEndController.star);
		Assert.Equal(3, Host.Drawn.FindAll(c => c.Image == "Star").Count);
		// Finishing level 1 with three stars raises the player's saved level to 2.
		Assert.Equal(2, PlayerController.getInstance()._level);
		Game.Click(Game.Text.ButtonNext);
		// Next returns to the start menu, which is usable once _enabledMenu is set, and the next
		// start runs the level 2 controller.
		Assert.True(Host.RunUntil(() => MenuStartController._enabledMenu, 2f));
		Game.StartLevel();
		Assert.NotNull(Game.Level<Level2ControllerMatematicas1>());
		Assert.Empty(Host.Errors);
	}

	// The free balls drift up and down left of the baskets: left alone, none falls into a basket.
	[Fact]
	public void LevelTwoLeftAloneLosesNoHeart()
	{
		Game.Play("SceneMatematicas1-v2", 2, 2);
		// Seeding Unity's random generator makes the free-ball markers repeat, which the
		// MarkerBall3 check relies on.
		Random.seed = 3;
		Game.StartLevel();
		Level2ControllerMatematicas1 level = Game.Level<Level2ControllerMatematicas1>();
		HeartsController hearts = level.GetComponentInChildren<HeartsController>();
		Assert.Contains(level.markersBall.Take(3), m => m.name == "MarkerBall3");
		// Fifteen unattended seconds must leave all three hearts.
		Host.RunSeconds(15f);
		Assert.Equal(3, hearts.actualLives);
	}

	[Fact]
	public void LevelsTwoToFourPlayToTheirEnd()
	{
		for (int level = 2; level <= 4; level++)
		{
			Game.Play("SceneMatematicas1-v2", level, level);
			Game.StartLevel();
			PlayToEndMenu();
			Assert.Equal(3, MenuEndController.star);
		}
		Assert.True(Host.IsDrawn(Game.Text.AlertLevel4));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void BonusLevelAddsTimeForRightAnswersUntilItRunsOut()
	{
		Game.Play("SceneMatematicas1-v2", 5, 5);
		Game.StartLevel();
		Level5ControllerMatematicas1 level = Game.Level<Level5ControllerMatematicas1>();
		for (int i = 0; i < 3; i++)
		{
			Host.RunUntil(() => level.isReady && level.balls[0] != null, 4f);
			Host.Frames(5);
			// The level's private list of moves is read at the current move;
			// indicerespuestacorrecta[k] names the ball for basket k.
			JugadaRespuestasGeneral j = Game.Field<List<JugadaRespuestasGeneral>>(level, "actualJugadaRespuestas")[level.move];
			for (int k = 0; k < level.baskets.Length; k++)
			{
				Host.DragObject(level.balls[j.indicerespuestacorrecta[k]], level.baskets[k].transform.position);
				Host.Frames(8);
			}
			Host.RunSeconds(2f);
		}
		Assert.Equal(3, level.exerciseNow);
		// Three right exercises must push the level time past 60 seconds before it runs out and
		// the end menu appears within 120.
		Assert.True(level.timeGame > 60f, "right answers add time to the level");
		Assert.True(Host.RunUntil(() => Host.IsDrawn(Game.Text.ButtonRepeat), 120f));
		Assert.Empty(Host.Errors);
	}
}
