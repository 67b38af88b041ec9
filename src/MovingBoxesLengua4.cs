using UnityEngine;
using System.Collections;

/// <summary>
/// Walks an answer creature of level 1 about the middle band of the screen (the band where
/// WaitforQuestions places it) while movingBox is set, from one random spot to the next, until
/// stopping is set. Ojos holds the eyes the level gave it, so the level can replace them.
/// </summary>
public class MovingBoxesLengua4 : MonoBehaviour {

	public GameObject Ojos;
	public Vector3 levelpos;
	public bool movingBox;
	public bool stopping;
	public Level1Lengua4 lvl1;
	public float speed = 1.5f;

	private Vector3 target;
	private bool hasTarget = false;

	void Update () {
		if (stopping) {
			movingBox = false;
		}
		if (!movingBox || lvl1 == null || lvl1.waitToFinish) {
			return;
		}
		if (!hasTarget || Vector3.Distance (transform.position, target) < 0.05f) {
			target = Camera.main.ViewportToWorldPoint (new Vector3 (Random.Range (0.1f, 0.9f), Random.Range (0.25f, 0.65f), levelpos.z));
			hasTarget = true;
		}
		transform.position = Vector3.MoveTowards (transform.position, target, speed * Time.deltaTime);
	}
}
