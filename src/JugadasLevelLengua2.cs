using System.Collections.Generic;

/// <summary>
/// Words of Bit Sílabas II, one list for every level. The id band is the number of syllables, as the
/// hippos read it: 0-23 one syllable, 24-47 two, 48-66 three, 67-82 four. respuestas holds the
/// syllables in order, tamano their count, indicerespuestacorrecta the places between syllables
/// where the word is cut (after syllable k) and acentuar the stressed syllable.
/// </summary>
public class JugadasLevelLengua2
{
	private static JugadasLevelLengua2 instance;
	public List<JugadaRespuestasLengua2> LevelMoves1;

	public JugadasLevelLengua2 () {

		LevelMoves1 = new List<JugadaRespuestasLengua2> ();
		LevelMoves1.Add (Move (0, 0, "sol"));
		LevelMoves1.Add (Move (1, 0, "pan"));
		LevelMoves1.Add (Move (2, 0, "flor"));
		LevelMoves1.Add (Move (3, 0, "luz"));
		LevelMoves1.Add (Move (24, 0, "ca", "sa"));
		LevelMoves1.Add (Move (25, 0, "ga", "to"));
		LevelMoves1.Add (Move (26, 0, "me", "sa"));
		LevelMoves1.Add (Move (27, 0, "li", "bro"));
		LevelMoves1.Add (Move (28, 0, "pe", "rro"));
		LevelMoves1.Add (Move (29, 0, "lu", "na"));
		LevelMoves1.Add (Move (30, 0, "fre", "sa"));
		LevelMoves1.Add (Move (31, 0, "pe", "ra"));
		LevelMoves1.Add (Move (32, 0, "lá", "piz"));
		LevelMoves1.Add (Move (33, 1, "ra", "tón"));
		LevelMoves1.Add (Move (48, 1, "pe", "lo", "ta"));
		LevelMoves1.Add (Move (49, 1, "ca", "mi", "sa"));
		LevelMoves1.Add (Move (50, 1, "za", "pa", "to"));
		LevelMoves1.Add (Move (51, 1, "ven", "ta", "na"));
		LevelMoves1.Add (Move (52, 0, "plá", "ta", "no"));
		LevelMoves1.Add (Move (53, 1, "to", "ma", "te"));
		LevelMoves1.Add (Move (54, 1, "pa", "lo", "ma"));
		LevelMoves1.Add (Move (55, 1, "ga", "lle", "ta"));
		LevelMoves1.Add (Move (56, 1, "ma", "le", "ta"));
		LevelMoves1.Add (Move (67, 2, "ma", "ri", "po", "sa"));
		LevelMoves1.Add (Move (68, 2, "bi", "ci", "cle", "ta"));
		LevelMoves1.Add (Move (69, 2, "e", "le", "fan", "te"));
		LevelMoves1.Add (Move (70, 2, "a", "gua", "ca", "te"));
		LevelMoves1.Add (Move (71, 2, "ca", "ra", "me", "lo"));
		LevelMoves1.Add (Move (72, 1, "te", "lé", "fo", "no"));
		LevelMoves1.Add (Move (73, 2, "co", "ci", "ne", "ro"));
	}

	private static JugadaRespuestasLengua2 Move (int id, int tonica, params string[] silabas)
	{
		List<int> cortes = new List<int> ();
		for (int k = 0; k < silabas.Length - 1; k++) cortes.Add (k);
		return new JugadaRespuestasLengua2 (id, new List<string> (silabas), silabas.Length, string.Join (string.Empty, silabas), cortes, new List<int> { tonica });
	}

	public static JugadasLevelLengua2 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelLengua2();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelLengua2 ();
	}
}
