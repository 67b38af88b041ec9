/*
 * Awake fills a static list of three Jugada4Matematicas1 lists of fourteen entries each. After its
 * list position, every entry carries four integers, and the largest equals the sum of the other
 * three. The values grow from single digits in the first list to at most 50 in the last.
 */
using UnityEngine;
using System.Collections.Generic;

//Jugada de nivel 4
public class JugadasLevel4Matematicas1 : MonoBehaviour {

	/// <summary>
	/// Stays null until Awake runs; moves[k][i] was built with i as its first argument.
	/// </summary>
	public static List<List<Jugada4Matematicas1>> moves;

	// Use this for initialization
	void Awake () {

		moves = new List<List<Jugada4Matematicas1>>();
		// Which argument holds the total varies in this list: entry 0 puts 1 + 5 + 3 = 9 fourth,
		// and entry 1 puts 3 + 4 + 1 = 8 fifth. Entries 12 and 13 are identical apart from their
		// index.
		moves.Add(new List<Jugada4Matematicas1>(){
			new Jugada4Matematicas1(0, 1, 5, 9, 3),
			new Jugada4Matematicas1(1, 3, 4, 1, 8),
			new Jugada4Matematicas1(2, 2, 1, 4, 7),
			new Jugada4Matematicas1(3, 3, 4, 2, 9),
			new Jugada4Matematicas1(4, 3, 3, 8, 2),
			new Jugada4Matematicas1(5, 1, 1, 3, 5),
			new Jugada4Matematicas1(6, 4, 1, 7, 2),
			new Jugada4Matematicas1(7, 6, 2, 9, 1),
			new Jugada4Matematicas1(8, 3, 4, 8, 1),
			new Jugada4Matematicas1(9, 2, 5, 9, 2),
			new Jugada4Matematicas1(10, 2, 1, 9, 6),
			new Jugada4Matematicas1(11, 1, 1, 9, 7),
			new Jugada4Matematicas1(12, 4, 2, 8, 2),
			new Jugada4Matematicas1(13, 4, 2, 8, 2)			
		});

		// In this list and the next the fourth argument is always the total, for example 10 + 15 +
		// 5 = 30.
		moves.Add(new List<Jugada4Matematicas1>(){
			new Jugada4Matematicas1(0, 10, 15, 30, 5),
			new Jugada4Matematicas1(1, 12, 11, 28, 5),
			new Jugada4Matematicas1(2, 9, 13, 25, 3),
			new Jugada4Matematicas1(3, 18, 11, 30, 1),
			new Jugada4Matematicas1(4, 11, 12, 28, 5),
			new Jugada4Matematicas1(5, 12, 14, 32, 6),
			new Jugada4Matematicas1(6, 23, 5, 35, 7),
			new Jugada4Matematicas1(7, 12, 9, 29, 8),
			new Jugada4Matematicas1(8, 9, 5, 20, 6),
			new Jugada4Matematicas1(9, 3, 11, 19, 5),
			new Jugada4Matematicas1(10, 8, 9, 24, 7),
			new Jugada4Matematicas1(11, 15, 2, 28, 11),
			new Jugada4Matematicas1(12, 6, 4, 20, 10),
			new Jugada4Matematicas1(13, 7, 13, 30, 10)			
		});

		moves.Add(new List<Jugada4Matematicas1>(){
			new Jugada4Matematicas1(0, 20, 20, 50, 10),
			new Jugada4Matematicas1(1, 14, 16, 49, 19),
			new Jugada4Matematicas1(2, 21, 20, 43, 2),
			new Jugada4Matematicas1(3, 8, 30, 49, 11),
			new Jugada4Matematicas1(4, 20, 11, 37, 6),
			new Jugada4Matematicas1(5, 26, 5, 38, 7),
			new Jugada4Matematicas1(6, 28, 11, 40, 1),
			new Jugada4Matematicas1(7, 42, 2, 49, 5),
			new Jugada4Matematicas1(8, 23, 24, 49, 2),
			new Jugada4Matematicas1(9, 11, 21, 38, 6),
			new Jugada4Matematicas1(10, 12, 29, 42, 1),
			new Jugada4Matematicas1(11, 17, 3, 29, 9),
			new Jugada4Matematicas1(12, 25, 6, 49, 18),
			new Jugada4Matematicas1(13, 24, 25, 50, 1)	
		});
		
	} 

}
