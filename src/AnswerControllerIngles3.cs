/*
 * Unity component that only holds an answer index, a word and a moveRight flag; it has no
 * behavior.
 */
using UnityEngine;

public class AnswerControllerIngles3 : MonoBehaviour {

	public int answerindex;
	public string word;
	public bool moveRight;


}
