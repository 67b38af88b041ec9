using System.Collections.Generic;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

public class Lengua2Tests
{
	static fallingandcuttingwords Word()
	{
		return Object.FindObjectOfType(typeof(fallingandcuttingwords)) as fallingandcuttingwords;
	}

	// The next falling word once it shows whole, or null when the JUGAR panel shows instead.
	static fallingandcuttingwords NextWord()
	{
		Host.RunUntil(() => Host.IsDrawn("JUGAR") || (Word() != null && Word().wordgo != null && Word().wordgo.transform.position.y < 35.5f), 15);
		return Host.IsDrawn("JUGAR") ? null : Word();
	}

	// Swipes down across a part of the word: "corte<k>" between syllables k and k+1, or "silaba<k>".
	static void Swipe(fallingandcuttingwords w, string part)
	{
		Vector3 p = w.wordgo.transform.Find(part).position;
		Host.Drag(Host.ScreenPointOf(p + Vector3.up), Host.ScreenPointOf(p - Vector3.up), 10);
	}

	static void CutRight(fallingandcuttingwords w)
	{
		for (int k = 0; k < w.tamristra - 1; k++) Swipe(w, "corte" + k);
		Host.RunUntil(() => w == null, 3);
	}

	// The fruit in the bag, once grown.
	static GameObject Fruit()
	{
		Host.RunUntil(() => Host.FindAny("fruit") != null && Host.FindAny("fruit").transform.localScale.x > 0.45f, 5);
		return Host.FindAny("fruit");
	}

	// Pulls the fruit back from the bag and lets it go toward a direction (degrees) of the ring,
	// ahead of the ring's turn.
	static void Sling(GameObject fruit, float degrees)
	{
		float a = (degrees + 0.15f * Object.FindObjectOfType<Distribution>().animvelocity) * Mathf.Deg2Rad;
		Vector3 from = fruit.transform.position;
		Host.Drag(Host.ScreenPointOf(from), Host.ScreenPointOf(from - new Vector3(Mathf.Cos(a), Mathf.Sin(a), 0) * 1.5f), 3);
	}

	static float Angle(string hippo, float offset = 0)
	{
		Vector3 d = GameObject.Find(hippo).transform.position - GameObject.Find("hippos").transform.position;
		return Mathf.Atan2(d.y, d.x) * Mathf.Rad2Deg + offset;
	}

	static string RightHippo(GameObject fruit)
	{
		int id = fruit.GetComponent<Throw>().acentuacion;
		return id < 24 ? "h1" : id < 48 ? "h2" : id < 67 ? "h3" : "h4";
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void LevelPlaysFromStartMenuToEndMenu(int levelNumber)
	{
		Game.Play("SceneLengua2", levelNumber, levelNumber);
		Game.StartLevel();
		Level1Lengua2 level = Game.Level<Level1Lengua2>();
		HeartsController hearts = level.GetComponentInChildren<HeartsController>();

		// Stage one: the first word cut at its syllables is saved, the second cut inside a syllable
		// fails; then every word is cut right until none is left to play.
		fallingandcuttingwords w = NextWord();
		List<string> seen = new List<string> { string.Join("", w.respuestas) };
		CutRight(w);
		Assert.Contains(level.aciertos, a => a.respuestas == w.respuestas);
		w = NextWord();
		seen.Add(string.Join("", w.respuestas));
		Swipe(w, "silaba0");
		Host.RunUntil(() => w == null, 3);
		Assert.Equal(2, hearts.actualLives);
		Assert.DoesNotContain(level.aciertos, a => a.respuestas == w.respuestas);
		while ((w = NextWord()) != null)
		{
			seen.Add(string.Join("", w.respuestas));
			CutRight(w);
		}
		// Each playable word of the level fell once: the failed one took no other with it.
		List<string> playable = new JugadasLevelLengua2().LevelMoves1.FindAll(j => j.id > 23 && (levelNumber > 2 || j.id < 67)).ConvertAll(j => j.pregunta);
		playable.Sort(); seen.Sort();
		Assert.Equal(playable, seen);
		// The one-syllable words go to the saved words unplayed, each once.
		Assert.Equal(level.aciertos.Count, level.aciertos.Distinct().Count());

		// Stage two: the wrong hippo spits the fruit back to the bag; the right ones eat every word.
		Game.Click("JUGAR");
		GameObject fruit = Fruit();
		Sling(fruit, Angle(RightHippo(fruit) == "h2" ? "h3" : "h2"));
		Host.RunSeconds(2f);
		Assert.Equal(1, hearts.actualLives);
		Assert.False(fruit.GetComponent<Throw>().fruitout);
		while (level != null && (fruit = Fruit()) != null)
		{
			int score = level.score, left = level.aciertos.Count;
			Sling(fruit, Angle(RightHippo(fruit)));
			Assert.True(Host.RunUntil(() => fruit == null, 3));
			Assert.True(level == null || (level.score > score && level.aciertos.Count == left - 1));
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
		Assert.Equal(3, MenuEndController.star);
		Assert.Empty(Host.Errors);
	}

	static string FinishBubble()
	{
		Assert.True(Host.RunUntil(() => Host.FindAny("GEFinishGame(Clone)") != null, 80f));
		return Host.FindAny("GEFinishGame(Clone)").GetComponent<TextFinishGame>().getextmesh.GetComponent<TextMesh>().text;
	}

	[Fact]
	public void BothStagesEndWhenTheirTimeRunsOut()
	{
		Game.Play("SceneLengua2", 3, 3);
		Game.StartLevel();
		// One word saved, the others fall uncut until stage one's time is over.
		CutRight(NextWord());
		Assert.True(Game.Shows("JUGAR", 80f));
		Game.Click("JUGAR");

		// Stage two's time runs out with the word still in the bag.
		Assert.Equal("Se acabó el tiempo", FinishBubble());
		Assert.True(Host.RunUntil(() => MenuSolutionsController._enabledMenuSolutions, 5f));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ThreeWrongCutsEndTheGame()
	{
		Game.Play("SceneLengua2");
		Game.StartLevel();
		for (int i = 0; i < 3; i++)
		{
			fallingandcuttingwords w = NextWord();
			Swipe(w, "silaba0");
			Host.RunUntil(() => w == null, 3);
		}
		Assert.Equal("Se acabó el juego", FinishBubble());
		Assert.True(Host.RunUntil(() => MenuSolutionsController._enabledMenuSolutions, 5f));
		Assert.Empty(Host.Errors);
	}
}
