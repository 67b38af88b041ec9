using UnityEngine;

/// <summary>
/// Widens the field of view on screens narrower than the design aspect.
/// </summary>
public class CameraScreenViewportResizer : MonoBehaviour
{
	public float _origScreenWidth = 1920f;
	public float _origScreenHeight = 1080f;

	void Start ()
	{
		float origAspect = _origScreenWidth / _origScreenHeight;
		float screenAspect = (float)Screen.width / (float)Screen.height;
		// en pantallas mas estrechas que el original se abre el campo de vision
		if (screenAspect <= origAspect && screenAspect < 1.5f) {
			foreach (Camera cam in Camera.allCameras) {
				cam.fieldOfView = 47f;
			}
		}
	}
}
