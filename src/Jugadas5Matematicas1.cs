using System.Collections.Generic;

/// <summary>
/// Questions of the level-5 bonus of game 1, one wheel (GECircle0-4) a tipo: 0 pick the result of
/// the operation (hidden on its platform), 1 fill the three platforms in order, 2 pick the missing
/// number, 3 two numbers that add up (any order), 4 two numbers whose difference it is (in order).
/// Answers are ints; indicerespuestacorrecta gives the ball each platform takes.
/// </summary>
public class Jugadas5Matematicas1
{
	private static Jugadas5Matematicas1 instance;
	public List<JugadaRespuestasGeneral> LevelMovesBonus;

	public Jugadas5Matematicas1 () {

		LevelMovesBonus = new List<JugadaRespuestasGeneral> ();
		LevelMovesBonus.Add (Move (0, "7 + 5", 0, new List<object> { 12, 11, 13 }, new List<int> { 0 }));
		LevelMovesBonus.Add (Move (1, "16 - 9", 0, new List<object> { 8, 7, 6 }, new List<int> { 1 }));
		LevelMovesBonus.Add (Move (2, "? + ? = ?", 1, new List<object> { 6, 8, 14 }, new List<int> { 0, 1, 2 }));
		LevelMovesBonus.Add (Move (3, "? - ? = ?", 1, new List<object> { 15, 9, 6 }, new List<int> { 0, 1, 2 }));
		LevelMovesBonus.Add (Move (4, "9 + ? = 17", 2, new List<object> { 7, 8, 9 }, new List<int> { 1 }));
		LevelMovesBonus.Add (Move (5, "20 - ? = 13", 2, new List<object> { 7, 6, 3 }, new List<int> { 0 }));
		LevelMovesBonus.Add (Move (6, "? + ? = 15", 3, new List<object> { 7, 4, 8 }, new List<int> { 0, 2 }));
		LevelMovesBonus.Add (Move (7, "? + ? = 11", 3, new List<object> { 5, 2, 6 }, new List<int> { 0, 2 }));
		LevelMovesBonus.Add (Move (8, "? - ? = 4", 4, new List<object> { 3, 13, 9 }, new List<int> { 1, 2 }));
		LevelMovesBonus.Add (Move (9, "? - ? = 8", 4, new List<object> { 18, 5, 10 }, new List<int> { 0, 2 }));
	}

	private static JugadaRespuestasGeneral Move (int id, string pregunta, int tipo, List<object> respuestas, List<int> correctas)
	{
		return new JugadaRespuestasGeneral (id, pregunta, respuestas, correctas, new List<int> (), tipo, new List<int> (), -1);
	}

	public static Jugadas5Matematicas1 getInstance(){
		if (instance == null) {
			instance = new Jugadas5Matematicas1();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new Jugadas5Matematicas1 ();
	}
}
