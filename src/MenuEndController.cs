/*
 * Draws the end-of-level results screen through immediate-mode GUI whenever the static
 * _enabledMenu flag is set; RenderMenu issues GUI calls, so another component must call it during
 * a Unity GUI pass. Start builds the scale used to fit the reference layout to the screen, a
 * translucent dark overlay and three zero-size star rectangles. On the first render after the menu
 * is enabled, it plays a sound and starts LeanTween animations for the earned stars. Each render
 * then draws the stars, the score message and a button set chosen by platform and level progress.
 * The buttons reset the star state, clear _enabledMenu and pass control to GameController,
 * MenuStartController or a scene load.
 */
using UnityEngine;

public class MenuEndController : MonoBehaviour
{	
	public static bool _enabledMenu = false;
	public static bool _levelUp;

	/// <summary>
	/// Indexed by star, so entry i is the message for i stars (0 to 3). The texts are read from the
	/// LanguageController singleton when the instance is created.
	/// </summary>
	private string[] congratulationMessage = {LanguageController.getInstance().AlertMejorar
											,LanguageController.getInstance().AlertRegular
											,LanguageController.getInstance().AlertBien
											,LanguageController.getInstance().AlertFantastico
		};

	public GUISkin guiSkin;
	public Texture backGroundTexture;
	public Texture backGroundTextureMenuEstrella;
	public Texture backGroundTextureMenuFondoEstrella;

	/// <summary>
	/// _level, star, score and _levelUp are read in this class but never written, so they must be
	/// set before _enabledMenu is turned on.
	/// </summary>
	public static int _level;
	public static int star = 0;
	public static int score = 0;
	/// <summary>
	/// One-shot guard so the sound and tweens start only once per showing. ResetVariables sets it
	/// again.
	/// </summary>
	private bool starsShowMotion = true;

	public Sprite[] starsTexture;



	/// <summary>
	/// Height of the button layout area, which is 900/1080 of the reference height. For example, a
	/// reference height of 1080 gives 900.
	/// </summary>
	private float altura;
	/// <summary>
	/// Horizontal shift in reference units that centres the layout when the screen aspect differs
	/// from the reference. It stays 0 when the aspects match.
	/// </summary>
	private float factorCorreccionCentro;
	private float anchoimagen;
	private Vector3 scale;
	private Texture2D FondoOscuro;
	private bool isDemo;

	/// <summary>
	/// Each star starts at zero size at its centre point. The tweens in Stars grow it from there.
	/// </summary>
	private LTRect bRectStar1;
	private LTRect bRectStar2;
	private LTRect bRectStar3;
	public AudioClip victoryNormalSound;
	public AudioClip victoryBestSound;
	public AudioClip defeatSound;

	private GUIStyle guistyle;

	void Start ()
	{
		guistyle = new GUIStyle ();
		// Every star button is drawn with this style, so all three stars show the first sprite's
		// texture.
		guistyle.normal.background = starsTexture [0].texture;

		float anchoPantalla = Screen.width;
		float altoPantalla = Screen.height;

		float ratioActual = altoPantalla / anchoPantalla;
		float ratioOriginal = MenuManager.originalHeight / MenuManager.originalWidth;
		// When the aspect differs, both axes are scaled by screen height and the width is centred
		// through factorCorreccionCentro. For a 2048x1536 reference on a 1920x1080 screen:
		// anchoimagen = 1440, scale = 0.703 on both axes, and factor = ((1440-1920)/2)/0.703 ≈
		// -341. Subtracting the factor moves content about 341 units (240 pixels) right, which
		// centres it.
		if (ratioActual != ratioOriginal) {
			anchoimagen = (MenuManager.originalWidth * altoPantalla) / MenuManager.originalHeight;
			scale.x = anchoimagen / MenuManager.originalWidth;
			scale.y = altoPantalla / MenuManager.originalHeight;
			factorCorreccionCentro = ((anchoimagen - Screen.width) / 2) / scale.x;
			scale.z = 1;
		} else {
			scale.x = anchoPantalla / MenuManager.originalWidth;
			scale.y = altoPantalla / MenuManager.originalHeight;
			scale.z = 1;
		}

		altura = MenuManager.originalHeight * 900 / 1080;

		// 128x128 texture of black at 40% alpha. RenderMenu stretches it over the whole view to
		// dim the game behind the menu.
		FondoOscuro = new Texture2D (128, 128);
		for (int y = 0; y < FondoOscuro.height; ++y) {
			for (int x = 0; x < FondoOscuro.width; ++x) {
				Color color = new Color (0f, 0f, 0f, 0.4f);
				FondoOscuro.SetPixel (x, y, color);
			}
		}
		FondoOscuro.Apply ();

		// Star centres are set relative to the corrected middle: the left one 375 units left, the
		// middle one 50 left and 120 higher, and the right one 365 right.
		bRectStar1 = new LTRect (MenuManager.originalWidth*0.5f - factorCorreccionCentro - 375, MenuManager.originalHeight*0.35f+10, 0.0f, 0.0f, 1, 0f);
		bRectStar2 = new LTRect (MenuManager.originalWidth*0.5f - factorCorreccionCentro -50, MenuManager.originalHeight*0.35f-110, 0.0f, 0.0f, 1, 0f);
		bRectStar3 = new LTRect (MenuManager.originalWidth*0.5f - factorCorreccionCentro +365, MenuManager.originalHeight*0.35f+10, 0.0f, 0.0f, 1, 0f);

		isDemo = GameObject.Find ("Game").GetComponent<GameController> ().isDemo;
		// Adds the AudioSource that the audio shortcut used by Stars and RenderMenu plays through.
		gameObject.AddComponent<AudioSource>();
	}

	/// <summary>
	/// Called with (left, right, middle), so the middle star appears last and largest. One or two
	/// stars play the normal victory sound, and three play the best one. Each tween grows its
	/// rectangle and moves its origin up-left by half of 350x340, so a star at (x, y) ends at
	/// (x-175, y-170) with size 350x340. The starts are staggered at 0.5, 1 and 1.5 seconds, and
	/// the third star reaches 450x437.
	/// </summary>
	private void Stars(LTRect bRect, LTRect bRect1, LTRect bRect2)
	{
		if (star > 0 && star < 3) {
			audio.PlayOneShot (victoryNormalSound);
		}
		if (star > 2) {
			audio.PlayOneShot (victoryBestSound);
		}

		if (star > 0) {
			LeanTween.scale (bRect, new Vector2 (350, 340), 1f).setDelay (0.5f).setEase (LeanTweenType.easeOutElastic);
			LeanTween.move (bRect, new Vector2 (bRect.rect.x - 350 * 0.5f, bRect.rect.y - 340 * 0.5f), 1f).setDelay (0.5f).setEase (LeanTweenType.easeOutElastic);
		}

		if (star > 1) {
			LeanTween.scale (bRect1, new Vector2 (350, 340), 1f).setDelay (1f).setEase (LeanTweenType.easeOutElastic);
			LeanTween.move (bRect1, new Vector2 (bRect1.rect.x - 350 * 0.5f, bRect1.rect.y - 340 * 0.5f), 1f).setDelay (1f).setEase (LeanTweenType.easeOutElastic);
		}

		if (star > 2) {
			LeanTween.scale (bRect2, new Vector2 (450, 437), 1f).setDelay (1.5f).setEase (LeanTweenType.easeOutElastic);		
			LeanTween.move (bRect2, new Vector2 (bRect2.rect.x - 350 * 0.5f, bRect2.rect.y - 340 * 0.5f), 1f).setDelay (1.5f).setEase (LeanTweenType.easeOutElastic);
		}
	}

	public void RenderMenu ()
	{
		if (_enabledMenu) {
			// Saves the matrix and restores it at the end, so GUI drawn afterwards is not scaled.
			Matrix4x4 svMat = GUI.matrix; // save current matrix
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			 
			// Twice the reference width, with 10 units of overflow above and below, so the dim
			// overlay still covers wider screens.
			GUI.DrawTexture(new Rect(0,-10,MenuManager.originalWidth*2, MenuManager.originalHeight+20), FondoOscuro, ScaleMode.StretchToFill, true, 10f);
			
			GUI.DrawTexture(new Rect(MenuManager.originalWidth*0.5f-factorCorreccionCentro-650, MenuManager.originalHeight*0.5f -650, 1400, 1300), backGroundTextureMenuFondoEstrella);
			GUI.DrawTexture(new Rect(MenuManager.originalWidth*0.5f-factorCorreccionCentro-750, MenuManager.originalHeight*0.5f -750, 1500, 1500), backGroundTextureMenuEstrella);
			
			// Runs once per showing: zero stars plays the defeat sound, and one or more start the
			// animations.
			if (starsShowMotion) {

				starsShowMotion = false;

				if (star == 0)
				{
					audio.PlayOneShot(defeatSound);
				}

				if (star > 0) {
					Stars(bRectStar1, bRectStar3, bRectStar2);
				}
			}

			// Empty-label buttons serve as star images. The thresholds match those in Stars, so a
			// star is drawn only when its tween has started.
			if (star > 0) {
				GUI.Button (bRectStar1.rect, string.Empty, guistyle);
			}
			if (star > 1) {
				GUI.Button (bRectStar3.rect, string.Empty, guistyle);
			}
			if (star > 2) {
				GUI.Button (bRectStar2.rect, string.Empty, guistyle);
			}

			// GUI.skin now refers to the guiSkin asset, so these label and button changes persist
			// on that skin for anything else that uses it.
			GUI.skin = guiSkin;
			GUI.skin.label.margin.bottom = 0;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;

			GUILayout.BeginArea(new Rect(MenuManager.originalWidth*0.5f - factorCorreccionCentro-750, 200, 1500, 1500)); 

			string mensajeFelicitacion = congratulationMessage [star];

			mensajeFelicitacion += "\n¡Has conseguido " + score + " puntos! ";
			// The level-up text is added only while _level is below 4.
			if (_levelUp && _level<4) {
				mensajeFelicitacion += LanguageController.getInstance().AlertLevelUpMessage;				
				GUI.skin.label.fontSize = 40;
			}
			GUI.skin.label.fontSize = 80;
			GUI.Label(new Rect(0, 500,1500,300),mensajeFelicitacion);

			// Builds for GamesDrop get their own two-button layout and force isDemo on. All other
			// platforms use RenderGameCenter.
			if (SystemConfig.getInstance ().TipoCompilarPlataforma != SystemConfig.CompilarPlataforma.GamesDrop) {
				RenderGameCenter ();
			}
			if (SystemConfig.getInstance ().TipoCompilarPlataforma == SystemConfig.CompilarPlataforma.GamesDrop) {
				isDemo = true;
				RengerGamesDrop ();
			}

			GUI.matrix = svMat; // restore matrix
		}
	}

	/// <summary>
	/// Progress counts when _levelUp is set or the player's stored level is above this one. With
	/// progress: a demo shows only Repeat, levels below 4 add Next and Back, and later levels show
	/// Repeat and Back. Without progress, only Repeat and Back are shown. Next passes _level to
	/// GameController.ActiveLevel, while Repeat passes _level - 1 through StartLevel, so Next
	/// activates the index one above the replay.
	/// </summary>
	private void RenderGameCenter ()
	{
		if (!_levelUp) {
			GUILayout.BeginArea(new Rect(150, 600, 1500, altura));
		} else {
			GUILayout.BeginArea(new Rect(150, 600, 1500, altura));
		}

		if (_levelUp || PlayerController.getInstance()._level>_level ) {
			if(isDemo)
			{
				GUILayout.BeginArea (new Rect (0, 250, 1500, altura*0.5f)); 
				
				GUILayout.BeginHorizontal ();
				GUI.skin.button.fontSize = 45;
				GUI.skin.button.margin.left = 0;
				if (GUILayout.Button (LanguageController.getInstance().ButtonRepeat, GUILayout.Width(400), GUILayout.Height (140) )) {
					ResetVariables();
					StartLevel(_level);
				}
			}
			else if(_level<4)
				{
					GUILayout.BeginArea (new Rect (0, 250, 1500, altura*0.5f)); 
					
					GUILayout.BeginHorizontal ();
					GUI.skin.button.fontSize = 45;
					GUI.skin.button.margin.left = 0;
					if (GUILayout.Button (LanguageController.getInstance().ButtonNext, GUILayout.Width(400), GUILayout.Height (140) )) {
						ResetVariables();
						_enabledMenu = false;
						GameController.ActiveLevel(_level);
						MenuStartController._enabledMenu = true;
					}
					
					if (GUILayout.Button (LanguageController.getInstance().ButtonRepeat, GUILayout.Width (400), GUILayout.Height (140) )) {
						ResetVariables();
						StartLevel(_level);
						MenuStartController._enabledMenu = true;
					}
					
					if (GUILayout.Button (LanguageController.getInstance().ButtonBack, GUILayout.Width (400), GUILayout.Height (140) )) {
						ResetVariables();
						Back();
					}
			} else {
					GUILayout.BeginArea (new Rect (0, 250, 1500, altura*0.5f)); 
					
					GUILayout.BeginHorizontal ();
					GUI.skin.button.fontSize = 45;
					if (GUILayout.Button (LanguageController.getInstance().ButtonRepeat, GUILayout.Width(400), GUILayout.Height (140) )) {
						ResetVariables();
						StartLevel(_level);
						MenuStartController._enabledMenu = true;
					}
					if (GUILayout.Button (LanguageController.getInstance().ButtonBack, GUILayout.Width (400), GUILayout.Height (140) )) {
						ResetVariables();
						Back();
					}
			}

		} else {

			GUILayout.BeginArea (new Rect (0, 250, 1500, altura*0.5f)); 

			GUILayout.BeginHorizontal ();
			GUI.skin.button.fontSize = 45;
			if (GUILayout.Button (LanguageController.getInstance().ButtonRepeat, GUILayout.Width (400), GUILayout.Height (140) )) {
				ResetVariables();
				StartLevel(_level);
				MenuStartController._enabledMenu = true;
			}

			if (GUILayout.Button (LanguageController.getInstance().ButtonBack, GUILayout.Width (400), GUILayout.Height (140) )) {
				ResetVariables();
				Back();
			}
		}
		
		
		// Closes the horizontal group and the layout areas opened above and in RenderMenu.
		GUILayout.EndHorizontal();
		GUILayout.EndArea(); 
		
		GUILayout.EndArea(); 
		GUILayout.EndArea(); 
	}

	/// <summary>
	/// Repeat restarts the level. Back2 clears both menu flags and loads the scene named below
	/// instead of calling Back.
	/// </summary>
	private void RengerGamesDrop ()
	{
		if (!_levelUp) {
			GUILayout.BeginArea(new Rect(150, 600, 1500, altura));
		} else {
			GUILayout.BeginArea(new Rect(150, 600, 1500, altura));
		}

		GUILayout.BeginArea (new Rect (0, 250, 1500, altura*0.5f)); 

		GUILayout.BeginHorizontal ();
		GUI.skin.button.fontSize = 45;
		if (GUILayout.Button (LanguageController.getInstance().ButtonRepeat, GUILayout.Width (400), GUILayout.Height (140) )) {
			MenuStartController._enabledMenu = true;
			_enabledMenu = false;
			ResetVariables();
			StartLevel(_level);
		}

		if (GUILayout.Button (LanguageController.getInstance().ButtonBack2, GUILayout.Width (400), GUILayout.Height (140) )) {
			ResetVariables();
			MenuStartController._enabledMenu = true;
			_enabledMenu = false;
			Application.LoadLevel ("SceneMenuGamesDropEnd");
		}

		GUILayout.EndHorizontal();
		GUILayout.EndArea(); 
		
		GUILayout.EndArea(); 
		GUILayout.EndArea(); 
	}

	/// <summary>
	/// The tweens have resized and moved the old rectangles, so fresh zero-size ones are built. The
	/// positions must stay in step with those in Start, or replayed stars will appear in a
	/// different place.
	/// </summary>
	private void ResetVariables()
	{
		starsShowMotion = true;
		bRectStar1 = new LTRect (MenuManager.originalWidth*0.5f - factorCorreccionCentro - 375, MenuManager.originalHeight*0.35f+10, 0.0f, 0.0f, 1, 0f);
		bRectStar2 = new LTRect (MenuManager.originalWidth*0.5f - factorCorreccionCentro -50, MenuManager.originalHeight*0.35f-110, 0.0f, 0.0f, 1, 0f);
		bRectStar3 = new LTRect (MenuManager.originalWidth*0.5f - factorCorreccionCentro +365, MenuManager.originalHeight*0.35f+10, 0.0f, 0.0f, 1, 0f);
	}

	/// <summary>
	/// The level passed to GameController.ActiveLevel is one lower than _level.
	/// </summary>
	private void StartLevel (int level)
	{
		GameController.ActiveLevel (level - 1);
		MenuEndController._enabledMenu = false;
	}
	
	/// <summary>
	/// Exits the game, sets the camera speed, and re-enables the back button at once. It then loads
	/// the level-select scene, or in developer mode moves the camera to marker 3.
	/// </summary>
	private void Back ()
	{
		GameController.SetExitGame ();
		MenuEndController._enabledMenu = false;
		CameraControllerGames.getInstance ().SetSpeed (1000.0f);
		backButtomController._secToEnable = 0.0f;
		backButtomController.goEnabled = true;
		if (!SystemConfig.getInstance ().ModeDeveloperLevels) {
			Application.LoadLevel ("SceneLevels");
		} else {
			CameraControllerGames.getInstance ().moveToMarker (3);
		}
	}

	/// <summary>
	/// Only hides the menu. starsShowMotion stays false, so showing the menu again without
	/// ResetVariables will not replay the sound or animations.
	/// </summary>
	public void Desactivar()
	{
		MenuEndController._enabledMenu = false;
	}
}
