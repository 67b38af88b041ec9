using UnityEngine;

/// <summary>
/// Draws the timer bar with the immediate-mode GUI. Sizes are fractions of the screen, read when
/// the component is created.
/// </summary>
public class ProgressBarTimerGameControllerLengua3 : MonoBehaviour {
	
	private Vector2 pos = new Vector2(Screen.width * 0.05f, Screen.height - (Screen.height * 0.08f));
	private Vector2 size = new Vector2(Screen.width * 0.25f, Screen.height * 0.07f);

	private Vector2 posBarFull = new Vector2(Screen.width * 0.04f, Screen.height - (Screen.height * 0.12f));
	private Vector2 sizeBarFull = new Vector2(Screen.width * 0.27f, Screen.height * 0.14f);
	
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Texture2D progressBarBackGround;
	
	public GameObject Level;
	
	private float progress;
	private float startTime; //Instantiate the variable for full time to play

	public GUIStyle gUIStyleScore;
	
	public bool showProgress = true;
	
	//Cuando entra al juego
	void Start () {
		// The full time is read once at start; progress is measured against it, so it must not be
		// zero.
		this.startTime = Level.GetComponent<LevelController>().timeGame; //The time you take into account is the time for the level you are in
		this.gUIStyleScore.fontSize = (int)(Screen.height * 0.07f);
	}

	void OnGUI(){

		
		if (this.Level != null  && showProgress) { //if this level is init successfull
			// The bar width scales with the time left. Example: 30 of 60 s left on an 800 px wide
			// screen gives 30 * 200 / 60 = 100 px.
			progress = this.Level.GetComponent<LevelController>().timeLeft * size.x / startTime; //The progress will be determined by the time left for the level(current one) in relation to the full time for it.

			//bar background
			if (this.progressBarBackGround != null)
				GUI.DrawTexture(new Rect(this.posBarFull.x - 20, this.posBarFull.y, this.sizeBarFull.x + 40, this.sizeBarFull.y), this.progressBarBackGround);


			//empty bar
			if (this.progressBarEmpty != null)
				GUI.DrawTexture(new Rect(pos.x,pos.y,this.progress,this.size.y),this.progressBarEmpty);
			
			//full bar
			if (this.progressBarFull != null)
				GUI.DrawTexture(new Rect(this.posBarFull.x,this.posBarFull.y, this.sizeBarFull.x , this.sizeBarFull.y),this.progressBarFull);

		}
	}

	public void SelfDestroy() {
		Destroy (this.gameObject);
	}
}
