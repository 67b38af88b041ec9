using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using Xunit;

public class Lengua3Tests
{
	static ForceFieldTrigger Campo { get { return GameObject.Find("CampoDeFuerza").GetComponent<ForceFieldTrigger>(); } }

	// An asteroid on screen that answers the current word, or one that does not.
	static GameObject Asteroid(Level1Lengua3 level, bool right)
	{
		List<int> answers = level.actualJugadaRespuestas[Campo.i].indicerespuestacorrecta;
		return level.Comets.Find(c => answers.Contains(c.AsteroidNumber) == right).Asteroid;
	}

	// Grabs the asteroid, pulls it to the middle of the screen, then into the force field, and lets go.
	static void Throw(GameObject asteroid)
	{
		ThrowLengua3 th = asteroid.GetComponent<ThrowLengua3>();
		Host.PointerDown(Host.ScreenPointOf(asteroid));
		Assert.True(th.grabbing, "not grabbed");
		Host.PointerMove(Host.ScreenPointOf(new Vector3(0, 1, 0)));
		Host.RunSeconds(0.3f);
		Host.PointerMove(Host.ScreenPointOf(Campo.transform.position));
		Host.RunUntil(() => th == null || !th.grabbing, 1f);
		Host.PointerUp();
		Host.Frames(5);
	}

	[Fact]
	public void EachLevelPlaysFromStartMenuToEndMenu()
	{
		for (int n = 1; n <= 4; n++)
		{
			Game.Play("SceneLengua3", n, 4);
			Game.StartLevel();
			Level1Lengua3 level = Game.Level<Level1Lengua3>();
			HeartsController hearts = level.GetComponentInChildren<HeartsController>();
			Host.RunSeconds(1);
			GameObject wrong = Asteroid(level, false);
			Throw(wrong);
			Assert.True(wrong != null, "a wrong asteroid is destroyed");
			Assert.Equal(0, level.exerciseNow);
			Assert.Equal(2, hearts.actualLives);
			for (int i = 0; i < 10; i++)
			{
				GameObject right = Asteroid(level, true);
				Throw(right);
				Assert.True(right == null, "a right asteroid stays");
				Assert.Equal(i + 1, level.exerciseNow);
			}
			Assert.True(Game.Shows(Game.Text.ButtonRepeat, 3f));
			Assert.Equal(3, MenuEndController.star);
			Assert.Empty(Host.Objects.FindAll(o => o.name.StartsWith("Asteroid")));
			Assert.Empty(Host.Errors);
		}
	}

	// A word of a family keeps the marker until both its answers are in; in the field only the
	// asteroid held counts, not one drifting in.
	[Fact]
	public void AWordChangesWhenAllItsAnswersAreInAndOnlyTheHeldAsteroidCounts()
	{
		Game.Play("SceneLengua3", 3, 4);
		Game.StartLevel();
		Level1Lengua3 level = Game.Level<Level1Lengua3>();
		HeartsController hearts = level.GetComponentInChildren<HeartsController>();
		Host.RunSeconds(1);
		while (Campo.i < 92) Throw(Asteroid(level, true));
		int word = Campo.i, done = level.exerciseNow;
		TextMesh marker = GameObject.Find("MarkerPalabra/answertext").GetComponent<TextMesh>();
		Assert.Equal(level.actualJugadaRespuestas[word].respuestas, marker.text);
		Assert.True(GameObject.Find("familia").GetComponent<MeshRenderer>().enabled);

		GameObject held = Asteroid(level, true), drifting = Asteroid(level, false);
		Host.PointerDown(Host.ScreenPointOf(held));
		drifting.transform.position = Vector3.zero;
		drifting.rigidbody2D.velocity = new Vector2(0, -10);
		Host.Frames(20);
		Host.PointerUp();
		Assert.Equal(3, hearts.actualLives);
		Assert.Equal(done, level.exerciseNow);

		Throw(held);
		Assert.Equal(word, Campo.i);
		Assert.Equal(done + 1, level.exerciseNow);
		Throw(Asteroid(level, true));
		Assert.NotEqual(word, Campo.i);
		Assert.Equal(done + 2, level.exerciseNow);
		Assert.Empty(Host.Errors);
	}

	// LevelCustom plays each index by its block (0-41, 42-83, 84-91, 92-142) and fills the screen with
	// the first answers of its block: every answer is another word of the same block, and each block
	// but the polysemous one gives the 20 different asteroids of level 4.
	[Fact]
	public void EachLevelsWordsAreAnsweredInsideTheirBlock()
	{
		int[] ends = { 42, 84, 92, 143 };
		JugadasLevelLengua3 bank = new JugadasLevelLengua3();
		foreach (List<JugadaRespuestasLengua3> moves in new[] { bank.LevelMoves1, bank.LevelMoves2, bank.LevelMoves3 })
		{
			Assert.Contains(moves.Count, ends);
			for (int k = 0; k < moves.Count; k++)
			{
				int block = System.Array.FindIndex(ends, e => k < e), first = block == 0 ? 0 : ends[block - 1];
				Assert.Equal(block + 1, moves[k].tipopalabra);
				Assert.NotEmpty(moves[k].indicerespuestacorrecta);
				Assert.All(moves[k].indicerespuestacorrecta, r => Assert.True(r != k && r >= first && r < ends[block]));
			}
			for (int block = 0; block < ends.Length && ends[block] <= moves.Count; block++)
			{
				HashSet<int> fillers = new HashSet<int>();
				for (int k = block == 0 ? 0 : ends[block - 1]; k < ends[block]; k++) fillers.Add(moves[k].indicerespuestacorrecta[0]);
				Assert.True(block == 2 || fillers.Count >= 20);
			}
		}
	}
}
