/*
 * Holds one round of four ball values with an id and turns it into dash-separated text.
 */
using UnityEngine;

public class Jugada4Matematicas1 
{
	public int[] balls;
	public int id;
	public int total;
	
	public Jugada4Matematicas1(int idJugada,int b1,int b2,int b3, int b4)
	{
		this.id = idJugada;
		
		balls = new int[4];
		balls [0] = b1;
		balls [1] = b2;
		balls [2] = b3;
		balls [3] = b4;		
	}
	
	public override string ToString ()
	{
		string encode = string.Empty;
		encode += id.ToString()+"-";
		
		for(int i=0; i<balls.Length; i++)
		{
			encode +=balls[i].ToString();
			// The break at the last index (3) stops a dash after the fourth ball, e.g. id 3 with
			// 1, 2, 3, 4 gives "3-1-2-3-4".
			if(i==3)
				break;
				else
					encode +="-";
			
		}
		
		return encode;
	}


}
