using UnityEngine;

/// <summary>
/// A passenger of game 2 "Bit To be" (or a number bubble on level 3): the answer it carries and its
/// parts (the letter, the head, the sign behind the letter). A tap goes to the level on GELevel;
/// once picked right (touchRight) it takes no more taps, and moveRight takes it into the bus.
/// </summary>
public class AnswerControllerIngles2 : MonoBehaviour {

	public int answerindex;
	public GameObject GELevel;
	public bool moveRight;
	public bool touchRight;
	public float startTimeMove = 0.0f;
	public GameObject Texto;
	public GameObject Cabeza;
	public GameObject Imagen;

	void OnMouseDown(){
		if(touchRight) return;
		if(GELevel.GetComponent<LevelAnswersControllerIngles2Lv1>() != null){
			GELevel.GetComponent<LevelAnswersControllerIngles2Lv1>().OnClickButton(gameObject, answerindex);
		}else if(GELevel.GetComponent<LevelAnswersControllerIngles2Lv2>() != null){
			GELevel.GetComponent<LevelAnswersControllerIngles2Lv2>().OnClickButton(gameObject, answerindex);
		}else if(GELevel.GetComponent<LevelAnswersControllerIngles2Lv3>() != null){
			GELevel.GetComponent<LevelAnswersControllerIngles2Lv3>().OnClickButton(gameObject, answerindex);
		}
	}
}
