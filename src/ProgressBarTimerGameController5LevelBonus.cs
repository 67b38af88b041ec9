/*
 * Draws a timer bar with immediate-mode GUI for the level 5 bonus exercise, shrinking a fill
 * texture as the level's remaining time runs out. Start reads the total time from the
 * LevelController on Level. It then lays out three rectangles (background, fill, frame) for the
 * chosen screen position, all scaled from the current screen size. OnGUI recomputes the fill width
 * on every GUI pass from the remaining time. ResetProgressTime rereads the total so a restarted
 * timer fills the bar again.
 */
using UnityEngine;

public class ProgressBarTimerGameController5LevelBonus : MonoBehaviour {

	/// <summary>
	/// Start has layout branches only for BottomCenter, BottomRight, TopCenter and Custom;
	/// BottomLeft, TopLeft and TopRight keep the field initializer values, which equal the
	/// BottomCenter layout.
	/// </summary>
	public PositionScreen myPositionScreen = PositionScreen.BottomLeft; // Dropdown to select a screen position
	
	/// <summary>
	/// These are fractions of the screen, not pixels: with positionXScreen 0.5 on a 1000-pixel-wide
	/// screen the fill starts at 500 - 98 = 402, the frame at 390 and the background at 370.
	/// </summary>
	public float positionXScreen; // If position is Custom, choose your X and Y screen
	public float positionYScreen;
	
	public Texture2D progressBarEmpty; // Choose basic progress bar texture.
	public Texture2D progressBarFull;  // Choose foreground progress bar texture.
	
	
	
	/// <summary>
	/// This object must carry a LevelController; Start reads it without a null check, while OnGUI
	/// skips drawing when this is null.
	/// </summary>
	public GameObject Level; // The game controler gos
	float progress; // The current value.
	float startTime; // The initial value.
	
	public GUIStyle gUIStyleScore; // The giu style of value.
	
	public Texture2D progressBarBackGround; // Choose image for ProgressBar
	
	private Vector2 pos = new Vector2(Screen.width * .5f - Screen.width * .1f , Screen.height - Screen.height * .08f); // these are the initial lokation and size, change these or use positionX, positionY
	private Vector2 posBarFull = new Vector2(Screen.width * .5f - Screen.width * .11f , Screen.height - Screen.height * .12f); // these are the initial location and size of the progress cage, change these or use positionX, positionY
	private Vector2 posBarFullBackGround = new Vector2(Screen.width * .5f - Screen.width * .13f , Screen.height - Screen.height * .12f);
	
	private Vector2 size = new Vector2(Screen.width * .28f, Screen.height * .07f); // the size of the bar
	private Vector2 sizeBarFull = new Vector2(Screen.width * .30f, Screen.height * .14f);
	private Vector2 sizeBarFullBackGround = new Vector2(Screen.width * .34f, Screen.height * .14f);
	
	public bool showProgress = true;
	
	void Start()
	{
		startTime = Level.GetComponent<LevelController>().timelevel5BonusExercise;
		// Font size is 7% of screen height, truncated to an int: a 1080-pixel-high screen gives
		// 75.
		gUIStyleScore.fontSize = (int)(Screen.height * .07f); 
		
		
		if(myPositionScreen == PositionScreen.BottomCenter)
		{
			pos = new Vector2(Screen.width * .5f - Screen.width * .1f , Screen.height - Screen.height * .08f);
			posBarFull = new Vector2(Screen.width * .5f - Screen.width * .11f , Screen.height - Screen.height * .12f);
			posBarFullBackGround = new Vector2(Screen.width * .5f - Screen.width * .13f , Screen.height - Screen.height * .12f);
			size = new Vector2(Screen.width * .28f, Screen.height * .07f);
			sizeBarFull = new Vector2(Screen.width * .30f, Screen.height * .14f);
			sizeBarFullBackGround = new Vector2(Screen.width * .34f, Screen.height * .14f);
		}
		
		if(myPositionScreen == PositionScreen.BottomRight)
		{
			pos = new Vector2(Screen.width * 0.8f - Screen.width * .1f , Screen.height - Screen.height * .08f);
			posBarFull = new Vector2(Screen.width * 0.8f - Screen.width * .11f , Screen.height - Screen.height * .12f);
			posBarFullBackGround = new Vector2(Screen.width * 0.8f - Screen.width * .13f , Screen.height - Screen.height * .12f);
			size = new Vector2(Screen.width * .28f, Screen.height * .07f);
			sizeBarFull = new Vector2(Screen.width * .30f, Screen.height * .14f);
			sizeBarFullBackGround = new Vector2(Screen.width * .34f, Screen.height * .14f);
		}
		
		if(myPositionScreen == PositionScreen.TopCenter)
		{
			pos = new Vector2(Screen.width * .5f - Screen.width * .098f , Screen.height *.16f);
			posBarFull = new Vector2(Screen.width * .5f - Screen.width * .11f , Screen.height *.12f);
			posBarFullBackGround = new Vector2(Screen.width * .5f - Screen.width * .13f , Screen.height *.12f);
			size = new Vector2(Screen.width * .27f, Screen.height *.07f);
			sizeBarFull = new Vector2(Screen.width * .30f, Screen.height * .14f);
			sizeBarFullBackGround = new Vector2(Screen.width * .34f, Screen.height * .14f);
		}
		
		if(myPositionScreen == PositionScreen.Custom)
		{
			// The fill sits 0.04 of screen height below the frame's top, so positionYScreen sets
			// the frame's top edge.
			pos = new Vector2(Screen.width * positionXScreen - Screen.width * .098f , Screen.height * (positionYScreen + 0.04f));
			posBarFull = new Vector2(Screen.width * positionXScreen - Screen.width * .11f , Screen.height * positionYScreen);
			posBarFullBackGround = new Vector2(Screen.width * positionXScreen - Screen.width * .13f , Screen.height * positionYScreen);
			size = new Vector2(Screen.width * .27f, Screen.height *.07f);
			sizeBarFull = new Vector2(Screen.width * .30f, Screen.height * .14f);
			sizeBarFullBackGround = new Vector2(Screen.width * .34f, Screen.height * .14f);
		}
	}
	
	/// <summary>
	/// Call this after the level changes its total bonus time, otherwise the fill ratio keeps
	/// dividing by the old total.
	/// </summary>
	public void ResetProgressTime()
	{
		startTime = Level.GetComponent<LevelController>().timelevel5BonusExercise;
	}
	
	/// <summary>
	/// Fill width is the remaining time over the total time, times the full bar width size.x: with
	/// size.x at 280 pixels and half the time left, the fill is 140 pixels wide, drawn from the
	/// left at pos. Textures are drawn background, then fill, then frame, so the frame covers the
	/// fill's edges; each one is skipped if unassigned.
	/// </summary>
	void OnGUI () {
        
    	if(Level != null && showProgress)
    	{
    		//adjust progress
			progress = Level.GetComponent<LevelController>().timeLeftlevel5BonusExercise*size.x  / startTime;
			


			//draw the background:
			if (progressBarBackGround!=null)
			GUI.DrawTexture(new Rect(posBarFullBackGround.x, posBarFullBackGround.y, sizeBarFullBackGround.x, sizeBarFull.y), progressBarBackGround);
				
				
			//draw the progress:
			if (progressBarEmpty!=null)
				GUI.DrawTexture(new Rect(pos.x, pos.y, progress, size.y), progressBarEmpty);


			
			//draw the bar:
			if (progressBarFull!=null)
            	GUI.DrawTexture(new Rect(posBarFull.x , posBarFull.y, sizeBarFull.x , sizeBarFull.y), progressBarFull);
                
 		}
    }
	
	
	/// <summary>
	/// Destroys the whole GameObject, not just this component, so everything else on it goes too.
	/// </summary>
	public void SelfDestroy()
	{
		Destroy(this.gameObject);
	}
	
	/// <summary>
	/// The explicit values run from 1 to 7; nothing here depends on the numbers.
	/// </summary>
	public enum PositionScreen { BottomLeft = 1, BottomCenter = 2, BottomRight = 3, TopLeft = 4, TopCenter = 5, TopRight = 6, Custom = 7}
}
