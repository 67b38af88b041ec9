/*
 * When developer level mode is off, it disables the back button, moves the camera, activates the
 * player's current level by zero-based index and then opens the start menu.
 */
using UnityEngine;
using System.Collections;

public class LoadGame : MonoBehaviour {

	void Awake(){
		if(!SystemConfig.getInstance().ModeDeveloperLevels){
			backButtomController._secToEnable = 0;
			backButtomController.goEnabled = false;
			CameraControllerGames.getInstance().moveToMarker(4);
			GameController.ActiveLevel(PlayerController.getInstance()._levelActualPlay-1);
			StartCoroutine(WaitForStart (0));
		}
	}

	void Update () {
	
	}

	private IEnumerator WaitForStart(float sec){
		yield return new WaitForSeconds (sec);
	
		MenuStartController._enabledMenu = true;


	}
	
}
