using UnityEngine;

/// <summary>
/// The control panel of Ingles game 5 "Bit City" (the GEPanel prefab): the zoom and centre buttons
/// on the right, the robot's buttons along the bottom and the count of moves over them. The zoom
/// buttons act on every frame they are held. Done is live only while a building is ahead.
/// </summary>
public class GUIIngles5 : MonoBehaviour
{
	public enum actionButton { ZoomMore, ZoomLess, CenterCamera, ButtonGoStraightOn, ButtonGoToTheCorner, ButtonGoToEnd, ButtonTurnLeft, ButtonTurnRight, ButtonDone, ButtonResetMoves, ButtonUndoMove };

	public LevelControllerIngles5 levelControllerIngles5;
	public bool enableButtonDone;
	// One style a button, in the order of actionButton.
	public GUIStyle[] styleButtons;
	public GUIStyle styleLabelMoves;
	private Color colorLabelMoves = Color.white;
	private bool flashLabelMoves;

	/// <summary>
	/// The count of moves flashes between white and this colour.
	/// </summary>
	public void StartMoveLabelMoves (Color color)
	{
		colorLabelMoves = color;
		flashLabelMoves = true;
	}

	/// <summary>
	/// The count of moves stops flashing and stays in this colour.
	/// </summary>
	public void CancelMoveLabelMoves (Color color)
	{
		colorLabelMoves = color;
		flashLabelMoves = false;
	}

	void OnGUI ()
	{
		float size = Screen.height * 0.11f;
		bool over = false;
		for (int i = 0; i < styleButtons.Length; i++) {
			actionButton button = (actionButton)i;
			Rect rect;
			if (button <= actionButton.CenterCamera) {
				rect = new Rect (Screen.width - size * 1.1f, Screen.height * 0.3f + i * size * 1.1f, size, size);
			} else {
				rect = new Rect (size * 0.2f + (i - 3) * size * 1.1f, Screen.height - size * 1.1f, size, size);
			}
			over = over || rect.Contains (Event.current.mousePosition);
			GUI.enabled = button != actionButton.ButtonDone || enableButtonDone;
			bool pressed;
			if (button <= actionButton.ZoomLess) {
				pressed = GUI.RepeatButton (rect, string.Empty, styleButtons[i]);
			} else {
				pressed = GUI.Button (rect, string.Empty, styleButtons[i]);
			}
			GUI.enabled = true;
			if (pressed) {
				levelControllerIngles5.OnClickButtonPanel (gameObject, button);
			}
		}
		// Read by the level, which pans the map with a drag only off the buttons.
		levelControllerIngles5.buttonDown = over;
		// A flash is a quarter of a second white, a quarter in the colour.
		if (flashLabelMoves && Mathf.Repeat (Time.time, 0.5f) < 0.25f) {
			GUI.color = Color.white;
		} else {
			GUI.color = colorLabelMoves;
		}
		GUI.Label (new Rect (size * 0.2f, Screen.height - size * 2f, size * 3f, size * 0.8f), "Moves: " + levelControllerIngles5.countMoves, styleLabelMoves);
		GUI.color = Color.white;
	}
}
