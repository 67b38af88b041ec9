using System;
using System.Collections.Generic;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class Lengua5Tests
{
	static LevelControllerLengua5 Level { get { return Game.Level<LevelControllerLengua5>(); } }
	static int Lives { get { return Level.GetComponentInChildren<HeartsController>().actualLives; } }
	static List<HeadFollowLineControllerLengua5> Heads { get { return Object.FindObjectsOfType<HeadFollowLineControllerLengua5>().ToList(); } }
	static JugadaRespuestasLengua5 Move { get { return Game.Field<List<JugadaRespuestasLengua5>>(Level, "actualJugadaRespuestas")[Level.move]; } }
	static GameObject Door(int kind) { return Host.FindAll("GEDoorController").Find(d => d.GetComponent<DoorControllerLengua5>().doorAnswer == kind); }
	static readonly List<GameObject> tapped = new List<GameObject>();

	static void Start(int level)
	{
		tapped.Clear();
		Game.Play("SceneLengua5", level, level);
		Game.StartLevel();
	}

	// A point of go's collider on screen, under no other collider nor button; for a head, one that it
	// takes as reached at once or goes to steeply (see Draw).
	static Vector3? Clear(GameObject go, bool head = false)
	{
		Collider2D c = go.GetComponent<Collider2D>();
		Bounds b = c.bounds;
		Vector3 v = Camera.main.WorldToViewportPoint(b.center), o = go.transform.position;
		if (!c.enabled || v.x < 0.03f || v.x > 0.97f || v.y < 0.03f || v.y > 0.97f) return null;
		var points = Enumerable.Range(1, 19).Select(j => new Vector2(o.x, b.min.y + b.size.y * j / 20)).Concat(
			from i in Enumerable.Range(1, 19) from j in Enumerable.Range(1, 19) select new Vector2(b.min.x + b.size.x * i / 20, b.min.y + b.size.y * j / 20));
		foreach (Vector2 p in points)
		{
			Vector2 s = Host.ScreenPointOf(p);
			if (Physics2D.OverlapPointAll(p).SequenceEqual(new[] { c }) && !Host.Drawn.Exists(d => d.Kind == "button" && d.ScreenRect.Contains(new Vector2(s.x, Screen.height - s.y)))
				&& (!head || p.x == o.x || Mathf.Abs(p.y - o.y) >= 1.8f * Mathf.Abs(p.x - o.x)))
				return p;
		}
		return null;
	}

	// Runs until done, tapping each bee that comes below the height given (the lizard eats it).
	static bool Wait(Func<bool> done, float seconds = 60, float eatBelow = 10)
	{
		for (int i = 0; i < seconds / 0.02f; i++)
		{
			if (done()) return true;
			BeeControllerLengua5 bee = Object.FindObjectsOfType<BeeControllerLengua5>().FirstOrDefault(o => !tapped.Contains(o.gameObject) && o.transform.position.y < eatBelow && Clear(o.gameObject) != null);
			if (bee == null) Host.Frame();
			else { tapped.Add(bee.gameObject); Host.Tap(Host.ScreenPointOf(Clear(bee.gameObject).Value)); }
		}
		return done();
	}

	// Presses the head of the word given and draws down to the door. A head takes a dot as reached once
	// level with it across, so every stroke after the first goes at least 2.5 times as far up or down as
	// across, and at least 0.1 across; and the word keeps to its own heights across and its own column
	// down, off the dots of the other words' lines.
	static void Draw(GameObject head, GameObject door, int word)
	{
		Vector3? from = null;
		Assert.True(Wait(() => (from = Clear(head, true)) != null, 10), "head not clear");
		float low = 0.45f + 0.3f * word, high = low + 1, x = door.transform.position.x - 0.4f + 0.4f * word;
		Vector3 p = from.Value;
		List<Vector3> path = new List<Vector3>();
		for (int k = 0; p.y > high + 0.6f || p.y <= high + 0.2f; k++) path.Add(p += new Vector3(k % 2 == 0 ? 0.1f : -0.1f, p.y > high + 0.6f ? -0.4f : 0.4f));
		int n = Mathf.CeilToInt(Mathf.Abs(x - p.x) / 0.4f);
		float x0 = p.x, side = x > p.x ? 0.1f : -0.1f;
		for (int i = 1; i <= n && Mathf.Abs(x - x0) >= 0.1f; i++) path.Add(p = new Vector3(x0 + (x - x0) * i / n, i % 2 == 1 ? low : high));
		for (int k = 0; p.y > -1.6f; k++) path.Add(p = new Vector3(x + (k % 2 == 0 ? side : 0), p.y - 0.4f));
		path.Add(door.transform.position);
		Host.PointerDown(Host.ScreenPointOf(from.Value));
		foreach (Vector3 q in path) Host.PointerMove(Host.ScreenPointOf(q));
		Host.PointerUp();
	}

	// Cut mode: once the sentence shows whole, its letters shown, cuts the rope after each word but the
	// last (in the order given), then sends each word to its door, or the first one to the door given.
	static void Cut(int[] order = null, int firstDoor = -1)
	{
		Assert.True(Wait(() => Level.startGame && GameObject.Find("cube[0]") != null && GameObject.Find("cube[0]").transform.position.x > -5.5f));
		Assert.All(Object.FindObjectsOfType<TextMesh>().Where(t => t.name == "answertext"), t => Assert.Equal(1f, t.color.a));
		JugadaRespuestasLengua5 move = Move;
		foreach (int w in order ?? new[] { 0, 1 })
		{
			Vector3? at = null;
			Assert.True(Wait(() => (at = Clear(GameObject.Find("rope[" + move.cortarletras[w] + "]"))) != null, 10), "rope not clear");
			Host.Tap(Host.ScreenPointOf(at.Value));
		}
		Host.RunSeconds(1);
		foreach (HeadFollowLineControllerLengua5 head in Heads.OrderBy(h => h.answerindex))
			Draw(head.gameObject, Door(head.answerindex == 0 && firstDoor >= 0 ? firstDoor : move.madriguera[head.answerindex]), head.answerindex);
	}

	// Touch mode: taps a wrong word first if asked, then sends the well-written one to its door.
	static void Touch(bool wrongFirst = false)
	{
		Assert.True(Wait(() => Level.startGame && Heads.Count == 3));
		JugadaRespuestasLengua5 move = Move;
		GameObject word = null;
		Func<bool, bool> find = right => (word = Heads.Select(h => h.gameObject).FirstOrDefault(h => (h.GetComponent<HeadFollowLineControllerLengua5>().answerindex == move.indicegrupoletrascorrecto) == right
			&& h.transform.position.y > 0.5f && Clear(h) != null)) != null;
		if (wrongFirst)
		{
			Assert.True(Wait(() => find(false)));
			Host.Tap(Host.ScreenPointOf(Clear(word).Value));
			Host.RunSeconds(1.5f);
		}
		Assert.True(Wait(() => find(true)));
		Draw(word, Door(move.madriguera[move.indicegrupoletrascorrecto]), 0);
	}

	// Plays the exercise and waits for the next one.
	static void Play(bool cut)
	{
		int now = Level.exerciseNow;
		if (cut) Cut(); else Touch();
		Assert.True(Wait(() => Level.exerciseNow == now + 1), "exercise not done");
	}

	// Picks the right answer to each question of the bonus round.
	static void PlayBonus()
	{
		for (int e = 0; e < 5; e++)
		{
			BonusIngles2 bonus = null;
			Assert.True(Host.RunUntil(() => (bonus = Object.FindObjectOfType<BonusIngles2>()) != null && !bonus.blockButton && Host.FindAll("GEAnswerBonus(Clone)").Count == 2, 10));
			JugadaRespuestasBonusIngles2 q = Game.Field<List<JugadaRespuestasBonusIngles2>>(bonus, "actualJugadaRespuestas")[Game.Field<int>(bonus, "move")];
			Host.TapObject(Host.FindAll("GEAnswerBonus(Clone)").Find(b => b.GetComponentInChildren<TextMesh>().text == q.respuestas[q.indicerespuestacorrecta[0]]));
		}
		Assert.True(Host.RunUntil(() => Camera.main.transform.position == new Vector3(0, 0, -10), 5));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void LevelPlaysFromStartMenuToEndMenu(int level)
	{
		Start(level);
		for (int i = 1; i <= 3; i++) Play(level % 2 == 0);
		Assert.True(Level.score > 0);
		PlayBonus();
		Assert.Equal(2, Level.scalefactorBonus);
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
		Assert.Equal(3, MenuEndController.star);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void CutInAnyOrderEachWordGoesToItsDoorAndAWrongDoorFails()
	{
		Start(2);
		Cut(new[] { 1, 0 }, Move.madriguera[0] == 0 ? 1 : 0);
		Assert.True(Wait(() => Level.exerciseNow == 1));
		Assert.Equal(1, Level.totalFails);
		Assert.Equal(0, Level.totalRights);
		Cut(new[] { 1, 0 });
		Assert.True(Wait(() => Level.exerciseNow == 2));
		Assert.Equal(1, Level.totalRights);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AWrongWordCostsAHeartAndTheRightOneScores()
	{
		Start(1);
		Touch(true);
		Assert.Equal(2, Lives);
		Assert.True(Wait(() => Level.exerciseNow == 1));
		Assert.Equal(1, Level.totalRights);
		Assert.True(Level.score > 0);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ABeeIsEatenWhenTappedAndCostsAHeartWhenItHitsTheLetters()
	{
		Start(1);
		GameObject bee = null;
		Assert.True(Wait(() => (bee = tapped.LastOrDefault()) != null));
		Assert.Contains("[animator] GELanguage trigger launchtongue", Host.Output);
		Assert.True(Host.RunUntil(() => bee == null, 1));
		Assert.Equal(3, Lives);
		// The bees up by the road are let be, until one hits the words.
		Assert.True(Wait(() => Lives == 2, 120, -2));
		Assert.Empty(Host.Errors);
	}
}
