using UnityEngine;

/// <summary>
/// A bee of Lengua 5: from where it comes in at the right edge it flies across the screen at its
/// height to the left edge and back to targetfinal, again and again, while the level's time runs.
/// Tapped, the lizard eats it; touching the letters, it costs a life and is gone.
/// </summary>
public class BeeControllerLengua5 : MonoBehaviour {

	public LevelControllerLengua5 levelControllerLengua5;
	public Vector3 targetfinal;
	public bool bottom;
	public float speed = 1.5f;
	Vector3 targetstart;
	Vector3 target;
	bool caught;

	void Start () {
		float distance = (transform.position - Camera.main.transform.position).z;
		targetstart = new Vector3(Camera.main.ViewportToWorldPoint(new Vector3(0, 0.5f, distance)).x, transform.position.y, transform.position.z);
		target = targetstart;
	}

	void Update () {
		if(caught || !levelControllerLengua5.startGame || levelControllerLengua5.waitToFinish){
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		if(transform.position == target){
			target = (target == targetstart) ? targetfinal : targetstart;
		}
	}

	void OnMouseDown(){
		if(!caught && !levelControllerLengua5.waitToFinish){
			caught = true;
			levelControllerLengua5.DestroyBee(gameObject);
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		// The letters are the cubes of the chain, bodies and heads.
		if(!caught && (other.GetComponent<LetrisBodyLengua5>() != null || other.GetComponent<HeadFollowLineControllerLengua5>() != null)){
			caught = true;
			levelControllerLengua5.CrashBeeLetris();
			DestroyBee();
		}
	}

	public void DestroyBee(){
		Destroy(gameObject);
	}
}
