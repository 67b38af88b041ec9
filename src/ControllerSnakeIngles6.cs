using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The snake of "Bit Space" (the Snake prefab): builds the head and the body behind it at the level's
/// GEInstantiateSnakePosition, lets the player steer the head while the level runs (not in the bonus
/// round), and when it dies destroys its parts and has the level start again.
/// </summary>
public class ControllerSnakeIngles6 : MonoBehaviour {

	public LevelControllerIngles6 lvl1Ingles6;

	public GameObject GEHead;
	public GameObject GEBody;
	public Sprite spriteTail;
	public int bodyLength = 5;
	// The first parts of the body stay by the head and touch it when it turns back: only the parts
	// after them, the tail, can be bitten.
	public int neckLength = 2;
	// Gap between the centres of the parts: larger than their radii together, so parts in a row
	// never touch.
	public float distanceBody = 0.5f;
	// Viewport height of the upper block; with the level's controlTouchLimit, touches above it (the
	// question and the pause button) do not steer.
	public float limitTouchY = 0.75f;

	private GameObject GEInstantiateHead;
	private List<GameObject> myListBody = new List<GameObject>();
	private bool colaIntocable = false;

	// Start, not Awake: the level sets lvl1Ingles6 and finds GESnakePosition after Instantiate.
	void Start () {
		Vector3 position = lvl1Ingles6.GESnakePosition.transform.position;
		GEInstantiateHead = (GameObject)Instantiate(GEHead, position, Quaternion.identity);
		GEInstantiateHead.name = "GEHeadSnake";
		GEInstantiateHead.transform.parent = transform;
		for (int i = 0; i < bodyLength; i++) {
			GameObject body = (GameObject)Instantiate(GEBody, position - new Vector3(distanceBody * (i + 1), 0, 0), Quaternion.identity);
			body.transform.parent = transform;
			body.GetComponent<SnakeBodyIngles6>().levelControllerIngles6 = lvl1Ingles6;
			body.GetComponent<SnakeBodyIngles6>().tail = i >= neckLength;
			if (i == bodyLength - 1) body.GetComponent<SpriteRenderer>().sprite = spriteTail;
			myListBody.Add(body);
		}
		HeadFollowLineControllerIngles6 head = GEInstantiateHead.GetComponent<HeadFollowLineControllerIngles6>();
		head.lvl1Ingles6 = lvl1Ingles6;
		head.geGroupBody = myListBody.ToArray();
		head.distanceBody = distanceBody;
		lvl1Ingles6.GEHeadSnake = GEInstantiateHead;
	}

	void Update () {
		if (GEInstantiateHead == null) return;
		HeadFollowLineControllerIngles6 head = GEInstantiateHead.GetComponent<HeadFollowLineControllerIngles6>();
		// Not in the bonus round, nor in the pause menu (its buttons are no way for the snake).
		head.canMove = lvl1Ingles6.startGame && !lvl1Ingles6.bonusactive && !lvl1Ingles6.waitToFinish && Time.timeScale > 0;
		if (head.canMove && Input.GetMouseButton(0)) {
			Vector3 pointer = Input.mousePosition;
			if (lvl1Ingles6.controlTouchLimit && Camera.main.ScreenToViewportPoint(pointer).y > limitTouchY) return;
			pointer.z = GEInstantiateHead.transform.position.z - Camera.main.transform.position.z;
			head.MoveToPoint(Camera.main.ScreenToWorldPoint(pointer));
		}
	}

	public void AnimationEatSnake () {
		if (GEInstantiateHead != null) GEInstantiateHead.GetComponent<Animation>().Play();
	}

	/// <summary>
	/// Blows up the head and the body with the effect, then the level starts again with a new snake.
	/// When the level ends (ExitGame) the snake is destroyed in the same frame, so the restart never
	/// comes.
	/// </summary>
	public void DestroyAll (GameObject effect) {
		for (int i = 0; i < myListBody.Count; i++) {
			if (myListBody[i] != null) {
				Instantiate(effect, myListBody[i].transform.position, Quaternion.Euler(90f, 0f, 0f));
				Destroy(myListBody[i]);
			}
		}
		if (GEInstantiateHead != null) Destroy(GEInstantiateHead);
		// The untouchable tail goes with the snake, and so does its star.
		if (colaIntocable) lvl1Ingles6.bonusStarActive = false;
		StartCoroutine(WaitForResetGame(1f));
	}

	private IEnumerator WaitForResetGame (float sec) {
		yield return new WaitForSeconds(sec);
		lvl1Ingles6.ResetGame();
	}

	public void HacerColaIntocable (float seconds) {
		SetColaIntocable(true);
		StartCoroutine(WaitForColaTocable(seconds));
	}

	private IEnumerator WaitForColaTocable (float sec) {
		yield return new WaitForSeconds(sec);
		SetColaIntocable(false);
		lvl1Ingles6.bonusStarActive = false;
	}

	private void SetColaIntocable (bool intocable) {
		colaIntocable = intocable;
		for (int i = 0; i < myListBody.Count; i++) {
			if (myListBody[i] != null) {
				myListBody[i].GetComponent<SnakeBodyIngles6>().Intocable = intocable;
				// A see-through tail while it cannot be bitten.
				myListBody[i].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, intocable ? 0.5f : 1f);
			}
		}
	}
}
