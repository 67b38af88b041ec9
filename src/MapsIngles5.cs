/*
 * Builds fixed grid layouts as lists of rows of CellIngles5 records and keeps them in one shared
 * instance reached through getInstance. LoadMap1 and LoadMap2 each replace Map with a new grid in
 * which every cell gets an answer number or -1, a Cross flag, and an IndexGameObjectPosition that
 * counts cells across the whole grid in the order they are added. In both layouts the answer
 * numbers rise in reading order, and every cell with Cross set has Answerindex -1. Call
 * getInstance and then one LoadMap method before reading Map; ResetJugadasLevel swaps in a fresh,
 * empty instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapsIngles5 {

	/// <summary>
	/// The shared instance, created on the first getInstance call and replaced by
	/// ResetJugadasLevel.
	/// </summary>
	private static MapsIngles5 instance;
	
	/// <summary>
	/// One entry per row, in the order rows are added; each entry's CoordinatesX holds that row's
	/// cells in the order they were added. It starts empty, so reading it before a LoadMap call
	/// finds no rows.
	/// </summary>
	public List<InfoMapsCoordinatesXIngles5> Map = new List<InfoMapsCoordinatesXIngles5> ();
	
	public MapsIngles5(){
		
	}
	
	/// <summary>
	/// Lazy creation: the first call builds the instance and later calls return that same object
	/// until ResetJugadasLevel replaces it.
	/// </summary>
	public static MapsIngles5 getInstance(){
		if(instance==null){
			instance=new MapsIngles5();
		}
		return instance;
	}
	
	/// <summary>
	/// Only the static field changes, so any caller still holding the old object, including the one
	/// this was called on, keeps the old Map; call getInstance again to reach the new, empty one.
	/// </summary>
	public void ResetJugadasLevel(){
		instance = null;
		instance = new MapsIngles5 ();
	}
	
	/// <summary>
	/// Six rows of seven cells, 42 in all, with IndexGameObjectPosition equal to row times 7 plus
	/// column (both from zero). Answer numbers run from 1 to 21, and six cells are Cross cells. Map
	/// is rebuilt from scratch, so calling this after LoadMap2 replaces that layout rather than
	/// adding to it.
	/// </summary>
	public void LoadMap1 ()
	{
		Map = new List<InfoMapsCoordinatesXIngles5> ();
		//1FILA
		List<CellIngles5> XCoordinate = new List<CellIngles5> ();
		// Row 1 holds positions 0 to 6; every cell but the second has an answer number, from 1 to
		// 6, and none is a Cross cell.
		CellIngles5 cell = new CellIngles5();
		cell.Answerindex = 1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 0;
		XCoordinate.Add (cell);

		// The first cell with -1 in place of an answer number; Cross stays false, so a -1 cell
		// need not be a Cross cell.
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 1;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 2;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 2;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 3;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 3;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 4;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 4;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 5;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 5;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 6;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 6;
		XCoordinate.Add (cell);

		InfoMapsCoordinatesXIngles5 info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);

		//2FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 2 holds positions 7 to 13: answer 7 in the first column, then six -1 cells with
		// Cross set in columns 2, 4 and 6 (positions 8, 10 and 12).
		cell = new CellIngles5();
		cell.Answerindex = 7;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 7;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 8;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 9;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 10;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 11;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 12;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 13;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);

		//3FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 3 holds positions 14 to 20 and alternates numbered and -1 cells: answers 8, 9, 10
		// and 11 sit in the odd columns.
		cell = new CellIngles5();
		cell.Answerindex = 8;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 14;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 15;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 9;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 16;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 17;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 10;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 18;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 19;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 11;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 20;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);

		
		//4FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 4 holds positions 21 to 27; both leading cells are -1 and the second is a Cross
		// cell, followed by answers 12, 13, 14, one -1 cell, then 15.
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 21;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 22;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 12;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 23;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 13;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 24;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 14;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 25;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 26;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 15;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 27;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);

		//5FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 5 holds positions 28 to 34; only the first cell has an answer (16), and the Cross
		// cells are at positions 29 and 33.
		cell = new CellIngles5();
		cell.Answerindex = 16;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 28;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 29;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 30;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 31;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 32;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 33;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 34;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);

		//6FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 6 holds positions 35 to 41 with answers 17 to 21. Worked check of the position rule:
		// row index 5, column index 4 gives 5 times 7 plus 4, which is 39, the cell with answer
		// 20.
		cell = new CellIngles5();
		cell.Answerindex = 17;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 35;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 36;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 18;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 37;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 19;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 38;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 20;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 39;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 40;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 21;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 41;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);
	}
	
	
	/// <summary>
	/// Seven rows of nine cells, 63 in all, with IndexGameObjectPosition equal to row times 9 plus
	/// column. Unlike LoadMap1, the answer numbers start at 0 and run to 25, and twelve cells are
	/// Cross cells.
	/// </summary>
	public void LoadMap2 ()
	{
		Map = new List<InfoMapsCoordinatesXIngles5> ();
		//1FILA
		List<CellIngles5> XCoordinate = new List<CellIngles5> ();
		// Row 1 holds positions 0 to 8 with answers 0 to 6; the -1 cells sit at positions 4 and 6.
		CellIngles5 cell = new CellIngles5();
		cell.Answerindex = 0;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 0;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 1;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 2;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 2;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 3;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 3;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 4;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 4;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 5;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 6;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = 5;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 7;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 6;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 8;
		XCoordinate.Add (cell);
		
		InfoMapsCoordinatesXIngles5 info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);
		
		//2FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 2 holds positions 9 to 17: answer 7 first, answer 8 at position 15, and Cross cells
		// at positions 10, 14 and 16.
		cell = new CellIngles5();
		cell.Answerindex = 7;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 9;
		XCoordinate.Add (cell);

		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 10;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 11;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 12;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 13;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 14;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 8;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 15;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 16;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 17;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);

		//3FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 3 holds positions 18 to 26; it opens with two -1 cells, the second a Cross cell,
		// then answers 9 to 13 with -1 cells at positions 23 and 25.
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 18;
		XCoordinate.Add (cell);

		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 19;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 9;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 20;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 10;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 21;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 11;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 22;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 23;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 12;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 24;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 25;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 13;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 26;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);

		//4FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 4 holds positions 27 to 35 with answers 14 and 15 in its first and third cells;
		// Cross cells sit at positions 30, 32 and 34.
		cell = new CellIngles5();
		cell.Answerindex = 14;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 27;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 28;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 15;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 29;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 30;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 31;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 32;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 33;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 34;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 35;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);

		//5FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 5 holds positions 36 to 44 and alternates numbered and -1 cells, with answers 16 to
		// 20 and no Cross cells.
		cell = new CellIngles5();
		cell.Answerindex = 16;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 36;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 37;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 17;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 38;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 39;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 18;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 40;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 41;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 19;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 42;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 43;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 20;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 44;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);

		//6FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 6 holds positions 45 to 53; Cross cells are at 46 and 48 and answers 21 to 23
		// follow. Worked check: row index 5, column index 4 gives 5 times 9 plus 4, which is 49,
		// the cell with answer 21.
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 45;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 46;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 47;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 48;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 21;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 49;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 50;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 22;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 51;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 52;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 23;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 53;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);

		//7FILA
		XCoordinate = new List<CellIngles5> ();
		// Row 7 holds positions 54 to 62 and repeats row 4's pattern with answers 24 and 25 and
		// Cross cells at 57, 59 and 61; position 62 is the last cell of the grid.
		cell = new CellIngles5();
		cell.Answerindex = 24;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 54;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 55;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = 25;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 56;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 57;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 58;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 59;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 60;
		XCoordinate.Add (cell);
		
		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = true;
		cell.IndexGameObjectPosition = 61;
		XCoordinate.Add (cell);

		cell = new CellIngles5();
		cell.Answerindex = -1;
		cell.Cross = false;
		cell.IndexGameObjectPosition = 62;
		XCoordinate.Add (cell);
		
		info = new InfoMapsCoordinatesXIngles5 ();
		info.CoordinatesX = XCoordinate;
		Map.Add (info);
	}
}
