using UnityEngine;

/// <summary>
/// The index is compared against the play's correct answer when a group is caught.
/// </summary>
public class AnswerControllerLengua6 : MonoBehaviour
{
		public int answerindex;
		// Use this for initialization
		void Start ()
		{
		}
}
