using System.Collections.Generic;

public class JugadasLevelIngles3
{
	private static JugadasLevelIngles3 instance;
	public List<JugadaRespuestasGeneral> LevelMoves1;
	public List<JugadaRespuestasGeneral> LevelMoves2;
	public List<JugadaRespuestasGeneral> LevelMoves3;
	public List<JugadaRespuestasGeneral> LevelMoves4;

	public JugadasLevelIngles3 () {

		// Each level builds its own lists, even though the values match, so changing one level's
		// moves never alters another level.
		List<object> respuestas_1 = new List<object> ();
		respuestas_1.Add ("will");
		respuestas_1.Add ("programming");
		List<int> Jb_1 = new List<int>();
		Jb_1.Add (0);
		Jb_1.Add (1);
		List<int> Jl_1 = new List<int>();
		Jl_1.Add (1);
		Jl_1.Add (1);
		List<int> Ju_1 = new List<int>();
		Ju_1.Add (0);
		Ju_1.Add (1);
		LevelMoves1 = new List<JugadaRespuestasGeneral> ();
		LevelMoves1.Add (new JugadaRespuestasGeneral (0, "pregunta", respuestas_1, Jb_1, Jl_1,0,Ju_1,0));

		List<object> respuestas_2 = new List<object> ();
		respuestas_2.Add ("will");
		respuestas_2.Add ("programming");
		List<int> Jb_2 = new List<int>();
		Jb_2.Add (0);
		Jb_2.Add (1);
		List<int> Jl_2 = new List<int>();
		Jl_2.Add (1);
		Jl_2.Add (1);
		List<int> Ju_2 = new List<int>();
		Ju_2.Add (0);
		Ju_2.Add (1);
		LevelMoves2 = new List<JugadaRespuestasGeneral> ();
		LevelMoves2.Add (new JugadaRespuestasGeneral (0, "pregunta", respuestas_2, Jb_2, Jl_2,0,Ju_2,0));

		List<object> respuestas_3 = new List<object> ();
		respuestas_3.Add ("will");
		respuestas_3.Add ("programming");
		List<int> Jb_3 = new List<int>();
		Jb_3.Add (0);
		Jb_3.Add (1);
		List<int> Jl_3 = new List<int>();
		Jl_3.Add (1);
		Jl_3.Add (1);
		List<int> Ju_3 = new List<int>();
		Ju_3.Add (0);
		Ju_3.Add (1);
		LevelMoves3 = new List<JugadaRespuestasGeneral> ();
		LevelMoves3.Add (new JugadaRespuestasGeneral (0, "pregunta", respuestas_3, Jb_3, Jl_3,0,Ju_3,0));

		List<object> respuestas_4 = new List<object> ();
		respuestas_4.Add ("will");
		respuestas_4.Add ("programming");
		List<int>  Jb_4 = new List<int>();
		Jb_4.Add (0);
		Jb_4.Add (1);
		List<int> Jl_4 = new List<int>();
		Jl_4.Add (1);
		Jl_4.Add (1);
		List<int> Ju_4 = new List<int>();
		Ju_4.Add (0);
		Ju_4.Add (1);
		LevelMoves4 = new List<JugadaRespuestasGeneral> ();
		LevelMoves4.Add(new JugadaRespuestasGeneral (0, "pregunta", respuestas_4, Jb_4, Jl_4,0,Ju_4,0));
	}

	/// <summary>
	/// The shared copy is created lazily on the first call. Calling the public constructor directly
	/// gives a separate, unshared copy.
	/// </summary>
	public static JugadasLevelIngles3 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelIngles3();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		// This swaps in a fresh shared copy but leaves this object untouched, so any caller still
		// holding the old reference or its lists keeps the old, possibly altered, moves.
		instance = new JugadasLevelIngles3 ();
	}
}
