/*
 * Pulses a shadow's alpha down to 0.1 and back from 0.2 s on, then destroys it after 1.2 s.
 */
using UnityEngine;
using System.Collections;

public class ShadowIngles4 : MonoBehaviour
{
	void Start ()
	{
		LeanTween.alpha (gameObject, 0.1f, 1f).setDelay(0.2f).setLoopPingPong();
		StartCoroutine(WaitForDestroyShadow(1.2f));
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	private IEnumerator WaitForDestroyShadow(float sec){
		
		yield return new WaitForSeconds(sec);
		
		Destroy (gameObject);
	}
}
