/*
 * Builds a static table of one hundred Jugada1Matematicas1 entries in Awake, and other scripts
 * read it through the class rather than through an instance. Each entry takes five integers: its
 * own position in the list, three values, and a fifth that always repeats one of those three. Each
 * Awake replaces the table, so callers see whichever list was built last.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Has no instance fields; its only effect is filling the static list when Unity runs Awake.
/// </summary>
public class JugadasLevel1Matematicas1 : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares it, and it stays null until some instance's Awake has run.
	/// A script that reads it from its own Awake depends on Unity's execution order, while reading
	/// from Start or later finds it filled. moves[i] was built with i as its first argument, so
	/// moves[10] carries 10.
	/// </summary>
	public static List<Jugada1Matematicas1> moves;

	void Awake(){

		// A new list replaces the old one rather than clearing it, so a second instance or a
		// reload never appends duplicates, and references taken earlier keep pointing at the
		// previous list.
		moves = new List<Jugada1Matematicas1>();

		// Entries 0 to 49 use values from 1 to 50, and the fifth argument matches one of the three
		// before it by no fixed position or size. Entry 0 repeats the smallest (15 of 28, 38, 15),
		// entry 10 the largest (50 of 15, 50, 39) and entry 6 the middle one (9 of 19, 9, 6).
		moves.Add(new Jugada1Matematicas1(0, 28, 38, 15, 15));
		moves.Add(new Jugada1Matematicas1(1, 18, 39, 37, 18));
		moves.Add(new Jugada1Matematicas1(2, 35, 9, 20, 9));
		moves.Add(new Jugada1Matematicas1(3, 40, 42, 13, 13));
		moves.Add(new Jugada1Matematicas1(4, 19, 4, 38, 4));
		moves.Add(new Jugada1Matematicas1(5, 34, 37, 45, 34));
		moves.Add(new Jugada1Matematicas1(6, 19, 9, 6, 9));
		moves.Add(new Jugada1Matematicas1(7, 37, 11, 20, 20));
		moves.Add(new Jugada1Matematicas1(8, 22, 12, 10, 10));
		moves.Add(new Jugada1Matematicas1(9, 36, 2, 26, 26));
		moves.Add(new Jugada1Matematicas1(10, 15, 50, 39, 50));
		moves.Add(new Jugada1Matematicas1(11, 20, 48, 50, 20));
		moves.Add(new Jugada1Matematicas1(12, 36, 12, 31, 12));
		moves.Add(new Jugada1Matematicas1(13, 25, 35, 30, 30));
		// Values can repeat: 22 appears twice among the three, and the fifth argument 22 matches
		// both, so a matching value here cannot be told apart by content alone.
		moves.Add(new Jugada1Matematicas1(14, 22, 34, 22, 22));
		moves.Add(new Jugada1Matematicas1(15, 38, 1, 4, 38));
		moves.Add(new Jugada1Matematicas1(16, 10, 4, 50, 10));
		moves.Add(new Jugada1Matematicas1(17, 49, 34, 8, 8));
		moves.Add(new Jugada1Matematicas1(18, 39, 10, 2, 2));
		moves.Add(new Jugada1Matematicas1(19, 43, 22, 31, 31));
		moves.Add(new Jugada1Matematicas1(20, 46, 38, 17, 46));
		moves.Add(new Jugada1Matematicas1(21, 9, 1, 19, 9));
		moves.Add(new Jugada1Matematicas1(22, 18, 28, 31, 28));
		moves.Add(new Jugada1Matematicas1(23, 34, 10, 31, 34));
		moves.Add(new Jugada1Matematicas1(24, 42, 15, 33, 33));
		moves.Add(new Jugada1Matematicas1(25, 5, 35, 34, 35));
		moves.Add(new Jugada1Matematicas1(26, 7, 38, 9, 9));
		moves.Add(new Jugada1Matematicas1(27, 10, 15, 5, 5));
		moves.Add(new Jugada1Matematicas1(28, 50, 34, 47, 50));
		moves.Add(new Jugada1Matematicas1(29, 37, 33, 32, 32));
		moves.Add(new Jugada1Matematicas1(30, 8, 40, 35, 35));
		moves.Add(new Jugada1Matematicas1(31, 23, 37, 3, 37));
		moves.Add(new Jugada1Matematicas1(32, 18, 45, 10, 18));
		moves.Add(new Jugada1Matematicas1(33, 5, 15, 4, 5));
		moves.Add(new Jugada1Matematicas1(34, 19, 35, 9, 19));
		moves.Add(new Jugada1Matematicas1(35, 21, 27, 24, 21));
		moves.Add(new Jugada1Matematicas1(36, 47, 48, 21, 48));
		moves.Add(new Jugada1Matematicas1(37, 9, 41, 49, 49));
		moves.Add(new Jugada1Matematicas1(38, 41, 22, 32, 41));
		moves.Add(new Jugada1Matematicas1(39, 5, 34, 18, 18));
		moves.Add(new Jugada1Matematicas1(40, 38, 43, 30, 43));
		moves.Add(new Jugada1Matematicas1(41, 49, 43, 18, 43));
		moves.Add(new Jugada1Matematicas1(42, 24, 1, 3, 3));
		moves.Add(new Jugada1Matematicas1(43, 26, 8, 36, 36));
		moves.Add(new Jugada1Matematicas1(44, 39, 31, 38, 39));
		moves.Add(new Jugada1Matematicas1(45, 24, 13, 10, 24));
		moves.Add(new Jugada1Matematicas1(46, 18, 22, 23, 23));
		moves.Add(new Jugada1Matematicas1(47, 32, 49, 27, 27));
		moves.Add(new Jugada1Matematicas1(48, 1, 11, 45, 11));
		moves.Add(new Jugada1Matematicas1(49, 36, 1, 25, 36));
		// From here to entry 99 the second and fifth arguments both equal the index, as in (50,
		// 50, 56, 98, 50), and the other two values range from 0 to 100.
		moves.Add(new Jugada1Matematicas1(50, 50, 56, 98, 50));
		moves.Add(new Jugada1Matematicas1(51, 51, 57, 20, 51));
		moves.Add(new Jugada1Matematicas1(52, 52, 46, 77, 52));
		moves.Add(new Jugada1Matematicas1(53, 53, 49, 45, 53));
		moves.Add(new Jugada1Matematicas1(54, 54, 43, 1, 54));
		moves.Add(new Jugada1Matematicas1(55, 55, 36, 17, 55));
		moves.Add(new Jugada1Matematicas1(56, 56, 61, 38, 56));
		moves.Add(new Jugada1Matematicas1(57, 57, 17, 92, 57));
		moves.Add(new Jugada1Matematicas1(58, 58, 44, 62, 58));
		moves.Add(new Jugada1Matematicas1(59, 59, 47, 3, 59));
		moves.Add(new Jugada1Matematicas1(60, 60, 79, 62, 60));
		moves.Add(new Jugada1Matematicas1(61, 61, 8, 51, 61));
		moves.Add(new Jugada1Matematicas1(62, 62, 49, 83, 62));
		moves.Add(new Jugada1Matematicas1(63, 63, 44, 59, 63));
		moves.Add(new Jugada1Matematicas1(64, 64, 79, 90, 64));
		moves.Add(new Jugada1Matematicas1(65, 65, 9, 77, 65));
		moves.Add(new Jugada1Matematicas1(66, 66, 46, 97, 66));
		moves.Add(new Jugada1Matematicas1(67, 67, 93, 43, 67));
		moves.Add(new Jugada1Matematicas1(68, 68, 45, 38, 68));
		moves.Add(new Jugada1Matematicas1(69, 69, 86, 47, 69));
		moves.Add(new Jugada1Matematicas1(70, 70, 74, 2, 70));
		moves.Add(new Jugada1Matematicas1(71, 71, 8, 11, 71));
		moves.Add(new Jugada1Matematicas1(72, 72, 20, 0, 72));
		moves.Add(new Jugada1Matematicas1(73, 73, 56, 82, 73));
		moves.Add(new Jugada1Matematicas1(74, 74, 47, 60, 74));
		moves.Add(new Jugada1Matematicas1(75, 75, 61, 9, 75));
		moves.Add(new Jugada1Matematicas1(76, 76, 69, 12, 76));
		moves.Add(new Jugada1Matematicas1(77, 77, 59, 51, 77));
		moves.Add(new Jugada1Matematicas1(78, 78, 56, 18, 78));
		moves.Add(new Jugada1Matematicas1(79, 79, 30, 46, 79));
		moves.Add(new Jugada1Matematicas1(80, 80, 27, 6, 80));
		moves.Add(new Jugada1Matematicas1(81, 81, 92, 93, 81));
		moves.Add(new Jugada1Matematicas1(82, 82, 2, 85, 82));
		moves.Add(new Jugada1Matematicas1(83, 83, 35, 48, 83));
		moves.Add(new Jugada1Matematicas1(84, 84, 22, 20, 84));
		// Here the two values after the index are equal (96 and 96), while the fifth still repeats
		// the index value 85.
		moves.Add(new Jugada1Matematicas1(85, 85, 96, 96, 85));
		moves.Add(new Jugada1Matematicas1(86, 86, 23, 3, 86));
		moves.Add(new Jugada1Matematicas1(87, 87, 7, 44, 87));
		moves.Add(new Jugada1Matematicas1(88, 88, 4, 64, 88));
		moves.Add(new Jugada1Matematicas1(89, 89, 26, 51, 89));
		moves.Add(new Jugada1Matematicas1(90, 90, 23, 87, 90));
		moves.Add(new Jugada1Matematicas1(91, 91, 61, 92, 91));
		moves.Add(new Jugada1Matematicas1(92, 92, 100, 19, 92));
		moves.Add(new Jugada1Matematicas1(93, 93, 43, 55, 93));
		moves.Add(new Jugada1Matematicas1(94, 94, 37, 74, 94));
		moves.Add(new Jugada1Matematicas1(95, 95, 0, 64, 95));
		moves.Add(new Jugada1Matematicas1(96, 96, 80, 93, 96));
		moves.Add(new Jugada1Matematicas1(97, 97, 56, 83, 97));
		moves.Add(new Jugada1Matematicas1(98, 98, 78, 92, 98));
		moves.Add(new Jugada1Matematicas1(99, 99, 30, 100, 99));
		
		
	}
}
