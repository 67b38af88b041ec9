/*
 * Holds one round of three ball values with an id and turns it into a dash-separated text.
 */
using UnityEngine;

public class Jugada2Matematicas1
{

	public int[] balls;
	public int id;
	
	public Jugada2Matematicas1(int idJugada,int b1,int b2,int b3)
	{
		id = idJugada;
		balls = new int[3];
		balls [0] = b1;
		balls [1] = b2;
		balls [2] = b3;

	}
	
	public override string ToString ()
	{
		string encode = string.Empty;
		encode += id.ToString()+"-";
		
		for(int i=0; i<balls.Length; i++)
			{
				encode +=balls[i].ToString();
				// The break at the last index (2) stops a dash after the final ball, e.g. id 2
				// with 5, 1, 4 gives "2-5-1-4".
				if(i==2)
					break;
				else
					encode +="-";
			}
		
		return encode;
	}
}
