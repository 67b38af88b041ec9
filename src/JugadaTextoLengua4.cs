using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A text of level 1 with its questions; the level removes each question once answered and marks
/// the text usado when it moves on.
/// </summary>
public class JugadaTextoLengua4
{
	public int id;
	public int tipojugada;
	public string texto;
	public bool usado;
	public List<JugadaRespuestasLengua4> milistadorespuestas;

	public JugadaTextoLengua4(int idJugada, int tipojugada, string texto, List<JugadaRespuestasLengua4> milistadorespuestas, bool usado)
	{
		this.id = idJugada;
		this.tipojugada = tipojugada;
		this.texto = texto;
		this.milistadorespuestas = milistadorespuestas;
		this.usado = usado;
	}
}
