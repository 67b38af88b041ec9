using UnityEngine;

/// <summary>
/// The galaxy of courses in SceneMain: a course planet takes the camera to the solar system of
/// subjects (screen marker 1).
/// </summary>
public class MenuControllerMainGalaxy : MonoBehaviour
{
	public MenuManager menuManager;
	public float speed = 0.05f;

	public void EnterCourse (int course, GameObject planet)
	{
		GamesManager.getInstance ().CourseSelect = course;
		CameraControllerMain.getInstance ().SetOtherMarker (planet.transform);
		CameraControllerMain.getInstance ().SetSpeed (speed);
		CameraControllerMain.getInstance ().moveToMarker (1);
		menuManager.screenActual = 1;
	}
}
