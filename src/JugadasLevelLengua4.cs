/*
 * Builds the level lists for eleven short texts, each stored once in Textos and picked by the same
 * index k in every list. Level 1 rows come from Texto, which wraps question objects made by P and
 * numbers them 0 and 1 within their text. Levels 2 to 4 come from Texto2, which parses each rule
 * string into a type and a word list and stamps the rule with the running ids counter. That
 * counter lives on the instance and runs across the lists in constructor order, so the order in
 * which the lists are built fixes every rule's id.
 */
using System.Collections.Generic;

/// <summary>
/// Texts of Bit Acentos, one entry a text prefab: entry k of every list is the text of prefab t(k+1).
/// Level 1 asks two questions about each text; each rule of levels 2-4 lists the text's words of one
/// kind, spelled as the text shows them (tipopalabra 2 sustantivos, 3 adjetivos, 4 agudas, 5 llanas,
/// 6 esdrújulas, 7 words with a written accent; one-syllable words are in no stress rule).
/// </summary>
public class JugadasLevelLengua4
{
	private static JugadasLevelLengua4 instance;
	public List<JugadaTextoLengua4> LevelMoves1;
	public List<JugadaTexto2Lengua4> LevelMoves2;
	public List<JugadaTexto2Lengua4> LevelMoves3;
	public List<JugadaTexto2Lengua4> LevelMoves4;

	/// <summary>
	/// Index k here is the k of every Texto and Texto2 call below. Editing a sentence here without
	/// editing its rule words below would leave the two out of step.
	/// </summary>
	private static readonly string[] Textos = {
		"El gato negro duerme en el sofá del salón",
		"Mi abuela prepara un pastel rápido y delicioso",
		"El pájaro azul canta en el árbol del jardín",
		"Lucía abre un libro mágico junto a la ventana",
		"Papá conduce un camión grande por la montaña",
		"La música alegre suena en el colegio nuevo",
		"Un ratón pequeño come queso en la cocina",
		"El médico amable cura la pierna de Andrés",
		"El domingo iremos al zoológico con mi hermano mayor",
		"La tortuga lenta camina por la arena cálida",
		"Sofía pinta un corazón rojo en su cuaderno" };

	/// <summary>
	/// Next rule id. It starts at 0 and is never reset within an instance: level 2's 22 rules take
	/// 0 to 21, level 3's 26 take 22 to 47, and level 4's 11 take 48 to 58. A reset builds a new
	/// instance, so the count starts again.
	/// </summary>
	private int ids;

	public JugadasLevelLengua4 () {

		LevelMoves1 = new List<JugadaTextoLengua4> {
			Texto (0, P ("¿Dónde duerme el gato?", "En el sofá", "En la cama", 0), P ("¿De qué color es el gato?", "Blanco", "Negro", 1)),
			Texto (1, P ("¿Quién prepara el pastel?", "La abuela", "El abuelo", 0), P ("¿Cómo es el pastel?", "Salado", "Delicioso", 1)),
			Texto (2, P ("¿De qué color es el pájaro?", "Azul", "Rojo", 0), P ("¿Dónde canta el pájaro?", "En la casa", "En el árbol", 1)),
			Texto (3, P ("¿Qué abre Lucía?", "Una caja", "Un libro", 1), P ("¿Cómo es el libro?", "Mágico", "Aburrido", 0)),
			Texto (4, P ("¿Quién conduce el camión?", "Papá", "Mamá", 0), P ("¿Por dónde va el camión?", "Por la playa", "Por la montaña", 1)),
			Texto (5, P ("¿Cómo es la música?", "Alegre", "Triste", 0), P ("¿Dónde suena la música?", "En el parque", "En el colegio", 1)),
			Texto (6, P ("¿Qué come el ratón?", "Queso", "Pan", 0), P ("¿Dónde come el ratón?", "En el baño", "En la cocina", 1)),
			Texto (7, P ("¿Quién cura a Andrés?", "El médico", "El maestro", 0), P ("¿Qué le cura el médico?", "El brazo", "La pierna", 1)),
			Texto (8, P ("¿Adónde iremos el domingo?", "Al zoológico", "Al cine", 0), P ("¿Cómo es el hermano?", "Pequeño", "Mayor", 1)),
			Texto (9, P ("¿Cómo es la tortuga?", "Lenta", "Rápida", 0), P ("¿Por dónde camina la tortuga?", "Por la nieve", "Por la arena", 1)),
			Texto (10, P ("¿Qué pinta Sofía?", "Un corazón", "Una estrella", 0), P ("¿De qué color es el corazón?", "Verde", "Rojo", 1)) };

		LevelMoves2 = new List<JugadaTexto2Lengua4> {
			Texto2 (0, 2, "2 gato sofá salón", "3 negro"),
			Texto2 (1, 2, "2 abuela pastel", "3 rápido delicioso"),
			Texto2 (2, 2, "2 pájaro árbol jardín", "3 azul"),
			Texto2 (3, 2, "2 Lucía libro ventana", "3 mágico"),
			Texto2 (4, 2, "2 Papá camión montaña", "3 grande"),
			Texto2 (5, 2, "2 música colegio", "3 alegre nuevo"),
			Texto2 (6, 2, "2 ratón queso cocina", "3 pequeño"),
			Texto2 (7, 2, "2 médico pierna Andrés", "3 amable"),
			Texto2 (8, 2, "2 domingo zoológico hermano", "3 mayor"),
			Texto2 (9, 2, "2 tortuga arena", "3 lenta cálida"),
			Texto2 (10, 2, "2 Sofía corazón cuaderno", "3 rojo") };

		LevelMoves3 = new List<JugadaTexto2Lengua4> {
			Texto2 (0, 3, "4 sofá salón", "5 gato negro duerme"),
			Texto2 (1, 3, "4 pastel", "5 abuela prepara delicioso", "6 rápido"),
			Texto2 (2, 3, "4 azul jardín", "5 canta árbol", "6 pájaro"),
			Texto2 (3, 3, "5 Lucía abre libro junto ventana", "6 mágico"),
			Texto2 (4, 3, "4 Papá camión", "5 conduce grande montaña"),
			Texto2 (5, 3, "5 alegre suena colegio nuevo", "6 música"),
			Texto2 (6, 3, "4 ratón", "5 pequeño come queso cocina"),
			Texto2 (7, 3, "4 Andrés", "5 amable cura pierna", "6 médico"),
			Texto2 (8, 3, "4 mayor", "5 domingo iremos hermano", "6 zoológico"),
			Texto2 (9, 3, "5 tortuga lenta camina arena", "6 cálida"),
			Texto2 (10, 3, "4 corazón", "5 Sofía pinta rojo cuaderno") };

		LevelMoves4 = new List<JugadaTexto2Lengua4> {
			Texto2 (0, 4, "7 sofá salón"), Texto2 (1, 4, "7 rápido"), Texto2 (2, 4, "7 pájaro árbol jardín"),
			Texto2 (3, 4, "7 Lucía mágico"), Texto2 (4, 4, "7 Papá camión"), Texto2 (5, 4, "7 música"),
			Texto2 (6, 4, "7 ratón"), Texto2 (7, 4, "7 médico Andrés"), Texto2 (8, 4, "7 zoológico"),
			Texto2 (9, 4, "7 cálida"), Texto2 (10, 4, "7 Sofía corazón") };
	}

	/// <summary>
	/// Every question starts with id 0; the ids are right only once P's result has gone through
	/// Texto, which renumbers it.
	/// </summary>
	private static JugadaRespuestasLengua4 P (string pregunta, string respuesta0, string respuesta1, int correcta)
	{
		return new JugadaRespuestasLengua4 (0, pregunta, new List<string> { respuesta0, respuesta1 }, correcta);
	}

	private static JugadaTextoLengua4 Texto (int k, params JugadaRespuestasLengua4[] preguntas)
	{
		// Ids follow argument order, so the first question of each text gets 0 and the second gets
		// 1, whatever P set.
		for (int i = 0; i < preguntas.Length; i++) preguntas[i].id = i;
		return new JugadaTextoLengua4 (k, 1, Textos[k], new List<JugadaRespuestasLengua4> (preguntas), false);
	}

	// Each rule is written "tipopalabra word word ...".
	private JugadaTexto2Lengua4 Texto2 (int k, int tipojugada, params string[] reglas)
	{
		List<JugadaRespuestas2Lengua4> lista = new List<JugadaRespuestas2Lengua4> ();
		foreach (string regla in reglas) {
			// Split is on single spaces, so two spaces in a row would put an empty word in the
			// list. The first token must be an integer, or int.Parse throws.
			List<string> palabras = new List<string> (regla.Split (' '));
			int tipo = int.Parse (palabras[0]);
			palabras.RemoveAt (0);
			// Row 0 of level 2, "2 gato sofá salón" and "3 negro", gives rules 0 and 1: type 2
			// with gato, sofá and salón, and type 3 with negro.
			lista.Add (new JugadaRespuestas2Lengua4 (ids++, tipo, palabras, false));
		}
		return new JugadaTexto2Lengua4 (k, tipojugada, Textos[k], lista, false);
	}

	public static JugadasLevelLengua4 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelLengua4();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelLengua4 ();
	}
}
