/*
 * Holds one play: its id, a word-type number and its list of answer strings.
 */
using System.Collections.Generic;
using UnityEngine;

public class JugadaRespuestasLengua6
{
		public List<string> respuestas;
		public int id;
		public int tipopalabra;

	
		public JugadaRespuestasLengua6 (int idJugada, int tipopalabra, List<string> respuestas)
		{
				id = idJugada;
				this.respuestas = respuestas;
				this.tipopalabra = tipopalabra;
		}
}
