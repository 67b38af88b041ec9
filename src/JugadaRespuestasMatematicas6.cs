/*
 * Plain data for one question: id, question text, correct answer and other answers. ToString joins
 * them as id-question-correct, e.g. 3-2+2-4.
 */
using UnityEngine;
using System;

public class JugadaRespuestasMatematicas6 {
	public String pregunta;
	public int id;
	public string respuestacorrecta;
	public string[] otrasRespuestas;

	public JugadaRespuestasMatematicas6(int idJugada, String pregunta, string respuestacorrecta, string[] otrasRespuestas){
		this.id=idJugada;
		this.pregunta= pregunta;
		this.respuestacorrecta=respuestacorrecta;
		this.otrasRespuestas= otrasRespuestas;
	}

	public override string ToString ()
	{
		string jugada = string.Empty;
		jugada += id.ToString()+"-"; 
		jugada += pregunta +"-"+ respuestacorrecta;
		return jugada;
	}

};
