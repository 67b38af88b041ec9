/*
 * Holds an answer's index plus direction and size flags; Start does nothing.
 */
using UnityEngine;

public class AnswerControllerMatematicas6 : MonoBehaviour {
	public int answerindex;
	public bool moveRight;
	public bool big;

	private void Start () {
	}

}
