/*
 * Holds one syllable round (an id, syllable options, the target word, a hint text and a used flag)
 * and prints it as one hyphen-joined line.
 */
using UnityEngine;

public class Jugada3Lengua1 {
	
	public string[] silabas;
	public string palabra;
	public int id;
	public string ayuda;
	public bool usado;
	
	public Jugada3Lengua1(int idJugada, string[] silabas, string palabra, string ayuda, bool usado) {
		this.id = idJugada;
		this.palabra = palabra;
		this.silabas = silabas;
		this.ayuda = ayuda;
		this.usado = usado;
	}
	
	/// <summary>
	/// The hint goes after the word, so id 4, {"O","LA"}, "OLA" and "Onda del mar." give
	/// "4-O-LA-OLA-Onda del mar.".
	/// </summary>
	public override string ToString ()
	{
		string result = string.Empty;
		result = result + id.ToString () + "-";
		foreach (string letra in silabas) {
			result = result + letra.ToString () + "-";
		}
		result = result + palabra;
		result = result + "-" + ayuda;
		return result;
	}	
}
