/*
 * Handles a clicked scene object that sends the menu camera to another screen, optionally starting
 * a level first. Refresh does the work for both a click and Back, telling CameraControllerMain the
 * target marker, the speed and the destination screen.
 */
using System.Collections;
using UnityEngine;

public class ButtomControllerMain : MonoBehaviour
{
	
	public int toScreen;
	public float secToStartGame;
	public int startLevel=-1;
	public float speed=0.05f;
	public Transform thisPosition;
	public bool exitLevel;
	public MenuManager Menu;
	public GameObject GEPlanet;
	public GameObject GEBack;
	public GameObject GEDoor;
	private bool back;

	void Refresh ()
	{
		if (!back) {
			// A click is ignored while the camera is still travelling to a marker.
			if (CameraControllerMain.getInstance ()._otherMarker == null) {
				backButtomController._secToEnable=0;
				backButtomController.goEnabled=false;

				if (startLevel >= 0) {					
					if (PlayerController.getInstance()._level > startLevel) {
						GameController.ActiveLevel (startLevel);
						// A positive delay enables the start menu later through WaitForStart;
						// otherwise the menu is enabled at once.
						if (secToStartGame > 0) {
							StartCoroutine (WaitForStart (secToStartGame));
						} else {
							MenuStartController._enabledMenu = true;
						}
					}
				}
				
				if (thisPosition != null) {
					// Reads as startLevel -1, or a level the player has passed: with startLevel 2,
					// level 3 moves the camera and level 2 does not.
					if (startLevel == -1 || startLevel >= 0 && PlayerController.getInstance()._level > startLevel){
						CameraControllerMain.getInstance ().SetOtherMarker (thisPosition);
					}
				}
				
				if (startLevel == -1 || startLevel >= 0 && PlayerController.getInstance()._level > startLevel) {
					CameraControllerMain.getInstance ().SetSpeed (speed);
					CameraControllerMain.getInstance ().moveToMarker (toScreen);
				}
				
				if (exitLevel) {
					GameController.ActiveLevel (-1);
				}
				if(toScreen==3){
					backButtomController._secToEnable=1.7f;
					backButtomController.goEnabled=true;
				}
			}
		} else {
			// Back ignores any travel in progress and always heads for screen 1 by way of GEBack.
			CameraControllerMain.getInstance ().SetOtherMarker (GEBack.transform);
			CameraControllerMain.getInstance ().SetSpeed (speed);
			CameraControllerMain.getInstance ().moveToMarker (1);
			back=false;
		}
	}
	
	IEnumerator WaitForStart (float sec)
	{
		yield return new WaitForSeconds (sec);
		MenuStartController._enabledMenu = true;
	}

	void OnMouseDown ()
	{
		Refresh ();
	}

	public void Back()
	{
		// necesitamos antes de retroceder activar la animacion de cambio de camara
		Camera.main.GetComponent<CameraController> ().waitChangeCamera = true; // primero preparamos que lo sepan
		back = true;
		Refresh ();
	}
}
