/*
 * Clicking this object asks the main camera's AudiosInglesController to replay the last question.
 */
using UnityEngine;

public class BotonRepetirIngles1 : MonoBehaviour {

	void OnMouseDown(){
		Camera.main.GetComponent<AudiosInglesController>().RepetirUltimaPregunta();
	}
}
