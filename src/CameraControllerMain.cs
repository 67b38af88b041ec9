/*
 * Moves the main camera between menu screens in two phases driven from OnGUI. While _otherMarker
 * is set, the camera glides toward it and fades to black when close; on arrival the marker is
 * cleared and _iMustMove is set. The second phase either loads the selected game's scene, for
 * _next above 2, or places the camera on _positionMarkers[_next] and re-bases its bobbing.
 * moveToMarker skips the first phase when no marker is set.
 */
using UnityEngine;

public class CameraControllerMain : MonoBehaviour
{

	public GameObject[] _positionMarkers;
	public Transform _otherMarker;
	public bool _iMustMove;
	private int _next = 1;
	public float _speed=1;
	private float _startTime;
	public Texture panelBlack;
    public float goDarkSpeed;
	private float _alphaFadeValue = 0.0f;
	public bool controlMove;
	public MenuManager menuManager;
	private static GameObject gCameraControllerMain;
	
	/// <summary>
	/// Looks the object up by name once, then fetches the component from the cached object on every
	/// call.
	/// </summary>
	public static CameraControllerMain getInstance ()
	{
		if (gCameraControllerMain == null) {
			gCameraControllerMain = GameObject.Find ("cameraController");			
		}
		return gCameraControllerMain.GetComponent<CameraControllerMain> ();
	}

	void Start ()
	{
	}
	
	void OnGUI ()
	{
		if (_otherMarker != null) {
			if (!_iMustMove) {
                float distCovered = (Time.time - _startTime) * _speed;
				float distance = Vector3.Distance( Camera.main.transform.position, _otherMarker.position);
				// The fraction grows with time: speed 0.05 after 2 s covers 0.1, so with 10 units
				// left the camera moves 1% of the way this call.
				float fracJourney = distCovered / distance;
				Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, _otherMarker.position, fracJourney);
				// Between 8 and 1 units away, a black texture is drawn with rising alpha to hide
				// the jump.
				if (Vector3.Distance( Camera.main.transform.position, _otherMarker.position) < 8 && Vector3.Distance( Camera.main.transform.position, _otherMarker.position) > 1) {
					_alphaFadeValue += Mathf.Clamp01(Time.deltaTime / goDarkSpeed); 
					GUI.color = new Color(0, 0, 0, _alphaFadeValue);
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), panelBlack);
					
					if (_alphaFadeValue >= 1 && _next>2) {
						menuManager.showMenu = false;						
					}
				}
				
				if (Vector3.Distance( Camera.main.transform.position, _otherMarker.position) <= 1) {
					if (_next > 2) {
						menuManager.showMenu = false;						
					}
					_alphaFadeValue = 0.0f;
					_otherMarker = null;					
					_iMustMove = true;
					_startTime = Time.time;					
				}
			}
		}
		
		if (_iMustMove) {
			if(_otherMarker==null){						
				if (_next > 2) {
					menuManager.showMenu = false;
					Application.LoadLevel (GamesManager.getInstance().myGameSelect.Configscenegame);
				} else {
					Camera.main.transform.position = _positionMarkers [_next].transform.position;
					Camera.main.GetComponent<CameraController>().RefreshPosition();
                }
				controlMove=false;
				_iMustMove=false;
			}
		}
	}

	public void moveToMarker (int pos)
	{
		controlMove=true;
		_next = pos;
		_startTime = Time.time;
		if (_otherMarker == null) {
			_iMustMove = true;
		}

	}

	public void GoDirectToMarker (int pos)
	{		
		_next = pos;
		Camera.main.transform.position = _positionMarkers [_next].transform.position;
	}
	
	public void SetSpeed (float s)
	{
		_speed = s;
	}

	public void SetOtherMarker (Transform t)
	{
		_otherMarker = t;
	}
}
