/*
 * Builds the four move lists once, in a fixed order, through Jugada, which turns each row into a
 * move and numbers its phrases' clips through Audio. Audio keeps two per-instance lists, one of
 * questions and one of answers, so a phrase gets the next number the first time it is seen and
 * keeps that number after. Moving, adding or rewording a row therefore shifts the number of every
 * later new phrase. getInstance hands out one shared instance, built on first use, and
 * ResetJugadasLevel swaps in a freshly built one.
 */
using System.Collections.Generic;

/// <summary>
/// Moves of "Bit Hello". Level 1 is a greeting dialogue read in order: move 0 is the player's
/// "Hello!" (the first answer, alone on the centre cloud); from move 1 on the robot asks and the five
/// clouds keep the phrases laid out at move 1, so those moves share one list in one order and each
/// asks for another. Levels 2 to 4 (greetings, questions about the player, things around) give three
/// answers a move. The audio numbers index AudiosInglesController's clip lists: one clip a phrase,
/// numbered as the phrases first appear here (questions and answers apart), -1 for none.
/// </summary>
public class JugadasLevelIngles1
{
	/// <summary>
	/// Shared instance, left null until getInstance first runs and replaced by ResetJugadasLevel;
	/// code that kept the old reference keeps the old lists.
	/// </summary>
	private static JugadasLevelIngles1 instance;
	public List<JugadaRespuestasIngles1> LevelMoves1;
	public List<JugadaRespuestasIngles1> LevelMoves2;
	public List<JugadaRespuestasIngles1> LevelMoves3;
	public List<JugadaRespuestasIngles1> LevelMoves4;

	/// <summary>
	/// Clip catalogues filled only while the constructor runs: a phrase's index here is its clip
	/// number, with questions and answers counted apart, so "Goodbye!" is question 4 but answer 10.
	/// </summary>
	private List<string> audiosPreguntas = new List<string> ();
	private List<string> audiosRespuestas = new List<string> ();

	public JugadasLevelIngles1 () {
		// One array feeds moves 1 to 5, so their answers get the same clip numbers, 5 to 9, in the
		// same order, though each move copies the array into a list of its own. The third argument
		// of each row indexes this array, so move 1's 2 picks "My name is Lucy.".
		string[] dialogo = { "I'm fine, thank you.", "Goodbye! See you soon.", "My name is Lucy.", "I'm seven years old.", "Nice to meet you too." };
		LevelMoves1 = new List<JugadaRespuestasIngles1> {
			Jugada (0, "", 0, "Hello!", "Hi!", "Good morning!", "Good afternoon!", "Good evening!"),
			Jugada (1, "Hello! What's your name?", 2, dialogo), Jugada (2, "I'm Bit. Nice to meet you!", 4, dialogo),
			Jugada (3, "How are you?", 0, dialogo), Jugada (4, "How old are you?", 3, dialogo),
			Jugada (5, "Goodbye!", 1, dialogo) };
		LevelMoves2 = new List<JugadaRespuestasIngles1> {
			Jugada (0, "Hello!", 0, "Hi!", "Goodbye!", "Yes, please."),
			Jugada (1, "Good morning!", 1, "Good night!", "Good morning!", "I'm six."),
			Jugada (2, "What's your name?", 2, "I'm fine.", "Thank you.", "My name is Tom."),
			Jugada (3, "How are you?", 0, "I'm fine, thank you.", "My name is Ann.", "Good night!"),
			Jugada (4, "Goodbye!", 1, "Hello!", "Goodbye!", "I'm seven."),
			Jugada (5, "Good night!", 2, "Good morning!", "Yes, I am.", "Good night!"),
			Jugada (6, "Nice to meet you!", 0, "Nice to meet you too!", "I'm eight.", "Good morning!"),
			Jugada (7, "Good afternoon!", 1, "Good night!", "Good afternoon!", "My name is Sam."),
			Jugada (8, "Thank you!", 2, "Hello!", "Good night!", "You're welcome!"),
			Jugada (9, "See you tomorrow!", 0, "See you!", "I'm fine.", "Good morning!"),
			Jugada (10, "Good evening!", 1, "Thank you.", "Good evening!", "I'm nine.") };
		LevelMoves3 = new List<JugadaRespuestasIngles1> {
			Jugada (0, "How old are you?", 0, "I'm eight years old.", "I'm from Spain.", "I'm fine."),
			Jugada (1, "Where are you from?", 1, "I'm seven.", "I'm from Spain.", "My name is Leo."),
			Jugada (2, "What's your name?", 2, "I'm nine.", "I'm happy.", "My name is Mia."),
			Jugada (3, "How are you?", 0, "I'm very well, thanks.", "I'm from England.", "I'm ten."),
			Jugada (4, "Are you happy?", 1, "My name is Ben.", "Yes, I am.", "I'm from Italy."),
			Jugada (5, "Can you swim?", 2, "Good night.", "I'm six.", "Yes, I can."),
			Jugada (6, "Do you like pizza?", 0, "Yes, I do.", "Yes, I am.", "I'm from France."),
			Jugada (7, "Is this your book?", 1, "I'm eight.", "Yes, it is.", "Good morning."),
			Jugada (8, "What's your favourite colour?", 2, "I'm from Spain.", "Hello!", "My favourite colour is blue."),
			Jugada (9, "Have you got a pet?", 0, "Yes, I've got a dog.", "I'm seven.", "No, it isn't."),
			Jugada (10, "Who is she?", 1, "She is six.", "She is my sister.", "It's blue.") };
		LevelMoves4 = new List<JugadaRespuestasIngles1> {
			Jugada (0, "Can I open the window?", 0, "Yes, you can.", "I'm fine.", "It's red."),
			Jugada (1, "What time is it?", 1, "I'm nine.", "It's three o'clock.", "It's Monday."),
			Jugada (2, "What day is it today?", 2, "It's sunny.", "It's five o'clock.", "It's Monday."),
			Jugada (3, "What's the weather like?", 0, "It's sunny.", "It's Tuesday.", "I'm from Spain."),
			Jugada (4, "How do you spell cat?", 1, "D-O-G", "C-A-T", "C-A-R"),
			Jugada (5, "What colour is the sky?", 2, "It's green.", "It's red.", "It's blue."),
			Jugada (6, "Where is the ball?", 0, "It's under the table.", "It's a ball.", "It's seven."),
			Jugada (7, "How many apples are there?", 1, "They are red.", "There are four apples.", "I like apples."),
			Jugada (8, "What's this?", 2, "It's Friday.", "It's cold.", "It's a pencil."),
			Jugada (9, "Do you like ice cream?", 0, "Yes, I do.", "Yes, it is.", "It's hot."),
			Jugada (10, "Who is your teacher?", 1, "It's a pen.", "My teacher is Mr Smith.", "He is tall.") };
	}

	/// <summary>
	/// Answer clips are numbered before the question's, one per answer in order, so audios lines up
	/// with respuestas index for index; correcta is passed on as given, as an index into them.
	/// </summary>
	JugadaRespuestasIngles1 Jugada (int id, string pregunta, int correcta, params string[] respuestas) {
		List<int> audios = new List<int> ();
		foreach (string respuesta in respuestas) {
			audios.Add (Audio (audiosRespuestas, respuesta));
		}
		return new JugadaRespuestasIngles1 (id, new List<string> (respuestas), pregunta, correcta, audios, Audio (audiosPreguntas, pregunta));
	}

	static int Audio (List<string> audios, string frase) {
		// The first move of level 1 has no question, so its empty string maps to -1 and is never
		// added to the catalogue.
		if (frase == string.Empty) {
			return -1;
		}
		// Matching is on the exact string, punctuation and case included: "Good night." of level 3
		// and "Good night!" of level 2 get separate clips.
		if (!audios.Contains (frase)) {
			audios.Add (frase);
		}
		return audios.IndexOf (frase);
	}

	public static JugadasLevelIngles1 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelIngles1();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelIngles1 ();
	}
}
