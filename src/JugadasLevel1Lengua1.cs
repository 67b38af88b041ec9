/*
 * When Unity wakes this component, it builds a static table of 26 letter rounds, one per target
 * letter from A to Z without Ñ. Each round pairs the target with eight option letters in a
 * Jugada1Lengua1. Other code reads the table through the static field, so the table exists only
 * after Awake has run. Every round starts with usado false. In each entry the target letter is
 * also the first option, followed by seven other letters.
 */
using UnityEngine;
using System.Collections.Generic;

public class JugadasLevel1Lengua1 : MonoBehaviour {

	/// <summary>
	/// This field is null until Awake runs. Because it is static, one list is shared by all
	/// instances, and each Awake replaces it with fresh rounds, dropping any usado flags set on the
	/// previous ones.
	/// </summary>
	public static List<Jugada1Lengua1> moves = null;

	// Use this for initialization
	void Awake () {
		moves = new List<Jugada1Lengua1>();

		// Each entry holds an id, eight options with the answer at index 0, the answer itself, and
		// usado false.
		moves.Add(new Jugada1Lengua1(0, new string[] { "A", "O", "L", "C", "H", "G", "W", "X" }, "A", false));
		moves.Add(new Jugada1Lengua1(1, new string[] { "E", "R", "L", "O", "P", "Ñ", "Z", "J" }, "E", false));
		moves.Add(new Jugada1Lengua1(2, new string[] { "I", "A", "L", "E", "Z", "T", "K", "N" }, "I", false));
		moves.Add(new Jugada1Lengua1(3, new string[] { "O", "I", "N", "S", "Q", "W", "V", "F" }, "O", false));
		moves.Add(new Jugada1Lengua1(4, new string[] { "U", "V", "L", "E", "B", "G", "H", "M" }, "U", false));
		moves.Add(new Jugada1Lengua1(5, new string[] { "B", "R", "U", "M", "A", "P", "Y", "K" }, "B", false));
		moves.Add(new Jugada1Lengua1(6, new string[] { "C", "O", "P", "R", "I", "T", "Q", "Z" }, "C", false));
		moves.Add(new Jugada1Lengua1(7, new string[] { "D", "I", "X", "L", "O", "C", "B", "M" }, "D", false));
		moves.Add(new Jugada1Lengua1(8, new string[] { "F", "I", "N", "S", "A", "C", "R", "B" }, "F", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "G", "S", "E", "R", "V", "O", "C", "N" }, "G", false));

		// From here on every entry repeats id 9, so the id does not tell these rounds apart and
		// only list position does; for example, "H" is at index 10 and "Z" at index 25.
		moves.Add(new Jugada1Lengua1(9, new string[] { "H", "T", "F", "L", "Q", "B", "C", "P" }, "H", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "J", "D", "R", "P", "K", "M", "O", "E" }, "J", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "K", "W", "T", "N", "V", "A", "I", "U" }, "K", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "L", "C", "E", "Z", "H", "Ñ", "K", "G" }, "L", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "M", "N", "O", "P", "Q", "R", "S", "T" }, "M", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "N", "M", "S", "A", "E", "T", "O", "Ñ" }, "N", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "P", "D", "Z", "K", "L", "B", "A", "B" }, "P", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "Q", "K", "S", "J", "V", "O", "R", "F" }, "Q", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "R", "B", "P", "T", "X", "O", "H", "V" }, "R", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "S", "G", "D", "C", "Z", "E", "W", "T" }, "S", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "T", "I", "E", "R", "V", "O", "J", "U" }, "T", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "V", "U", "Z", "Q", "A", "I", "Q", "W" }, "V", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "W", "I", "E", "R", "V", "O", "D", "A" }, "W", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "X", "F", "Z", "V", "R", "Y", "M", "Q" }, "X", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "Y", "Ñ", "L", "J", "H", "G", "V", "B" }, "Y", false));
		moves.Add(new Jugada1Lengua1(9, new string[] { "Z", "T", "Y", "U", "I", "O", "Ñ", "L" }, "Z", false));
	}
}
