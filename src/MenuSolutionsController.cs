/*
 * Shows per-level help text and an optional image over a dimmed panel while the static
 * _enabledMenuSolutions flag is set, with _levelSolution choosing levels 1 to 5. Each frame,
 * Update checks whether that level has help. If it has none, Update hands back to the end menu by
 * setting MenuEndController._enabledMenu. Otherwise it sets showmenusolutions, which OnGUI reads
 * to draw the panel. The close button makes the same hand-back. Start computes the same aspect
 * scale as the end menu, places the panel and starts a looping pulse on the close button.
 */
using UnityEngine;

public class MenuSolutionsController : MonoBehaviour
{	
	public static bool _enabledMenuSolutions = false;
	public string messagelevel1 = string.Empty;
	public string messagelevel2 = string.Empty;
	public string messagelevel3 = string.Empty;
	public string messagelevel4 = string.Empty;
	public string messagelevel5 = string.Empty;

	public bool noSolutions = false;

	public GUISkin guiSkin;
	public Texture backGroundTexture;

	private float factorCorreccionCentro;
	private float anchoimagen;
	private Vector3 scale;

	/// <summary>
	/// Changes only the close-button caption.
	/// </summary>
	public bool englishLanguage = false;
	private string dictionaryclose = "CERRAR";

	private Texture2D FondoOscuro;
	private LTRect bRect;
	private Rect rButtonOrigin;

	/// <summary>
	/// The panel is fixed at 2048x1536 reference units and positioned by X and Y.
	/// </summary>
	private int Ancho;
	private int Alto;
	private int X;
	private int Y;

	public bool showSolutionsLevel1 = false;
	public bool showSolutionsLevel2 = false;
	public bool showSolutionsLevel3 = false;
	public bool showSolutionsLevel4 = false;
	public bool showSolutionsLevel5 = false;
	
	public Texture2D helpImagelevel1;
	public Texture2D helpImagelevel2;
	public Texture2D helpImagelevel3;
	public Texture2D helpImagelevel4;
	public Texture2D helpImagelevel5;

	/// <summary>
	/// Values outside 1 to 5 give empty text and no image. They also leave exitsolution false, so
	/// the panel is still shown unless noSolutions is set.
	/// </summary>
	public static int _levelSolution = 0;

	/// <summary>
	/// Set when the current level has no help; it is cleared each time Update checks a level.
	/// </summary>
	private bool exitsolution = false;
	/// <summary>
	/// Written by Update and read by OnGUI, so the panel appears only after an Update has run with
	/// the flag set.
	/// </summary>
	private bool showmenusolutions = false;

	private GUIStyle GUIStyleText;

	void Start ()
	{
		float anchoPantalla = Screen.width;
		float altoPantalla = Screen.height;
		
		float ratioActual = altoPantalla/anchoPantalla;
		float ratioOriginal = MenuManager.originalHeight/MenuManager.originalWidth;
		if(ratioActual != ratioOriginal)
		{
			anchoimagen = (MenuManager.originalWidth * altoPantalla) / MenuManager.originalHeight;
			scale.x = anchoimagen/MenuManager.originalWidth;
			scale.y = altoPantalla/MenuManager.originalHeight;
			factorCorreccionCentro = ((anchoimagen - Screen.width) / 2)/scale.x;
			scale.z = 1;
		}
		else
		{
			scale.x = anchoPantalla/MenuManager.originalWidth;
			scale.y = altoPantalla/MenuManager.originalHeight;
			scale.z = 1; 
		}

		FondoOscuro = new Texture2D(128,128);
		for(int y = 0; y < FondoOscuro.height; ++y){
			for(int x = 0; x < FondoOscuro.width; ++x){
				Color color = new Color(0f,0f,0f,0.4f);
				FondoOscuro.SetPixel(x,y,color);
			}
		}
		FondoOscuro.Apply();

		Ancho = 2048;
		Alto = 1536;
		
		// Centres the panel by subtracting half its width (1024) and half its height (768) from
		// the reference midpoint, corrected for aspect.
		X = (int)(MenuManager.originalWidth*0.5f - factorCorreccionCentro - 1024);
		Y = (int)((MenuManager.originalHeight / 2) - 768);

		// Centres a 600x150 button horizontally, 290 units above the panel's bottom edge: x =
		// X+1024-300, y = Y+1536-290.
		rButtonOrigin = new Rect (X+Ancho/2-300, Y+Alto-290, 600, 150);
		
		bRect = new LTRect(rButtonOrigin.x
		                                     , rButtonOrigin.y
		                                     , 600
		                                     , 150);
		// The pulse starts here and repeats for as long as the tween runs, whether or not the
		// panel is showing.
		ButtonAnimations (bRect, null);

		if (englishLanguage) {
			LoadLanguageEnglish ();
		}

		GUIStyleText = new GUIStyle ();
		GUIStyleText.fontSize = 65;
		GUIStyleText.alignment = TextAnchor.MiddleCenter;
		GUIStyleText.normal.textColor = Color.white;
	}

	/// <summary>
	/// Acts only when bRect2 is null. The rectangle ping-pongs to 1.2 times its size while its
	/// origin moves back by 10% of that size, keeping the centre fixed. For 600x150 it reaches
	/// 720x180, with the origin moved by (60, 15). A repeat of -1 loops without end.
	/// </summary>
	private void ButtonAnimations(LTRect bRect1, LTRect bRect2)
	{
		if (bRect2 == null) {
			LeanTween.scale (bRect1, new Vector2 (bRect1.rect.width, bRect1.rect.height) * 1.2f, 1f).setEase (LeanTweenType.easeOutQuad).setLoopPingPong ().setRepeat (-1);
			LeanTween.move (bRect1, new Vector2 (bRect1.rect.x - bRect1.rect.width * 0.1f, bRect1.rect.y - bRect1.rect.height * 0.1f), 1f).setEase (LeanTweenType.easeOutQuad).setLoopPingPong ().setRepeat (-1);
		}
	}

	private void LoadLanguageEnglish()
	{
		dictionaryclose = "CLOSE";
	}

	void Update()
	{
		if (_enabledMenuSolutions) {

			// Cleared on every check, so a level whose flag is on shows its help even if an
			// earlier level had none.
			exitsolution = false;
			switch (_levelSolution) {
			case 1:
				if(!showSolutionsLevel1)
				{
					exitsolution = true;
				}
				break;
			case 2:
				if(!showSolutionsLevel2)
				{
					exitsolution = true;
				}
				break;
			case 3:
				if(!showSolutionsLevel3)
				{
					exitsolution = true;
				}
				break;
			case 4:
				if(!showSolutionsLevel4)
				{
					exitsolution = true;
				}
				break;
			case 5:
				if(!showSolutionsLevel5)
				{
					exitsolution = true;
				}
				break;
			}

			// Hands back to the end menu at once instead of drawing anything.
			if(noSolutions || exitsolution)
			{
				MenuEndController._enabledMenu = true;
				MenuSolutionsController._enabledMenuSolutions = false;
				
				showmenusolutions = false;
			}
			else
			{
				showmenusolutions = true;
			}
		}
	}
	
	void OnGUI ()
	{
		if (showmenusolutions) {
			Matrix4x4 svMat = GUI.matrix; // save current matrix
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			
			GUI.DrawTexture(new Rect(0,-10,MenuManager.originalWidth*2, MenuManager.originalHeight+20), FondoOscuro, ScaleMode.StretchToFill, true, 10f);

			GUI.skin = guiSkin;
			GUI.skin.label.fontSize = 60;
			GUI.skin.label.margin.bottom = 0;
			GUI.skin.button.fontSize = 50;
			GUI.skin.button.alignment = TextAnchor.MiddleCenter;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;

			// Drawn 200 units taller than Alto to extend below the panel area.
			GUI.DrawTexture(new Rect(X,Y,Ancho,(Alto+200)), backGroundTexture, ScaleMode.StretchToFill, true, 10f);

			Texture2D image = GetImage();
			// With an image, the text is placed higher so the image fits below it from Y+390.
			// Without one, the text sits in the middle band.
			if(image != null)
			{
				GUI.Label(new Rect(X+85,Y-350, Ancho-170,Alto-270), GetText(), GUIStyleText );
			}
			else
			{
				GUI.Label(new Rect(X+85,Y+300, Ancho-170,Alto-710), GetText(), GUIStyleText );
			}

			if(image != null)
			{
				GUI.DrawTexture (new Rect (X+100, Y+390, Ancho-200, Alto-710),image,ScaleMode.ScaleToFit,true);
			}



			// Closing switches back to the end menu the same way Update does when a level has no
			// help.
			if(GUI.Button(bRect.rect, dictionaryclose))
			{
				MenuEndController._enabledMenu = true;
				MenuSolutionsController._enabledMenuSolutions = false;

				showmenusolutions = false;
			}

			GUI.matrix = svMat; // restore matrix
		}
	}

	private string GetText()
	{
		string message = string.Empty;
		switch (_levelSolution) {
		case 1:
			message = messagelevel1;
			break;
		case 2:
			message = messagelevel2;
			break;
		case 3:
			message = messagelevel3;
			break;
		case 4:
			message = messagelevel4;
			break;
		case 5:
			message = messagelevel5;
			break;
		}
		return message;
	}

	private Texture2D GetImage()
	{
		Texture2D image = null;
		switch (_levelSolution) {
		case 1:
			image = helpImagelevel1;
			break;
		case 2:
			image = helpImagelevel2;
			break;
		case 3:
			image = helpImagelevel3;
			break;
		case 4:
			image = helpImagelevel4;
			break;
		case 5:
			image = helpImagelevel5;
			break;
		}
		return image;
	}


}
