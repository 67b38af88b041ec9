using UnityEngine;
using System.Collections;

/// <summary>
/// An answer creature of level 1: 1Ans holds answer 0 and 2Ans answer 1. Sprayed (the pointer over
/// it while the hose runs), it judges its answer once a question against jugada, the index of the
/// right one: it shows its Good or Bad hands in place of the Normal ones (its names start with "2" on
/// 2Ans) and tells the level. pulse marks it judged until the level's Reset.
/// </summary>
public class TrueFalseControllerLengua4 : MonoBehaviour {

	public SpriteRenderer BocaSprite;
	public int jugada;
	public Level1Lengua4 lvl1;
	public bool pulse;

	void OnMouseOver () {
		if (lvl1 == null || lvl1.waitToFinish || !lvl1.Pressed || pulse) {
			return;
		}
		pulse = true;
		int respuesta = name.StartsWith ("2") ? 1 : 0;
		string prefijo = respuesta == 1 ? "2" : "";
		GameObject.Find (prefijo + "Normal").renderer.enabled = false;
		if (respuesta == jugada) {
			GameObject.Find (prefijo + "Good").renderer.enabled = true;
			GetComponent<MovingBoxesLengua4> ().stopping = true;
			lvl1.Good (gameObject);
		} else {
			GameObject.Find (prefijo + "Bad").renderer.enabled = true;
			lvl1.Fail (gameObject);
		}
	}
}
