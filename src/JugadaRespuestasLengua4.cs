using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A question about a text of level 1: respuestas[0] goes to the creature 1Ans and respuestas[1] to
/// 2Ans; indicerespuestacorrecta is the index of the right one.
/// </summary>
public class JugadaRespuestasLengua4 {
	public int id;
	public string pregunta;
	public List<string> respuestas;
	public int indicerespuestacorrecta;
	public JugadaRespuestasLengua4(int idJugada, string pregunta, List<string> respuestas, int indicerespuestacorrecta){
		this.id=idJugada;
		this.pregunta=pregunta;
		this.respuestas=respuestas;
		this.indicerespuestacorrecta=indicerespuestacorrecta;
	}
}
