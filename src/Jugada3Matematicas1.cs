/*
 * Holds one round of three ball values plus a total, and turns them into text headed by the id.
 */
using UnityEngine;

public class Jugada3Matematicas1 
{
	
	public int[] balls;
	public int id;
	public int total;
	
	public Jugada3Matematicas1(int idJugada,int b1,int b2,int b3,int t)
	{
			id = idJugada;
			balls = new int[3];
			balls [0] = b1;
			balls [1] = b2;
			balls [2] = b3;
			total=t;
	}
	
	public override string ToString ()
	{
		string encode = string.Empty;
		encode += id.ToString()+"-";
		
		// Each ball is followed directly by the total, so id 1, balls 2, 3, 4 and total 9 give
		// "1-293949".
		for(int i=0; i<balls.Length; i++)
		{
			encode +=balls[i].ToString();
				encode +=total;		
		}
		
		return encode;
	}
}
