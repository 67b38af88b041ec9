using UnityEngine;

/// <summary>
/// Moves the main camera of a game scene between its screen markers: 2 the bonus round, 3 the level
/// screen, 4 the game. Lives on the scene's "cameraController" object.
/// </summary>
public class CameraControllerGames : MonoBehaviour
{
	public GameObject[] _positionMarkers;
	public GameObject[] gates;
	public float _speed = 1;
	private int _actual = 4;
	private static GameObject gCameraControllerGames;

	public static CameraControllerGames getInstance ()
	{
		if (gCameraControllerGames == null) {
			gCameraControllerGames = GameObject.Find ("cameraController");
		}
		return gCameraControllerGames.GetComponent<CameraControllerGames> ();
	}

	public void moveToMarker (int pos)
	{
		_actual = pos;
		Camera.main.transform.position = _positionMarkers [pos].transform.position;
	}

	public void InstaGoToGameScreen (int pos)
	{
		moveToMarker (pos);
	}

	public int GetPositionMarker ()
	{
		return _actual;
	}

	public void SetPositionMarker (int pos)
	{
		_actual = pos;
	}

	public void SetSpeed (float s)
	{
		_speed = s;
	}

	/// <summary>
	/// The gates of the level screen open up to the player's level.
	/// </summary>
	public void OpenGatesByLevel ()
	{
		for (int i = 0; i < gates.Length; i++) {
			gates [i].SetActive (i < PlayerController.getInstance ()._level);
		}
	}
}
