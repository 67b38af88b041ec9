using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using Xunit;

public class Lengua4Tests
{
	static Level1Lengua4 level;
	static GameObject lastText;

	static void Start(int n)
	{
		Game.Play("SceneLengua4", n, 4);
		Game.StartLevel();
		level = Game.Level<Level1Lengua4>();
		lastText = null;
	}

	static int Lives { get { return level.GetComponentInChildren<HeartsController>().actualLives; } }

	static bool Shown(string name) { return GameObject.Find(name).renderer.enabled; }

	// The text on screen (an instance of t1..t11).
	static GameObject Text() { return Host.Objects.Find(o => o.name.StartsWith("t") && o.name.EndsWith("(Clone)")); }

	// Holds the hose on an object for some frames, then lets go.
	static void Spray(GameObject go, int frames = 3)
	{
		Host.PointerDown(Host.ScreenPointOf(go));
		Host.Frames(frames);
		Host.PointerUp();
	}

	// The answer creatures once both are out and apart: the right one first.
	static GameObject[] Creatures()
	{
		GameObject a = GameObject.Find("1Ans"), b = GameObject.Find("2Ans");
		Assert.True(Host.RunUntil(() => a.transform.localScale.x > 0.27f && b.transform.localScale.x > 0.27f
			&& Vector3.Distance(a.transform.position, b.transform.position) > 2.5f, 8), "no creatures");
		return a.GetComponent<TrueFalseControllerLengua4>().jugada == 0 ? new[] { a, b } : new[] { b, a };
	}

	// The words of a new text once grown and hittable; their rule is one not yet done, of the text shown.
	static List<WordLengua4> Words()
	{
		List<WordLengua4> words = new List<WordLengua4>();
		Assert.True(Host.RunUntil(() =>
		{
			words.Clear();
			foreach (WordLengua4 w in Object.FindObjectsOfType(typeof(WordLengua4))) if (w != null) words.Add(w);
			return words.Count > 0 && words[0].transform.parent.parent.gameObject != lastText && words.TrueForAll(w => w.transform.lossyScale.x > 0.45f);
		}, 8), "no words");
		lastText = words[0].transform.parent.parent.gameObject;
		Assert.False(words[0].jugada.usado, "a rule done before");
		List<string> shown = words.ConvertAll(w => w.GetComponent<TextMesh>().text);
		Assert.All(words[0].jugada.respuestas, r => Assert.Contains(r, shown));
		return words;
	}

	static bool Right(WordLengua4 w) { return w.jugada.respuestas.Contains(w.GetComponent<TextMesh>().text); }

	[Fact]
	public void EachLevelPlaysFromStartMenuToEndMenu()
	{
		for (int n = 1; n <= 4; n++)
		{
			Start(n);
			for (int i = 0; i < level.exercise; i++)
			{
				if (n == 1)
				{
					GameObject[] c = Creatures();
					if (i == 0) { Spray(c[1]); Assert.Equal(2, Lives); }
					Spray(c[0]);
				}
				else
				{
					List<WordLengua4> words = Words();
					if (i == 0) { Spray(words.Find(w => !Right(w)).gameObject); Assert.Equal(2, Lives); }
					foreach (WordLengua4 w in words.FindAll(Right)) Spray(w.gameObject);
				}
				Assert.True(Host.RunUntil(() => level.exerciseNow == i + 1, 3), "level " + n + " round " + i);
			}
			Assert.True(Game.Shows(Game.Text.ButtonRepeat, 3f));
			Assert.Equal(3, MenuEndController.star);
			Assert.Empty(Host.Errors);
		}
	}

	// A wrong creature costs one heart however long it is sprayed and shows its Bad hands; the right
	// one shows its Good hands and scores. A text's questions come in turn, then another text, never
	// one asked before.
	[Fact]
	public void CreaturesJudgeOnceAndTextsComeInTurn()
	{
		Start(1);
		GameObject[] c = Creatures();
		string bad = c[1].name == "2Ans" ? "2" : "";
		Spray(c[1], 20);
		Assert.Equal(2, Lives);
		Assert.True(Shown(bad + "Bad") && !Shown(bad + "Normal"));
		Assert.Equal(0, level.exerciseNow);
		Spray(c[0]);
		Assert.True(Shown((bad == "2" ? "" : "2") + "Good"));
		Assert.True(Host.RunUntil(() => level.exerciseNow == 1, 1));
		Assert.True(Shown(bad + "Normal") && !Shown(bad + "Bad"));

		List<GameObject> texts = new List<GameObject> { Text() };
		for (int i = 1; i < level.exercise; i++)
		{
			c = Creatures();
			if (i % 2 == 0) { Assert.DoesNotContain(Text(), texts); texts.Add(Text()); }
			else Assert.Equal(texts[texts.Count - 1], Text());
			Spray(c[0]);
			Assert.True(Host.RunUntil(() => level.exerciseNow == i + 1, 1));
		}
		Assert.Equal(2, Lives);
		Assert.Empty(Host.Errors);
	}

	// The hose turns to the pointer and runs while held. The label names the rule in its colour and
	// the counter starts at its words; a word of the rule counts once, another word costs a heart each
	// time the spray comes onto it, however long.
	[Fact]
	public void WordsCountOnceAndMissesOnceASpray()
	{
		Start(2);
		List<WordLengua4> words = Words();
		WordLengua4 right = words.Find(Right), wrong = words.Find(w => !Right(w));
		TextMesh label = GameObject.Find("MarkerPalabra").GetComponent<TextMesh>();
		bool nouns = words[0].jugada.tipopalabra == 2;
		Assert.Equal(nouns ? "SUSTANTIVOS" : "ADJETIVOS", label.text);
		Assert.Equal(nouns ? Color.blue : Color.red, label.color);
		int count = words[0].jugada.respuestas.Count;
		TextMesh total = GameObject.Find("Total").GetComponent<TextMesh>();
		Assert.Equal(count.ToString(), total.text);

		Host.PointerDown(Host.ScreenPointOf(right.gameObject));
		Host.Frames(2);
		Vector3 aim = right.transform.position - GameObject.Find("Manguera").transform.position;
		Assert.Equal(0, Vector3.Angle(GameObject.Find("Manguera").transform.up, new Vector3(aim.x, aim.y, 0)), 0);
		Assert.True(level.Pressed && GameObject.Find("FireLengua4").particleSystem.isPlaying);
		Host.PointerUp();
		Assert.False(level.Pressed || GameObject.Find("FireLengua4").particleSystem.isPlaying);
		Spray(right.gameObject);
		Assert.Equal((count - 1).ToString(), total.text);
		Assert.Equal("1", GameObject.Find("Aciertos").GetComponent<TextMesh>().text);

		Spray(wrong.gameObject, 20);
		Assert.Equal(2, Lives);
		Spray(wrong.gameObject);
		Assert.Equal(1, Lives);
		Assert.Equal(0, level.exerciseNow);
		Assert.Empty(Host.Errors);
	}
}
