/*
 * Holds one play record (an id, its letters, a word and a used flag) and renders it as a
 * hyphen-joined string.
 */
using UnityEngine;

public class Jugada2Lengua1
{
    public string[] letras;
    public string palabra;
    public int id;
    public bool usado;

    /// <summary>
    /// Keeps a reference to the caller's letter array, so later changes to that array show up here.
    /// </summary>
    public Jugada2Lengua1(int idJugada, string[] letras, string palabra, bool usado)
    {
        id = idJugada;
        this.palabra = palabra;
        this.letras = letras;
        this.usado = usado;
    }

    public override string ToString()
    {
        // For id 3, letters a and b, and word ab, the result is 3-a-b-ab.
        string salida = string.Empty;
        salida += id.ToString() + "-";
        foreach (string letra in letras)
        {
            salida += letra.ToString() + "-";
        }
        salida += palabra;
        return salida;
    }



}
