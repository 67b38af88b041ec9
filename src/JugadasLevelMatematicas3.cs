/*
 * Fills four lists of place-value questions, twelve per level with ids 0 to 11 and three candidate
 * answers each, through the Move helper. The shared object lives in a static field: getInstance
 * builds it once, and ResetJugadasLevel swaps in a freshly built one.
 */
using System.Collections.Generic;

/// <summary>
/// Questions of game 3 "Bit Cifras I", a list a level: 1 tens and units, 2 hundreds, 3 the value of
/// a digit and the expanded form, 4 thousands. The gap "???" is the answer to pick among three
/// baskets; indicerespuestacorrecta is its position in respuestas.
/// </summary>
public class JugadasLevelMatematicas3
{
	/// <summary>
	/// Null until getInstance first runs; afterwards it is only replaced, never cleared, by the
	/// shown code.
	/// </summary>
	private static JugadasLevelMatematicas3 instance;
	public List<JugadaRespuestasMatematicas3> LevelMoves1;
	public List<JugadaRespuestasMatematicas3> LevelMoves2;
	public List<JugadaRespuestasMatematicas3> LevelMoves3;
	public List<JugadaRespuestasMatematicas3> LevelMoves4;

	public JugadasLevelMatematicas3 () {

		// Move(0, ..., 0, "7", "4", "47") marks "7" at index 0; the two wrong choices are the tens
		// digit and the whole number of the question.
		LevelMoves1 = new List<JugadaRespuestasMatematicas3> {
			Move (0, "47 = 4 decenas y ??? unidades", 0, "7", "4", "47"),
			Move (1, "5 decenas y 3 unidades = ???", 0, "53", "35", "8"),
			Move (2, "En 68 la cifra de las decenas es ???", 1, "8", "6", "68"),
			Move (3, "2 decenas = ??? unidades", 1, "2", "20", "200"),
			Move (4, "91 = ??? decenas y 1 unidad", 1, "1", "9", "90"),
			Move (5, "7 decenas y 0 unidades = ???", 1, "7", "70", "17"),
			Move (6, "En 35 la cifra de las unidades es ???", 1, "3", "5", "35"),
			Move (7, "8 decenas y 2 unidades = ???", 1, "28", "82", "10"),
			Move (8, "56 = 5 decenas y ??? unidades", 0, "6", "5", "56"),
			Move (9, "En 14 la cifra de las decenas es ???", 1, "4", "1", "14"),
			Move (10, "3 decenas y 9 unidades = ???", 1, "93", "39", "12"),
			Move (11, "1 decena = ??? unidades", 0, "10", "1", "100") };

		// Row 5 takes "0" at index 0: 709 has no tens, so the zero digit is the answer.
		LevelMoves2 = new List<JugadaRespuestasMatematicas3> {
			Move (0, "365 = 3 centenas, ??? decenas y 5 unidades", 0, "6", "3", "60"),
			Move (1, "En 582 la cifra de las centenas es ???", 1, "8", "5", "2"),
			Move (2, "4 centenas, 2 decenas y 7 unidades = ???", 0, "427", "724", "472"),
			Move (3, "1 centena = ??? unidades", 1, "10", "100", "1000"),
			Move (4, "1 centena = ??? decenas", 0, "10", "100", "1"),
			Move (5, "709 = 7 centenas, ??? decenas y 9 unidades", 0, "0", "9", "7"),
			Move (6, "En 913 la cifra de las decenas es ???", 1, "9", "1", "3"),
			Move (7, "6 centenas y 5 unidades = ???", 1, "650", "605", "65"),
			Move (8, "248 = ??? centenas, 4 decenas y 8 unidades", 0, "2", "4", "8"),
			Move (9, "En 870 la cifra de las unidades es ???", 2, "7", "8", "0"),
			Move (10, "3 centenas y 3 decenas = ???", 1, "303", "330", "33"),
			Move (11, "5 centenas = ??? unidades", 1, "50", "500", "5") };

		// The right index changes from row to row (0, 1 or 2), so the right answer is not always
		// at the same position of respuestas.
		LevelMoves3 = new List<JugadaRespuestasMatematicas3> {
			Move (0, "En 736 el 3 vale ???", 1, "3", "30", "300"),
			Move (1, "400 + 20 + 9 = ???", 0, "429", "492", "249"),
			Move (2, "En 518 el 5 vale ???", 2, "5", "50", "500"),
			Move (3, "600 + 7 = ???", 1, "67", "607", "670"),
			Move (4, "852 = 800 + ??? + 2", 1, "5", "50", "500"),
			Move (5, "En 294 el 4 vale ???", 0, "4", "40", "400"),
			Move (6, "300 + 80 + 1 = ???", 0, "381", "318", "831"),
			Move (7, "975 = 900 + 70 + ???", 0, "5", "50", "500"),
			Move (8, "En 160 el 6 vale ???", 1, "6", "60", "600"),
			Move (9, "200 + 90 = ???", 1, "209", "290", "29"),
			Move (10, "437 = ??? + 30 + 7", 2, "4", "40", "400"),
			Move (11, "En 621 el 6 vale ???", 2, "6", "60", "600") };

		// Row 4 has "0" at index 1, the hundreds digit of 3079; row 6 crosses a thousand, 1999
		// followed by "2000" at index 0.
		LevelMoves4 = new List<JugadaRespuestasMatematicas3> {
			Move (0, "2345 = 2000 + ??? + 40 + 5", 2, "3", "30", "300"),
			Move (1, "En 5817 el 5 vale ???", 2, "50", "500", "5000"),
			Move (2, "1 millar = ??? unidades", 1, "100", "1000", "10"),
			Move (3, "4000 + 600 + 20 + 1 = ???", 0, "4621", "4261", "6421"),
			Move (4, "En 3079 la cifra de las centenas es ???", 1, "3", "0", "7"),
			Move (5, "7 millares y 4 unidades = ???", 0, "7004", "7040", "74"),
			Move (6, "Después de 1999 va ???", 0, "2000", "1998", "2100"),
			Move (7, "Antes de 5000 va ???", 0, "4999", "5001", "4000"),
			Move (8, "En 8462 la cifra de las decenas es ???", 1, "4", "6", "2"),
			Move (9, "1 millar = ??? centenas", 0, "10", "100", "1"),
			Move (10, "9000 + 90 = ???", 0, "9090", "9900", "990"),
			Move (11, "En 6135 el 1 vale ???", 1, "10", "100", "1000") };
	}

	/// <summary>
	/// The params array is copied into a new List, in the order given. correcta must be 0, 1 or 2,
	/// since every row passes three answers, and the helper does not check it.
	/// </summary>
	private static JugadaRespuestasMatematicas3 Move (int id, string pregunta, int correcta, params string[] respuestas)
	{
		return new JugadaRespuestasMatematicas3 (id, new List<string> (respuestas), pregunta, correcta);
	}

	/// <summary>
	/// Builds the object on the first call only; later calls return that same object until
	/// ResetJugadasLevel replaces it.
	/// </summary>
	public static JugadasLevelMatematicas3 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelMatematicas3();
		}
		return instance;
	}

	/// <summary>
	/// The caller keeps its own reference and lists; only later getInstance calls see the new
	/// object.
	/// </summary>
	public void ResetJugadasLevel(){
		instance = new JugadasLevelMatematicas3 ();
	}
}
