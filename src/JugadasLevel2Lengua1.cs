/*
 * Builds on Awake a static table of eleven two-letter syllable rounds, each holding four to six
 * single-letter options. In every entry the syllable's two letters are the first two options and
 * the rest are extra letters, and all rounds start unused.
 */
using UnityEngine;
using System.Collections.Generic;

public class JugadasLevel2Lengua1 : MonoBehaviour {

	/// <summary>
	/// Null until Awake fills it; rebuilt on each Awake.
	/// </summary>
	public static List<Jugada2Lengua1> moves = null;

	// Use this for initialization
	void Awake () {
		moves = new List<Jugada2Lengua1>();

		// The ids do not follow list order and 9 appears twice, for "CA" and for "MI". So the
		// index and the id differ: "CO" is at index 1 but has id 3.
		moves.Add(new Jugada2Lengua1(9, new string[] { "C", "A", "E", "R", "V", "O" }, "CA", false));
		moves.Add(new Jugada2Lengua1(3, new string[] { "C", "O", "N", "S" },"CO", false));
		moves.Add(new Jugada2Lengua1(4, new string[] { "M", "E", "L", "I" }, "ME", false));
		moves.Add(new Jugada2Lengua1(9, new string[] { "M", "I", "A", "Y", "L", "O" }, "MI", false));
		moves.Add(new Jugada2Lengua1(1, new string[] { "L", "A", "T", "O" }, "LA", false));
		moves.Add(new Jugada2Lengua1(8, new string[] { "L", "E", "N", "T", "A", "R" }, "LE", false));
		moves.Add(new Jugada2Lengua1(5, new string[] { "L", "U", "R", "M", "A" }, "LU", false));
		moves.Add(new Jugada2Lengua1(0, new string[] { "P", "E", "L", "A" }, "PE", false));
		moves.Add(new Jugada2Lengua1(6, new string[] { "T", "E", "B", "R", "O" }, "TE", false));
		moves.Add(new Jugada2Lengua1(2, new string[] { "T", "I", "B", "E", "Z", "A" }, "TI", false));
		moves.Add(new Jugada2Lengua1(7, new string[] { "T", "O", "E", "L", "V" }, "TO", false));
	}
}
