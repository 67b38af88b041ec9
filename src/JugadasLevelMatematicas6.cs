/*
 * Fills four lists of power questions, eight per level with ids 0 to 7, each built by Move from a
 * question, its right answer and two wrong ones. The shared object is built lazily in a static
 * field by getInstance and replaced whole by ResetJugadasLevel.
 */
using System.Collections.Generic;

/// <summary>
/// Questions of game 6, powers, one list a level: 1 squares, 2 cubes and other powers, 3 the power
/// that makes a number, 4 exponents 0 and 1 and powers of ten. A bubble shows "b^e" as the base b
/// with the exponent e raised.
/// </summary>
public class JugadasLevelMatematicas6
{
	private static JugadasLevelMatematicas6 instance;
	public List<JugadaRespuestasMatematicas6> LevelMoves1;
	public List<JugadaRespuestasMatematicas6> LevelMoves2;
	public List<JugadaRespuestasMatematicas6> LevelMoves3;
	public List<JugadaRespuestasMatematicas6> LevelMoves4;

	public JugadasLevelMatematicas6 () {

		// In "3 al cuadrado" the right "9" sits beside "6" (3 × 2) and "27" (3 cubed).
		LevelMoves1 = new List<JugadaRespuestasMatematicas6> {
			Move (0, "2 al cuadrado", "4", "6", "8"), Move (1, "3 al cuadrado", "9", "6", "27"),
			Move (2, "4 al cuadrado", "16", "8", "12"), Move (3, "5 al cuadrado", "25", "10", "20"),
			Move (4, "6 al cuadrado", "36", "12", "30"), Move (5, "7 al cuadrado", "49", "14", "42"),
			Move (6, "8 al cuadrado", "64", "16", "48"), Move (7, "9 al cuadrado", "81", "18", "72") };

		LevelMoves2 = new List<JugadaRespuestasMatematicas6> {
			Move (0, "2 al cubo", "8", "6", "9"), Move (1, "3 al cubo", "27", "9", "18"),
			Move (2, "4 al cubo", "64", "12", "16"), Move (3, "5 al cubo", "125", "15", "25"),
			Move (4, "2 elevado a 4", "16", "8", "6"), Move (5, "2 elevado a 5", "32", "10", "25"),
			Move (6, "3 elevado a 4", "81", "12", "64"), Move (7, "10 al cubo", "1000", "30", "100") };

		// Here the answers are strings in the "b^e" form: "¿Qué potencia es 64?" takes "8^2",
		// beside "6^4" and "3^4".
		LevelMoves3 = new List<JugadaRespuestasMatematicas6> {
			Move (0, "¿Qué potencia es 9?", "3^2", "2^3", "4^2"), Move (1, "¿Qué potencia es 8?", "2^3", "3^2", "4^2"),
			Move (2, "¿Qué potencia es 25?", "5^2", "2^5", "5^3"), Move (3, "¿Qué potencia es 27?", "3^3", "9^3", "3^2"),
			Move (4, "¿Qué potencia es 49?", "7^2", "2^7", "7^3"), Move (5, "¿Qué potencia es 64?", "8^2", "6^4", "3^4"),
			Move (6, "¿Qué potencia es 100?", "10^2", "2^10", "5^2"), Move (7, "¿Qué potencia es 1000?", "10^3", "3^10", "100^3") };

		// The edge exponents are here: "9 elevado a 0" gives "1", "7 elevado a 1" gives "7", "0
		// elevado a 5" gives "0" and "1 elevado a 8" gives "1".
		LevelMoves4 = new List<JugadaRespuestasMatematicas6> {
			Move (0, "10 elevado a 4", "10000", "40", "1000"), Move (1, "10 elevado a 5", "100000", "50", "10000"),
			Move (2, "7 elevado a 1", "7", "1", "0"), Move (3, "9 elevado a 0", "1", "0", "9"),
			Move (4, "0 elevado a 5", "0", "5", "1"), Move (5, "2 elevado a 10", "1024", "20", "512"),
			Move (6, "¿Qué potencia es 10000?", "10^4", "4^10", "10^3"), Move (7, "1 elevado a 8", "1", "8", "0") };
	}

	/// <summary>
	/// The right answer is passed apart from the others rather than as an index. The params array
	/// is handed on as it is, with no list copy, and it holds two entries in every shown row.
	/// </summary>
	private static JugadaRespuestasMatematicas6 Move (int id, string pregunta, string respuestacorrecta, params string[] otrasRespuestas)
	{
		return new JugadaRespuestasMatematicas6 (id, pregunta, respuestacorrecta, otrasRespuestas);
	}

	/// <summary>
	/// Builds the object on the first call only; later calls return that same object.
	/// </summary>
	public static JugadasLevelMatematicas6 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelMatematicas6();
		}
		return instance;
	}

	/// <summary>
	/// Replaces only the static field; lists already taken from the old object stay as they are.
	/// </summary>
	public void ResetJugadasLevel(){
		instance = new JugadasLevelMatematicas6 ();
	}
}
