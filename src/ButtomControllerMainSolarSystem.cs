/*
 * On a click, unless MenuManager blocks background input, pauses the camera bobbing and passes
 * this object's subject as an int to the solar system menu.
 */
using UnityEngine;

public class ButtomControllerMainSolarSystem : MonoBehaviour
{
		public GamesManager.Asignaturas TipoAsignaturaActual=GamesManager.Asignaturas.Ingles;
		public MenuControllerMainSolarSystem menuControllerMainSolarSystem;

		void OnMouseDown ()
		{	
				if (!MenuManager.blockBackground) {
						Camera.main.GetComponent<CameraController> ().waitChangeCamera = true; // primero preparamos que lo sepan
						menuControllerMainSolarSystem.Refresh ((int)TipoAsignaturaActual, gameObject);
				}
		}
}
