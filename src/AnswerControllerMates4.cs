using UnityEngine;

public class AnswerControllerMates4 : MonoBehaviour {
	/// <summary>
	/// Set per chip by WordPositionMates4: its index in the move's answers, and whether a bigger
	/// chip prefab was used for it. This script only holds the values.
	/// </summary>
	public int answerindex;
	public bool big;

	void Start () {
	}

}
