/*
 * When the asteroid currently held by thr enters this trigger, its name suffix is checked against
 * the correct indices of answer set i. A match marks that entry used and destroys the word; no
 * match records a failure on both l1l3 and thr and knocks the asteroid away.
 */
using UnityEngine;

public class ForceFieldTrigger : MonoBehaviour {
	public ThrowLengua3 thr;
	public Level1Lengua3 l1l3;
	public int i;
	private void OnTriggerEnter2D( Collider2D col) {
		if (col.transform.name.StartsWith ("Asteroid") && col.transform.name.Substring(0,8)=="Asteroid" && thr!=null && thr.pickobj==col.transform) {
			bool allow=true;
			for (int j=0;j<l1l3.actualJugadaRespuestas[i].indicerespuestacorrecta.Count;j++){
				// The text after the eight-letter "Asteroid" prefix is parsed as the index, so
				// "Asteroid3" compares 3 with each correct index.
				if (l1l3.actualJugadaRespuestas[i].indicerespuestacorrecta[j]==System.Convert.ToInt32(col.transform.name.Substring(8))){
					int indExacto=l1l3.actualJugadaRespuestas[i].indicerespuestacorrecta[j];
					l1l3.actualJugadaRespuestas[indExacto].used=true;
					l1l3.DestroyWord(col.transform.name,System.Convert.ToInt32(col.transform.name.Substring(8)));
					allow=false;
				}
			}
			if (allow){
				l1l3.Fail ();
				thr.fail = true;
				// Integer Range excludes 8, giving 1–7: even values push up-right, odd values
				// up-left.
				int random = Random.Range (1, 8);
				if (random % 2 == 0) {
					col.transform.rigidbody2D.AddForce (new Vector3 (1, 1, 0) * 2000);
				} else {
					col.transform.rigidbody2D.AddForce (new Vector3 (-1, 1, 0) * 2000);
				}
			}
		}
	}
}
