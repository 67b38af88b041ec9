/*
 * Fills a static list of seventy-one Jugada2Matematicas1 entries when the component's Awake runs,
 * and other scripts read it through the class. Each entry pairs its own list position with three
 * integers. In the first fifty entries those integers rise strictly and stay within 1 to 50, and
 * the rest widen the range to 100.
 */
using UnityEngine;
using System.Collections.Generic;

//Jugada de nivel 2
public class JugadasLevel2Matematicas1 : MonoBehaviour {

	/// <summary>
	/// Static and shared by every instance, it stays null until an Awake has run. Each entry's
	/// first constructor argument equals its index, from 0 to 70, so moves[i] carries i.
	/// </summary>
	public static List<Jugada2Matematicas1> moves;

	// Use this for initialization
	void Awake () {

		// A fresh list replaces any earlier one, so a second instance or a reload rebuilds the
		// table instead of appending duplicate entries.
		moves = new List<Jugada2Matematicas1>();

		// In entries 0 to 49 the three values are strictly increasing and lie between 1 and 50.
		// For example, entry 0 is 12 < 40 < 46, and entry 34 uses the smallest possible values, 1,
		// 2 and 3.
		moves.Add(new Jugada2Matematicas1(0, 12  , 40  , 46));
		moves.Add(new Jugada2Matematicas1(1, 31  , 34  , 35));
		moves.Add(new Jugada2Matematicas1(2, 23  , 41  , 47));
		moves.Add(new Jugada2Matematicas1(3, 28  , 45  , 49));
		moves.Add(new Jugada2Matematicas1(4, 26  , 33  , 34));
		moves.Add(new Jugada2Matematicas1(5, 15  , 44  , 45));
		moves.Add(new Jugada2Matematicas1(6, 22  , 36  , 37));
		moves.Add(new Jugada2Matematicas1(7, 41  , 45  , 50));
		moves.Add(new Jugada2Matematicas1(8, 4   , 31  , 47));
		moves.Add(new Jugada2Matematicas1(9, 39  , 44  , 47));
		moves.Add(new Jugada2Matematicas1(10, 12 , 43  , 49));
		moves.Add(new Jugada2Matematicas1(11, 14 , 45  , 47));
		moves.Add(new Jugada2Matematicas1(12, 37 , 39  , 46));
		moves.Add(new Jugada2Matematicas1(13, 20 , 42  , 47));
		moves.Add(new Jugada2Matematicas1(14, 19 , 21  , 38));
		moves.Add(new Jugada2Matematicas1(15, 38 , 39  , 40));
		moves.Add(new Jugada2Matematicas1(16, 31 , 47  , 48));
		moves.Add(new Jugada2Matematicas1(17, 19 , 21  , 44));
		moves.Add(new Jugada2Matematicas1(18, 5  , 31  , 46));
		moves.Add(new Jugada2Matematicas1(19, 27 , 31  , 41));
		moves.Add(new Jugada2Matematicas1(20, 3  , 4   , 9));
		moves.Add(new Jugada2Matematicas1(21, 27 , 34  , 50));
		moves.Add(new Jugada2Matematicas1(22, 6  , 37  , 38));
		moves.Add(new Jugada2Matematicas1(23, 43 , 48  , 49));
		moves.Add(new Jugada2Matematicas1(24, 27 , 39  , 50));
		moves.Add(new Jugada2Matematicas1(25, 29 , 49  , 50));
		moves.Add(new Jugada2Matematicas1(26, 29 , 45  , 49));
		moves.Add(new Jugada2Matematicas1(27, 28 , 40  , 42));
		moves.Add(new Jugada2Matematicas1(28, 35 , 37  , 40));
		moves.Add(new Jugada2Matematicas1(29, 18 , 26  , 30));
		moves.Add(new Jugada2Matematicas1(30, 45 , 46  , 48));
		moves.Add(new Jugada2Matematicas1(31, 38 , 42  , 43));
		moves.Add(new Jugada2Matematicas1(32, 21 , 35  , 45));
		moves.Add(new Jugada2Matematicas1(33, 26 , 27  , 39));
		moves.Add(new Jugada2Matematicas1(34, 1  , 2   , 3));
		moves.Add(new Jugada2Matematicas1(35, 41 , 47  , 49));
		moves.Add(new Jugada2Matematicas1(36, 15 , 37  , 40));
		moves.Add(new Jugada2Matematicas1(37, 42 , 43  , 46));
		moves.Add(new Jugada2Matematicas1(38, 38 , 43  , 44));
		moves.Add(new Jugada2Matematicas1(39, 17 , 23  , 44));
		moves.Add(new Jugada2Matematicas1(40, 34 , 41  , 42));
		moves.Add(new Jugada2Matematicas1(41, 12 , 37  , 41));
		moves.Add(new Jugada2Matematicas1(42, 35 , 48  , 50));
		moves.Add(new Jugada2Matematicas1(43, 32 , 36  , 50));
		moves.Add(new Jugada2Matematicas1(44, 3  , 5   , 35));
		moves.Add(new Jugada2Matematicas1(45, 15 , 27  , 47));
		moves.Add(new Jugada2Matematicas1(46, 19 , 41  , 42));
		moves.Add(new Jugada2Matematicas1(47, 26 , 29  , 42));
		moves.Add(new Jugada2Matematicas1(48, 21 , 26  , 28));
		moves.Add(new Jugada2Matematicas1(49, 34 , 42  , 50));

		// Entries 50 to 70 draw on values from 2 to 100 and are mostly increasing, but this first
		// one lists 87 before 76, so increasing order cannot be assumed for this block.
		moves.Add(new Jugada2Matematicas1(50, 23 , 87  , 76));
		moves.Add(new Jugada2Matematicas1(51, 54 , 67  , 89));
		moves.Add(new Jugada2Matematicas1(52, 4  , 53  , 98));
		moves.Add(new Jugada2Matematicas1(53, 23 , 89  , 100));
		moves.Add(new Jugada2Matematicas1(54, 11 , 47  , 78));
		moves.Add(new Jugada2Matematicas1(55, 33 , 58  , 73));
		moves.Add(new Jugada2Matematicas1(56, 14 , 44  , 74));
		moves.Add(new Jugada2Matematicas1(57, 15 , 47  , 90));
		moves.Add(new Jugada2Matematicas1(58, 13 , 28  , 71));
		moves.Add(new Jugada2Matematicas1(59, 21 , 64  , 99));
		moves.Add(new Jugada2Matematicas1(60, 7  , 19  , 48));
		moves.Add(new Jugada2Matematicas1(61, 2  , 27  , 58));
		moves.Add(new Jugada2Matematicas1(62, 5  , 25  , 95));
		moves.Add(new Jugada2Matematicas1(63, 4  , 17  , 69));
		moves.Add(new Jugada2Matematicas1(64, 5  , 37  , 80));
		moves.Add(new Jugada2Matematicas1(65, 18 , 34  , 67));
		moves.Add(new Jugada2Matematicas1(66, 38 , 84  , 97));
		moves.Add(new Jugada2Matematicas1(67, 39 , 67  , 98));
		moves.Add(new Jugada2Matematicas1(68, 26 , 33  , 79));
		moves.Add(new Jugada2Matematicas1(69, 19 , 38  , 56));
		// The table ends at index 70, so valid indices run from 0 to 70, fewer than the hundred
		// entries of the level 1 table.
		moves.Add(new Jugada2Matematicas1(70, 8  , 39  , 50));

	}
	
}
