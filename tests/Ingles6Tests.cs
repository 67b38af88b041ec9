using System;
using System.Collections.Generic;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

public class Ingles6Tests
{
	static LevelControllerIngles6 Level { get { return Game.Level<LevelControllerIngles6>(); } }
	static JugadaRespuestasIngles6 Move { get { return Game.Field<List<JugadaRespuestasIngles6>>(Level, "actualJugadaRespuestas")[Level.move]; } }
	static string Question { get { return Game.Field<TextMesh>(Level, "questiontext").text; } }
	static GameObject Head { get { return Level.GEHeadSnake; } }
	static List<GameObject> Words { get { return Host.FindAll("answerIngles6"); } }
	static List<GameObject> Body { get { return Host.FindAll("GEBodySnake(Clone)"); } }
	static int Lives { get { return Level.GetComponentInChildren<HeartsController>().actualLives; } }
	static GameObject Word(int index) { return Words.Find(w => w.GetComponent<SateliteControllerIngles6>().answerindex == index); }

	// The sentence's words out, the snake built and the game running.
	static bool Ready() { return Level.startGame && Head != null && Words.Count == Move.palabras.Count && Words.All(w => w.GetComponent<Rigidbody2D>().isKinematic); }

	// Whether the head (radius 0.25) at p keeps clear of the things in the way (words, walls, the star)
	// and of the body's trail, that the body will take.
	static bool Free(Vector2 p, List<Collider2D> things, List<Vector2> trail)
	{
		foreach (Collider2D c in things)
		{
			Bounds k = c.bounds;
			Vector2 near = new Vector2(Mathf.Clamp(p.x, k.min.x, k.max.x), Mathf.Clamp(p.y, k.min.y, k.max.y));
			if ((c is CircleCollider2D ? (p - (Vector2)k.center).magnitude - k.extents.x : (p - near).magnitude) < 0.45f) return false;
		}
		return trail.All(t => (p - t).magnitude >= 0.6f);
	}

	// The way from the head to the target over the free points of the play area, 0.2 apart (breadth
	// first), or while the body or a wall is in the way, to the free point farthest off; a head inside
	// something (a harmless tail or a wall switched off) first gets out of it.
	static List<Vector2> Way(GameObject target)
	{
		const int W = 66, H = 37;
		Vector2 o = new Vector2(-6.5f, -4.8f), head = Head.transform.position;
		Func<int, Vector2> at = i => o + new Vector2(i % W, i / W) * 0.2f;
		Func<Vector2, int> cell = p => Mathf.RoundToInt((p.x - o.x) / 0.2f) + Mathf.RoundToInt((p.y - o.y) / 0.2f) * W;
		List<Collider2D> things = Words.Concat(Host.FindAll("GEBlock")).Concat(Host.FindAll("starIngles6")).Where(t => t != target).Select(t => t.GetComponent<Collider2D>()).ToList();
		List<Vector2> trail = Body.Skip(2).Select(b => (Vector2)b.transform.position).ToList();
		bool inside = !Free(head, things, trail);
		int[] from = Enumerable.Repeat(-2, W * H).ToArray();
		int goal = cell(target.transform.position), start = cell(head);
		Queue<int> queue = new Queue<int>(new[] { start });
		from[start] = -1;
		int last = start;
		while (queue.Count > 0 && from[goal] == -2)
		{
			int c = last = queue.Dequeue();
			for (int dx = -1; dx <= 1; dx++)
				for (int dy = -1; dy <= 1; dy++)
				{
					int x = c % W + dx, y = c / W + dy, n = x + y * W;
					if (x < 0 || x >= W || y < 0 || y >= H || from[n] != -2 || !(Free(at(n), things, trail) || inside && (at(n) - head).magnitude < 0.6f)) continue;
					from[n] = c;
					queue.Enqueue(n);
				}
		}
		List<Vector2> way = new List<Vector2>();
		for (int c = from[goal] == -2 ? last : goal; c >= 0; c = from[c]) way.Insert(0, at(c));
		if (from[goal] != -2) way[way.Count - 1] = target.transform.position;
		return way;
	}

	// Holds the pointer a little ahead on the way to the target until done, looking for the way again
	// as the body and a moving target (the star) go.
	static void Steer(GameObject target, Func<bool> done)
	{
		Vector3 was = Vector3.zero;
		Host.RunUntil(() => Head.transform.position == (was = Head.transform.position), 2f);
		List<Vector2> way = null;
		for (int f = 0; f < 750 && !done(); f++)
		{
			if (f % 10 == 0) way = Way(target);
			Vector2 head = Head.transform.position;
			int i = Enumerable.Range(0, way.Count).OrderBy(k => (way[k] - head).magnitude).First();
			Vector2 aim = Host.ScreenPointOf((Vector3)way[Math.Min(i + 1, way.Count - 1)]);
			if (Host.PointerHeld) Host.PointerMove(aim);
			else Host.PointerDown(aim);
		}
		Host.PointerUp();
		Assert.True(done(), "not reached");
	}

	// Eats the word of the sentence with that index; gives it.
	static string Eat(int index)
	{
		GameObject word = Word(index);
		string text = word.transform.Find("answertext").GetComponent<TextMesh>().text;
		Steer(word, () => word == null);
		return text;
	}

	// Eats the words of the sentence in order, each turning lime; gives the sentence.
	static JugadaRespuestasIngles6 EatSentence()
	{
		Assert.True(Host.RunUntil(Ready, 10f), "not ready");
		JugadaRespuestasIngles6 move = Move;
		foreach (int index in move.indicerecogerpalabra)
		{
			string word = Eat(index);
			if (Level.startGame) Assert.Contains("<color=lime>" + word + "</color>", Question);
		}
		return move;
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void EachLevelPlaysFromStartMenuToEndMenu(int n)
	{
		Game.Play("SceneIngles6", n, 4);
		Game.StartLevel();
		Assert.True(Host.RunUntil(Ready, 10f));
		Assert.Equal(Move.palabras.Count, Question.Split(new[] { "_____" }, StringSplitOptions.None).Length - 1);
		GameObject head = Head;
		Eat(1);
		Assert.Equal(2, Lives);
		Assert.Equal(1, Level.exerciseNow);
		Assert.Equal(0, Level.score);
		Assert.True(Host.RunUntil(Ready, 5f), "no new snake");
		Assert.NotEqual(head, Head);
		for (int i = 1; i < Level.exercise; i++)
		{
			int score = Level.score;
			JugadaRespuestasIngles6 move = EatSentence();
			Assert.Equal(i + 1, Level.exerciseNow);
			Assert.True(Level.score > score);
			Assert.Contains("RespuestaIngles6_" + move.respuestaAudio, Host.Sounds);
			// The third sentence right plays the bonus round.
			if (i == 3) Game.PlayBonus();
		}
		Assert.Equal(2, Level.scalefactorBonus);
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 10f));
		Assert.Equal(3, MenuEndController.star);
		Assert.Empty(Host.Errors);
	}

	static GameObject Wall { get { return GameObject.Find("GEGroupWalls").transform.GetChild(0).gameObject; } }
	static float Speed { get { return Head.GetComponent<HeadFollowLineControllerIngles6>().factorspeedSnake; } }

	// Turns the head back onto its body.
	static void Bite(Func<bool> done)
	{
		Host.PointerDown(Host.ScreenPointOf(Body.Last()));
		Host.RunUntil(done, 3f);
		Host.PointerUp();
	}

	[Fact]
	public void AWallOrTheTailCostsALifeAndTheSnakeStartsAgainUntilTheLivesRunOut()
	{
		Game.Play("SceneIngles6", 2, 4);
		Game.StartLevel();
		Assert.True(Host.RunUntil(Ready, 10f));
		Vector3 start = Head.transform.position;
		string asked = Question;
		Eat(0);
		Steer(Wall, () => Lives == 2);
		Host.Frame();
		Assert.Empty(Words);
		Assert.True(Head == null);
		Assert.Equal(1, Level.exerciseNow);
		Assert.True(Host.RunUntil(Ready, 5f), "no new snake");
		Assert.Equal(start, Head.transform.position);
		Assert.NotEqual(asked, Question);
		// The new sentence is eaten from its first word again.
		Eat(0);
		Assert.Equal(2, Lives);
		Bite(() => Lives == 1);
		Assert.Equal(1, Lives);
		Assert.True(Host.RunUntil(Ready, 5f), "no new snake");
		Steer(Wall, () => Lives == 0);
		Assert.True(Host.RunUntil(() => Host.FindAny("GEFinishGame(Clone)") != null, 2f));
		Assert.Equal("Se acabó el juego", Host.FindAny("GEFinishGame(Clone)").GetComponentInChildren<TextMesh>().text);
		Assert.True(Host.RunUntil(() => MenuSolutionsController._enabledMenuSolutions, 5f));
		Assert.Null(Host.FindAny("GEHeadSnake"));
		Assert.Empty(Host.Errors);
	}

	// Eats the star and checks its effect for its 20 seconds: the walls let the snake through, the
	// tail lets the head through, or the snake goes three times as fast; then all is as before.
	static void TakeStar(GameObject star)
	{
		int type = star.GetComponent<SateliteControllerIngles6>().bonusType, lives = Lives;
		float before = Speed;
		Steer(star, () => star == null);
		Assert.True(Level.bonusStarActive);
		Assert.Equal(new[] { "", "No\nWalls!", "No\nTail!", "Faster!" }[type], UnityEngine.Object.FindObjectOfType<PopupStarControllerIngles6>().Text.text);
		GameObject start = GameObject.Find("GEInstantiateSnakePosition");
		if (type == 1)
		{
			Assert.Equal("GEWall", Wall.name);
			Steer(Wall, () => (Head.transform.position - Wall.transform.position).magnitude < 0.1f);
		}
		if (type == 2)
		{
			Assert.True(Body[0].GetComponent<SnakeBodyIngles6>().Intocable);
			Bite(() => Body.Skip(2).Any(b => (b.transform.position - Head.transform.position).magnitude < 0.2f));
		}
		// Out of the wall or the tail while they let the head through.
		if (type < 3) Steer(start, () => (Head.transform.position - start.transform.position).magnitude < 0.1f);
		if (type == 3)
		{
			Assert.Equal(3 * before, Speed, 3);
			// A sentence during the star still speeds the snake up once it is over.
			EatSentence();
			before += 0.1f;
		}
		Assert.Equal(lives, Lives);
		Assert.True(Host.RunUntil(() => !Level.bonusStarActive, 21f));
		Assert.Equal(before, Speed, 3);
		Assert.Equal("GEBlock", Wall.name);
		Assert.False(Body[0].GetComponent<SnakeBodyIngles6>().Intocable);
	}

	// Plays level 2 sentence after sentence, taking each kind of star the first time it comes; a level
	// played again with another seed draws other stars.
	[Fact]
	public void AStarSwitchesTheWallsOffOrMakesTheTailHarmlessOrSpeedsTheSnakeUp()
	{
		HashSet<int> seen = new HashSet<int>();
		for (int seed = 1; seen.Count < 3; seed++)
		{
			Assert.True(seed < 5, "not every star came");
			Game.Play("SceneIngles6", 2, 4);
			UnityEngine.Random.seed = seed;
			Game.StartLevel();
			while (seen.Count < 3 && Level.exerciseNow < Level.exercise)
			{
				Assert.True(Host.RunUntil(() => Ready() || Level.bonusactive, 10f), "not ready");
				if (Level.bonusactive) Game.PlayBonus();
				Assert.True(Host.RunUntil(Ready, 10f), "not ready");
				GameObject star = Host.FindAny("starIngles6");
				if (star != null && seen.Add(star.GetComponent<SateliteControllerIngles6>().bonusType))
				{
					TakeStar(star);
					continue;
				}
				float speed = Speed;
				bool starOn = Level.bonusStarActive;
				EatSentence();
				// A finished sentence speeds the snake up (unless a star came in its way).
				if (!starOn && !Level.bonusStarActive) Assert.Equal(speed + 0.1f, Speed, 3);
			}
			Assert.Empty(Host.Errors);
		}
	}
}
