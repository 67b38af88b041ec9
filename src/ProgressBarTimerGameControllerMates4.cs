/*
 * Draws an IMGUI countdown bar for the LevelController on Level: each OnGUI pass scales the
 * empty-bar width by timeLeft against the timeGame read once in Start, with background and
 * full-bar textures drawn around it. Start must run first so startTime is set.
 */
using UnityEngine;

public class ProgressBarTimerGameControllerMates4 : MonoBehaviour {

	
	private Vector2 pos = new Vector2(Screen.width* .05f, Screen.height-(Screen.height*.08f));
	private Vector2 size = new Vector2(Screen.width*.25f, Screen.height*.07f);
	
	private Vector2 posBarFull = new Vector2(Screen.width * 0.04f, Screen.height- (Screen.height * 0.12f));
	private Vector2 sizeBarFull = new Vector2(Screen.width*.27f, Screen.height * .14f);
	
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Texture2D progressBarBackGround;
	public GameObject Level;
	private float progress;
	
	private float startTime;
	
	public GUIStyle gUIStyleScore;

	public bool showProgress = true;

	void Start()
	{
		startTime = Level.GetComponent<LevelController>().timeGame;
		gUIStyleScore.fontSize= (int)(Screen.height * .07f);
	}
	
	void OnGUI () {
		if (Level != null) {
			if(showProgress)
			{
				// Width is timeLeft as a share of the starting time, times size.x: with timeGame
				// 60, timeLeft 30 and size.x 200, the bar is 100 pixels wide.
				progress = Level.GetComponent<LevelController>().timeLeft * size.x / startTime;
				
				//Background
				if (progressBarBackGround != null) {
					GUI.DrawTexture(new Rect(posBarFull.x- 20, posBarFull.y, sizeBarFull.x + 40, sizeBarFull.y), progressBarBackGround);
				}
				
				//ProgressBarEmpty
				if (progressBarEmpty != null) {
					GUI.DrawTexture(new Rect(pos.x, pos.y, progress, size.y), progressBarEmpty); 
				}
				//ProgressBarFull
				if (progressBarFull != null) {
					GUI.DrawTexture(new Rect(posBarFull.x, posBarFull.y, sizeBarFull.x, sizeBarFull.y), progressBarFull); 
				}
			}
		}
		
	}

	public void SelfDestroy()
	{
		Destroy (gameObject);
	}
	
}
