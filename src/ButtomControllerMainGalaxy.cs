using UnityEngine;

public class ButtomControllerMainGalaxy : MonoBehaviour
{
	public GamesManager.Cursos CursoActual=GamesManager.Cursos.Primaria1;
	public MenuControllerMainGalaxy menuControllerMainGalaxy;

	/// <summary>
	/// Enters the course only when the background is not blocked by a menu.
	/// </summary>
	void OnMouseDown ()
	{
		if (!MenuManager.blockBackground) {
			// necesitamos antes de saltar a la superficie, desactivar la animacion de cambio de camara
			Camera.main.GetComponent<CameraController> ().waitChangeCamera = true; // primero preparamos que lo sepan
			menuControllerMainGalaxy.EnterCourse((int)CursoActual, gameObject);
		}
	}
}
