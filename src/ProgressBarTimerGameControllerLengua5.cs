/*
 * Draws a countdown bar on screen with immediate-mode GUI, shrinking with the level's remaining
 * time. Start reads the level's total time and picks a screen layout; OnGUI then draws a
 * background, the shrinking bar and a frame on top each GUI pass.
 */
using UnityEngine;

public class ProgressBarTimerGameControllerLengua5 : MonoBehaviour
{
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public GameObject Level;
	/// <summary>
	/// Layout choice: 0 centres the bar at half the screen width, 1 places it at 80% of the width.
	/// </summary>
	public int situationProgressbar;
	Vector2 pos = new Vector2(Screen.width * 0.5f - Screen.width * 0.1f, Screen.height - Screen.height * 0.08f);
	Vector2 posBarFull = new Vector2(Screen.width * 0.5f - Screen.width * 0.11f, Screen.height - Screen.height * 0.12f);
	Vector2 posBarFullBackGround = new Vector2(Screen.width * 0.5f - Screen.width * 0.13f, Screen.height - Screen.height * 0.12f);
	Vector2 size = new Vector2(Screen.width * 0.28f, Screen.height * 0.07f);
	Vector2 sizeBarFull = new Vector2(Screen.width * 0.3f, Screen.height * 0.14f);
	Vector2 sizeBarFullBackGround = new Vector2(Screen.width * 0.34f, Screen.height * 0.14f);
	float progress;
	float startTime;
    public GUIStyle gUIStyleScore;
    public bool showProgress = true;
     public Texture2D progressBarBackGround;
	// Use this for initialization
	void Start () 
	{ 
		
		// The total game time is read once here and used as the full-bar reference in OnGUI.
		startTime = Level.GetComponent<LevelController>().timeGame;
        gUIStyleScore.fontSize = (int)(Screen.height * 0.07f);

        // Values other than 0 or 1 keep the field initial values, which match case 0.
        switch (situationProgressbar)
        {
            case 0:
                // GUI coordinates count from the top, so a y of height minus 8% sits near the
                // bottom edge; for a 1000-pixel-wide screen x is 500 - 100 = 400.
                pos = new Vector2(Screen.width * 0.5f - Screen.width * 0.1f, Screen.height - Screen.height * 0.08f);
                posBarFull = new Vector2(Screen.width * 0.5f - Screen.width * 0.11f, Screen.height - Screen.height * 0.12f);
                posBarFullBackGround = new Vector2(Screen.width * 0.5f - Screen.width * 0.13f, Screen.height - Screen.height * 0.12f);
                size = new Vector2(Screen.width*0.28f , Screen.height * 0.07f );
                sizeBarFull = new Vector2(Screen.width * 0.3f, Screen.height * 0.14f);
                   sizeBarFullBackGround = new Vector2(Screen.width * 0.34f, Screen.height * 0.14f);
                break;
            case 1:
                pos = new Vector2(Screen.width * 0.8f - Screen.width * 0.1f, Screen.height - Screen.height * 0.08f);
                posBarFull = new Vector2(Screen.width * 0.8f - Screen.width * 0.11f, Screen.height - Screen.height * 0.12f);

                posBarFullBackGround = new Vector2(Screen.width * 0.8f - Screen.width * 0.13f, Screen.height - Screen.height * 0.12f);
                size = new Vector2(Screen.width * 0.28f, Screen.height * 0.07f);
                sizeBarFull = new Vector2(Screen.width * 0.3f, Screen.height * 0.14f);
                sizeBarFullBackGround = new Vector2(Screen.width * 0.34f, Screen.height * 0.14f);
                break;
        }
	}
	
	void OnGUI()
	{ 
		if (Level != null&&showProgress) 
		{ 
			// Bar width scales with the fraction of time left: with size.x 280, 30 of 60 seconds
			// left gives 140 pixels.
			progress = Level.GetComponent<LevelController>().timeLeft*size.x/startTime; 
			
			if (progressBarBackGround != null) 
			{ 
                // The background is drawn first so that the shrinking bar and the frame are
                // painted over it.
                GUI.DrawTexture(new Rect(posBarFullBackGround.x, posBarFullBackGround.y, sizeBarFullBackGround.x, sizeBarFull.y), progressBarBackGround, ScaleMode.StretchToFill);
			} 
			
			if (progressBarEmpty != null) 
			{ 
				GUI.DrawTexture(new Rect(pos.x, pos.y, progress, size.y), progressBarEmpty); 
			} 
			
			if (progressBarFull != null)
			{ 
                // The full texture is drawn last at a fixed size, as a frame over the shrinking
                // bar.
                GUI.DrawTexture(new Rect(posBarFull.x, posBarFull.y, sizeBarFull.x, sizeBarFull.y), progressBarFull);
			} 
        }
    }
    public void SelfDestroy()
    {
        Destroy(this.gameObject);
    }
} 
