using UnityEngine;

/// <summary>
/// The solar system of subjects in SceneMain: a subject planet shows that course's games of the
/// subject; Back returns to the galaxy (screen marker 0).
/// </summary>
public class MenuControllerMainSolarSystem : MonoBehaviour
{
	public MenuManager menuManager;

	public void Refresh (int subject, GameObject planet)
	{
		GamesManager.getInstance ().SubjectSelect = subject;
		GamesManager.getInstance ().GetGamesSubject ();
		menuManager.showPanelGamesSubject = true;
	}

	public void Back ()
	{
		Camera.main.GetComponent<CameraController> ().waitChangeCamera = true;
		CameraControllerMain.getInstance ().moveToMarker (0);
		menuManager.screenActual = 0;
	}
}
