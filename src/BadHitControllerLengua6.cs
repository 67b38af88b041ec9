/*
 * Handles what happens when a target touches the collider named "boxColl": a "Picus" object counts
 * as a failure, a "Star" grants a bonus, and a member of a "tribelula" group is checked against
 * the expected answer. On a hit, the object (or its whole group) is reparented under that
 * collider, and the collider is disabled so it catches nothing else. The trigger handler only sets
 * flags. Update then pins the saved scale and position every frame and, through the destroyer
 * flag, starts a delayed removal once.
 */
using UnityEngine;
using System.Collections;

public class BadHitControllerLengua6 : MonoBehaviour
{
		/// <summary>
		/// Set by a hit; Update clears it as it starts the removal coroutine, so each hit starts
		/// the coroutine only once.
		/// </summary>
		bool destroyer;
		public Level1Lengua6 lvl1;
		Vector3 ls, lp;
		public int jugadaCorrecta;
		bool sameScale;
		bool sameScaleTri;
		bool correct;
		public int bonusType;//0=nada/obstaculo 1=apuntalentamente 2=apuntarrapidamente 3=corazon
		public GameObject PopupEstrella;

		// Update is called once per frame
		void Update ()
		{
				if (destroyer) {
						destroyer = false;
						StartCoroutine (DestroyAnimal (.3f));
				}

				// Reapplies the saved local scale every frame after reparenting; for a star ls is
				// zero, so the star stays shrunk to nothing.
				if (sameScale) {
						gameObject.transform.localScale = ls;
				}

				// Keeps every member of the caught group at the saved head scale and at lp, every
				// frame.
				if (sameScaleTri) {
						if (gameObject.transform.parent.childCount > 0) {
								foreach (Transform child in gameObject.transform.parent) {
										child.gameObject.transform.localScale = ls;
										child.gameObject.transform.localPosition = lp;
								}
						}
				}
		}

		void OnTriggerEnter2D (Collider2D col)
		{
				if (col.transform.name.Equals ("boxColl")) {
						if (name.StartsWith ("Picus")) {
								iTween.Stop (gameObject);
								ls = gameObject.transform.localScale;
								sameScale = true;
								transform.parent = col.transform;
								col.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
								lvl1.bad = true;
								lvl1.Fail (transform.position);
								destroyer = true;
						} else if (name.StartsWith ("Star")) {
								LeanTween.cancel (gameObject);
								ls = new Vector3 (0f, 0f, 0f);
								sameScale = true;
								transform.parent = col.transform;
								col.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
								lvl1.PararLengua ();
								lvl1.AudioManager.PlayFX ("CogerEstrella");

								var GEPopup = (GameObject)Instantiate (PopupEstrella, transform.position, Quaternion.identity);
								// These bonuses set TongueVelocity from TongueInitVelocity: with
								// an initial 1.0, slow aiming sets 2.0 and fast aiming sets 0.5.
								if (bonusType == 1) {
										GEPopup.GetComponent<PopupStarControllerIngles6> ().Inicializar ("¡Apuntar\nlento!", 1.5f);
										lvl1.TongueVelocity = lvl1.TongueInitVelocity * 2;
										lvl1.RestoreStars ();
								} else if (bonusType == 2) {
										GEPopup.GetComponent<PopupStarControllerIngles6> ().Inicializar ("¡Apuntar\nrápido!", 1.5f);
										lvl1.TongueVelocity = lvl1.TongueInitVelocity / 2;
										lvl1.RestoreStars ();
								} else if (bonusType == 3) {
										// At full lives (actualLives equal to 3), a heart gives
										// the slow-aim bonus instead of an extra life.
										if (lvl1.GEInstantiateHeartController.GetComponent<HeartsController> ().actualLives == 3) {
												GEPopup.GetComponent<PopupStarControllerIngles6> ().Inicializar ("¡Apuntar\nlento!", 1.5f);
												lvl1.TongueVelocity = lvl1.TongueInitVelocity * 2;
												lvl1.RestoreStars ();
										} else {
												GEPopup.GetComponent<PopupStarControllerIngles6> ().Inicializar ("Vida +", 1.5f);
												lvl1.GEInstantiateHeartController.GetComponent<HeartsController> ().AddLive ();
										}
								}
						} else if (gameObject.transform.parent.name.StartsWith ("tribelula")) {
								if (gameObject.transform.parent.childCount > 0) {
										foreach (Transform child in gameObject.transform.parent.transform) {
												if (child.name.Equals ("head")) {
														iTween.Stop (child.gameObject);
														ls = child.localScale;
														lp = col.transform.position;
												}
												child.gameObject.GetComponent<CircleCollider2D> ().enabled = false;
												child.gameObject.transform.localPosition = lp;
												// The play counts as correct if any member's
												// answerindex matches jugadaCorrecta.
												if (jugadaCorrecta == child.gameObject.GetComponent<AnswerControllerLengua6> ().answerindex) {
														correct = true;
												}
										}
										gameObject.transform.parent.transform.parent = col.transform;
										col.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
										sameScaleTri = true;
								}
								if (!correct) {
										lvl1.bad = true;
										lvl1.Fail (lp);
								} else {
										lvl1.good = true;
										lvl1.Correct (lp);
								}
								destroyer = true;
						}
				}
		}

		private IEnumerator DestroyAnimal (float sec)
		{
				yield return new WaitForSeconds (sec);
				// A single object removes itself; a group hit removes the parent that holds all
				// its members.
				if (sameScale) {
						Destroy (gameObject);
				} else if (sameScaleTri) {
						Destroy (gameObject.transform.parent.gameObject);
				}
		}
}
