using System.Collections.Generic;

/// <summary>
/// Questions of the bonus round, a list for each value of the bonus prefab's Level. Lists 1 and 2
/// spell a word with the 26 letters (1 English, spoken; 2 Spanish); 3 builds a number with the ten
/// digits from its hundreds, tens and units; 4 to 9 are for the three-answer layout, with two
/// answers each (4 operations, 5 grammar, 6 was / were, 7 places, 8 space, 9 numbers in English).
/// indicerespuestacorrecta is the order in which the answers are picked, and respuestasaudios the
/// clips of AudiosBonusIngles2.ListAudiosRespuestas for them (the letters for lists 1 and 2);
/// preguntaaudio is the clip of ListAudiosPreguntas. The round removes the rows it plays and nothing
/// refills them, so each list holds the rows of at least three rounds.
/// </summary>
public class JugadasLevelBonusIngles2
{
	private static JugadasLevelBonusIngles2 instance;
	public List<JugadaRespuestasBonusIngles2> LevelMoves1;
	public List<JugadaRespuestasBonusIngles2> LevelMoves2;
	public List<JugadaRespuestasBonusIngles2> LevelMoves3;
	public List<JugadaRespuestasBonusIngles2> LevelMoves4;
	public List<JugadaRespuestasBonusIngles2> LevelMoves5;
	public List<JugadaRespuestasBonusIngles2> LevelMoves6;
	public List<JugadaRespuestasBonusIngles2> LevelMoves7;
	public List<JugadaRespuestasBonusIngles2> LevelMoves8;
	public List<JugadaRespuestasBonusIngles2> LevelMoves9;

	public JugadasLevelBonusIngles2 () {

		LevelMoves1 = Letras ("CAT", "DOG", "SUN", "RED", "PEN", "BOOK", "FISH", "MILK", "BLUE", "TREE", "BIRD", "CAKE", "FROG", "STAR", "MOON", "BALL");
		LevelMoves2 = Letras ("SOL", "MAR", "LUNA", "MESA", "GATO", "PATO", "ROSA", "LIBRO", "NUBE", "PERA", "FLOR", "TREN", "MANO", "PEZ", "OSO", "RANA");
		LevelMoves3 = Cifras (342, 517, 806, 129, 473, 250, 961, 638, 704, 185, 392, 827, 416, 559, 273, 640, 908, 361, 785, 134, 496, 852, 217, 603, 978);

		LevelMoves4 = new List<JugadaRespuestasBonusIngles2> ();
		Opciones (LevelMoves4, "6 x 7", "42", "48");
		Opciones (LevelMoves4, "8 x 5", "40", "45");
		Opciones (LevelMoves4, "9 x 3", "27", "24");
		Opciones (LevelMoves4, "7 x 7", "49", "47");
		Opciones (LevelMoves4, "36 : 4", "9", "8");
		Opciones (LevelMoves4, "56 : 8", "7", "6");
		Opciones (LevelMoves4, "125 + 48", "173", "163");
		Opciones (LevelMoves4, "240 - 75", "165", "175");
		Opciones (LevelMoves4, "4 x 9", "36", "32");
		Opciones (LevelMoves4, "81 : 9", "9", "8");
		Opciones (LevelMoves4, "308 + 94", "402", "392");
		Opciones (LevelMoves4, "500 - 126", "374", "384");
		Opciones (LevelMoves4, "6 x 8", "48", "42");

		LevelMoves5 = new List<JugadaRespuestasBonusIngles2> ();
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "correr", "mesa");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "casa", "saltar");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "bonito", "perro");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "leer", "libro");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "árbol", "verde");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "pequeño", "escribir");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "el", "gato");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "nadar", "agua");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "escuela", "feliz");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "grande", "pelota");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "una", "niña");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "pintar", "color");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "ventana", "abrir");

		LevelMoves6 = new List<JugadaRespuestasBonusIngles2> ();
		Opciones (LevelMoves6, "I ___ happy.", "was", "were");
		Opciones (LevelMoves6, "They ___ at school.", "were", "was");
		Opciones (LevelMoves6, "She ___ tired.", "was", "were");
		Opciones (LevelMoves6, "We ___ friends.", "were", "was");
		Opciones (LevelMoves6, "It ___ cold.", "was", "were");
		Opciones (LevelMoves6, "You ___ late.", "were", "was");
		Opciones (LevelMoves6, "He ___ at home.", "was", "were");
		Opciones (LevelMoves6, "The dogs ___ hungry.", "were", "was");
		Opciones (LevelMoves6, "My mum ___ in the park.", "was", "were");
		Opciones (LevelMoves6, "The books ___ on the table.", "were", "was");
		Opciones (LevelMoves6, "The cat ___ black.", "was", "were");
		Opciones (LevelMoves6, "Tom and Ana ___ in class.", "were", "was");
		Opciones (LevelMoves6, "The film ___ funny.", "was", "were");

		LevelMoves7 = new List<JugadaRespuestasBonusIngles2> ();
		Opciones (LevelMoves7, "biblioteca", "library", "bakery");
		Opciones (LevelMoves7, "hospital", "hospital", "hotel");
		Opciones (LevelMoves7, "panadería", "bakery", "park");
		Opciones (LevelMoves7, "parque", "park", "street");
		Opciones (LevelMoves7, "colegio", "school", "shop");
		Opciones (LevelMoves7, "calle", "street", "bridge");
		Opciones (LevelMoves7, "tienda", "shop", "house");
		Opciones (LevelMoves7, "estación", "station", "cinema");
		Opciones (LevelMoves7, "cine", "cinema", "library");
		Opciones (LevelMoves7, "puente", "bridge", "bank");
		Opciones (LevelMoves7, "mercado", "market", "museum");
		Opciones (LevelMoves7, "iglesia", "church", "school");
		Opciones (LevelMoves7, "plaza", "square", "shop");

		LevelMoves8 = new List<JugadaRespuestasBonusIngles2> ();
		Opciones (LevelMoves8, "luna", "moon", "sun");
		Opciones (LevelMoves8, "sol", "sun", "moon");
		Opciones (LevelMoves8, "estrella", "star", "rocket");
		Opciones (LevelMoves8, "cohete", "rocket", "star");
		Opciones (LevelMoves8, "planeta", "planet", "comet");
		Opciones (LevelMoves8, "Tierra", "Earth", "Mars");
		Opciones (LevelMoves8, "cielo", "sky", "space");
		Opciones (LevelMoves8, "cometa", "comet", "planet");
		Opciones (LevelMoves8, "espacio", "space", "sky");
		Opciones (LevelMoves8, "astronauta", "astronaut", "alien");
		Opciones (LevelMoves8, "extraterrestre", "alien", "astronaut");
		Opciones (LevelMoves8, "nave", "spaceship", "rocket");
		Opciones (LevelMoves8, "Marte", "Mars", "Earth");

		LevelMoves9 = new List<JugadaRespuestasBonusIngles2> ();
		Opciones (LevelMoves9, "siete", "seven", "six");
		Opciones (LevelMoves9, "tres", "three", "thirteen");
		Opciones (LevelMoves9, "doce", "twelve", "twenty");
		Opciones (LevelMoves9, "cinco", "five", "four");
		Opciones (LevelMoves9, "ocho", "eight", "eighteen");
		Opciones (LevelMoves9, "quince", "fifteen", "fifty");
		Opciones (LevelMoves9, "veinte", "twenty", "twelve");
		Opciones (LevelMoves9, "nueve", "nine", "nineteen");
		Opciones (LevelMoves9, "cuatro", "four", "fourteen");
		Opciones (LevelMoves9, "diez", "ten", "two");
		Opciones (LevelMoves9, "trece", "thirteen", "thirty");
		Opciones (LevelMoves9, "seis", "six", "sixteen");
		Opciones (LevelMoves9, "once", "eleven", "seven");
	}

	// Each word spelled with the alphabet: its question sound is its place in the list.
	private static List<JugadaRespuestasBonusIngles2> Letras (params string[] palabras)
	{
		List<string> abecedario = new List<string> ();
		for (char c = 'A'; c <= 'Z'; c++) {
			abecedario.Add (c.ToString ());
		}
		List<JugadaRespuestasBonusIngles2> moves = new List<JugadaRespuestasBonusIngles2> ();
		for (int i = 0; i < palabras.Length; i++) {
			List<int> orden = new List<int> ();
			foreach (char c in palabras[i]) {
				orden.Add (c - 'A');
			}
			moves.Add (new JugadaRespuestasBonusIngles2 (i, abecedario, palabras[i], orden, orden, i));
		}
		return moves;
	}

	// Each three-digit number to build from its hundreds, tens and units with the ten digits.
	private static List<JugadaRespuestasBonusIngles2> Cifras (params int[] numeros)
	{
		List<string> digitos = new List<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
		List<JugadaRespuestasBonusIngles2> moves = new List<JugadaRespuestasBonusIngles2> ();
		for (int i = 0; i < numeros.Length; i++) {
			int c = numeros[i] / 100, d = numeros[i] / 10 % 10, u = numeros[i] % 10;
			string pregunta = c + (c == 1 ? " centena, " : " centenas, ") + d + (d == 1 ? " decena y " : " decenas y ") + u + (u == 1 ? " unidad" : " unidades");
			List<int> orden = new List<int> { c, d, u };
			moves.Add (new JugadaRespuestasBonusIngles2 (i, digitos, pregunta, orden, orden, i));
		}
		return moves;
	}

	// A question of the three-answer layout whose first answer is the right one.
	private static void Opciones (List<JugadaRespuestasBonusIngles2> moves, string pregunta, params string[] respuestas)
	{
		moves.Add (new JugadaRespuestasBonusIngles2 (moves.Count, new List<string> (respuestas), pregunta, new List<int> { 0 }, new List<int> { 0 }, moves.Count));
	}

	public static JugadasLevelBonusIngles2 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelBonusIngles2();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelBonusIngles2 ();
	}
}
