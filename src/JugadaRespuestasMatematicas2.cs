using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One time to tell: the question (a "h:mm" time for the clock when tipopregunta is 1, else a text
/// the robot says), the answers the three robots show (digital when tiporespuesta is 0, else on
/// their clocks) and the index of the right one in respuestas.
/// </summary>
public class JugadaRespuestasMatematicas2 {
	public List<string> respuestas;
	public string pregunta;
	public int id;
	public int indicerespuestacorrecta;
	public int tipopregunta;
	public int tiporespuesta;

	public JugadaRespuestasMatematicas2(int idJugada, List<string> respuestas, string pregunta, int indicerespuestacorrecta, int tipopregunta, int tiporespuesta){
		this.id = idJugada;
		this.pregunta = pregunta;
		this.respuestas = respuestas;
		this.indicerespuestacorrecta = indicerespuestacorrecta;
		this.tipopregunta = tipopregunta;
		this.tiporespuesta = tiporespuesta;
	}

	public override string ToString ()
	{
		// id, each answer, the question and the right index, separated by "-"; for example
		// "0-3:00-12:15-9:00-3:00-0".
		string pasarAString = string.Empty;
		pasarAString += id.ToString() + "-";
		foreach (string s in respuestas) {
			pasarAString += s + "-";
		}
		pasarAString += pregunta + "-" + indicerespuestacorrecta;
		return pasarAString;
	}

}
