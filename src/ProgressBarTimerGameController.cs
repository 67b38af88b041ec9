/*
 * Draws a countdown bar in the immediate-mode GUI that shrinks as the attached level's remaining
 * time runs down. Start takes the level's game time as the full-bar reference, sizes the score
 * font and picks positions and sizes from the chosen preset. Each OnGUI then draws a background,
 * the shrinking bar and a frame on top, in that order, with all coordinates as fractions of the
 * screen size.
 */
using UnityEngine;

public class ProgressBarTimerGameController : MonoBehaviour {
	
	/* COORDENADAS  Y  TAMAÑOS  */
	
	//Valores para ajustar la barra (estos van de 0 a 1)
	public float positionXScreen;
	/// <summary>
	/// Used only by the Custom preset, as fractions of screen width and height.
	/// </summary>
	public float positionYScreen;	
	
	/* ESPECIFICAMOS TEXTURAS A UTILIZAR PARA EL PEDIMIENTO */
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	
	public GameObject Level;
	
	/*PROGRESO*/
	private float progress = 0;
	private float startTime;
	
	/* COORDENADAS  Y  TAMAÑOS  */
	private Vector2 pos = new Vector2(Screen.width*.5f - Screen.width*.1f, Screen.height - Screen.height*.08f);	
	
	private Vector2 posBarFull = new Vector2(Screen.width *.5f - Screen.width*.11f, Screen.height - Screen.height *.12f);
	
	private Vector2 posBarFullBackGround = new Vector2(Screen.width *.5f  - Screen.width*.13f, Screen.height - Screen.height *.12f);
	
	private Vector2 size = new Vector2(Screen.width*.28f, Screen.height*.07f);
	
	private Vector2 sizeBarFull = new Vector2(Screen.width*.30f, Screen.height*.14f);
	
	private Vector2 sizeBarFullBackGround = new Vector2(Screen.width*.34f, Screen.height*.14f);

	/* OPCIONES DE LA BARRA */
	public bool showProgress = true; // Para poder o no ver la barra
	
	/* POSICIONES ENUM */
	public enum PositionScreen { BottomLeft = 1,  BottomCenter = 2, BottomRight = 3, TopLeft = 4, TopCenter = 5, TopRight = 6, Custom = 7};
	
	/* POSICION */
	public PositionScreen myPositionScreen = PositionScreen.BottomLeft; //Para ver posiciones ya definidas
	
	public GUIStyle gUIStyleScore;

	public Texture2D progressBarBackGround;
	
	/* AQUÍ EMPIEZA EL CÓDIGO DE LA BARRA DE PEDIDA */
	void Start(){

		// Read once, so later changes to the level's game time do not rescale the bar.
		startTime = Level.GetComponent<LevelController>().timeGame;	
		// The font is 7 percent of screen height, e.g. 56 on an 800-pixel-tall screen.
		gUIStyleScore.fontSize = (int)(Screen.height*0.07f);

		switch (myPositionScreen)
		{
		case PositionScreen.BottomCenter:
			pos = new Vector2(Screen.width*.5f - Screen.width*.1f, Screen.height - Screen.height*.08f);
			
			posBarFull = new Vector2(Screen.width *.5f - Screen.width*.11f, Screen.height - Screen.height *.12f);
			
			posBarFullBackGround = new Vector2(Screen.width *.5f  - Screen.width*.13f, Screen.height - Screen.height *.12f);
			
			size = new Vector2(Screen.width*.28f, Screen.height*.07f);
			
			sizeBarFull = new Vector2(Screen.width*.30f, Screen.height*.14f);
			
			sizeBarFullBackGround = new Vector2(Screen.width*.34f, Screen.height*.14f);
			break;
		case PositionScreen.BottomRight:
			pos = new Vector2(Screen.width*.8f - Screen.width*.1f, Screen.height - Screen.height*.08f);
			
			posBarFull = new Vector2(Screen.width *.8f - Screen.width*.11f, Screen.height - Screen.height *.12f);
			
			posBarFullBackGround = new Vector2(Screen.width *.8f  - Screen.width*.13f, Screen.height - Screen.height *.12f);
			
			size = new Vector2(Screen.width*.28f, Screen.height*.07f);
			
			sizeBarFull = new Vector2(Screen.width*.30f, Screen.height*.14f);
			
			sizeBarFullBackGround = new Vector2(Screen.width*.34f, Screen.height*.14f);
			break;
		case PositionScreen.BottomLeft:
			pos = new Vector2(Screen.width*.15f - Screen.width*.09f, Screen.height - Screen.height*.08f);
			
			posBarFull = new Vector2(Screen.width *.15f - Screen.width*.11f, Screen.height - Screen.height *.12f);
			
			posBarFullBackGround = new Vector2(Screen.width *.15f  - Screen.width*.13f, Screen.height - Screen.height *.12f);
			
			size = new Vector2(Screen.width*.26f, Screen.height*.07f);
			
			sizeBarFull = new Vector2(Screen.width*.30f, Screen.height*.14f);
			
			sizeBarFullBackGround = new Vector2(Screen.width*.34f, Screen.height*.14f);
			break;
		case PositionScreen.TopCenter:
			pos = new Vector2(Screen.width*.5f - Screen.width*.098f, Screen.height*.16f);
			
			posBarFull = new Vector2(Screen.width *.5f - Screen.width*.11f, Screen.height *.12f);
			
			posBarFullBackGround = new Vector2(Screen.width *.5f  - Screen.width*.13f, Screen.height *.12f);
			
			size = new Vector2(Screen.width*.27f, Screen.height*.07f);
			
			sizeBarFull = new Vector2(Screen.width*.30f, Screen.height*.14f);
			
			sizeBarFullBackGround = new Vector2(Screen.width*.34f, Screen.height*.14f);
			break;
		// For example, 0.5 and 0.1 on a 1000 by 800 screen put the shrinking bar at x 402, y 112
		// and the frame at x 390, y 80.
		case PositionScreen.Custom:
			pos = new Vector2(Screen.width*positionXScreen - Screen.width*.098f, Screen.height*(positionYScreen+.04f));
			
			posBarFull = new Vector2(Screen.width *positionXScreen - Screen.width*.11f, Screen.height *positionYScreen);
			
			posBarFullBackGround = new Vector2(Screen.width *positionXScreen  - Screen.width*.13f, Screen.height *positionYScreen);
			
			size = new Vector2(Screen.width*.27f, Screen.height*.07f);
			
			sizeBarFull = new Vector2(Screen.width*.30f, Screen.height*.14f);
			
			sizeBarFullBackGround = new Vector2(Screen.width*.34f, Screen.height*.14f);
			
			break;
		}
		
	}		
	
	void OnGUI () {
		
		// Nothing is drawn once the level is waiting to finish, so the bar vanishes during the end
		// sequence.
		if(Level != null && showProgress == true && !Level.GetComponent<LevelController>().waitToFinish) {
			
			//Calculamos cuanto se puede llenar de la barra
			progress = Level.GetComponent<LevelController>().timeLeft * size.x / startTime;
			if(progress < 0) {
				progress = 0;
			}
			
			if ( progressBarBackGround != null)
			{
				// Drawn first so the bar and frame paint over it. Its height reuses sizeBarFull.y,
				// which equals the background height in every preset.
				GUI.DrawTexture(new Rect(posBarFullBackGround.x, posBarFullBackGround.y, sizeBarFullBackGround.x, sizeBarFull.y), progressBarBackGround, ScaleMode.StretchToFill);
			}

			if ( progressBarEmpty != null)
			{
				// This is the texture whose width tracks the remaining time.
				GUI.DrawTexture(new Rect(pos.x, pos.y, progress, size.y), progressBarEmpty);
			}
			
			
			if ( progressBarFull != null)
			{
				// Drawn last at a fixed size, so it overlays the shrinking bar as a frame.
				GUI.DrawTexture(new Rect(posBarFull.x, posBarFull.y, sizeBarFull.x, sizeBarFull.y), progressBarFull);
			} 
			
		}
		
	}
	
	public void SelfDestroy() {
		Destroy(this.gameObject);
	}

}
