using UnityEngine;
/// <summary>
/// Countdown bar placed by screen fractions or world position; when time runs out it stops the game
/// unless the level finishes on its own.
/// </summary>
public class ProgressBarTimerGameControllerGeneric : MonoBehaviour 
{	
	public Texture2D progressBarEmpty; // Choose basic progress bar texture.
	public Texture2D progressBarFull;  // Choose foreground progress bar texture.
	
	public GameObject Level; // The game controler gos
	public float progress; // The current value.
	public float startTime; // The initial value.
	
	public Texture2D progressBarBackGround; // Choose image for ProgressBar
	
	public GUIStyle gUIStyleScore; // The giu style of value.
	
	private Vector2 size = new Vector2(Screen.width * .26f, Screen.height * .07f); // the size of the bar
	
	private Vector2 posBarFull = new Vector2(0,0); // the initial location of the progress cage, change it with SetPositionPorcentajes or GetGameObjectPosition
	private Vector2 sizeBarFull = new Vector2(Screen.width * .275f, Screen.height * .14f);
	private Vector2 sizeBarFullBackGround = new Vector2(Screen.width * .315f, Screen.height * .14f);
	
	public bool showProgress = true;
	
	void Start()
	{
		// Total and remaining time are read from Level1Lengua2 here, but OnGUI reads time left
		// from LevelController, so Level needs both components.
		startTime = Level.GetComponent<Level1Lengua2>().timeGame;
		progress = Level.GetComponent<Level1Lengua2>().timeLeft*size.x  / startTime;
		gUIStyleScore.fontSize = (int)(Screen.height * .07f); 
	}
	
	public void SetPositionPorcentajes(float PorcentajeX, float PorcentajeY)
	{
		float x = PorcentajeX * Screen.width;
		float y = PorcentajeY * Screen.height;
		posBarFull = new Vector2(x,y);
	}
	
	public void GetGameObjectPosition ()
	{
		// Screen y from WorldToScreenPoint grows upward while GUI y grows downward, so y is
		// flipped to GUI space.
		Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);
		posBarFull = new Vector2(screenPos.x, Screen.height - screenPos.y);
		
	}
	
	void OnGUI () {
        
    	if(Level!=null && showProgress)
    	{
    		//adjust progress
			if(progress > 0)
				progress = Level.GetComponent<LevelController>().timeLeft * (sizeBarFull.x - 2.0f * Screen.width * .011f)  / startTime;
			else
			{
				// With autoFinish off, startGame is cleared on every GUI event while the bar is
				// empty.
				if(Level.GetComponent<Level1Lengua2>().autoFinish == false)
				{
					Level.GetComponent<Level1Lengua2>().startGame = false;
				}
				
			}

			//draw the background:
			if (progressBarBackGround!=null)
				GUI.DrawTexture(new Rect(posBarFull.x - Screen.width * .019f , posBarFull.y, sizeBarFullBackGround.x, sizeBarFull.y), progressBarBackGround , ScaleMode.StretchToFill);
				
				
			//draw the progress:
			if (progressBarEmpty!=null)
				GUI.DrawTexture(new Rect(posBarFull.x + Screen.width * .011f, posBarFull.y + Screen.height * .04f , progress, size.y), progressBarEmpty , ScaleMode.StretchToFill);
			
			

			//draw the bar:
			if (progressBarFull!=null)
            	GUI.DrawTexture(new Rect(posBarFull.x , posBarFull.y, sizeBarFull.x , sizeBarFull.y), progressBarFull , ScaleMode.StretchToFill);
                
 		}
    }
	
	
	
	public void SelfDestroy()
	{
		Destroy(this.gameObject);
	}
}
