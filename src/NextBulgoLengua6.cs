/*
 * Forwards a call to EndBulgo on the linked Level1Lengua6.
 */
using UnityEngine;

public class NextBulgoLengua6 : MonoBehaviour {
	public Level1Lengua6 lvl1;

	public void NextBulgo(){
		lvl1.EndBulgo();
	}
}
