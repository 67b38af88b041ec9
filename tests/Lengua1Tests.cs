/*
 * Drives the Lengua1 bubble game through the engine host and checks what the player's touches
 * cause. FlyUntil is the steering routine: each round it compares every bubble's text with the
 * piece the spawner wants now, picks a bubble of the asked kind whose straight way from the player
 * passes no bubble of the other kind, and holds the pointer there. Each test opens its level with
 * Start, then reads the level, hearts, word and spawner state.
 */
using System;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

public class Lengua1Tests
{
	static GameObject Player { get { return GameObject.Find("Player(Clone)"); } }
	static BackgroundPropSpawnerLengua1 Spawner { get { return GameObject.Find("SpawnBurbujas(Clone)").GetComponent<BackgroundPropSpawnerLengua1>(); } }
	static ScoreLengua1 Word { get { return GameObject.Find("Palabra(Clone)").GetComponent<ScoreLengua1>(); } }

	static bool Wanted(GameObject ball)
	{
		// The spawner's value indexes its values, so the wanted piece moves on as value rises: 1
		// after the first right piece, back to 0 after a wrong one.
		return ball.GetComponentInChildren<TextMesh>().text == Spawner.values[Spawner.value];
	}

	// How far p lies from the way a-b.
	static float Off(Vector2 a, Vector2 b, Vector2 p)
	{
		Vector2 ab = b - a;
		// Clamping the projection to 0..1 gives the point of a-b nearest p; the floor on the
		// squared length avoids dividing by zero. For a=(0,0), b=(2,0), p=(1,1): 2/4 = 0.5 gives
		// (1,0), so the result is 1.
		return (a + ab * Mathf.Clamp01(Vector2.Dot(p - a, ab) / Mathf.Max(ab.sqrMagnitude, 1e-6f)) - p).magnitude;
	}

	// Holds the finger on the nearest bubble on screen that is (right) or is not the piece wanted, with
	// no bubble of the other kind near the way; with none, away from the nearest bubble; until done.
	static bool FlyUntil(Func<bool> done, bool right = true, float seconds = 200)
	{
		// Runs seconds / Host.FrameStep rounds; done is checked at the start of each round and
		// once more after the last.
		for (int i = 0; i < seconds / Host.FrameStep; i++)
		{
			if (done()) { Host.PointerUp(); return true; }
			Vector3 p = Player.transform.position;
			GameObject[] balls = GameObject.FindGameObjectsWithTag("Ball");
			// Only bubbles within 5.5 of the centre in x count; a candidate is dropped if a bubble
			// of the other kind lies within 1.3 of the line to it.
			GameObject target = balls.Where(b => Wanted(b) == right && Mathf.Abs(b.transform.position.x) < 5.5f).OrderBy(b => (b.transform.position - p).magnitude)
				.FirstOrDefault(b => balls.All(o => Wanted(o) == right || Off(p, b.transform.position, o.transform.position) > 1.3f));
			GameObject near = balls.OrderBy(b => (b.transform.position - p).magnitude).FirstOrDefault();
			// With no target, a unit step away from a bubble nearer than 2.5, else half a unit up.
			Vector3 away = near != null && (near.transform.position - p).magnitude < 2.5f ? (p - near.transform.position).normalized : Vector3.up * 0.5f;
			Vector2 aim = Host.ScreenPointOf(target != null ? target.transform.position : p + away);
			if (Host.PointerHeld) Host.PointerMove(aim); else Host.PointerDown(aim);
		}
		Host.PointerUp();
		return done();
	}

	static LevelController Start(int level)
	{
		Game.Play("SceneLengua1-v2", level, level);
		Game.StartLevel();
		return Game.Level<LevelController>();
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void EachLevelPlaysFromStartMenuToEndMenu(int n)
	{
		LevelController level = Start(n);
		Assert.True(FlyUntil(() => level.waitToFinish));
		Assert.Equal(level.exercise, level.exerciseNow);
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 3f));
		Assert.Equal(3, MenuEndController.star);
		Assert.True(MenuEndController.score > 0);
		// Finishing level n raises the player's level to n+1, at most 4.
		Assert.Equal(Math.Min(n + 1, 4), PlayerController.getInstance()._level);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void RightBubbleBuildsTheWordAndWrongOneCostsAHeartAndRestartsIt()
	{
		LevelController level = Start(4);
		HeartsController hearts = level.GetComponentInChildren<HeartsController>();
		string[] pieces = JugadasLevel4Lengua1.moves[level.move].letras;
		string palabra = JugadasLevel4Lengua1.moves[level.move].palabra;
		Assert.True(FlyUntil(() => Word.score > 0));
		// The first right bubble adds its piece's letter count to the word's score and moves the
		// spawner on.
		Assert.Equal(pieces[0].Length, Word.score);
		Assert.Equal(1, Spawner.value);
		Assert.Equal(3, level.score);
		Assert.True(Game.Shows("<color=lime>" + pieces[0] + "</color><color=white>" + palabra.Substring(pieces[0].Length) + "</color>"));

		Assert.True(FlyUntil(() => hearts.actualLives == 2, false));
		// A wrong bubble resets the word: score and spawner value go back to 0.
		Assert.Equal(0, Word.score);
		Assert.Equal(0, Spawner.value);
		Assert.True(Player.GetComponent<PlayerControlLengua1>().falling);
		Assert.Contains("explosionSound", Host.Sounds);

		// The last heart ends the level.
		Assert.True(FlyUntil(() => hearts.actualLives == 0, false));
		Assert.True(Host.RunUntil(() => GameObject.Find("GEFinishGame(Clone)") != null, 1));
		Assert.Equal("Se acabó el juego", GameObject.Find("GEFinishGame(Clone)").GetComponentInChildren<TextMesh>().text);
		Assert.True(Game.Shows("CERRAR", 5f));
		Game.Click("CERRAR");
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void LevelThreeGivesTheFirstSyllableAndTheHintAndAMissKeepsIt()
	{
		LevelController level = Start(3);
		Jugada3Lengua1 move = JugadasLevel3Lengua1.moves[level.move];
		Assert.Equal(move.ayuda, GameObject.Find("Ayuda(Clone)").GetComponent<TextMesh>().text);
		// For a first syllable "ca" of a four-letter word this is "ca--", so the spawner already
		// wants the second piece.
		Assert.Equal(move.silabas[0] + new string('-', move.palabra.Length - move.silabas[0].Length), Word.word);
		Assert.Equal(1, Spawner.value);
		Assert.True(FlyUntil(() => level.failsExercise == 1, false));
		Assert.Equal(move.silabas[0].Length, Word.score);
		Assert.Equal(1, Spawner.value);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void EnemyPushesThePlayerAwayAndTheJumpingOneJumps()
	{
		Start(1);
		Assert.True(Host.RunUntil(() => Host.Sounds.Contains("collisionSound"), 30));
		GameObject enemy = GameObject.FindGameObjectsWithTag("Enemy").OrderBy(e => (e.transform.position - Player.transform.position).magnitude).First();
		EnemyLengua1 e1 = enemy.GetComponent<EnemyLengua1>();
		Vector2 v = Player.rigidbody2D.velocity;
		// The push keeps its size but its x points away from the enemy.
		Assert.Equal(new Vector2(Mathf.Sign(Player.transform.position.x - enemy.transform.position.x) * e1.push.x, e1.push.y), v);
		Assert.True(Host.RunUntil(() => Host.Sounds.Contains("jumpSound"), 30));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void JumpAxisLiftsThePlayerAndHorizontalAxisMovesAndTurnsIt()
	{
		Start(1);
		Host.RunSeconds(1);
		Vector3 start = Player.transform.position;
		Host.SetAxis("Jump", 1);
		Host.SetAxis("Horizontal", -1);
		Host.RunSeconds(0.5f);
		Assert.True(Player.transform.position.y > start.y + 0.2f);
		Assert.True(Player.transform.position.x < start.x - 0.2f);
		Assert.False(Player.GetComponent<PlayerControlLengua1>().facingRight);
		Assert.Contains("flyingToggleSound", Host.Sounds);
		Assert.Empty(Host.Errors);
	}
}
