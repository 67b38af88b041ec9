/*
 * Holds a bonus type number, zero by default; Start does nothing.
 */
using UnityEngine;

public class StarControllerLengua6 : MonoBehaviour {
	public int bonusType = 0;

	private void Start () {
	}
}
