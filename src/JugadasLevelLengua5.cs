using System.Collections.Generic;

/// <summary>
/// Exercises of Lengua 5, grammar: the letters of three words drive round the road as a chain of
/// cubes, and each word goes to the door of its kind (madriguera, one a word; the doors' doorAnswer:
/// 0 artículo, 1 sustantivo, 2 adjetivo, 3 verbo). LevelMoves1_3 (levels 1 and 3, touch mode): three
/// spellings of a word apart ("" between them); the right one (indicegrupoletrascorrecto) is picked
/// and sent, the one word sent (cortarletras holds it). LevelMoves2_4 (levels 2 and 4, cut mode): a
/// sentence with its letters joined; cortarletras holds the last letter of each word, the ropes after
/// them are cut, and every word is sent.
/// </summary>
public class JugadasLevelLengua5
{
	private static JugadasLevelLengua5 instance;
	public List<JugadaRespuestasLengua5> LevelMoves1_3;
	public List<JugadaRespuestasLengua5> LevelMoves2_4;

	public JugadasLevelLengua5 () {

		LevelMoves1_3 = new List<JugadaRespuestasLengua5> {
			Tocar (0, 1, "CAVALLO CABALLO CABAYO", 1), Tocar (1, 2, "BONITO VONITO BONITTO", 0),
			Tocar (2, 3, "VEBER BEBER BEVER", 1), Tocar (3, 1, "YELO HIELO IELO", 1),
			Tocar (4, 1, "YUVIA LLUBIA LLUVIA", 2), Tocar (5, 3, "VIVIR BIBIR VIBIR", 0),
			Tocar (6, 2, "FELIS FELIZ FELÍZ", 1), Tocar (7, 0, "UNOS HUNOS UNNOS", 0),
			Tocar (8, 3, "KANTAR CANTAL CANTAR", 2), Tocar (9, 1, "AVEJA ABEJA ABEGA", 1) };

		LevelMoves2_4 = new List<JugadaRespuestasLengua5> {
			Cortar (0, "EL GATO DUERME", 0, 1, 3), Cortar (1, "LA NIÑA CANTA", 0, 1, 3),
			Cortar (2, "LA CASA BLANCA", 0, 1, 2), Cortar (3, "UN PERRO LADRA", 0, 1, 3),
			Cortar (4, "UNA FLOR ROJA", 0, 1, 2), Cortar (5, "EL SOL BRILLA", 0, 1, 3),
			Cortar (6, "EL MAR AZUL", 0, 1, 2), Cortar (7, "PEDRO COME PAN", 1, 3, 1),
			Cortar (8, "UN LIBRO NUEVO", 0, 1, 2), Cortar (9, "LAS ROSAS HUELEN", 0, 1, 3) };
	}

	// Touch mode: the spellings of a word of the given kind, the right one at index correcta.
	static JugadaRespuestasLengua5 Tocar (int id, int tipo, string palabras, int correcta) {
		List<string> letras = new List<string> ();
		foreach (string palabra in palabras.Split (' ')) {
			if (letras.Count > 0) letras.Add ("");
			foreach (char letra in palabra) letras.Add (letra.ToString ());
		}
		return new JugadaRespuestasLengua5 (id, letras, "Toca la palabra bien escrita y llévala a su puerta", new List<int> { correcta }, new List<int> { tipo, tipo, tipo }, correcta);
	}

	// Cut mode: a sentence of three words and the kind of each.
	static JugadaRespuestasLengua5 Cortar (int id, string frase, params int[] tipos) {
		List<string> letras = new List<string> ();
		List<int> cortes = new List<int> ();
		foreach (string palabra in frase.Split (' ')) {
			foreach (char letra in palabra) letras.Add (letra.ToString ());
			cortes.Add (letras.Count - 1);
		}
		return new JugadaRespuestasLengua5 (id, letras, "Corta la frase en palabras y lleva cada una a su puerta", cortes, new List<int> (tipos), 0);
	}

	public static JugadasLevelLengua5 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelLengua5();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelLengua5 ();
	}
}
