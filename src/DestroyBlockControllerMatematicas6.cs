/*
 * Removes whatever enters its trigger: an object named exactly AsteroidMatematicas6 goes through
 * the asteroid's Die, and anything else is destroyed directly.
 */
using UnityEngine;

public class DestroyBlockControllerMatematicas6 : MonoBehaviour {

	private void Start () {
	
	}
	

	private void Update () {
	
	}

	private void OnTriggerEnter2D(Collider2D collision) {
		if(collision.gameObject.name.Equals("AsteroidMatematicas6")){
			collision.GetComponent<AsteroidControllerMatematicas6>().Die();
		}else{
			Destroy(collision.gameObject);
		}
	}
}
