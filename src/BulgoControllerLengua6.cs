/*
 * Drives the player's tongue in two steps. A press on this object shows the tongue sprite and
 * flags the press on the level. A later NoButton call releases the tongue, swapping the static
 * sprite for the animated one and triggering its "move" animation. Both steps are ignored while
 * the level's waitToFinish is set. Each step takes effect at most once, because touch and touch2
 * are never cleared here.
 */
using UnityEngine;

public class BulgoControllerLengua6 : MonoBehaviour
{
		Vector3 levelpos;
		RaycastHit2D hit;
		public Level1Lengua6 lvl1;
		public GameObject Tongue;
		bool touch;
		bool touch2;
		bool fingers;

		void Start ()
		{
				GameObject foreground = GameObject.Find ("fondo_level");
				//Offset of the level background from the camera
				levelpos = foreground.transform.position - Camera.main.transform.position;
		}

		void OnMouseDown ()
		{
				if (!lvl1.waitToFinish) {
						// NoButton checks touch, so a release has no effect until this press has
						// been registered.
						if (!touch) {
								lvl1.firstTouch = true;
								touch = true;
								lvl1.PresionandoBulgo = true;
								lvl1.NoHaSidoPresionadoBulgo = false;

								if (transform.childCount > 0) {
										foreach (Transform child in transform) {
												if (StringCompare.IsEqual (child.transform.name, "Tongue")) {
														if (child.transform.childCount > 0) {
																foreach (Transform child2 in child.transform) {
																		if (StringCompare.IsEqual (child2.transform.name, "TongueSprite")) {
																				child2.GetComponent<SpriteRenderer> ().enabled = true;
																		}
																}
														}
												}
										}
								}
						}
				}
		}

		public void NoButton ()
		{
				if (!lvl1.waitToFinish) {
						// A release only counts after a press, and only the first time.
						if (touch && !touch2) {
								lvl1.firstTouch = false;
								lvl1.SoltandoLengua = true;
								lvl1.NoHaSidoSoltadaLengua = false;
								touch2 = true;
								lvl1.AudioManager.PlayFX ("Lenguetazo");
								if (transform.childCount > 0) {
										foreach (Transform child in transform) {
												if (child.transform.name.Equals ("Tongue")) {
														lvl1.touch = true;
														// Stops any running LeanTween motion on the tongue
														// before the animation takes over.
														LeanTween.cancel (child.gameObject);
														if (child.transform.childCount > 0) {
																foreach (Transform child2 in child.transform) {
																		if (child2.transform.name.Equals ("TongueSprite")) {
																				child2.GetComponent<SpriteRenderer> ().enabled = false;
																				if (child2.transform.childCount > 0) {
																						foreach (Transform child3 in child2.transform) {
																								if (child3.transform.name.Equals ("TongueAnim")) {
																										child3.GetComponent<SpriteRenderer> ().enabled = true;
																										child3.GetComponent<Animator> ().SetTrigger ("move");
																										// The level keeps this Animator, and the animation's
																										// NextBulgoLengua6 and RemoveColliderBulgoLengua6
																										// components receive the level reference.
																										lvl1.AnimacionLengua = child3.GetComponent<Animator> ();
																										child3.GetComponent<NextBulgoLengua6> ().lvl1 = lvl1;
																										child3.GetComponent<RemoveColliderBulgoLengua6> ().lvl1 = lvl1;
																								}
																						}
																				}
																		}
																}
														}
												}
										}
								}
						}
				}
		}
}
