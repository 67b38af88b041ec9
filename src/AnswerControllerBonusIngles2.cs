using UnityEngine;

public class AnswerControllerBonusIngles2 : MonoBehaviour {

	public int answerindex;
	public GameObject GELevel;
	public bool moveRight;
	public float startTimeMove = 0.0f;
	
	// Use this for initialization
	void Start () {
	
	}


	void OnMouseDown(){// si pulsas en la respuesta, se lo notificamos al nivel
		// Passes itself along with its index so the level can react on the touched answer object.
		GELevel.GetComponent<BonusIngles2>().OnClickButton(this.gameObject, answerindex);
	}

	
}
