/*
 * Passes Die on to AsteroideReal's controller, doing nothing when AsteroideReal is unassigned.
 */
using UnityEngine;

public class RedirigeAsteroideMatematicas6 : MonoBehaviour {
	public GameObject AsteroideReal;

	public void Die(){
		if (AsteroideReal != null) {
			AsteroideReal.GetComponent<AsteroidControllerMatematicas6>().Die();		
		}	
	}
}
