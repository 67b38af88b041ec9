/*
 * Moves this object under the pointer while the button is held, and shows its trail only while
 * pressed. The z of 5 puts it five units in front of the main camera.
 */
using UnityEngine;

public class CorteNinja : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (Input.GetMouseButtonDown (0)) {
			GetComponent<TrailRenderer> ().enabled = true;
		}

		if (Input.GetMouseButton (0)) {

			var x = Input.mousePosition.x;
			var y = Input.mousePosition.y;
			var worldpos = Camera.main.ScreenToWorldPoint (new Vector3 (x, y, 5));

			transform.position = worldpos;
		}

		if (Input.GetMouseButtonUp (0)) {
			GetComponent<TrailRenderer> ().enabled = false;
		}
	}
}
