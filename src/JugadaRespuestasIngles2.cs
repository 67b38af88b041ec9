using System.Collections.Generic;

/// <summary>
/// One round of game 2 "Bit To be": what a bonus round's question holds (the answers the passengers
/// carry, the question, the indices of the right answers, in the order to pick them on level 1, and
/// the sounds), and how many passengers carry the right answer (level 2).
/// </summary>
public class JugadaRespuestasIngles2 : JugadaRespuestasBonusIngles2 {
	public int totalrepuestasigual;

	public JugadaRespuestasIngles2(int idJugada, List<string> respuestas, string pregunta, List<int> indicerespuestacorrecta, List<int> respuestasaudios, int preguntaaudio, int totalrepuestasigual)
		: base(idJugada, respuestas, pregunta, indicerespuestacorrecta, respuestasaudios, preguntaaudio){
		this.totalrepuestasigual = totalrepuestasigual;
	}

	/// <summary>
	/// Example: id 0, answers C, A and T, question CAT, right 0, 1 and 2 gives "0-C-A-T-CAT-0,1,2".
	/// </summary>
	public override string ToString ()
	{
		return id + "-" + string.Join ("-", respuestas.ToArray ()) + "-" + pregunta + "-" + string.Join (",", indicerespuestacorrecta.ConvertAll (i => i.ToString ()).ToArray ());
	}
}
