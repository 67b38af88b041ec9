/*
 * Destroys its game object five seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class DestroyStarLengua6 : MonoBehaviour
{
		void Start ()
		{
				StartCoroutine (DestroyingStars (5.0f));
		}

		private IEnumerator DestroyingStars (float sec)
		{
				yield return new WaitForSeconds (sec);
				Destroy (gameObject);
		}
}
