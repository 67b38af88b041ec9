/*
 * Holds one round's id, option strings, target word and used flag, and joins them into a single
 * hyphen-separated string.
 */
using UnityEngine;

public class Jugada1Lengua1 {

	public string[] letras;
	public string palabra;
	public int id;
	public bool usado;

	public Jugada1Lengua1(int idJugada, string[] letras, string palabra, bool usado) {
		this.id = idJugada;
		this.palabra = palabra;
		this.letras = letras;
		this.usado = usado;
	}

	/// <summary>
	/// Each option is followed by a hyphen and the word comes last, so id 0, options {"A","O"} and
	/// word "A" give "0-A-O-A".
	/// </summary>
	public override string ToString ()
	{
		string result = string.Empty;
		result = result + id.ToString () + "-";
		foreach (string letra in letras) {
			result = result + letra.ToString () + "-";
		}
		result = result + palabra;
		return result;
	}	
}
