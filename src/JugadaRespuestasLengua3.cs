/*
 * Holds one answer entry: its id, answer text, word type, used flag and the indices counted as
 * correct.
 */
using System.Collections.Generic;
using UnityEngine;

public class JugadaRespuestasLengua3 {
	public string respuestas;
	public int id;
	public List <int> indicerespuestacorrecta;
	public int tipopalabra;
	public bool used;
	public JugadaRespuestasLengua3(int idJugada, string respuestas, List <int> indicerespuestacorrecta,int tipopalabra,bool used){
		this.id=idJugada;
		this.respuestas=respuestas;
		// The caller's list is stored by reference, so later changes to it show here.
		this.indicerespuestacorrecta=indicerespuestacorrecta;
		this.tipopalabra=tipopalabra;
		this.used=used;
	}
}
