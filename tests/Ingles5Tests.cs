using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using Xunit;
using B = GUIIngles5.actionButton;

public class Ingles5Tests
{
	static LevelControllerIngles5 Level { get { return Game.Level<LevelControllerIngles5>(); } }
	static T Field<T>(string name) { return Game.Field<T>(Level, name); }
	static JugadaRespuestasIngles5 Move { get { return Field<List<JugadaRespuestasIngles5>>("actualJugadaRespuestas")[Level.move]; } }
	static string Question { get { return Field<TextMesh>("questiontext").text.Replace("\n", " "); } }
	static GUIIngles5 Panel { get { return Object.FindObjectOfType<GUIIngles5>(); } }
	static GameObject Robot { get { return Field<GameObject>("GEInstantiatePlayer"); } }
	// Where the robot is: column, row and the way it faces.
	static int[] State { get { return new[] { Field<int>("actualPositionX"), Field<int>("actualPositionY"), Field<int>("orientationMove") }; } }

	// The robot on its cell, waiting for a button.
	static bool Ready()
	{
		LevelControllerIngles5 l = Level;
		return l != null && l.startGame && !l.waitToFinish && !Field<bool>("blockButton") && Robot != null && Robot.transform.localScale.x == 1;
	}

	// The level started from the start menu, its first exercise ready.
	static void Start(int level = 1)
	{
		Game.Play("SceneIngles5", level, 4);
		Game.StartLevel();
		Assert.True(Host.RunUntil(Ready, 10f), "no exercise");
	}

	static void Press(B button)
	{
		Game.Click(button.ToString());
		Assert.True(Host.RunUntil(Ready, 5f), "robot busy after " + button);
	}

	// ---- the way through the city, by the buttons' rules ----

	static readonly int[] DX = { 1, 0, -1, 0 }, DY = { 0, -1, 0, 1 };
	static readonly B[] Buttons = { B.ButtonGoStraightOn, B.ButtonGoToTheCorner, B.ButtonGoToEnd, B.ButtonTurnLeft, B.ButtonTurnRight };

	static CellIngles5 Cell(int x, int y)
	{
		List<InfoMapsCoordinatesXIngles5> map = Field<List<InfoMapsCoordinatesXIngles5>>("actualMaps");
		return y < 0 || y >= map.Count || x < 0 || x >= map[y].CoordinatesX.Count ? null : map[y].CoordinatesX[x];
	}
	static bool Road(int x, int y) { CellIngles5 c = Cell(x, y); return c != null && c.Answerindex == -1; }
	// The building ahead (-1 road or the map's edge).
	static int Ahead(int[] s) { CellIngles5 c = Cell(s[0] + DX[s[2]], s[1] + DY[s[2]]); return c == null ? -1 : c.Answerindex; }

	// Where a button leaves the robot, or null where it does not move.
	static int[] After(int[] s, B b)
	{
		if (b == B.ButtonTurnLeft || b == B.ButtonTurnRight) return new[] { s[0], s[1], (s[2] + (b == B.ButtonTurnLeft ? 1 : 3)) % 4 };
		int x = s[0], y = s[1], n = 0;
		while (Road(x + DX[s[2]], y + DY[s[2]]) && (n == 0 || b != B.ButtonGoStraightOn) && (n == 0 || b != B.ButtonGoToTheCorner || !Cell(x, y).Cross))
		{
			x += DX[s[2]]; y += DY[s[2]]; n++;
		}
		return n == 0 ? null : new[] { x, y, s[2] };
	}

	// The fewest buttons from where the robot is to where there says.
	static List<B> Way(System.Func<int[], bool> there)
	{
		Dictionary<string, (int[], B)> from = new Dictionary<string, (int[], B)> { [string.Join(",", State)] = (null, B.ZoomMore) };
		Queue<int[]> queue = new Queue<int[]>(new[] { State });
		while (queue.Count > 0)
		{
			int[] s = queue.Dequeue();
			if (there(s))
			{
				List<B> way = new List<B>();
				for ((int[], B) f = from[string.Join(",", s)]; f.Item1 != null; f = from[string.Join(",", f.Item1)]) way.Insert(0, f.Item2);
				return way;
			}
			foreach (B b in Buttons)
			{
				int[] t = After(s, b);
				if (t != null && from.TryAdd(string.Join(",", t), (s, b))) queue.Enqueue(t);
			}
		}
		return null;
	}

	static int Walk(System.Func<int[], bool> there)
	{
		List<B> way = Way(there);
		foreach (B b in way) Press(b);
		return way.Count;
	}

	// Picks the right answer of each question of the bonus round, then waits for the city again.
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void EachLevelPlaysFromStartMenuToEndMenu(int n)
	{
		Start(n);
		for (int i = 0; i < Level.exercise; i++)
		{
			Assert.True(Host.RunUntil(Ready, 10f), "no exercise");
			JugadaRespuestasIngles5 move = Move;
			if (move.ayuda)
			{
				Assert.EndsWith("robot!", Question);
				Walk(s => s[0] == move.casillaayuda.x - 1 && s[1] == move.casillaayuda.y - 1);
				Assert.Equal(0, Level.countMoves);
			}
			Assert.Equal(move.pregunta, Question);
			Assert.Contains(Field<Dictionary<int, string>>(n <= 2 ? "NombresEdificiosMapa12" : "NombresEdificiosMapa34")[move.indiceedificioobjetivo].ToLower(), Question);
			int score = Level.score, fails = Level.totalFails;
			// A player reads the instruction first: the points grow with the time taken.
			Host.RunSeconds(4);
			// The first time Done is pressed in front of another building.
			int moves = Walk(s => i == 0 ? Ahead(s) > 0 && Ahead(s) != move.indiceedificioobjetivo : Ahead(s) == move.indiceedificioobjetivo);
			Assert.Equal(moves, Level.countMoves);
			Game.Click("ButtonDone");
			Assert.Equal(i + 1, Level.exerciseNow);
			if (i == 0)
			{
				Assert.Equal(fails + 1, Level.totalFails);
				Assert.Equal(score, Level.score);
				continue;
			}
			// The fewest moves score double.
			Assert.Equal(move.numpasosminimos, moves);
			Assert.Equal(2, Level.scalefactorBonus);
			Assert.True(Level.score > score);
			// The third right in a row starts the bonus round.
			if (i == 3) Game.PlayBonus();
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
		Assert.Equal(3, MenuEndController.star);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void UndoAndResetTakeTheMovesBack()
	{
		Start();
		int[] start = State;
		Vector3 at = Robot.transform.position;
		Walk(s => s[0] != start[0] || s[1] != start[1]);
		int[] walked = State;
		int moves = Level.countMoves;
		// Undo takes the robot back to the cell it left, the count stays.
		Press(B.ButtonUndoMove);
		Assert.Equal(new[] { start[0], start[1], walked[2] }, State);
		Assert.Equal(at, Robot.transform.position);
		Assert.Equal(moves, Level.countMoves);
		// A turn undone is a turn back; a second undo does nothing.
		Press(B.ButtonTurnRight);
		Press(B.ButtonUndoMove);
		Press(B.ButtonUndoMove);
		Assert.Equal(new[] { start[0], start[1], walked[2] }, State);
		Assert.Equal(moves + 2, Level.countMoves);
		Press(B.ButtonResetMoves);
		Assert.Equal(start, State);
		Assert.Equal(at, Robot.transform.position);
		Assert.True(Game.Shows("Moves: 0"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AWalkToTheCornerStopsAtTheCrossingOrAtTheStreetsEnd()
	{
		Start();
		GameObject[] markers = Object.FindObjectOfType<GroupListPositionsMapIngles5>().myGroupListPositionsMaps;
		// Map 1's second row: crossings at columns 2, 4 and 6, the street's end at 7.
		Walk(s => s[0] == 2 && s[1] == 1 && s[2] == 0);
		foreach (int x in new[] { 3, 5, 6 })
		{
			int moves = Level.countMoves;
			Press(B.ButtonGoToTheCorner);
			Assert.Equal(new[] { x, 1, 0 }, State);
			Assert.Equal(markers[Cell(x, 1).IndexGameObjectPosition].transform.position, Robot.transform.position);
			Assert.Equal(moves + 1, Level.countMoves);
		}
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void DoneAnswersOnlyFacingABuildingAndMoreMovesScoreSingle()
	{
		Start();
		FlechaEdificioIngles5 arrow = Object.FindObjectOfType<FlechaEdificioIngles5>();
		JugadaRespuestasIngles5 move = Move;
		Walk(s => Ahead(s) == -1);
		Assert.False(Panel.enableButtonDone);
		Assert.False(arrow.flecha.renderer.enabled);
		Game.Click("ButtonDone");
		Host.RunSeconds(1);
		Assert.Equal(0, Level.exerciseNow);
		Host.RunSeconds(4);
		Press(B.ButtonTurnLeft);
		Press(B.ButtonTurnRight);
		Walk(s => Ahead(s) == move.indiceedificioobjetivo);
		Assert.True(Panel.enableButtonDone);
		Assert.Equal(Field<Dictionary<int, string>>("NombresEdificiosMapa12")[move.indiceedificioobjetivo], arrow.nombreEdificio.text);
		Assert.True(arrow.flecha.renderer.enabled);
		Game.Click("ButtonDone");
		Assert.Equal(1, Level.exerciseNow);
		Assert.Equal(1, Level.scalefactorBonus);
		Assert.True(Level.score > 0);
		Assert.Empty(Host.Errors);
	}
}
