using System.Collections.Generic;

/// <summary>
/// Moves of "Bit Cifras II". Each move has the number to build (pregunta), the chips (respuestas)
/// and, in indicerespuestacorrecta, the index of the right chip for each place by PosicionCifra:
/// [0] the units, [1] the tens. Level 2 gives the number in words, level 3 as tens plus units
/// (the two parts go on the board), level 4 as the number after or before another.
/// </summary>
public class JugadasLevelMates4
{
	private static JugadasLevelMates4 instance;
	public List<JugadaRespuestasGeneral> LevelMoves1;
	public List<JugadaRespuestasGeneral> LevelMoves2;
	public List<JugadaRespuestasGeneral> LevelMoves3;
	public List<JugadaRespuestasGeneral> LevelMoves4;

	public JugadasLevelMates4 () {
		LevelMoves1 = new List<JugadaRespuestasGeneral> {
			Jugada (0, "47", "4 7 2 9", 1, 0), Jugada (1, "83", "3 8 5 1", 0, 1), Jugada (2, "26", "6 1 2 7", 0, 2),
			Jugada (3, "59", "9 4 5 0", 0, 2), Jugada (4, "71", "7 1 3 8", 1, 0) };
		LevelMoves2 = new List<JugadaRespuestasGeneral> {
			Jugada (0, "sesenta y ocho", "6 8 3 1 5", 1, 0), Jugada (1, "treinta y dos", "2 3 9 4 7", 0, 1),
			Jugada (2, "noventa y cinco", "5 9 1 6 0", 0, 1), Jugada (3, "diecinueve", "1 9 8 3 4", 1, 0),
			Jugada (4, "setenta y cuatro", "4 7 2 6 8", 0, 1) };
		LevelMoves3 = new List<JugadaRespuestasGeneral> {
			Jugada (0, "3 decenas + 6 unidades", "3 6 9 0", 1, 0), Jugada (1, "5 decenas + 2 unidades", "2 5 7 4", 0, 1),
			Jugada (2, "8 decenas + 4 unidades", "8 4 1 6", 1, 0), Jugada (3, "1 decena + 9 unidades", "9 1 3 5", 0, 1),
			Jugada (4, "6 decenas + 5 unidades", "5 6 2 8", 0, 1) };
		LevelMoves4 = new List<JugadaRespuestasGeneral> {
			Jugada (0, "Después del 59", "6 0 5 9", 1, 0), Jugada (1, "Antes del 40", "3 9 4 0", 1, 0),
			Jugada (2, "Después del 71", "7 2 1 8", 1, 0), Jugada (3, "Antes del 85", "8 4 5 3", 1, 0),
			Jugada (4, "Después del 16", "7 1 6 4", 0, 1) };
	}

	static JugadaRespuestasGeneral Jugada (int id, string pregunta, string respuestas, int unidad, int decena) {
		return new JugadaRespuestasGeneral (id, pregunta, new List<object> (respuestas.Split (' ')), new List<int> { unidad, decena }, new List<int> (), 0, new List<int> (), 0);
	}

	public static JugadasLevelMates4 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelMates4();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelMates4 ();
	}
}
