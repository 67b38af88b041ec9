/*
 * Builds on Awake a static table of 22 syllable-ordering rounds, reusing the Jugada1Lengua1 type
 * so that its letras field holds syllables rather than letters. Each round's word is exactly its
 * syllables joined in array order, with no extra options. Ids run from 0 to 21 and match list
 * position, and all rounds start unused.
 */
using UnityEngine;
using System.Collections.Generic;

public class JugadasLevel4Lengua1 : MonoBehaviour {

	/// <summary>
	/// It holds the same type as the level 1 table, so ToString gives strings like
	/// "0-PA-TA-TA-PATATA". Null until Awake runs.
	/// </summary>
	public static List<Jugada1Lengua1> moves = null;

	// Use this for initialization
	void Awake () {
		moves = new List<Jugada1Lengua1>();

		// "PA" plus "TA" plus "TA" makes "PATATA", so the array holds "TA" twice.
		moves.Add(new Jugada1Lengua1(0, new string[] { "PA", "TA", "TA" }, "PATATA", false));
		moves.Add(new Jugada1Lengua1(1, new string[] { "FAN", "TAS", "MA" }, "FANTASMA", false));
		moves.Add(new Jugada1Lengua1(2, new string[] { "VEN", "TA", "NA" }, "VENTANA", false));
		moves.Add(new Jugada1Lengua1(3, new string[] { "CA", "MI", "NO" }, "CAMINO", false));
		moves.Add(new Jugada1Lengua1(4, new string[] { "E", "QUI", "PO" }, "EQUIPO", false));
		moves.Add(new Jugada1Lengua1(5, new string[] { "CO", "MI", "DA" }, "COMIDA", false));
		moves.Add(new Jugada1Lengua1(6, new string[] { "CA", "RA", "COL" }, "CARACOL", false));
		moves.Add(new Jugada1Lengua1(7, new string[] { "RA", "QUE", "TA" }, "RAQUETA", false));
		moves.Add(new Jugada1Lengua1(8, new string[] { "CAM", "PA", "ÑA" }, "CAMPAÑA", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "CU", "CHA", "RA" }, "CUCHARA", false));
		moves.Add(new Jugada1Lengua1(10, new string[] { "EN", "CHU", "FE" }, "ENCHUFE", false));
		moves.Add(new Jugada1Lengua1(11, new string[] { "CIN", "TU", "RÓN" }, "CINTURÓN", false));
		moves.Add(new Jugada1Lengua1(12, new string[] { "A", "ZÚ", "CAR" }, "AZÚCAR", false));
		moves.Add(new Jugada1Lengua1(13, new string[] { "BIZ", "CO", "CHO" }, "BIZCOCHO", false));
		moves.Add(new Jugada1Lengua1(14, new string[] { "GI", "RA", "SOL" }, "GIRASOL", false));
		// One of two four-syllable rounds, the other being "DIVERTIDO"; every other round has
		// three syllables, so the syllable count is not fixed.
		moves.Add(new Jugada1Lengua1(15, new string[] { "BE", "REN", "JE", "NA" }, "BERENJENA", false));
		moves.Add(new Jugada1Lengua1(16, new string[] { "JI", "RA", "FA" }, "JIRAFA", false));
		moves.Add(new Jugada1Lengua1(17, new string[] { "PÁ", "JA", "RO" }, "PÁJARO", false));
		moves.Add(new Jugada1Lengua1(18, new string[] { "LLA", "VE", "RO" }, "LLAVERO", false));
		moves.Add(new Jugada1Lengua1(19, new string[] { "RE", "DON", "DO" }, "REDONDO", false));
		moves.Add(new Jugada1Lengua1(20, new string[] { "DI", "VER", "TI", "DO" }, "DIVERTIDO", false));
		moves.Add(new Jugada1Lengua1(21, new string[] { "PE", "QUE", "ÑO" }, "PEQUEÑO", false));
	}
}
