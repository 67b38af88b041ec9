/*
 * Fills four level lists of walking exercises, one row per Move or Help call, and hands them out
 * through a shared instance that is built lazily and replaced by ResetJugadasLevel. Move packs a
 * row's numbers into a JugadaRespuestasIngles5 and passes the id twice, so the id also serves as
 * the question's clip; the row gets no help cell. Help builds the same move and then switches on
 * its help cell, so only rows built with Help carry one. The ids run from 0 to 31 across all four
 * lists, with no gaps or repeats, one clip each.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Exercises of Ingles game 5 "Bit City", a list a level: 1 and 3 name a building to walk to (map 1
/// of MapsIngles5 for levels 1 and 2, map 2 for 3 and 4), 2 and 4 give the way to it, some after a
/// help cell to reach first. Each row: id (its question's clip in AudiosInglesController), the
/// instruction, [the help cell,] the start cell (1-based column and row), the way the robot faces,
/// the fewest moves and turns that face the building, and the building's index on its map.
/// </summary>
public class JugadasLevelIngles5
{
	/// <summary>
	/// Built on the first call to getInstance; ResetJugadasLevel points it at a new object, leaving
	/// earlier references on the old lists.
	/// </summary>
	private static JugadasLevelIngles5 instance;
	public List<JugadaRespuestasIngles5> LevelMoves1;
	public List<JugadaRespuestasIngles5> LevelMoves2;
	public List<JugadaRespuestasIngles5> LevelMoves3;
	public List<JugadaRespuestasIngles5> LevelMoves4;

	public JugadasLevelIngles5 () {

		// The arguments are id, instruction, start column, start row, facing, fewest moves and
		// building on map 1. Row 0 starts at (6, 4) facing 3, with 2 moves to building 20.
		LevelMoves1 = new List<JugadaRespuestasIngles5> {
			Move (0, "Go to the beach.", 6, 4, 3, 2, 20),
			Move (1, "Go to the coffee shop.", 2, 1, 3, 3, 9),
			Move (2, "Go to the hospital.", 2, 1, 0, 2, 1),
			Move (3, "Go to the zoo.", 5, 5, 1, 3, 15),
			Move (4, "Go to the swimming pool.", 4, 5, 1, 3, 12),
			Move (5, "Go to the fire station.", 6, 3, 0, 3, 14),
			Move (6, "Go to the market.", 7, 2, 2, 3, 10),
			Move (7, "Go to the sport centre.", 6, 4, 0, 4, 16) };

		// Rows built with Help give the help cell's column and row before the start cell. In row 8
		// the help cell is (2, 4), the start is (2, 2), the facing is 0, and five moves reach
		// building 3.
		LevelMoves2 = new List<JugadaRespuestasIngles5> {
			Help (8, "Turn left, go to the corner, turn right and go to the corner. The cinema is on your left.", 2, 4, 2, 2, 0, 5, 3),
			Help (9, "Turn left and go to the end of the street. The theatre is on your right.", 2, 4, 2, 5, 0, 3, 2),
			Move (10, "Turn right and go to the end of the street. The prison is on your left.", 5, 2, 1, 3, 6),
			Move (11, "Turn left, go straight on, turn left and go to the end of the street. The hospital is on your left.", 1, 4, 3, 5, 1),
			Move (12, "Turn left, go straight on, turn right and go to the end of the street. The bus station is on your right.", 2, 3, 0, 5, 11),
			Move (13, "Turn left, go straight on, turn right and go to the corner. The police station is on your left.", 4, 3, 0, 5, 5),
			Move (14, "Turn left and go straight on. The castle is on your right.", 6, 2, 1, 3, 4),
			Move (15, "Turn left, go straight on, turn left and go straight on. The museum is on your right.", 3, 5, 1, 5, 17) };

		LevelMoves3 = new List<JugadaRespuestasIngles5> {
			Move (16, "Go to the zoo.", 6, 4, 1, 2, 12),
			Move (17, "Go to the prison.", 2, 3, 3, 2, 24),
			Move (18, "Go to the swimming pool.", 3, 2, 2, 4, 25),
			Move (19, "Go to the bookshop.", 6, 3, 2, 4, 18),
			Move (20, "Go to the police station.", 8, 4, 2, 3, 4),
			Move (21, "Go to the museum.", 2, 2, 2, 4, 14),
			Move (22, "Go to the computer shop.", 6, 4, 0, 4, 10),
			Move (23, "Go to the hospital.", 2, 6, 3, 3, 17) };

		LevelMoves4 = new List<JugadaRespuestasIngles5> {
			Help (24, "Turn right, go straight on, turn left and go to the corner. The sport centre is in front of you.", 6, 3, 7, 4, 2, 4, 7),
			Help (25, "Turn right and go to the corner. The police station is on your left.", 4, 2, 6, 6, 1, 3, 4),
			Move (26, "Turn left, go to the corner, turn right, go to the corner and go straight on. The restaurant is on your left.", 3, 2, 3, 6, 19),
			Move (27, "Go straight on, turn left, go to the end of the street, turn right and go to the end of the street. The swimming pool is in front of you.", 9, 2, 2, 5, 25),
			Move (28, "Turn left and go to the end of the street. The hotel is on your right.", 4, 6, 1, 3, 16),
			Move (29, "Turn right, go straight on, turn right and go straight on. The cinema is on your left.", 2, 3, 2, 5, 2),
			Move (30, "Turn right and go straight on. The fire station is on your left.", 4, 4, 1, 3, 11),
			Move (31, "Turn right, go to the end of the street, turn left and go to the corner. The park is on your left.", 9, 4, 3, 5, 21) };
	}

	/// <summary>
	/// x and y become the start cell as floats in a Vector2. The help cell is left at Vector2.zero
	/// with ayuda false, so ayuda, not the cell, tells whether a move has help.
	/// </summary>
	private static JugadaRespuestasIngles5 Move (int id, string pregunta, int x, int y, int orientacion, int pasos, int edificio)
	{
		return new JugadaRespuestasIngles5 (id, pregunta, id, false, Vector2.zero, new Vector2 (x, y), orientacion, pasos, edificio);
	}

	private static JugadaRespuestasIngles5 Help (int id, string pregunta, int ayudaX, int ayudaY, int x, int y, int orientacion, int pasos, int edificio)
	{
		// Reuses Move so both kinds share one build path, then overwrites the two help fields on
		// the new object before returning it.
		JugadaRespuestasIngles5 jugada = Move (id, pregunta, x, y, orientacion, pasos, edificio);
		jugada.ayuda = true;
		jugada.casillaayuda = new Vector2 (ayudaX, ayudaY);
		return jugada;
	}

	public static JugadasLevelIngles5 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelIngles5();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelIngles5 ();
	}
}
