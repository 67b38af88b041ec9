/*
 * Holds one round of three ball values and a target basket, which it turns into a dash-separated
 * text.
 */
using UnityEngine;

public class Jugada1Matematicas1 
{
	public int[] balls;
	public int basket;
	public int id;

	public Jugada1Matematicas1(int idJugada,int b1,int b2,int b3,int bas)
	{
		this.id = idJugada;	
		balls = new int[3];
		balls [0] = b1;
		balls [1] = b2;
		balls [2] = b3;

		basket = bas;
	}

	public override string ToString ()
	{
		string encode = string.Empty;
		// For example id 4, balls 1, 2, 3 and basket 6 give "4-1-2-3-6".
		encode += id.ToString()+"-";
		foreach(int b in balls)
		{
			encode += b.ToString()+"-";
		}
		encode += basket.ToString();
		
		return encode;
	}


}
