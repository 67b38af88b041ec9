/*
 * Builds the nine question banks the bonus round reads and keeps them in one static instance,
 * which getInstance creates on first use and ResetJugadasLevel replaces with a new one. The
 * constructor fills lists 1 and 2 through Letras, list 3 through Cifras and lists 4 to 9 through
 * one Opciones call per row. Each helper turns plain words, numbers or answer pairs into
 * JugadaRespuestasBonusIngles2 rows. Each helper numbers a row by its position at build time and
 * uses that number as both id and question clip. The order of entries in the constructor is
 * therefore what ties each row to its question audio.
 */
using System.Collections.Generic;

/// <summary>
/// Questions of the bonus round, a list for each value of the bonus prefab's Level. Lists 1 and 2
/// spell a word with the 26 letters (1 English, spoken; 2 Spanish); 3 builds a number with the ten
/// digits from its hundreds, tens and units; 4 to 9 are for the three-answer layout, with two
/// answers each (4 operations, 5 grammar, 6 was / were, 7 places, 8 space, 9 numbers in English).
/// indicerespuestacorrecta is the order in which the answers are picked, and respuestasaudios the
/// clips of AudiosBonusIngles2.ListAudiosRespuestas for them (the letters for lists 1 and 2);
/// preguntaaudio is the clip of ListAudiosPreguntas. The round removes the rows it plays and nothing
/// refills them, so each list holds 60 rows: the twelve rounds of five exercises that one session
/// through a game can play (up to three in each of its four levels).
/// </summary>
public class JugadasLevelBonusIngles2
{
	/// <summary>
	/// Stays null until the first getInstance call. ResetJugadasLevel overwrites it, so it always
	/// points at the most recently built banks.
	/// </summary>
	private static JugadasLevelBonusIngles2 instance;
	/// <summary>
	/// The round removes rows from these public lists in place, but each row keeps the id it got at
	/// build time. After row 0 of a list is removed, the row with id 1 sits at index 0, so ids no
	/// longer match list positions.
	/// </summary>
	public List<JugadaRespuestasBonusIngles2> LevelMoves1;
	public List<JugadaRespuestasBonusIngles2> LevelMoves2;
	public List<JugadaRespuestasBonusIngles2> LevelMoves3;
	public List<JugadaRespuestasBonusIngles2> LevelMoves4;
	public List<JugadaRespuestasBonusIngles2> LevelMoves5;
	public List<JugadaRespuestasBonusIngles2> LevelMoves6;
	public List<JugadaRespuestasBonusIngles2> LevelMoves7;
	public List<JugadaRespuestasBonusIngles2> LevelMoves8;
	public List<JugadaRespuestasBonusIngles2> LevelMoves9;

	/// <summary>
	/// Builds every bank at once, so the first getInstance call and every reset create all 540 rows
	/// before returning.
	/// </summary>
	public JugadasLevelBonusIngles2 () {

		// Example: "CAT" becomes row 0 with pick order {2, 0, 19}, the indices of C, A and T in
		// the alphabet list, and question clip 0. Repeated letters repeat their index, so "BOOK"
		// gives {1, 14, 14, 10}.
		LevelMoves1 = Letras ("CAT", "DOG", "SUN", "RED", "PEN", "BOOK", "FISH", "MILK", "BLUE", "TREE", "BIRD", "CAKE", "FROG", "STAR", "MOON", "BALL",
			"HAT", "BED", "BOX", "BUS", "CAR", "CUP", "EGG", "LEG", "MAP", "PIG", "RAT", "TOY", "BAG", "BAT", "BEE",
			"COW", "FOX", "HEN", "ANT", "OWL", "ZOO", "DUCK", "DOOR", "HAND", "HEAD", "LAMP", "DESK", "SHIP", "SOCK", "RAIN",
			"SNOW", "BEAR", "LION", "GIRL", "BOY", "BOAT", "KITE", "NOSE", "RING", "JAM", "FARM", "SHOE", "WOLF", "GOAT");
		// Letras maps each character by subtracting 'A'. These Spanish words therefore have to be
		// written in plain capitals A to Z, with no accents or Ñ, or the computed index falls
		// outside the 26 letters.
		LevelMoves2 = Letras ("SOL", "MAR", "LUNA", "MESA", "GATO", "PATO", "ROSA", "LIBRO", "NUBE", "PERA", "FLOR", "TREN", "MANO", "PEZ", "OSO", "RANA",
			"CASA", "PERRO", "VACA", "MONO", "PAN", "LUZ", "SAL", "PIE", "OJO", "BOCA", "DEDO", "PELO", "CAMA", "SOPA", "LECHE",
			"QUESO", "HUEVO", "UVA", "COCHE", "BARCO", "TAZA", "VASO", "SILLA", "PUERTA", "AGUA", "FUEGO", "NIEVE", "CIELO", "PAPEL", "LOBO",
			"CAJA", "BOTA", "NIDO", "HOJA", "TIGRE", "ZORRO", "CERDO", "BURRO", "POLLO", "FOCA", "TORO", "LAGO", "MIEL", "PINO");
		// Every entry has to be a three-digit number from 100 to 999. A four-digit number would
		// give a hundreds value of 10 or more, which is past the last of the ten digits. Example:
		// 806 becomes "8 centenas, 0 decenas y 6 unidades" with pick order {8, 0, 6}.
		LevelMoves3 = Cifras (342, 517, 806, 129, 473, 250, 961, 638, 704, 185, 392, 827, 416, 559, 273, 640, 908, 361, 785, 134, 496, 852, 217, 603, 978,
			158, 231, 307, 384, 425, 462, 509, 536, 571, 614, 657, 690, 723, 748, 761, 819, 845, 874, 932, 947,
			105, 146, 198, 264, 289, 315, 350, 447, 481, 528, 592, 626, 679, 710, 793);

		// Opciones numbers rows by call order. Here the first call is row 0 and the last is row
		// 59, and both the id and the question clip follow that count. Inserting, removing or
		// moving a call shifts the id and clip of every later row.
		LevelMoves4 = new List<JugadaRespuestasBonusIngles2> ();
		// Resulting row: id 0, answers {"42", "48"}, pick order {0}, question clip 0. The right
		// answer always goes first in the call.
		Opciones (LevelMoves4, "6 x 7", "42", "48");
		Opciones (LevelMoves4, "8 x 5", "40", "45");
		Opciones (LevelMoves4, "9 x 3", "27", "24");
		Opciones (LevelMoves4, "7 x 7", "49", "47");
		// Division is written with ':' in the question text. The answers are plain numeric strings
		// like those of the multiplication rows.
		Opciones (LevelMoves4, "36 : 4", "9", "8");
		Opciones (LevelMoves4, "56 : 8", "7", "6");
		Opciones (LevelMoves4, "125 + 48", "173", "163");
		Opciones (LevelMoves4, "240 - 75", "165", "175");
		Opciones (LevelMoves4, "4 x 9", "36", "32");
		Opciones (LevelMoves4, "81 : 9", "9", "8");
		Opciones (LevelMoves4, "308 + 94", "402", "392");
		Opciones (LevelMoves4, "500 - 126", "374", "384");
		Opciones (LevelMoves4, "6 x 8", "48", "42");
		Opciones (LevelMoves4, "3 x 4", "12", "14");
		Opciones (LevelMoves4, "5 x 6", "30", "35");
		Opciones (LevelMoves4, "7 x 8", "56", "54");
		Opciones (LevelMoves4, "9 x 9", "81", "72");
		Opciones (LevelMoves4, "2 x 8", "16", "18");
		Opciones (LevelMoves4, "3 x 7", "21", "24");
		Opciones (LevelMoves4, "4 x 6", "24", "28");
		Opciones (LevelMoves4, "5 x 9", "45", "40");
		Opciones (LevelMoves4, "6 x 6", "36", "32");
		Opciones (LevelMoves4, "7 x 4", "28", "24");
		Opciones (LevelMoves4, "8 x 8", "64", "63");
		Opciones (LevelMoves4, "9 x 6", "54", "56");
		Opciones (LevelMoves4, "8 x 3", "24", "27");
		Opciones (LevelMoves4, "7 x 9", "63", "64");
		Opciones (LevelMoves4, "2 x 9", "18", "16");
		Opciones (LevelMoves4, "6 x 5", "30", "36");
		Opciones (LevelMoves4, "24 : 6", "4", "6");
		Opciones (LevelMoves4, "42 : 7", "6", "7");
		Opciones (LevelMoves4, "63 : 9", "7", "8");
		Opciones (LevelMoves4, "45 : 5", "9", "8");
		Opciones (LevelMoves4, "32 : 8", "4", "3");
		Opciones (LevelMoves4, "27 : 3", "9", "7");
		Opciones (LevelMoves4, "72 : 8", "9", "8");
		Opciones (LevelMoves4, "49 : 7", "7", "6");
		Opciones (LevelMoves4, "35 : 5", "7", "5");
		Opciones (LevelMoves4, "64 : 8", "8", "6");
		Opciones (LevelMoves4, "54 : 6", "9", "8");
		Opciones (LevelMoves4, "236 + 57", "293", "283");
		Opciones (LevelMoves4, "148 + 35", "183", "173");
		Opciones (LevelMoves4, "415 + 86", "501", "491");
		Opciones (LevelMoves4, "327 + 145", "472", "462");
		Opciones (LevelMoves4, "209 + 64", "273", "263");
		Opciones (LevelMoves4, "156 + 78", "234", "224");
		Opciones (LevelMoves4, "680 + 45", "725", "715");
		Opciones (LevelMoves4, "93 + 48", "141", "131");
		Opciones (LevelMoves4, "362 + 129", "491", "481");
		Opciones (LevelMoves4, "475 + 25", "500", "490");
		Opciones (LevelMoves4, "300 - 45", "255", "265");
		Opciones (LevelMoves4, "182 - 67", "115", "125");
		Opciones (LevelMoves4, "420 - 138", "282", "292");
		Opciones (LevelMoves4, "95 - 38", "57", "67");
		Opciones (LevelMoves4, "634 - 218", "416", "426");
		Opciones (LevelMoves4, "700 - 254", "446", "456");
		Opciones (LevelMoves4, "153 - 79", "74", "84");
		Opciones (LevelMoves4, "512 - 36", "476", "486");
		Opciones (LevelMoves4, "860 - 375", "485", "495");
		Opciones (LevelMoves4, "241 - 119", "122", "132");

		// Several rows share the same question text, such as "¿Cuál es un verbo?" at rows 0, 3 and
		// 7. Their question clips still differ (0, 3 and 7) because the clip follows the row
		// position, not the text.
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
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "comer", "manzana");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "dormir", "cama");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "cantar", "canción");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "jugar", "juguete");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "beber", "vaso");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "bailar", "fiesta");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "caminar", "zapato");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "escuchar", "oreja");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "mirar", "ojo");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "cocinar", "plato");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "dibujar", "lápiz");
		Opciones (LevelMoves5, "¿Cuál es un verbo?", "estudiar", "cuaderno");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "puerta", "cerrar");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "flor", "oler");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "coche", "conducir");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "pájaro", "volar");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "mano", "tocar");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "sol", "brillar");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "lluvia", "mojar");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "camisa", "vestir");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "tren", "viajar");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "reloj", "mirar");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "playa", "bañar");
		Opciones (LevelMoves5, "¿Cuál es un sustantivo?", "maestra", "enseñar");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "triste", "lápiz");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "sucio", "jabón");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "caliente", "sopa");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "nuevo", "zapato");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "largo", "camino");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "suave", "almohada");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "delgado", "plato");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "redondo", "balón");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "simpático", "abuelo");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "tranquilo", "dormir");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "precioso", "jardín");
		Opciones (LevelMoves5, "¿Cuál es un adjetivo?", "lento", "tortuga");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "la", "montaña");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "los", "caballo");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "las", "flores");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "un", "barco");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "unos", "zapatos");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "unas", "mariposa");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "el", "pez");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "la", "jugar");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "los", "reír");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "un", "azul");
		Opciones (LevelMoves5, "¿Cuál es un artículo?", "unas", "cantar");

		// Each sentence has one blank, and the two answers are always "was" and "were" in either
		// order. The first one listed is the right one, so swapping them changes which form counts
		// as correct.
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
		Opciones (LevelMoves6, "I ___ at the beach.", "was", "were");
		Opciones (LevelMoves6, "I ___ very hungry.", "was", "were");
		Opciones (LevelMoves6, "He ___ my teacher.", "was", "were");
		Opciones (LevelMoves6, "She ___ in the garden.", "was", "were");
		Opciones (LevelMoves6, "It ___ a sunny day.", "was", "were");
		Opciones (LevelMoves6, "We ___ at the zoo.", "were", "was");
		Opciones (LevelMoves6, "They ___ very happy.", "were", "was");
		Opciones (LevelMoves6, "You ___ my best friend.", "were", "was");
		Opciones (LevelMoves6, "The sky ___ blue.", "was", "were");
		Opciones (LevelMoves6, "The girls ___ in the park.", "were", "was");
		Opciones (LevelMoves6, "My dad ___ at work.", "was", "were");
		Opciones (LevelMoves6, "The apples ___ red.", "were", "was");
		Opciones (LevelMoves6, "The boy ___ sad.", "was", "were");
		Opciones (LevelMoves6, "My friends ___ at the party.", "were", "was");
		Opciones (LevelMoves6, "The door ___ open.", "was", "were");
		Opciones (LevelMoves6, "The windows ___ closed.", "were", "was");
		Opciones (LevelMoves6, "Ana ___ ill yesterday.", "was", "were");
		Opciones (LevelMoves6, "Pedro and I ___ at the cinema.", "were", "was");
		Opciones (LevelMoves6, "The water ___ cold.", "was", "were");
		Opciones (LevelMoves6, "The children ___ in the classroom.", "were", "was");
		Opciones (LevelMoves6, "My sister ___ ten years old.", "was", "were");
		Opciones (LevelMoves6, "The birds ___ in the tree.", "were", "was");
		Opciones (LevelMoves6, "The teacher ___ angry.", "was", "were");
		Opciones (LevelMoves6, "The shoes ___ under the bed.", "were", "was");
		Opciones (LevelMoves6, "The party ___ great.", "was", "were");
		Opciones (LevelMoves6, "We ___ in the kitchen.", "were", "was");
		Opciones (LevelMoves6, "They ___ late for school.", "were", "was");
		Opciones (LevelMoves6, "It ___ my birthday.", "was", "were");
		Opciones (LevelMoves6, "The cake ___ delicious.", "was", "were");
		Opciones (LevelMoves6, "The cats ___ on the sofa.", "were", "was");
		Opciones (LevelMoves6, "She ___ a good student.", "was", "were");
		Opciones (LevelMoves6, "He ___ in the bathroom.", "was", "were");
		Opciones (LevelMoves6, "The flowers ___ yellow.", "were", "was");
		Opciones (LevelMoves6, "My grandma ___ at home.", "was", "were");
		Opciones (LevelMoves6, "You and Tom ___ in the garden.", "were", "was");
		Opciones (LevelMoves6, "The horse ___ fast.", "was", "were");
		Opciones (LevelMoves6, "The pencils ___ in my bag.", "were", "was");
		Opciones (LevelMoves6, "The baby ___ asleep.", "was", "were");
		Opciones (LevelMoves6, "My parents ___ in London.", "were", "was");
		Opciones (LevelMoves6, "The car ___ new.", "was", "were");
		Opciones (LevelMoves6, "The boys ___ tired.", "were", "was");
		Opciones (LevelMoves6, "The game ___ easy.", "was", "were");
		Opciones (LevelMoves6, "The students ___ quiet.", "were", "was");
		Opciones (LevelMoves6, "I ___ in bed.", "was", "were");
		Opciones (LevelMoves6, "The dog ___ in the garden.", "was", "were");
		Opciones (LevelMoves6, "The trees ___ green.", "were", "was");
		Opciones (LevelMoves6, "The milk ___ in the fridge.", "was", "were");

		// The question is the Spanish place name and the answers are English. Some rows have
		// identical words in both languages, such as "hospital" or "hotel", and the row is built
		// the same way.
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
		Opciones (LevelMoves7, "museo", "museum", "market");
		Opciones (LevelMoves7, "banco", "bank", "beach");
		Opciones (LevelMoves7, "playa", "beach", "bank");
		Opciones (LevelMoves7, "casa", "house", "hotel");
		Opciones (LevelMoves7, "hotel", "hotel", "hospital");
		Opciones (LevelMoves7, "aeropuerto", "airport", "park");
		Opciones (LevelMoves7, "puerto", "port", "airport");
		Opciones (LevelMoves7, "granja", "farm", "garden");
		Opciones (LevelMoves7, "jardín", "garden", "farm");
		Opciones (LevelMoves7, "zoo", "zoo", "school");
		Opciones (LevelMoves7, "restaurante", "restaurant", "supermarket");
		Opciones (LevelMoves7, "supermercado", "supermarket", "restaurant");
		Opciones (LevelMoves7, "farmacia", "pharmacy", "library");
		Opciones (LevelMoves7, "piscina", "swimming pool", "playground");
		Opciones (LevelMoves7, "parque infantil", "playground", "swimming pool");
		Opciones (LevelMoves7, "oficina de correos", "post office", "police station");
		Opciones (LevelMoves7, "comisaría", "police station", "fire station");
		Opciones (LevelMoves7, "parque de bomberos", "fire station", "police station");
		Opciones (LevelMoves7, "castillo", "castle", "palace");
		Opciones (LevelMoves7, "palacio", "palace", "castle");
		Opciones (LevelMoves7, "cocina", "kitchen", "bedroom");
		Opciones (LevelMoves7, "dormitorio", "bedroom", "bathroom");
		Opciones (LevelMoves7, "cuarto de baño", "bathroom", "kitchen");
		Opciones (LevelMoves7, "salón", "living room", "dining room");
		Opciones (LevelMoves7, "comedor", "dining room", "living room");
		Opciones (LevelMoves7, "aula", "classroom", "bathroom");
		Opciones (LevelMoves7, "gimnasio", "gym", "garden");
		Opciones (LevelMoves7, "teatro", "theatre", "cinema");
		Opciones (LevelMoves7, "estadio", "stadium", "station");
		Opciones (LevelMoves7, "aparcamiento", "car park", "park");
		Opciones (LevelMoves7, "pueblo", "village", "city");
		Opciones (LevelMoves7, "ciudad", "city", "village");
		Opciones (LevelMoves7, "montaña", "mountain", "island");
		Opciones (LevelMoves7, "isla", "island", "mountain");
		Opciones (LevelMoves7, "río", "river", "lake");
		Opciones (LevelMoves7, "lago", "lake", "river");
		Opciones (LevelMoves7, "bosque", "forest", "desert");
		Opciones (LevelMoves7, "desierto", "desert", "forest");
		Opciones (LevelMoves7, "fuente", "fountain", "mountain");
		Opciones (LevelMoves7, "carretera", "road", "street");
		Opciones (LevelMoves7, "juguetería", "toy shop", "shoe shop");
		Opciones (LevelMoves7, "zapatería", "shoe shop", "toy shop");
		Opciones (LevelMoves7, "carnicería", "butcher's", "baker's");
		Opciones (LevelMoves7, "librería", "bookshop", "library");
		Opciones (LevelMoves7, "universidad", "university", "school");
		Opciones (LevelMoves7, "ayuntamiento", "town hall", "church");
		Opciones (LevelMoves7, "faro", "lighthouse", "library");

		// Same layout as the places list: a Spanish word with the right English word first and a
		// related English word second.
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
		Opciones (LevelMoves8, "Mercurio", "Mercury", "Venus");
		Opciones (LevelMoves8, "Venus", "Venus", "Mars");
		Opciones (LevelMoves8, "Júpiter", "Jupiter", "Saturn");
		Opciones (LevelMoves8, "Saturno", "Saturn", "Jupiter");
		Opciones (LevelMoves8, "Urano", "Uranus", "Neptune");
		Opciones (LevelMoves8, "Neptuno", "Neptune", "Uranus");
		Opciones (LevelMoves8, "Plutón", "Pluto", "Mercury");
		Opciones (LevelMoves8, "galaxia", "galaxy", "universe");
		Opciones (LevelMoves8, "universo", "universe", "galaxy");
		Opciones (LevelMoves8, "telescopio", "telescope", "satellite");
		Opciones (LevelMoves8, "satélite", "satellite", "telescope");
		Opciones (LevelMoves8, "órbita", "orbit", "planet");
		Opciones (LevelMoves8, "asteroide", "asteroid", "astronaut");
		Opciones (LevelMoves8, "meteorito", "meteorite", "comet");
		Opciones (LevelMoves8, "cráter", "crater", "comet");
		Opciones (LevelMoves8, "estrella fugaz", "shooting star", "full moon");
		Opciones (LevelMoves8, "constelación", "constellation", "galaxy");
		Opciones (LevelMoves8, "eclipse", "eclipse", "orbit");
		Opciones (LevelMoves8, "gravedad", "gravity", "space");
		Opciones (LevelMoves8, "luna llena", "full moon", "new moon");
		Opciones (LevelMoves8, "luna nueva", "new moon", "full moon");
		Opciones (LevelMoves8, "Vía Láctea", "Milky Way", "Solar System");
		Opciones (LevelMoves8, "agujero negro", "black hole", "shooting star");
		Opciones (LevelMoves8, "traje espacial", "spacesuit", "spaceship");
		Opciones (LevelMoves8, "casco", "helmet", "spacesuit");
		Opciones (LevelMoves8, "estación espacial", "space station", "spaceship");
		Opciones (LevelMoves8, "lanzamiento", "launch", "landing");
		Opciones (LevelMoves8, "cuenta atrás", "countdown", "launch");
		Opciones (LevelMoves8, "despegar", "take off", "land");
		Opciones (LevelMoves8, "aterrizar", "land", "take off");
		Opciones (LevelMoves8, "flotar", "float", "fly");
		Opciones (LevelMoves8, "oscuridad", "darkness", "light");
		Opciones (LevelMoves8, "luz", "light", "darkness");
		Opciones (LevelMoves8, "noche", "night", "day");
		Opciones (LevelMoves8, "amanecer", "sunrise", "sunset");
		Opciones (LevelMoves8, "atardecer", "sunset", "sunrise");
		Opciones (LevelMoves8, "observatorio", "observatory", "telescope");
		Opciones (LevelMoves8, "astrónomo", "astronomer", "astronaut");
		Opciones (LevelMoves8, "motor", "engine", "fuel");
		Opciones (LevelMoves8, "combustible", "fuel", "engine");
		Opciones (LevelMoves8, "platillo volante", "flying saucer", "spaceship");
		Opciones (LevelMoves8, "ovni", "UFO", "alien");
		Opciones (LevelMoves8, "robot", "robot", "rocket");
		Opciones (LevelMoves8, "cápsula", "capsule", "rocket");
		Opciones (LevelMoves8, "Sistema Solar", "Solar System", "Milky Way");
		Opciones (LevelMoves8, "nebulosa", "nebula", "comet");
		Opciones (LevelMoves8, "anillos", "rings", "moons");

		// The question is the Spanish number word. The second answer is an English number that
		// looks or sounds close, such as "thirteen" for "tres", and never comes first.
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
		Opciones (LevelMoves9, "cero", "zero", "ten");
		Opciones (LevelMoves9, "uno", "one", "eleven");
		Opciones (LevelMoves9, "dos", "two", "twelve");
		Opciones (LevelMoves9, "catorce", "fourteen", "forty");
		Opciones (LevelMoves9, "dieciséis", "sixteen", "sixty");
		Opciones (LevelMoves9, "diecisiete", "seventeen", "seventy");
		Opciones (LevelMoves9, "dieciocho", "eighteen", "eighty");
		Opciones (LevelMoves9, "diecinueve", "nineteen", "ninety");
		Opciones (LevelMoves9, "veintiuno", "twenty-one", "thirty-one");
		Opciones (LevelMoves9, "veintidós", "twenty-two", "twelve");
		Opciones (LevelMoves9, "veintitrés", "twenty-three", "thirty-three");
		Opciones (LevelMoves9, "veinticuatro", "twenty-four", "forty-two");
		Opciones (LevelMoves9, "veinticinco", "twenty-five", "fifty-two");
		Opciones (LevelMoves9, "veintiséis", "twenty-six", "sixty-two");
		Opciones (LevelMoves9, "veintisiete", "twenty-seven", "seventy-two");
		Opciones (LevelMoves9, "veintiocho", "twenty-eight", "eighty-two");
		Opciones (LevelMoves9, "veintinueve", "twenty-nine", "ninety-two");
		Opciones (LevelMoves9, "treinta", "thirty", "thirteen");
		Opciones (LevelMoves9, "cuarenta", "forty", "fourteen");
		Opciones (LevelMoves9, "cincuenta", "fifty", "fifteen");
		Opciones (LevelMoves9, "sesenta", "sixty", "sixteen");
		Opciones (LevelMoves9, "setenta", "seventy", "seventeen");
		Opciones (LevelMoves9, "ochenta", "eighty", "eighteen");
		Opciones (LevelMoves9, "noventa", "ninety", "nineteen");
		Opciones (LevelMoves9, "cien", "one hundred", "ten");
		Opciones (LevelMoves9, "treinta y uno", "thirty-one", "thirteen");
		Opciones (LevelMoves9, "treinta y tres", "thirty-three", "thirty-two");
		Opciones (LevelMoves9, "treinta y cuatro", "thirty-four", "forty-three");
		Opciones (LevelMoves9, "treinta y ocho", "thirty-eight", "eighty-three");
		Opciones (LevelMoves9, "cuarenta y dos", "forty-two", "twenty-four");
		Opciones (LevelMoves9, "cuarenta y cinco", "forty-five", "fifty-four");
		Opciones (LevelMoves9, "cuarenta y siete", "forty-seven", "seventy-four");
		Opciones (LevelMoves9, "cincuenta y uno", "fifty-one", "fifteen");
		Opciones (LevelMoves9, "cincuenta y tres", "fifty-three", "thirty-five");
		Opciones (LevelMoves9, "cincuenta y seis", "fifty-six", "sixty-five");
		Opciones (LevelMoves9, "sesenta y dos", "sixty-two", "twenty-six");
		Opciones (LevelMoves9, "sesenta y cuatro", "sixty-four", "forty-six");
		Opciones (LevelMoves9, "sesenta y siete", "sixty-seven", "seventy-six");
		Opciones (LevelMoves9, "setenta y uno", "seventy-one", "seventeen");
		Opciones (LevelMoves9, "setenta y seis", "seventy-six", "sixty-seven");
		Opciones (LevelMoves9, "setenta y nueve", "seventy-nine", "ninety-seven");
		Opciones (LevelMoves9, "ochenta y cuatro", "eighty-four", "forty-eight");
		Opciones (LevelMoves9, "ochenta y cinco", "eighty-five", "fifty-eight");
		Opciones (LevelMoves9, "noventa y tres", "ninety-three", "thirty-nine");
		Opciones (LevelMoves9, "noventa y seis", "ninety-six", "sixty-nine");
		Opciones (LevelMoves9, "noventa y ocho", "ninety-eight", "eighty-nine");
		Opciones (LevelMoves9, "doscientos", "two hundred", "twenty");
	}

	// Each word spelled with the alphabet: its question sound is its place in the list.
	private static List<JugadaRespuestasBonusIngles2> Letras (params string[] palabras)
	{
		// The alphabet is built in code, not written out. The loop ends once c++ passes 'Z',
		// leaving 26 entries with 'A' at index 0 and 'Z' at index 25. Every row built in this call
		// is handed this same list as its answers.
		List<string> abecedario = new List<string> ();
		for (char c = 'A'; c <= 'Z'; c++) {
			abecedario.Add (c.ToString ());
		}
		List<JugadaRespuestasBonusIngles2> moves = new List<JugadaRespuestasBonusIngles2> ();
		// The loop counter i serves as both the row id and the question clip, so the word at
		// position 5 of the argument list plays clip 5.
		for (int i = 0; i < palabras.Length; i++) {
			// A new order list is created for each word so that the rows do not receive the same
			// list object.
			List<int> orden = new List<int> ();
			foreach (char c in palabras[i]) {
				// Char subtraction gives the letter's index in abecedario. For example, 'T' - 'A'
				// is 19, the position of "T". This holds only for capital A to Z: a lowercase 'a'
				// gives 32 and 'Ñ' gives 144.
				orden.Add (c - 'A');
			}
			// The same order list is passed as both the pick order and the answer clips. The
			// letter clips are then chosen by the same indices as the letters themselves.
			moves.Add (new JugadaRespuestasBonusIngles2 (i, abecedario, palabras[i], orden, orden, i));
		}
		return moves;
	}

	// Each three-digit number to build from its hundreds, tens and units with the ten digits.
	private static List<JugadaRespuestasBonusIngles2> Cifras (params int[] numeros)
	{
		// The digit at each index equals its own value, so a digit can be used directly as its
		// answer index.
		List<string> digitos = new List<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
		List<JugadaRespuestasBonusIngles2> moves = new List<JugadaRespuestasBonusIngles2> ();
		for (int i = 0; i < numeros.Length; i++) {
			// Integer division and remainder split the number into its digits. Example: 473 gives
			// c = 473 / 100 = 4, d = 47 % 10 = 7 and u = 473 % 10 = 3.
			int c = numeros[i] / 100, d = numeros[i] / 10 % 10, u = numeros[i] % 10;
			// Only a digit of exactly 1 takes the singular form, and 0 takes the plural. For
			// example, 129 gives "1 centena, 2 decenas y 9 unidades", and 806 gives "0 decenas".
			string pregunta = c + (c == 1 ? " centena, " : " centenas, ") + d + (d == 1 ? " decena y " : " decenas y ") + u + (u == 1 ? " unidad" : " unidades");
			// The digits are picked from hundreds to units. A repeated digit appears twice, so 559
			// gives {5, 5, 9}.
			List<int> orden = new List<int> { c, d, u };
			// As in Letras, i is both the id and the question clip. The digits list is passed to
			// every row of this call, and the order list doubles as the answer clips.
			moves.Add (new JugadaRespuestasBonusIngles2 (i, digitos, pregunta, orden, orden, i));
		}
		return moves;
	}

	// A question of the three-answer layout whose first answer is the right one.
	private static void Opciones (List<JugadaRespuestasBonusIngles2> moves, string pregunta, params string[] respuestas)
	{
		// moves.Count is read before Add, so the new row's id and question clip equal its index in
		// the list: 0 for the first call, 1 for the next. Copying the params array into a new List
		// gives each row its own answer list. The pick order and answer clips are both the single
		// index 0, the first answer passed.
		moves.Add (new JugadaRespuestasBonusIngles2 (moves.Count, new List<string> (respuestas), pregunta, new List<int> { 0 }, new List<int> { 0 }, moves.Count));
	}

	/// <summary>
	/// Lazy creation: the first call runs the full constructor, and later calls return the same
	/// object with whatever rows are left in its lists.
	/// </summary>
	public static JugadasLevelBonusIngles2 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelBonusIngles2();
		}
		return instance;
	}

	/// <summary>
	/// Builds a new instance right away and stores it in the static field, so every list is full
	/// again. References to the old instance or its lists still see the old, partly emptied lists,
	/// so callers have to call getInstance again after a reset.
	/// </summary>
	public void ResetJugadasLevel(){
		instance = new JugadasLevelBonusIngles2 ();
	}
}
