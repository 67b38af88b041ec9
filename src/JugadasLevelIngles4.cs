using System.Collections.Generic;

/// <summary>
/// Questions of Ingles game 4 "Bit Was", one list for every level: a sentence in the past with the
/// gap "_____" and four eggs to fill it, the past simple of to be (was, were) and of common verbs.
/// preguntaAudio is the sentence's clip (its id); respuestaAudios holds, for each answer, its word's
/// clip, the word's place in Palabras.
/// </summary>
public class JugadasLevelIngles4
{
	private static JugadasLevelIngles4 instance;
	public static readonly string[] Palabras = { "was", "were", "is", "are", "went", "go", "saw", "see", "had", "have", "ate", "eat", "played", "play", "did", "do" };
	public List<JugadaRespuestasIngles4> LevelMoves;

	public JugadasLevelIngles4 () {

		LevelMoves = new List<JugadaRespuestasIngles4> {
			Move (0, "I _____ at home yesterday.", 0, "was", "were", "is", "are"),
			Move (1, "They _____ happy last night.", 1, "was", "were", "is", "are"),
			Move (2, "She _____ to school last Monday.", 0, "went", "go", "saw", "had"),
			Move (3, "We _____ a film last week.", 0, "saw", "see", "were", "went"),
			Move (4, "He _____ a cat when he was six.", 0, "had", "have", "was", "were"),
			Move (5, "You _____ in the park yesterday.", 1, "was", "were", "is", "did"),
			Move (6, "My dog _____ my lunch yesterday.", 0, "ate", "eat", "were", "saw"),
			Move (7, "We _____ football after school yesterday.", 0, "played", "play", "were", "went"),
			Move (8, "The film last night _____ very funny.", 0, "was", "were", "are", "did"),
			Move (9, "I _____ my homework last night.", 0, "did", "do", "was", "were"),
			Move (10, "My friends _____ at the beach last summer.", 0, "were", "was", "went", "are"),
			Move (11, "Tom _____ to the zoo last Sunday.", 0, "went", "was", "go", "saw"),
			Move (12, "It _____ cold yesterday.", 0, "was", "were", "is", "had"),
			Move (13, "The children _____ lunch at one o'clock yesterday.", 0, "had", "have", "were", "did"),
			Move (14, "I _____ a big fish at the lake yesterday.", 0, "saw", "see", "was", "were"),
			Move (15, "Where _____ you last night?", 0, "were", "was", "did", "are"),
			Move (16, "Lucy _____ tennis with her dad last Saturday.", 0, "played", "play", "went", "was"),
			Move (17, "We _____ pizza for dinner last night.", 0, "ate", "eat", "were", "saw") };
	}

	private static JugadaRespuestasIngles4 Move (int id, string pregunta, int correcta, params string[] respuestas)
	{
		List<int> audios = new List<int> ();
		foreach (string respuesta in respuestas) {
			audios.Add (System.Array.IndexOf (Palabras, respuesta));
		}
		return new JugadaRespuestasIngles4 (id, new List<string> (respuestas), pregunta, correcta, id, audios);
	}

	public static JugadasLevelIngles4 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelIngles4();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelIngles4 ();
	}
}
