/*
 * Passes a 2D collision to the level's LevelAnswersControllerMatematicas3Lv1 as a press of this
 * object's answerindex. The collision is ignored while that controller's waitToFinish is set.
 */
using UnityEngine;

public class AnswerControllerMatematicas3 : MonoBehaviour {
	public int answerindex;
	public GameObject GELevel;
	public bool moveRight = false;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter2D(Collision2D collision) {
		if (!GELevel.GetComponent<LevelAnswersControllerMatematicas3Lv1> ().waitToFinish) {
			GELevel.GetComponent<LevelAnswersControllerMatematicas3Lv1> ().OnClickButton (this.gameObject, answerindex);
		}
	}
}
