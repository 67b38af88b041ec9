using UnityEngine;
using System.Collections;

/// <summary>
/// A door of Lengua 5: the kind of word it takes (doorAnswer, numbered as JugadasLevelLengua5's
/// madriguera), the burrow behind it and its poster. A head coming through opens it, and the word's
/// tail closes it behind them.
/// </summary>
public class DoorControllerLengua5 : MonoBehaviour {

	public int doorAnswer;
	public GameObject GEBurrowPosition;
	public GameObject GEPoster;
	public bool ClosedDoor = true;

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name.StartsWith("Headcube") && ClosedDoor){
			ClosedDoor = false;
			animation.Play("OpenDoor");
		}
	}

	public void CloseDoor(float sec){
		StartCoroutine(WaitForCloseDoor(sec));
	}

	IEnumerator WaitForCloseDoor(float sec){
		yield return new WaitForSeconds(sec);
		ForceCloseDoor();
	}

	public void ForceCloseDoor(){
		if(!ClosedDoor){
			ClosedDoor = true;
			animation.Play("CloseDoor");
		}
	}
}
