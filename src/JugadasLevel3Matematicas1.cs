/*
 * Builds two static groups of Jugada3Matematicas1 tables in Awake, one built from additions and
 * one from subtractions, and stores both in moves. Each entry holds its list position, three
 * integers, and a fifth that is the sum (in sumas) or the difference (in restas) of two of those
 * three. Each group has three lists: the first uses single digits, and later lists reach 49.
 */
using UnityEngine;
using System.Collections.Generic;

public class JugadasLevel3Matematicas1 : MonoBehaviour {

	/// <summary>
	/// sumas[k] and restas[k] are each a list of entries, with k running from 0 to 2.
	/// </summary>
	public static List<List<Jugada3Matematicas1>> sumas;
	public static List<List<Jugada3Matematicas1>> restas;

	/// <summary>
	/// Three levels of nesting: moves[0] is sumas and moves[1] is restas, the same list objects
	/// rather than copies, so moves[1][2][0] is restas[2][0].
	/// </summary>
	public static List<List<List<Jugada3Matematicas1>>> moves;

	void Awake(){

		// All three statics are recreated here and stay null until this Awake has run.
		moves = new List<List<List<Jugada3Matematicas1>>>();
		sumas = new List<List<Jugada3Matematicas1>>();

		// The fifth argument is the sum of two of the three values, and which two is not fixed by
		// position. Entry 0 (1, 5, 3) gives 5 + 3 = 8, and entry 11 (1, 0, 2) gives 1 + 2 = 3.
		sumas.Add(new List<Jugada3Matematicas1>(){
			new Jugada3Matematicas1(0, 1, 5, 3, 8),
			new Jugada3Matematicas1(1, 3, 4, 5, 7),
			new Jugada3Matematicas1(2, 2, 6, 4, 6),
			new Jugada3Matematicas1(3, 3, 4, 5, 9),
			new Jugada3Matematicas1(4, 1, 2, 9, 3),
			new Jugada3Matematicas1(5, 2, 3, 5, 7),
			new Jugada3Matematicas1(6, 1, 2, 3, 4),
			new Jugada3Matematicas1(7, 3, 2, 4, 5),
			new Jugada3Matematicas1(8, 2, 5, 6, 8),
			new Jugada3Matematicas1(9, 4, 2, 5, 6),
			new Jugada3Matematicas1(10, 3, 5, 6, 8),
			new Jugada3Matematicas1(11, 1, 0, 2, 3),
			new Jugada3Matematicas1(12, 5, 6, 3, 9),
			new Jugada3Matematicas1(13, 3, 1, 8, 4)
		});
		
		// Every entry except 0 gives the second value plus the third; entry 0 uses the fourth
		// instead, 12 + 8 = 20.
		sumas.Add(new List<Jugada3Matematicas1>(){
			new Jugada3Matematicas1(0, 12, 6, 8, 20),
			new Jugada3Matematicas1(1, 10, 5, 7, 15),
			new Jugada3Matematicas1(2, 10, 6, 9, 16),
			new Jugada3Matematicas1(3, 10, 3, 5, 13),
			new Jugada3Matematicas1(4, 20, 4, 1, 24),
			new Jugada3Matematicas1(5, 20, 8, 2, 28),
			new Jugada3Matematicas1(6, 20, 3, 5, 23),
			new Jugada3Matematicas1(7, 30, 1, 4, 31),
			new Jugada3Matematicas1(8, 30, 9, 8, 39),
			new Jugada3Matematicas1(9, 30, 4, 5, 34),
			new Jugada3Matematicas1(10, 40, 2, 3, 42),
			new Jugada3Matematicas1(11, 40, 7, 6, 47),
			new Jugada3Matematicas1(12, 40, 5, 1, 41),
			new Jugada3Matematicas1(13, 40, 3, 9, 43)
		});

		// Entries 6 to 13 alternate copies of the triples of entries 0 and 1. Entries 1 and 3
		// share the triple 23, 24, 25 but give 47 (23 + 24) and 49 (24 + 25), so an entry cannot
		// be identified by its values alone. This list holds 19 entries, five more than the first
		// two.
		sumas.Add(new List<Jugada3Matematicas1>(){
			new Jugada3Matematicas1(0, 21, 25, 23, 48),
			new Jugada3Matematicas1(1, 23, 24, 25, 47),
			new Jugada3Matematicas1(2, 22, 26, 24, 46),
			new Jugada3Matematicas1(3, 23, 24, 25, 49),
			new Jugada3Matematicas1(4, 21, 27, 29, 48),
			new Jugada3Matematicas1(5, 22, 23, 25, 47),
			new Jugada3Matematicas1(6, 21, 25, 23, 48),
			new Jugada3Matematicas1(7, 23, 24, 25, 47),
			new Jugada3Matematicas1(8, 21, 25, 23, 48),
			new Jugada3Matematicas1(9, 23, 24, 25, 47),
			new Jugada3Matematicas1(10, 21, 25, 23, 48),
			new Jugada3Matematicas1(11, 23, 24, 25, 47),
			new Jugada3Matematicas1(12, 21, 25, 23, 48),
			new Jugada3Matematicas1(13, 23, 24, 25, 47),
			new Jugada3Matematicas1(14, 6, 6, 2, 12),
			new Jugada3Matematicas1(15, 20, 3, 5, 23),
			new Jugada3Matematicas1(16, 6, 4, 9, 10),
			new Jugada3Matematicas1(17, 15, 3, 8, 18),
			new Jugada3Matematicas1(18, 10, 5, 8, 15)

		});
		


		restas = new List<List<Jugada3Matematicas1>>();

		// The fifth argument is the larger of two of the three values minus the smaller, so it is
		// never negative; entry 11 (5, 4, 5) gives 5 - 5 = 0.
		restas.Add(new List<Jugada3Matematicas1>(){
			new Jugada3Matematicas1(0, 1, 5, 3, 2),
			new Jugada3Matematicas1(1, 3, 4, 5, 1),
			new Jugada3Matematicas1(2, 2, 6, 4, 4),
			new Jugada3Matematicas1(3, 3, 4, 8, 5),
			new Jugada3Matematicas1(4, 1, 7, 9, 6),
			new Jugada3Matematicas1(5, 2, 3, 5, 3),
			new Jugada3Matematicas1(6, 1, 5, 7, 4),
			new Jugada3Matematicas1(7, 5, 4, 8, 3),
			new Jugada3Matematicas1(8, 1, 9, 3, 8),
			new Jugada3Matematicas1(9, 9, 3, 8, 6),
			new Jugada3Matematicas1(10, 4, 8, 1, 4),
			new Jugada3Matematicas1(11, 5, 4, 5, 0),
			new Jugada3Matematicas1(12, 2, 7, 6, 5),
			new Jugada3Matematicas1(13, 1, 3, 8, 7)
		});
		
		// Entries 1 to 13 reuse the triples of sumas[1], and each result is the second value minus
		// the third or the fourth; entry 1 gives 10 - 7 = 3.
		restas.Add(new List<Jugada3Matematicas1>(){
			new Jugada3Matematicas1(0, 10, 5, 3, 7),
			new Jugada3Matematicas1(1, 10, 5, 7, 3),
			new Jugada3Matematicas1(2, 10, 6, 9, 1),
			new Jugada3Matematicas1(3, 10, 3, 5, 5),
			new Jugada3Matematicas1(4, 20, 4, 1, 16),
			new Jugada3Matematicas1(5, 20, 8, 2, 12),
			new Jugada3Matematicas1(6, 20, 3, 5, 15),
			new Jugada3Matematicas1(7, 30, 1, 4, 29),
			new Jugada3Matematicas1(8, 30, 9, 8, 22),
			new Jugada3Matematicas1(9, 30, 4, 5, 25),
			new Jugada3Matematicas1(10, 40, 2, 3, 37),
			new Jugada3Matematicas1(11, 40, 7, 6, 33),
			new Jugada3Matematicas1(12, 40, 5, 1, 35),
			new Jugada3Matematicas1(13, 40, 3, 9, 31)
		});

		// This list holds 18 entries; entries 1 and 3 share the triple 23, 24, 25 but give 1 and
		// 2.
		restas.Add(new List<Jugada3Matematicas1>(){
			new Jugada3Matematicas1(0, 21, 25, 23, 4),
			new Jugada3Matematicas1(1, 23, 24, 25, 1),
			new Jugada3Matematicas1(2, 22, 26, 24, 2),
			new Jugada3Matematicas1(3, 23, 24, 25, 2),
			new Jugada3Matematicas1(4, 21, 27, 29, 6),
			new Jugada3Matematicas1(5, 22, 25, 28, 3),
			new Jugada3Matematicas1(6, 21, 25, 26, 4),
			new Jugada3Matematicas1(7, 23, 27, 29, 6),
			new Jugada3Matematicas1(8, 30, 25, 23, 5),
			new Jugada3Matematicas1(9, 43, 21, 15, 22),
			new Jugada3Matematicas1(10, 45, 24, 29, 21),
			new Jugada3Matematicas1(11, 49, 36, 22, 13),
			new Jugada3Matematicas1(12, 26, 13, 29, 13),
			new Jugada3Matematicas1(13, 38, 26, 17, 12),
			new Jugada3Matematicas1(14, 12, 2, 9, 10),
			new Jugada3Matematicas1(15, 16, 3, 7, 13),
			new Jugada3Matematicas1(16, 18, 2, 5, 16),
			new Jugada3Matematicas1(17, 23, 3, 4, 20)			
		});
		
		// The order sets the meaning of the outer index: 0 selects the additions and 1 the
		// subtractions.
		moves.Add(sumas);
		moves.Add(restas);
		
	}

}
