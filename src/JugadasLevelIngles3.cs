/*
 * Holds four fixed sets of present-continuous sentence rows, one list per level, built once and
 * shared through a single lazily created instance. The constructor fills LevelMoves1 to
 * LevelMoves4 in order. It writes out each level's first row by hand and builds the rest with
 * Frase, which splits a sentence into its words. Ids run from 0 to 31 across the levels, eight
 * rows per level. ResetJugadasLevel swaps in a freshly built instance, so later getInstance calls
 * see untouched lists, while callers still holding the old one keep it.
 */
using System.Collections.Generic;

public class JugadasLevelIngles3
{
	/// <summary>
	/// Null until getInstance or ResetJugadasLevel first builds it.
	/// </summary>
	private static JugadasLevelIngles3 instance;
	public List<JugadaRespuestasGeneral> LevelMoves1;
	public List<JugadaRespuestasGeneral> LevelMoves2;
	public List<JugadaRespuestasGeneral> LevelMoves3;
	public List<JugadaRespuestasGeneral> LevelMoves4;

	public JugadasLevelIngles3 () {

		// Each level builds its own lists, so changing one level's moves never alters another level.
		// A row is a sentence in the present continuous (tipo 0 positive, 1 negative, 2 interrogative):
		// respuestas its words, indicerespuestacorrecta each word's place, preguntaaudio its clip.
		// All its words fly at once, each on a food sprite that fits its length: no sentence has more
		// than four words of four or more letters, or two alike.
		List<object> respuestas_1 = new List<object> ();
		respuestas_1.Add ("It's");
		respuestas_1.Add ("raining");
		List<int> Jb_1 = new List<int>();
		Jb_1.Add (0);
		Jb_1.Add (1);
		List<int> Jl_1 = new List<int>();
		Jl_1.Add (1);
		Jl_1.Add (1);
		List<int> Ju_1 = new List<int>();
		Ju_1.Add (-1);
		Ju_1.Add (-1);
		LevelMoves1 = new List<JugadaRespuestasGeneral> ();
		// This hand-built row equals what Frase would give for the same sentence: It's and raining
		// at places 0 and 1, each counted 1, no word clips, and clip 0 matching id 0.
		LevelMoves1.Add (new JugadaRespuestasGeneral (0, "It's raining.", respuestas_1, Jb_1, Jl_1,0,Ju_1,0));
		LevelMoves1.Add (Frase (1, "I am cooking.", 0));
		LevelMoves1.Add (Frase (2, "She is eating an apple.", 0));
		LevelMoves1.Add (Frase (3, "We are playing football.", 0));
		LevelMoves1.Add (Frase (4, "He is reading a book.", 0));
		LevelMoves1.Add (Frase (5, "They are singing a song.", 0));
		LevelMoves1.Add (Frase (6, "The cat is sleeping.", 0));
		LevelMoves1.Add (Frase (7, "You are drinking milk.", 0));

		List<object> respuestas_2 = new List<object> ();
		respuestas_2.Add ("It");
		respuestas_2.Add ("isn't");
		respuestas_2.Add ("snowing");
		List<int> Jb_2 = new List<int>();
		Jb_2.Add (0);
		Jb_2.Add (1);
		Jb_2.Add (2);
		List<int> Jl_2 = new List<int>();
		Jl_2.Add (1);
		Jl_2.Add (1);
		Jl_2.Add (1);
		List<int> Ju_2 = new List<int>();
		Ju_2.Add (-1);
		Ju_2.Add (-1);
		Ju_2.Add (-1);
		LevelMoves2 = new List<JugadaRespuestasGeneral> ();
		// The last argument repeats the id, 8, just as Frase passes its id as the sentence clip.
		LevelMoves2.Add (new JugadaRespuestasGeneral (8, "It isn't snowing.", respuestas_2, Jb_2, Jl_2,1,Ju_2,8));
		LevelMoves2.Add (Frase (9, "I am not swimming.", 1));
		LevelMoves2.Add (Frase (10, "She is not cooking dinner.", 1));
		LevelMoves2.Add (Frase (11, "We are not watching TV.", 1));
		LevelMoves2.Add (Frase (12, "He isn't writing a letter.", 1));
		LevelMoves2.Add (Frase (13, "They aren't dancing.", 1));
		LevelMoves2.Add (Frase (14, "The dog is not running.", 1));
		LevelMoves2.Add (Frase (15, "You aren't listening.", 1));

		List<object> respuestas_3 = new List<object> ();
		respuestas_3.Add ("Is");
		respuestas_3.Add ("it");
		respuestas_3.Add ("raining");
		List<int> Jb_3 = new List<int>();
		Jb_3.Add (0);
		Jb_3.Add (1);
		Jb_3.Add (2);
		List<int> Jl_3 = new List<int>();
		Jl_3.Add (1);
		Jl_3.Add (1);
		Jl_3.Add (1);
		List<int> Ju_3 = new List<int>();
		Ju_3.Add (-1);
		Ju_3.Add (-1);
		Ju_3.Add (-1);
		LevelMoves3 = new List<JugadaRespuestasGeneral> ();
		LevelMoves3.Add (new JugadaRespuestasGeneral (16, "Is it raining?", respuestas_3, Jb_3, Jl_3,2,Ju_3,16));
		LevelMoves3.Add (Frase (17, "Are you cooking?", 2));
		LevelMoves3.Add (Frase (18, "Is she eating an apple?", 2));
		LevelMoves3.Add (Frase (19, "Are they playing football?", 2));
		LevelMoves3.Add (Frase (20, "Is he reading a book?", 2));
		LevelMoves3.Add (Frase (21, "Are we going home?", 2));
		LevelMoves3.Add (Frase (22, "Is the baby sleeping?", 2));
		LevelMoves3.Add (Frase (23, "What are you doing?", 2));

		List<object> respuestas_4 = new List<object> ();
		respuestas_4.Add ("They're");
		respuestas_4.Add ("dancing");
		List<int>  Jb_4 = new List<int>();
		Jb_4.Add (0);
		Jb_4.Add (1);
		List<int> Jl_4 = new List<int>();
		Jl_4.Add (1);
		Jl_4.Add (1);
		List<int> Ju_4 = new List<int>();
		Ju_4.Add (-1);
		Ju_4.Add (-1);
		LevelMoves4 = new List<JugadaRespuestasGeneral> ();
		LevelMoves4.Add(new JugadaRespuestasGeneral (24, "They're dancing.", respuestas_4, Jb_4, Jl_4,0,Ju_4,24));
		LevelMoves4.Add (Frase (25, "My mother is making a cake.", 0));
		// Level 4 mixes all three tipos in one list, while each of the first three levels keeps to
		// a single tipo.
		LevelMoves4.Add (Frase (26, "The children are not sleeping now.", 1));
		LevelMoves4.Add (Frase (27, "Is your brother riding his bike?", 2));
		LevelMoves4.Add (Frase (28, "I am not eating my lunch.", 1));
		LevelMoves4.Add (Frase (29, "Are the birds flying high?", 2));
		LevelMoves4.Add (Frase (30, "We are having a picnic today.", 0));
		LevelMoves4.Add (Frase (31, "He isn't playing the guitar.", 1));
	}

	// A sentence whose words, in order, are its answers, each at its place (no clips of the words);
	// the sentence's clip is its id.
	static JugadaRespuestasGeneral Frase (int id, string pregunta, int tipo)
	{
		List<object> respuestas = new List<object> ();
		List<int> orden = new List<int> (), contador = new List<int> (), audios = new List<int> ();
		// TrimEnd drops only trailing periods and question marks, so apostrophes stay inside
		// words. For example, "He isn't writing a letter." gives isn't as one word and five words
		// at places 0 to 4. Words must be split by single spaces, since a double space would add
		// an empty word as an answer.
		foreach (string palabra in pregunta.TrimEnd ('.', '?').Split (' ')) {
			// Taking the count before adding the word makes each place equal that word's own index
			// in respuestas.
			orden.Add (respuestas.Count);
			respuestas.Add (palabra);
			contador.Add (1);
			audios.Add (-1);
		}
		return new JugadaRespuestasGeneral (id, pregunta, respuestas, orden, contador, tipo, audios, id);
	}

	/// <summary>
	/// Builds the instance on the first call only; later calls return the same lists, including any
	/// changes callers have made to them.
	/// </summary>
	public static JugadasLevelIngles3 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelIngles3();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		// Replaces rather than clears: the old object and its lists stay as they were for anyone
		// still holding a reference.
		instance = new JugadasLevelIngles3 ();
	}
}
