using System.Collections.Generic;

/// <summary>
/// Questions of game 2 "Bit To be", a list a level: 1 a word to spell, its letters boarding the bus
/// in order; 2 a colour, every passenger whose head has it boards; 3 a number, the bubble with its
/// name in English. The sounds are AudiosInglesController's clips: questions are the words of level
/// 1, then the colours, then the numbers; answers are the colours, then the numbers (a letter has
/// none: AudiosBonusIngles2 says it). The right answer of levels 2 and 3 goes first, as the level
/// plays respuestasaudios[0] when it is picked.
/// </summary>
public class JugadasLevelIngles2
{
	private static JugadasLevelIngles2 instance;
	public List<JugadaRespuestasIngles2> LevelMoves1;
	public List<JugadaRespuestasIngles2> LevelMoves2;
	public List<JugadaRespuestasIngles2> LevelMoves3;

	private static readonly string[] Palabras = { "CAT", "DOG", "SUN", "RED", "PEN", "BUS", "FISH", "MILK", "BLUE", "BIRD", "CAKE", "FROG", "STAR", "LION", "DUCK", "HAND" };
	private static readonly string[] Colores = { "BLUE", "BLACK", "YELLOW", "RED", "GREEN", "ORANGE", "PINK", "WHITE", "PURPLE", "BROWN" };
	private static readonly string[] Numeros = { "ONE", "TWO", "THREE", "FOUR", "FIVE", "SIX", "SEVEN", "EIGHT", "NINE", "TEN" };

	public JugadasLevelIngles2 () {

		LevelMoves1 = new List<JugadaRespuestasIngles2> ();
		for (int i = 0; i < Palabras.Length; i++) {
			List<string> letras = new List<string> ();
			List<int> orden = new List<int> ();
			List<int> audios = new List<int> ();
			foreach (char c in Palabras[i]) {
				orden.Add (letras.Count);
				letras.Add (c.ToString ());
				audios.Add (-1);
			}
			LevelMoves1.Add (new JugadaRespuestasIngles2 (i, letras, Palabras[i], orden, audios, i, orden.Count));
		}

		LevelMoves2 = new List<JugadaRespuestasIngles2> ();
		RondaColor ("RED", "BLUE", "RED", "GREEN", "YELLOW");
		RondaColor ("BLUE", "PINK", "BLUE", "WHITE", "BLUE");
		RondaColor ("YELLOW", "ORANGE", "BROWN", "YELLOW", "BLACK");
		RondaColor ("GREEN", "GREEN", "PURPLE", "RED", "WHITE");
		RondaColor ("BLACK", "BROWN", "BLACK", "BLUE", "PINK");
		RondaColor ("ORANGE", "YELLOW", "RED", "ORANGE", "GREEN");
		RondaColor ("PINK", "PURPLE", "PINK", "RED", "PINK");
		RondaColor ("WHITE", "BLACK", "YELLOW", "WHITE", "BLUE");
		RondaColor ("PURPLE", "PINK", "BLUE", "GREEN", "PURPLE");
		RondaColor ("BROWN", "ORANGE", "BROWN", "BLACK", "YELLOW");
		RondaColor ("RED", "ORANGE", "PINK", "RED", "RED");
		RondaColor ("GREEN", "BLUE", "YELLOW", "GREEN", "BROWN");

		LevelMoves3 = new List<JugadaRespuestasIngles2> ();
		for (int n = 0; n < Numeros.Length; n++) {
			List<string> nombres = new List<string> ();
			List<int> audios = new List<int> ();
			// The number and the five after it, round from TEN to ONE.
			for (int k = 0; k < 6; k++) {
				nombres.Add (Numeros[(n + k) % Numeros.Length]);
				audios.Add (Colores.Length + (n + k) % Numeros.Length);
			}
			LevelMoves3.Add (new JugadaRespuestasIngles2 (n, nombres, Numeros[n], new List<int> { 0 }, audios, Palabras.Length + Colores.Length + n, 1));
		}
	}

	// A round of level 2: the colour asked is the first answer; every passenger with it is right.
	private void RondaColor (params string[] respuestas)
	{
		List<int> correctas = new List<int> ();
		List<int> audios = new List<int> ();
		for (int i = 0; i < respuestas.Length; i++) {
			if (respuestas[i] == respuestas[0]) {
				correctas.Add (i);
			}
			audios.Add (System.Array.IndexOf (Colores, respuestas[i]));
		}
		LevelMoves2.Add (new JugadaRespuestasIngles2 (LevelMoves2.Count, new List<string> (respuestas), respuestas[0], correctas, audios, Palabras.Length + System.Array.IndexOf (Colores, respuestas[0]), correctas.Count));
	}

	public static JugadasLevelIngles2 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelIngles2();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelIngles2 ();
	}
}
