/*
 * Builds the verb-form moves of three levels from one table of comma-separated forms indexed by
 * word kind. The constructor passes each level's kinds to Jugadas, which walks the table in the
 * order given and turns every string into one move, its forms split apart. One shared object lives
 * in a static field: getInstance builds it on first use and ResetJugadasLevel replaces it.
 */
using System.Collections.Generic;

public class JugadasLevelLengua6
{
	/// <summary>
	/// Null until the first getInstance call; ResetJugadasLevel points it at a new object.
	/// </summary>
	private static JugadasLevelLengua6 instance;
	public List<JugadaRespuestasLengua6> LevelMoves1;
	public List<JugadaRespuestasLengua6> LevelMoves2;
	public List<JugadaRespuestasLengua6> LevelMoves3;

	// Las formas de cada tipopalabra (1-23, los nombres de Level1Lengua6.MoveString): cada cadena es
	// una jugada, sus formas separadas por comas; una forma por cuerpo de tribelula.
	private static readonly string[][] formas = {
		null,
		new string[] { "cant-, salt-, bail-", "com-, beb-, corr-" },                  // 1 RAÍZ
		new string[] { "-o, -as, -amos", "-es, -emos, -éis" },                        // 2 DESINENCIAS
		new string[] { "canto, comes, vivimos", "salto, bebes, subimos" },            // 3 REGULAR
		new string[] { "voy, tengo, fui", "hago, puse, dije" },                       // 4 IRREGULAR
		new string[] { "canto, comí, viviré", "salté, bebía, subiré" },               // 5 SIMPLES
		new string[] { "he cantado, había comido, habré vivido", "has saltado, hemos bebido, habían subido" }, // 6 COMPUESTOS
		new string[] { "canto, saltas, bailamos", "miro, pintas, jugamos" },          // 7 1ªCONJUGACION
		new string[] { "como, bebes, corremos", "leo, corres, tememos" },             // 8 2ªCONJUGACION
		new string[] { "vivo, escribes, partimos", "subo, abres, dormimos" },         // 9 3ªCONJUGACION
		new string[] { "canto, comes, vive", "salté, bebiste, subió" },               // 10 SINGULAR
		new string[] { "cantamos, coméis, viven", "saltamos, bebisteis, subieron" },  // 11 PLURAL
		new string[] { "canto, comemos, vivo", "salté, bebimos, subí" },             // 12 1ªPERSONA
		new string[] { "cantas, coméis, vives", "saltaste, bebisteis, subes" },       // 13 2ªPERSONA
		new string[] { "canta, comen, vive", "saltó, bebieron, sube" },              // 14 3ªPERSONA
		new string[] { "cantar, comer, vivir", "saltar, beber, subir" },              // 15 INFINITIVOS
		new string[] { "cantando, comiendo, viviendo", "saltando, bebiendo, subiendo" }, // 16 GERUNDIOS
		new string[] { "cantado, comido, vivido", "saltado, bebido, subido" },        // 17 PARTICIPIO
		new string[] { "canto, comes, vive", "salto, bebemos, suben" },               // 18 PRESENTE
		new string[] { "canté, comiste, vivió", "salté, bebimos, subieron" },         // 19 PASADO
		new string[] { "cantaré, comerás, vivirá", "saltaré, beberemos, subirán" },   // 20 FUTURO
		new string[] { "cantas, comemos, viven", "salté, bebía, subiré" },            // 21 INDICATIVO
		new string[] { "cantes, comáis, vivas", "saltes, bebáis, subas" },            // 22 SUBJUNTIVO
		new string[] { "cantad, comed, vivid", "ven, haz, pon" }                      // 23 IMPERATIVO
	};

	// Cada nivel, los grupos de tipos que LevelCustom junta (los distractores salen de su grupo).
	public JugadasLevelLengua6 () {
		// Each kind holds two strings, so level 1 gets 14 moves and levels 2 and 3 get 16 each. In
		// level 1, kind 3 yields ids 0 and 1, kind 4 yields ids 2 and 3, and so on.
		LevelMoves1 = Jugadas(3, 4, 7, 8, 9, 10, 11);
		LevelMoves2 = Jugadas(1, 2, 12, 13, 14, 15, 16, 17);
		LevelMoves3 = Jugadas(5, 6, 18, 19, 20, 21, 22, 23);
	}

	/// <summary>
	/// Kinds must be 1 to 23: row 0 is null, so the inner foreach over it throws a
	/// NullReferenceException, and a kind above 23 is past the end of the table.
	/// </summary>
	private static List<JugadaRespuestasLengua6> Jugadas(params int[] tipos) {
		List<JugadaRespuestasLengua6> jugadas = new List<JugadaRespuestasLengua6> ();
		foreach (int tipo in tipos) {
			foreach (string jugada in formas[tipo]) {
				// The id is the count before adding, so ids run from 0 without gaps across all
				// kinds of a level. Splitting on the two-character separator ", " keeps spaces
				// inside a form: "he cantado, había comido, habré vivido" gives three forms of two
				// words each.
				jugadas.Add (new JugadaRespuestasLengua6 (jugadas.Count, tipo, new List<string> (jugada.Split (new string[] { ", " }, System.StringSplitOptions.None))));
			}
		}
		return jugadas;
	}

	public static JugadasLevelLengua6 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelLengua6();
		}
		return instance;
	}

	/// <summary>
	/// Only the static field changes; the object this is called on keeps its own lists, so code
	/// still holding it sees no new moves.
	/// </summary>
	public void ResetJugadasLevel(){
		instance = new JugadasLevelLengua6 ();
	}
}
