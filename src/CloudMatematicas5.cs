/*
 * Destroys this cloud when it enters the trigger named GEBorderLeftClouds.
 */
using UnityEngine;

public class CloudMatematicas5 : MonoBehaviour {

	void Start () {
	
	}
	
	void OnTriggerEnter2D (Collider2D collider) {
		if (collider.name.Equals ("GEBorderLeftClouds")) {
			Destroy (gameObject);
		}
	}	
}
