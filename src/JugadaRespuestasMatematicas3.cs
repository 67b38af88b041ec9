/*
 * Holds one round: an id, a question, its answer options and the index of the correct one.
 */
using UnityEngine;
using System.Collections.Generic;

public class JugadaRespuestasMatematicas3 {
	public List<string> respuestas;
	public string pregunta;
	public int id;
	public int indicerespuestacorrecta;

	public JugadaRespuestasMatematicas3(int idJugada, List<string> respuestas, string pregunta, int indicerespuestacorrecta){
		this.id = idJugada;
		this.pregunta = pregunta;
		this.respuestas = respuestas;
		this.indicerespuestacorrecta = indicerespuestacorrecta;
	}

	public override string ToString ()
	{
		// Joins the fields with hyphens: id 2, answers 3 and 5, question 1+2 and index 0 give
		// 2-3-5-1+2-0.
		string pasarAString = string.Empty;
		pasarAString += id.ToString() + "-";
		foreach (string s in respuestas) {
			pasarAString += s.ToString () + "-";
		}
	
		pasarAString += pregunta + "-" + indicerespuestacorrecta;
		return pasarAString;
	}

}
