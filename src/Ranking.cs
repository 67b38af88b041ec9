/*
 * Keeps one shared Ranking, created on the first getInstance call, whose Enano list callers read
 * or replace as a whole.
 */
using System.Collections.Generic;

public class Ranking
{
	private static Ranking instance;
	private List<Enano> listRanking = new List<Enano>();

	public Ranking ()
	{
		
	}
	
	public static Ranking getInstance ()
	{
		if (instance == null) {
			instance = new Ranking ();
		}
		return instance;
	}
	
	public List<Enano> getListRanking(){
		return this.listRanking;
	}
	
	public void setListRanking(List<Enano> listRanking_aux){
		// Stores the caller's list reference, so later edits to that list show through
		// getListRanking.
		this.listRanking = listRanking_aux;
	}
	
}
