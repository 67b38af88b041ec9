/*
 * Plays this object's Animation after a random delay of 0 to 5 seconds, at Start and again each
 * time FinishAnimationWave is called.
 */
using UnityEngine;
using System.Collections;

public class OceanWavesController : MonoBehaviour {

	void Start ()
	{
		StartAnimation ();
	}
	
	public void FinishAnimationWave(){
		StartAnimation ();
	}

	private void StartAnimation ()
	{
		float timeStart = Random.Range (0f, 5f);
		StartCoroutine(WaitForStartAnimation(timeStart));
	}
	
	
	IEnumerator WaitForStartAnimation(float sec){
		yield return new WaitForSeconds(sec);
		
		GetComponent<Animation>().Play();
	}
}
