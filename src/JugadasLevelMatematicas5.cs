/*
 * Builds four lists of arithmetic questions, twelve per level with ids 0 to 11, each pairing a
 * question text with its integer result. getInstance keeps one shared object in a static field,
 * and ResetJugadasLevel replaces it with a new one.
 */
using System.Collections.Generic;

/// <summary>
/// Questions of game 5 "Bit Operaciones", a list a level: 1 additions, 2 subtractions, 3
/// multiplications, 4 divisions. The question is shown with "?" after it and completed with the
/// answer once caught. Every answer is at least 5, so the four numbers falling below it stay
/// above zero.
/// </summary>
public class JugadasLevelMatematicas5
{
	/// <summary>
	/// Null until the first getInstance call.
	/// </summary>
	private static JugadasLevelMatematicas5 instance;
	public List<JugadaRespuestasMatematicas5> LevelMoves1;
	public List<JugadaRespuestasMatematicas5> LevelMoves2;
	public List<JugadaRespuestasMatematicas5> LevelMoves3;
	public List<JugadaRespuestasMatematicas5> LevelMoves4;

	public JugadasLevelMatematicas5 () {

		// Each question ends in "= " with a trailing space, and its answer is the int passed after
		// it: "7 + 5 = " goes with 12.
		LevelMoves1 = new List<JugadaRespuestasMatematicas5> {
			new JugadaRespuestasMatematicas5 (0, "7 + 5 = ", 12), new JugadaRespuestasMatematicas5 (1, "9 + 8 = ", 17),
			new JugadaRespuestasMatematicas5 (2, "6 + 6 = ", 12), new JugadaRespuestasMatematicas5 (3, "14 + 5 = ", 19),
			new JugadaRespuestasMatematicas5 (4, "23 + 9 = ", 32), new JugadaRespuestasMatematicas5 (5, "8 + 7 = ", 15),
			new JugadaRespuestasMatematicas5 (6, "35 + 12 = ", 47), new JugadaRespuestasMatematicas5 (7, "4 + 9 = ", 13),
			new JugadaRespuestasMatematicas5 (8, "26 + 14 = ", 40), new JugadaRespuestasMatematicas5 (9, "18 + 6 = ", 24),
			new JugadaRespuestasMatematicas5 (10, "41 + 17 = ", 58), new JugadaRespuestasMatematicas5 (11, "5 + 3 = ", 8) };

		// Every subtraction puts the larger number first, so no result is negative; the smallest
		// is 6, from "16 - 10 = ".
		LevelMoves2 = new List<JugadaRespuestasMatematicas5> {
			new JugadaRespuestasMatematicas5 (0, "15 - 7 = ", 8), new JugadaRespuestasMatematicas5 (1, "20 - 6 = ", 14),
			new JugadaRespuestasMatematicas5 (2, "13 - 5 = ", 8), new JugadaRespuestasMatematicas5 (3, "32 - 9 = ", 23),
			new JugadaRespuestasMatematicas5 (4, "18 - 9 = ", 9), new JugadaRespuestasMatematicas5 (5, "45 - 12 = ", 33),
			new JugadaRespuestasMatematicas5 (6, "50 - 25 = ", 25), new JugadaRespuestasMatematicas5 (7, "27 - 8 = ", 19),
			new JugadaRespuestasMatematicas5 (8, "16 - 10 = ", 6), new JugadaRespuestasMatematicas5 (9, "64 - 31 = ", 33),
			new JugadaRespuestasMatematicas5 (10, "71 - 15 = ", 56), new JugadaRespuestasMatematicas5 (11, "12 - 5 = ", 7) };

		// The letter x stands for the multiplication sign; the results run from 12 to 81.
		LevelMoves3 = new List<JugadaRespuestasMatematicas5> {
			new JugadaRespuestasMatematicas5 (0, "3 x 4 = ", 12), new JugadaRespuestasMatematicas5 (1, "6 x 7 = ", 42),
			new JugadaRespuestasMatematicas5 (2, "5 x 5 = ", 25), new JugadaRespuestasMatematicas5 (3, "8 x 3 = ", 24),
			new JugadaRespuestasMatematicas5 (4, "9 x 6 = ", 54), new JugadaRespuestasMatematicas5 (5, "7 x 7 = ", 49),
			new JugadaRespuestasMatematicas5 (6, "4 x 8 = ", 32), new JugadaRespuestasMatematicas5 (7, "2 x 9 = ", 18),
			new JugadaRespuestasMatematicas5 (8, "10 x 6 = ", 60), new JugadaRespuestasMatematicas5 (9, "8 x 8 = ", 64),
			new JugadaRespuestasMatematicas5 (10, "9 x 9 = ", 81), new JugadaRespuestasMatematicas5 (11, "6 x 5 = ", 30) };

		// A colon stands for division, and each dividend is an exact multiple of its divisor, so
		// every result is a whole number: 45 : 3 gives 15 with no remainder.
		LevelMoves4 = new List<JugadaRespuestasMatematicas5> {
			new JugadaRespuestasMatematicas5 (0, "36 : 4 = ", 9), new JugadaRespuestasMatematicas5 (1, "56 : 8 = ", 7),
			new JugadaRespuestasMatematicas5 (2, "81 : 9 = ", 9), new JugadaRespuestasMatematicas5 (3, "42 : 6 = ", 7),
			new JugadaRespuestasMatematicas5 (4, "60 : 5 = ", 12), new JugadaRespuestasMatematicas5 (5, "48 : 4 = ", 12),
			new JugadaRespuestasMatematicas5 (6, "72 : 8 = ", 9), new JugadaRespuestasMatematicas5 (7, "30 : 5 = ", 6),
			new JugadaRespuestasMatematicas5 (8, "100 : 10 = ", 10), new JugadaRespuestasMatematicas5 (9, "64 : 8 = ", 8),
			new JugadaRespuestasMatematicas5 (10, "45 : 3 = ", 15), new JugadaRespuestasMatematicas5 (11, "54 : 6 = ", 9) };
	}

	/// <summary>
	/// Builds the object on the first call; later calls return that same object until
	/// ResetJugadasLevel replaces it.
	/// </summary>
	public static JugadasLevelMatematicas5 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelMatematicas5();
		}
		return instance;
	}

	/// <summary>
	/// Only the static field is replaced; the object this is called on keeps its lists, so a caller
	/// holding it is not affected.
	/// </summary>
	public void ResetJugadasLevel(){
		instance = new JugadasLevelMatematicas5 ();
	}
}
