using UnityEngine;
using System.Collections;

/// <summary>
/// The head of the snake of "Bit Space": goes toward the point the player last touched, at
/// speedSnake times factorspeedSnake units a second, and pulls the body after it. Eating a satellite
/// hands its word to the level, eating a star gives its bonus; a wall or the tail kills the snake.
/// </summary>
public class HeadFollowLineControllerIngles6 : MonoBehaviour {

	public float speedSnake = 3f;
	public float factorspeedSnake = 1f;
	public float distanceBody = 0.5f;
	// Set by the snake each frame: the head moves and eats only while the level runs.
	public bool canMove = false;
	public LevelControllerIngles6 lvl1Ingles6;
	public GameObject[] geGroupBody = new GameObject[0];

	private Vector3 target;
	private bool movetoPoint = false;

	public void MoveToPoint (Vector3 point) {
		target = new Vector3(point.x, point.y, transform.position.z);
		movetoPoint = true;
	}

	void Update () {
		if (!canMove || !movetoPoint) return;
		Vector3 lastPosition = transform.position;
		transform.position = Vector3.MoveTowards(lastPosition, target, speedSnake * factorspeedSnake * Time.deltaTime);
		Vector3 direction = transform.position - lastPosition;
		if (direction == Vector3.zero) {
			movetoPoint = false;
			return;
		}
		transform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg);
		// Each part keeps within distanceBody of the one before it, as if pulled by a rope.
		Vector3 previous = transform.position;
		for (int i = 0; i < geGroupBody.Length; i++) {
			if (geGroupBody[i] == null) continue;
			Vector3 gap = geGroupBody[i].transform.position - previous;
			if (gap.magnitude > distanceBody) {
				geGroupBody[i].transform.position = previous + gap.normalized * distanceBody;
				geGroupBody[i].transform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(-gap.y, -gap.x) * Mathf.Rad2Deg);
			}
			previous = geGroupBody[i].transform.position;
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		// After a death, a finished sentence or the level's end, nothing more is eaten this frame.
		if (!lvl1Ingles6.startGame || lvl1Ingles6.waitToFinish) return;
		if (other.gameObject.name.Equals("answerIngles6")) {
			lvl1Ingles6.FinishAnswer(other.transform.position, other.GetComponent<SateliteControllerIngles6>().answerindex);
			Destroy(other.gameObject);
		} else if (other.gameObject.name.Equals("starIngles6")) {
			lvl1Ingles6.BonusStar(other.GetComponent<SateliteControllerIngles6>().bonusType);
			Destroy(other.gameObject);
		} else if (other.gameObject.name.Equals("GEBlock") || (other.GetComponent<SnakeBodyIngles6>() != null && other.GetComponent<SnakeBodyIngles6>().tail && !other.GetComponent<SnakeBodyIngles6>().Intocable)) {
			lvl1Ingles6.DieSnake(transform.position, true);
		}
	}
}
