using System.Collections.Generic;

/// <summary>
/// A row of a city map of MapsIngles5: its cells from left to right.
/// </summary>
public class InfoMapsCoordinatesXIngles5
{
	public List<CellIngles5> CoordinatesX = new List<CellIngles5> ();

	public InfoMapsCoordinatesXIngles5 ()
	{
	}
}
