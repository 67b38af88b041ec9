/*
 * Plain data holder for one play: an id, a question, the answer strings, the indices of correct
 * answers, a size and the acentuar list. ToString joins these with "-".
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class JugadaRespuestasLengua2
{
	public List<string> respuestas;
	public string pregunta;
	public int id;
	public List<int> indicerespuestacorrecta;
	public int tamano;
	public List<int> acentuar;
	
	public JugadaRespuestasLengua2 (int idJugada, List<string> respuestas, int tamano, string pregunta, List<int> indicerespuestacorrecta, List<int> acentuar){
		
		id = idJugada;
        this.pregunta = pregunta;
        this.respuestas = respuestas;
        this.indicerespuestacorrecta = indicerespuestacorrecta;
        this.tamano = tamano;
        this.acentuar = acentuar;
        this.indicerespuestacorrecta = indicerespuestacorrecta;
	}
	
	public override string ToString ()
    {
        string textoJugada = String.Empty;

        textoJugada += id.ToString() + "-";

        foreach (string rs in this.respuestas)
        {
            textoJugada += rs.ToString() + "-";
        }

        // This appends the list object's own ToString result, not its individual indices.
        textoJugada += pregunta + "-" + indicerespuestacorrecta;
        return textoJugada;
    }
}
