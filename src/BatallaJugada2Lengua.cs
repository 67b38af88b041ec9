/*
 * Two plain data holders: a text entry owning a list of answer groups, each group carrying a type
 * number, answer strings and a used flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class JugadaRespuestas2Lengua4
{
    // Datos 
    public int id;
    public int tipopalabra;
    public List<string> respuestas;
    public bool usado;

    // Constructor de la clase 
    public JugadaRespuestas2Lengua4(int idJugada, int tipopalabra, List<string> respuestas, bool usado)
    {
        this.id = idJugada;
        this.tipopalabra = tipopalabra;
        // The list is stored as passed, not copied, so the caller's later changes to it show
        // through here.
        this.respuestas = respuestas;
        this.usado = usado;
    }
}

public class JugadaTexto2Lengua4
{
    // Datos 
    public int id;
    public int tipojugada;
    public string texto;
    public bool usado;
    public List<JugadaRespuestas2Lengua4> milistadorespuestas;

    // Constructor de la clase 
    public JugadaTexto2Lengua4(int idJugada, int tipojugada, string texto, List<JugadaRespuestas2Lengua4> milistadorespuestas, bool usado)
    {
        this.id = idJugada;
        this.tipojugada = tipojugada;
        this.texto = texto;
        // Shares the caller's list of answer groups, as the answer class does with its strings.
        this.milistadorespuestas = milistadorespuestas;
        this.usado = usado;
    }
}
