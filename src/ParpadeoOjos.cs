/*
 * Plays the blink animation after a random delay of up to ten seconds, then schedules the next
 * blink, so blinking repeats for the object's lifetime.
 */
using UnityEngine;
using System.Collections;

public class ParpadeoOjos : MonoBehaviour {

	// Use this for initialization
	void Start () {
		ResetParpadeoOjos ();
	}
	
	public void ResetParpadeoOjos(){
		StartCoroutine(ParpadeaEn(Random.value*10));
	}

	
	private IEnumerator ParpadeaEn(float Segundos){
		yield return new WaitForSeconds(Segundos);
		gameObject.GetComponent<Animator>().Play("Parpadeo");
		ResetParpadeoOjos ();
	}

	void Update () {
	
	}

}
