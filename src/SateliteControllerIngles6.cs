/*
 * Animates an answer satellite and reacts to collisions. An answerindex of -99 marks a
 * free-floating object: it scales to 0.15, gets a random impulse of up to 3 units on each axis,
 * and spins from a torque added every physics step. Any other value starts a repeating elastic
 * pulse and makes the body kinematic after 0.6 seconds.
 */
using UnityEngine;
using System.Collections;

public class SateliteControllerIngles6 : MonoBehaviour
{
		public int answerindex;
		public int bonusType;//0=nada/obstaculo 1=apuntalentamente 2=apuntarrapidamente 3=corazon
		public GameObject Chispazo;
		public GameObject GESonda;
		public LevelControllerIngles6 lvl;

		void Start ()
		{
				if (answerindex == -99) {
						LeanTween.scale (gameObject, new Vector3 (.15f, .15f, .15f), .5f);
						rigidbody2D.AddForce (new Vector2 (Random.Range (-3.0f, 3.0f), Random.Range (-3.0f, 3.0f)), ForceMode2D.Impulse);
				} else {
						StartScale ();
						StartCoroutine (WaitForStopKinematic (.6f));
				}
		}

		IEnumerator  WaitForStopKinematic (float sec)
		{
				yield return new WaitForSeconds (sec);
				GetComponent<Rigidbody2D> ().isKinematic = true;
		}

		void FixedUpdate ()
		{
				if (answerindex == -99) {
						rigidbody2D.AddTorque (.5f);
				}
		}

		void StartScale ()
		{
				LeanTween.scale (gameObject, new Vector3 (.15f, .15f, .15f), .5f).setEase (LeanTweenType.easeInElastic);
				var scaleAnim = LeanTween.scale (gameObject, new Vector3 (.2f, .2f, 1f), .5f).setDelay (.5f).setEase (LeanTweenType.easeOutElastic);
				scaleAnim.setOnComplete (onCompleteScale);
		}

		/// <summary>
		/// Random.Range with integer arguments excludes the maximum, so the pause before the next
		/// pulse is 2 to 6 seconds.
		/// </summary>
		void onCompleteScale ()
		{
				StartCoroutine (WaitForStartScale (Random.Range (2, 7)));
		}

		IEnumerator  WaitForStartScale (float sec)
		{
				yield return new WaitForSeconds (sec);
				StartScale ();
		}

		void OnCollisionEnter2D (Collision2D Taponaso)
		{
				// Contact with an object whose name contains "Head" makes no spark and no sound.
				if (!Taponaso.gameObject.name.Contains ("Head")) {
						if (Chispazo != null) {
								Instantiate (Chispazo, Taponaso.contacts [0].point, Quaternion.identity);
								lvl.AudioManager.PlayFX ("GolpeEstrella");
						}
				}
		}

		// Update is called once per frame
		void Update ()
		{
		}
}
