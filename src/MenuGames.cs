/*
 * Draws the in-game overlay menu with Unity's immediate-mode GUI and drives pause, back navigation
 * and forced re-login from one component. OnGUI picks what to draw from EstadoMenuActual:
 * Desactivado shows a pause button (or a back button and title panel in the level-selection
 * scene), Pausa shows the pause screen, and Principal shows the re-login screen. Drawing uses two
 * matrices: scale stretches a 2048x1536 layout to the screen, and scaleproporcion scales a
 * 1920x1080 layout evenly by screen height, with factorCorreccionCentro re-centering it
 * horizontally. Pausa sets Time.timeScale, the state and a touch-blocking object together, and
 * resuming the application can switch to the re-login screen.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MenuGames : MonoBehaviour {

	//Escala pruebas menu
	private Vector3 scale;
	/// <summary>
	/// Reference resolution for the stretched matrix `scale`; the pause button, panels and
	/// full-screen overlay are laid out in this 2048x1536 space.
	/// </summary>
	public static float originalWidth = 2048;
	public static float originalHeight = 1536;
	private int initWidth;
	private int initHeight;
	private int UpdatedWidth;
	private int UpdatedHeight;
	/// <summary>
	/// Static flags live on the class, so every MenuGames instance and other scripts share them.
	/// </summary>
	public static bool showAlertError = false; 
	private static string messageAlertError = string.Empty;
	public GUISkin guiSkinAlertError;
	public GUISkin GUISkinBlock;
	private GUIStyle GUIStyleBlock;
	private bool showAlertUserRelogin = false;

	//Escala proporcion myback
	private Vector3 scaleproporcion;
	/// <summary>
	/// Selects what OnGUI draws each frame; Pausa, RenderMenuPrincipal, Desactivar and
	/// OnApplicationPause change it.
	/// </summary>
	public EstadosMenuGames EstadoMenuActual = EstadosMenuGames.Desactivado;
	public PantallasMenuPrincipalGames PantallaActual;
	/// <summary>
	/// Window rect for the re-login window; it is drawn before any matrix is set, so its size is in
	/// raw screen pixels.
	/// </summary>
	private Rect rctWindow1 = new Rect(0, 0, 1920, 1080);
	/// <summary>
	/// Reference resolution for the even-scale matrix scaleproporcion, used by the pause-screen
	/// buttons and the back button.
	/// </summary>
	public float originalWidthproporcion = 1920;
	public float originalHeightproporcion = 1080;
	private float AnchoBoton = 128;
	private float AltoBoton = 120;
	private float PuntoY;
	private float PuntoX;
	private float anchoimagen;

	public bool haveGameAccelerometer = false; //define si el juego tiene o no control por IPHONE
	public bool controlAccelerometerActive = false; // define si el accelerometro estar activo
	
	//Textos
	public UnityEngine.Font FuenteTexto;
	
	//Texturas
	[System.Serializable]
	public class PaqueteTexturasMenu{
		public Texture2D BarraTop;
		public Texture2D BarraPanelBottomInfo;
		public Texture2D BarraPanelInfo;
		public Texture2D BarraBot;
		
		public Texture2D BotonMusicaOn;
		public Texture2D BotonMusicaOff;
		public Texture2D BotonAudioOn;
		public Texture2D BotonAudioOff;
		public Texture2D PanelControlsBottom;
		
		public Texture2D BotonPausaOff;
		public Texture2D BotonPausaOn;
		public Texture AnimacionCarga;
		public Texture2D PanelUpGame;
		public Texture backgroundLogout;
	}
	/// <summary>
	/// Added to FrameAnimacionCarga per second of scaled time, so the counter stops while
	/// Time.timeScale is 0.
	/// </summary>
	public float VelocidadAnimacionCarga = 30.0f;
	public PaqueteTexturasMenu Texturas;


	public Texture2D BotonVolverOff;
	public Texture2D BotonVolverOn;
	
	private Texture2D FondoOscuro;
	private Texture2D FondoColorTextura;


	public MenuEndController MenuEndGame;
	public MenuStartController MenuStartGame;
	/// <summary>
	/// Set to false each time the main menu renders and true only while the Login screen shows.
	/// </summary>
	public  static bool blockBackground = false; //Oscurecer fondo y bloqueo interacciones

	//menu logros
	public static bool showAlertachievement; //mostrar logro conseguido
	public Texture2D MiniLogroPorDefecto;
	private static bool showAlertLoading = false; //mostrar cargando
	/// <summary>
	/// Horizontal offset, in 1920x1080 units, that is subtracted from x so centered layouts stay
	/// centered when the screen aspect differs from 16:9.
	/// </summary>
	private float factorCorreccionCentro;
	private float FrameAnimacionCarga;
	private GUIStyle EstiloTextoTitle;
	private ReloginMenuController reloginMenuController;
	private static List<ObjectLogro> myListLogros;
	private LTRect bRectAchievement;

	//botonhome
	public bool onlyBack = false;
    private static bool exit = false;
	private float Frames = 12;
	public bool showMenu = true;
	
	public GUISkin guiSkinButtonHome;
	private GUIStyle guiStyleButtonHome = new GUIStyle();
	
	public GUISkin guiSkinButtonPlay;
	private GUIStyle guiStyleButtonPlay = new GUIStyle();
	
	public GUISkin guiSkinButtonLevel;
	private GUIStyle guiStyleButtonLevel = new GUIStyle();

    /// <summary>
    /// Touch-blocking object under the main camera; it exists only between LockScreen and
    /// UnlockScreen.
    /// </summary>
    GameObject GETouchBlock;
    /// <summary>
    /// Audio manager found in Awake; Pausa, the music button and VolverAlMenuPrincipal call it
    /// without a null check, so those paths need it to be found.
    /// </summary>
    GameObject GESoundManagerBackGround;

    /// <summary>
    /// Remembers that the game was paused, so that after a re-login RenderMenuPrincipal returns to
    /// the pause screen instead of resuming.
    /// </summary>
    public bool pausa = false;

	/// <summary>
	/// Both matrices are computed here, before Start, because Start reads factorCorreccionCentro to
	/// place bRectAchievement.
	/// </summary>
	void Awake(){
		ActualizarMatrizReescaladoProporcion ();
        ActualizarMatrizReescalado();
		this.PuntoY = originalHeightproporcion / 2 - AltoBoton / 2;
		this.PuntoX = originalWidthproporcion / 2 - AnchoBoton / 2;
		reloginMenuController = gameObject.GetComponent<ReloginMenuController>();

        //MusicaFondo
        if (Application.loadedLevelName.Equals("SceneLevels"))
        {
            GESoundManagerBackGround = GameObject.Find("SoundManagerBackGround");
            if (SystemConfig.getInstance().MusicaActiva)
            {
                if (GESoundManagerBackGround != null)
                {
                    if (GESoundManagerBackGround.GetComponent<AudioManager>().MusicSource.volume == 0)
                    {
                        GESoundManagerBackGround.GetComponent<AudioManager>().PlayMusica();
                    }
                }
            }
            else
            {
                if (GESoundManagerBackGround != null)
                {
                    GESoundManagerBackGround.GetComponent<AudioManager>().PauseMusica();
                }
            }
        }
        else
        {
            // Other scenes use a different audio manager object under the same field.
            GESoundManagerBackGround = GameObject.Find("_AudioManager");
        }
	}

     /// <summary>
     /// Scales each axis on its own, so the layout fills the screen. Example: 1024x768 gives 0.5 x
     /// 0.5, and 1920x1080 gives 0.9375 x about 0.703.
     /// </summary>
     private void ActualizarMatrizReescalado()
     {
         float x = Screen.width;
         float y = Screen.height;

         scale.x = x / originalWidth;
         scale.y = y / originalHeight;
         scale.z = 1;
     }

	void Start () {

		// Cached so Update can detect a resolution change and rebuild `scale`.
		initWidth = Screen.width;
		initHeight = Screen.height;

		GUIStyleBlock = GUISkinBlock.window;  // get the defined GUI Style
		

		guiStyleButtonHome = guiSkinButtonHome.GetStyle("button");
		
		guiStyleButtonPlay = guiSkinButtonPlay.GetStyle("button");
		
		guiStyleButtonLevel = guiSkinButtonLevel.GetStyle("button");
		
		// A 128x128 texture filled with black at 0.4 alpha, built once on the CPU; Apply uploads
		// the pixels.
		FondoOscuro = new Texture2D(128,128);
		for(int y = 0; y < FondoOscuro.height; ++y){
			for(int x = 0; x < FondoOscuro.width; ++x){
				Color color = new Color(0, 0, 0, 0.4f);
				FondoOscuro.SetPixel(x, y, color);
			}
		}
		FondoOscuro.Apply();

		
		EstiloTextoTitle = new GUIStyle();
		EstiloTextoTitle.font = this.FuenteTexto;
		EstiloTextoTitle.normal.textColor = Color.black;
		EstiloTextoTitle.wordWrap = true;
		EstiloTextoTitle.fontSize = 40;
		EstiloTextoTitle.alignment = TextAnchor.MiddleCenter;

		bRectAchievement = new LTRect(originalWidthproporcion/2-125-factorCorreccionCentro, originalHeightproporcion/2-150, 250, 300);
	}








	/// <summary>
	/// Scales by height only whenever the aspect ratio is not exactly 16:9, since the check is an
	/// exact float comparison. Example: at 2048x1536 the width becomes 1920*1536/1080 ≈ 2730.7 and
	/// the scale is ≈1.4222 on both axes. The correction is (2730.7-2048)/2/1.4222 = 240, so
	/// reference x 960-240 = 720 maps to screen x 1024, the center. On a 2560x1080 screen the
	/// correction is -320, which shifts the layout right.
	/// </summary>
	private void ActualizarMatrizReescaladoProporcion(){
		float x = Screen.width;
		float y = Screen.height;


		float ScreenSize = y / x;
		float GameSize = originalHeightproporcion / originalWidthproporcion;
		
		if (ScreenSize != GameSize)
		{
			
			anchoimagen = ((float)originalWidthproporcion * Screen.height / originalHeightproporcion);
			
			scaleproporcion.x = anchoimagen/originalWidthproporcion;
			scaleproporcion.y = y/originalHeightproporcion;
			factorCorreccionCentro = (anchoimagen -Screen.width)/2/scaleproporcion.x;
			scaleproporcion.z = 1;
		}
		else{
			scaleproporcion.x = x/originalWidthproporcion;
			scaleproporcion.y = y/originalHeightproporcion;
			factorCorreccionCentro = 0;
			scaleproporcion.z = 1;
		}
	}
	
    /// <summary>
    /// Creates at most one blocker; the prefab is parented to the main camera at a fixed local
    /// depth, so it moves with the camera.
    /// </summary>
    private void LockScreen()
    {
        if (GETouchBlock == null)
        {
            GETouchBlock = Instantiate(Resources.Load("Prefabs/General/GETouchBlock"), Vector3.zero, Quaternion.identity) as GameObject;
            GETouchBlock.name = "GETouchBlock";
            GETouchBlock.transform.parent = Camera.main.transform;
            GETouchBlock.transform.localPosition = new Vector3(0, 0, 1.554648f);
        }
    }

    private void UnlockScreen()
    {
        if (GETouchBlock != null)
        {
            Destroy(GETouchBlock);
        }
    }

	// Update == Bucle pagina

	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (onlyBack == false)
            {
                // At marker 3 (and whenever onlyBack is set) Escape goes straight to
                // VolverAlMenuPrincipal. Otherwise, the menus are closed and time is restored
                // before a scene load.
                if (CameraControllerGames.getInstance().GetPositionMarker() != 3)
                {
                    MenuEndController._enabledMenu = false;
                    MenuStartController._enabledMenu = false;
                    Time.timeScale = 1;

                    if (SystemConfig.getInstance().TipoCompilarPlataforma != SystemConfig.CompilarPlataforma.GamesDrop)
                    {
                        if (SystemConfig.getInstance().ModeDeveloperLevels == false)
                        {
                            CameraControllerGames.getInstance().moveToMarker(3);
                            Application.LoadLevel("SceneLevels");
                        }
                        else
                        {
                            // In developer-levels mode the pause state and blocker are cleared
                            // before the current scene reloads.
                            Pausa(false);
                            Application.LoadLevel(Application.loadedLevelName);
                        }
                    }
                    else
                    {
                        Application.LoadLevel("SceneMenuGamesDropStart");
                    }
                }
                else
                {
                    VolverAlMenuPrincipal();
                }
            }
            else
            {
                VolverAlMenuPrincipal();
            }
        }

		UpdatedWidth = Screen.width;
		UpdatedHeight = Screen.height;
		
		// Only `scale` is rebuilt on resize; scaleproporcion is recomputed every time it is drawn.
		if(UpdatedWidth != initWidth || UpdatedHeight != initHeight){
			
            ActualizarMatrizReescalado();
			
			initWidth = UpdatedWidth;
			initHeight = UpdatedHeight;
		}

		FrameAnimacionCarga += VelocidadAnimacionCarga * Time.deltaTime;
	}




	//GUI <- Toda la gestion de las ventanas
	private void OnGUI(){
		
		if (showMenu == true)
		{

			// The window callback runs inside GUI.Window and clears showAlertUserRelogin, so this
			// draws only until that callback first runs; the Principal state then shows the Login
			// screen.
			if (showAlertUserRelogin)  // pantalla de relogin
				GUI.Window (1, rctWindow1, AlertUserReloginBlockWindow, string.Empty, GUIStyleBlock);

			Matrix4x4 svMat = GUI.matrix;
			// Everything below is drawn in 2048x1536 units. RenderPausa and RenderBotonPausa may
			// switch to the even-scale matrix, then restore this one.
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity,scale);
			int depthOld = GUI.depth;
			GUI.depth = -10; // get all over
			
			if(!showAlertachievement){
				switch ( EstadoMenuActual){
				case EstadosMenuGames.Principal:
					RenderMenuPrincipal();
					break;
				case EstadosMenuGames.Pausa:
					RenderPausa();
					break;
				case EstadosMenuGames.Desactivado:
					RenderBotonPausa();
                    break;
                }
            }

            // Restored so that later OnGUI code in other scripts is not drawn with this scale.
            GUI.matrix = svMat;
            GUI.depth = depthOld;
        }
	}

	//CONTROLADORES DEL MENU PRINCIPAL

	public void Desactivar()
	{
		EstadoMenuActual = EstadosMenuGames.Desactivado;
	}

    /*
     * CONTROLADOR DE PAUSA
     * 
     * < Abrir > define si se quiere abrir o cerrar el menu
     * */

	public void Pausa(bool Abrir){
        // Opening freezes scaled time, blocks touches, pauses the camera's English audio clips and
        // stops sound effects; closing undoes these except the stopped effects.
        if (Abrir)
        {
            this.LockScreen();
            Time.timeScale = 0;
            EstadoMenuActual = EstadosMenuGames.Pausa;

            pausa = true;

            if (Camera.main.GetComponent<AudiosInglesController>() != null)
            {
                Camera.main.GetComponent<AudiosInglesController>().PauseAllAudios();
            }

            GESoundManagerBackGround.GetComponent<AudioManager>().StopFX();
            GESoundManagerBackGround.GetComponent<AudioManager>().StopAllToggles();
        }
        else
        {
            this.UnlockScreen();

            if (Camera.main.GetComponent<AudiosInglesController>() != null)
            {
                Camera.main.GetComponent<AudiosInglesController>().PlayAllAudios();
            }

            EstadoMenuActual = EstadosMenuGames.Desactivado;

            Time.timeScale = 1;

            pausa = false;
        }
	}



	private void AbrirPantalla(PantallasMenuPrincipalGames PantallaNueva){
		PantallaActual = PantallaNueva;
	}


	/// <summary>
	/// The top bar is 100 units wider than its texture and starts at x -50, y -150, so it overhangs
	/// both sides and the top edge.
	/// </summary>
	private void GUIShowPanelUP(){
		GUI.DrawTexture(new Rect(-50, -150,this.Texturas.BarraTop.width + 100, this.Texturas.BarraTop.height), this.Texturas.BarraTop, ScaleMode.StretchToFill, true, 10.0f);
	}
	
	private void GUIShowPanelDown(){
		// Both textures are bottom-aligned to the 1536-unit height.
		GUI.DrawTexture(new Rect(0, originalHeight - this.Texturas.BarraBot.height, this.Texturas.BarraBot.width, this.Texturas.BarraBot.height), this.Texturas.BarraBot, ScaleMode.StretchToFill, true, 10.0f);
		GUI.DrawTexture(new Rect(0, originalHeight - this.Texturas.PanelControlsBottom.height, this.Texturas.PanelControlsBottom.width, this.Texturas.PanelControlsBottom.height), this.Texturas.PanelControlsBottom, ScaleMode.StretchToFill, true, 10.0f);

		
		// The button always shows the On texture; when effects are off, the Off texture is drawn
		// over the same rect. Example: a 170-wide texture puts the button at x = 1024 + 270 =
		// 1294.
		if (GUI.Button(new Rect(originalWidth / 2 + (Texturas.BotonAudioOn.width + 100), originalHeight - (Texturas.BotonAudioOn.height + 100), 170, 120),Texturas.BotonAudioOn, new GUIStyle())){
			SystemConfig.getInstance().SoundFXActivos = !SystemConfig.getInstance().SoundFXActivos;
		}
		
		if(!SystemConfig.getInstance().SoundFXActivos){
			GUI.DrawTexture(new Rect(originalWidth / 2 + (Texturas.BotonAudioOff.width + 100), originalHeight - (Texturas.BotonAudioOff.height + 100), 170, 120), this.Texturas.BotonAudioOff, ScaleMode.StretchToFill, true, 10.0f);
		}
		
		// Toggling music starts or pauses it at once through the audio manager, besides changing
		// the stored setting.
		if (GUI.Button(new Rect(originalWidth - (Texturas.BotonMusicaOn.width + 250), originalHeight - (Texturas.BotonMusicaOn.height + 100), 170, 120),Texturas.BotonMusicaOn, new GUIStyle())){
			SystemConfig.getInstance().MusicaActiva = !SystemConfig.getInstance().MusicaActiva;
			if (SystemConfig.getInstance().MusicaActiva) {
                GESoundManagerBackGround.GetComponent<AudioManager>().PlayMusica();
			} else {
                GESoundManagerBackGround.GetComponent<AudioManager>().PauseMusica();
			}
		}
		
		if(!SystemConfig.getInstance().MusicaActiva){
			GUI.DrawTexture(new Rect(originalWidth - (Texturas.BotonMusicaOff.width + 250), originalHeight - (Texturas.BotonMusicaOff.height + 100), 170, 120), this.Texturas.BotonMusicaOff, ScaleMode.StretchToFill, true, 10.0f);
		}

	}




	//Renderiza el menu principal que te aparece al principio del juego.
	private void RenderMenuPrincipal(){

		// Reset every frame so it stays true only while the Login screen is drawn.
		blockBackground = false;


		
		switch(PantallaActual){

		case PantallasMenuPrincipalGames.Login:
			blockBackground = true;
			// When the re-login succeeds, the earlier state comes back: Pausa if the game was
			// paused, otherwise play resumes at normal time. The relogin controller still renders
			// in this same frame.
			if(PlayerController.getInstance()._login)
			{
				if (!pausa) {
					EstadoMenuActual = EstadosMenuGames.Desactivado;
					Time.timeScale = 1;
				} else {
					EstadoMenuActual = EstadosMenuGames.Pausa;
				}
			}

			reloginMenuController.RenderMenuRelogin();
			break;
		}
	}
	

	/// <summary>
	/// Clears both menu flags, time scale and the touch blocker before loading, since a scene load
	/// happens whatever state the menu was in. The two platform checks are opposite, so exactly one
	/// scene loads.
	/// </summary>
	private void VolverAlMenuPrincipal(){
        GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Anterior");

        if (MenuStartGame != null)
		{
			MenuStartGame.Desactivar();
		}

		if (MenuEndGame != null)
		{
			MenuEndGame.Desactivar();
		}

		MenuEndController._enabledMenu = false;
		MenuStartController._enabledMenu = false;

		Time.timeScale = 1;
        this.UnlockScreen();

        if (SystemConfig.getInstance().TipoCompilarPlataforma != SystemConfig.CompilarPlataforma.GamesDrop)
        {
            Application.LoadLevel("SceneMain");
        }

        if (SystemConfig.getInstance().TipoCompilarPlataforma == SystemConfig.CompilarPlataforma.GamesDrop)
        {
            Application.LoadLevel("SceneMenuGamesDropStart");
        }
	}

	/// <summary>
	/// Layer order: the start and end menus first, then a 0.7-alpha black overlay, then the top
	/// panel, the buttons in even-scale space, and finally the bottom panel back in stretched
	/// space.
	/// </summary>
	private void RenderPausa(){

		if (MenuStartGame != null)
		{
			MenuStartGame.RenderMenu();
		}

		if (MenuEndGame != null)
		{
			MenuEndGame.RenderMenu();
		}

		GUI_FondoColor(Color.black, 0.7f);
		this.GUIShowPanelUP();
		Matrix4x4 svMat = GUI.matrix; 
		// Recomputed here so a resolution change is picked up without waiting for Update.
		ActualizarMatrizReescaladoProporcion();
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity,scaleproporcion);

		// A 400x400 play button centered on x 960 (after correction), a quarter of the way down;
		// it resumes play.
		if (GUI.Button(new Rect(((originalWidthproporcion / 2) - 200) - factorCorreccionCentro, (originalHeightproporcion * 0.25f), 400, 400),"", guiStyleButtonPlay)){
			Pausa(false);
		}

		    if (SystemConfig.getInstance().TipoCompilarPlataforma != SystemConfig.CompilarPlataforma.GamesDrop)
		    {
		        // The level and home buttons are left out on the GamesDrop platform, where only
		        // resume is offered.
		        if (GUI.Button(new Rect(originalWidthproporcion * 0.2f - factorCorreccionCentro, (originalHeightproporcion * 0.35f), 256, 256), "", guiStyleButtonLevel))
		        {
		            MenuEndController._enabledMenu = false;
		            MenuStartController._enabledMenu = false;
		            // Pausa(false) runs before the load, so time scale and the touch blocker are
		            // reset first.
		            Pausa(false);
		            if (SystemConfig.getInstance().ModeDeveloperLevels == false)
		            {
		                CameraControllerGames.getInstance().SetPositionMarker(3);
		                Application.LoadLevel("SceneLevels");
		            }
		            else
		            {
		                Application.LoadLevel(Application.loadedLevelName);
		            }
		        }


		        if (GUI.Button(new Rect(originalWidthproporcion * 0.67f - factorCorreccionCentro, (originalHeightproporcion * 0.35f), 256, 256), "", guiStyleButtonHome))
		        {
		            VolverAlMenuPrincipal();
		        }
		    }

		GUI.matrix = svMat;

		this.GUIShowPanelDown();

	}
	
	/*
	 * 
	 * 		RENDERIZAR MENU DURANTE EL JUEGO
	 * 
     * */

	private void RenderBotonPausa(){

			// The start and end menus are drawn under the pause or back button, so they render
			// whether or not the game is paused.
			if (MenuStartGame != null)
			{
				MenuStartGame.RenderMenu();
			}
			
			if (MenuEndGame != null)
			{
				MenuEndGame.RenderMenu();
			}

			GUIStyle GUIStyleTouchButton = new GUIStyle();
		    if (!Application.loadedLevelName.Equals("SceneLevels"))
            {
                GUIStyleTouchButton.normal.background = Texturas.BotonPausaOff;
                GUIStyleTouchButton.active.background = Texturas.BotonPausaOn;
                // Drawn at 90% of the texture size, 10 units from the top-right corner. Example: a
                // 128-wide texture gives width 115.2 at x = 2048 - 115.2 - 10 = 1922.8.
                if (GUI.Button(new Rect(MenuGames.originalWidth -  (Texturas.BotonPausaOn.width * 0.90f) - 10, 10, Texturas.BotonPausaOn.width * 0.90f, Texturas.BotonPausaOn.height * 0.90f),"", GUIStyleTouchButton))
                {
                    this.Pausa(true);
                }
            }
            else
            {
                GUIStyleTouchButton.normal.background = BotonVolverOn;
                GUIStyleTouchButton.active.background = BotonVolverOff;
                Matrix4x4 svMat = GUI.matrix;
                ActualizarMatrizReescaladoProporcion();
                // The back button uses x 10 without the center correction, so it stays anchored to
                // the left edge.
                GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scaleproporcion);
                if (GUI.Button(new Rect(10, 10, 300, 86), "", GUIStyleTouchButton))
                {
                    VolverAlMenuPrincipal();
                    
                }

                GUI.matrix = svMat;

                GUI.DrawTexture(new Rect((originalWidth * 0.5f) - 350, 0f, 700, 206), Texturas.PanelUpGame, ScaleMode.ScaleToFit, true);

                // The title shows the course text and the selected game's name on two lines, and
                // only once a game is selected.
                if (GamesManager.getInstance().myGameSelect != null && EstiloTextoTitle != null)
                {
                    GUI.Label(new Rect((originalWidth * 0.5f) - 350, 25, 700, 206), GamesManager.getInstance().GetCourseSystem(GamesManager.getInstance().myGameSelect.Configcourse) + "\n" + GamesManager.getInstance().myGameSelect.Nombre, EstiloTextoTitle);
                }
            } // RENDERIZA MENU DURANTE EL JUEGO ACTUAL
	}

	/// <summary>
	/// The panel is right-aligned 180 units from the right edge; inside the group, coordinates
	/// start at its top-left corner, so the label fills the panel.
	/// </summary>
	private void GUI_TextoPantallitaInferior(string TextoEntrada){
		
		GUI.DrawTexture(new Rect((MenuGames.originalWidth - (this.Texturas.BarraPanelBottomInfo.width + 180)),
		                         20, this.Texturas.BarraPanelBottomInfo.width, this.Texturas.BarraPanelBottomInfo.height), this.Texturas.BarraPanelBottomInfo, ScaleMode.StretchToFill, true, 10.0f);
		
		
		GUI.BeginGroup (new Rect (MenuGames.originalWidth - (this.Texturas.BarraPanelInfo.width + 180), 30, this.Texturas.BarraPanelInfo.width, this.Texturas.BarraPanelInfo.height)); // ANCHO PULSADO
		GUI.DrawTexture(new Rect(0, 0, this.Texturas.BarraPanelInfo.width, this.Texturas.BarraPanelInfo.height), this.Texturas.BarraPanelInfo, ScaleMode.StretchToFill, true, 10.0f);
		
		GUIStyle EstiloTexto = new GUIStyle();
		EstiloTexto.font = this.FuenteTexto;
		EstiloTexto.normal.textColor = Color.green;
		EstiloTexto.wordWrap = true;
		EstiloTexto.fontSize = 38;
		EstiloTexto.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(0, 0, this.Texturas.BarraPanelInfo.width, this.Texturas.BarraPanelInfo.height), TextoEntrada, EstiloTexto);	
		GUI.EndGroup ();
		
	}


	//Funciones ayuda

	private void GUI_FondoColor(Color ColorElegido = new Color(), float alpha = 0){
		// A single 1x1 texture is reused on every call, and this runs every frame while the pause
		// menu is open; it also replaces the shared skin's box background.
		if (FondoColorTextura == null)
			FondoColorTextura = new Texture2D(1,1);
		// Apply is needed each call because the color may change between calls; the alpha tint
		// then scales the whole box.
		FondoColorTextura.SetPixel(0, 0, ColorElegido);
		FondoColorTextura.Apply();
		GUI.skin.box.normal.background = FondoColorTextura;
		Color svColor = GUI.color;
		GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.Box(new Rect(0,0, originalWidth, originalHeight), GUIContent.none);
		GUI.color = svColor;
	}
	
	/// <summary>
	/// The result is cached on the achievement object, so the first call decides for good. An entry
	/// that was not yet achieved, has no path or fails to load keeps the default mini texture even
	/// if it is achieved later.
	/// </summary>
	private Texture2D GetLogroTexture(ObjectLogro objectlogro){
		if(objectlogro.LogroTexture2d == null)
		{
			if (objectlogro.Conseguido) {
				if (!objectlogro.Logrourl.Equals (string.Empty)) {
					objectlogro.LogroTexture2d = UnityEngine.Resources.Load<Texture2D> (objectlogro.Logrourl);
					if (objectlogro.LogroTexture2d == null)
						objectlogro.LogroTexture2d = MiniLogroPorDefecto;
				} else {
					objectlogro.LogroTexture2d = MiniLogroPorDefecto;
				}
			} else {
				objectlogro.LogroTexture2d = MiniLogroPorDefecto;
			}
		}
		return objectlogro.LogroTexture2d;
	}

	private void GUIAlertUserRelogin(){
		AbrirPantalla (PantallasMenuPrincipalGames.Login);
		showAlertUserRelogin = false;
	}

	/// <summary>
	/// DragWindow with no rect makes the whole window the drag area.
	/// </summary>
	private void AlertUserReloginBlockWindow(int windowID = 1) {
		GUIAlertUserRelogin ();
		GUI.DragWindow();
	}

	
	/// <summary>
	/// Only the resume side acts: outside developer mode and GamesDrop builds, the player is logged
	/// out, time is frozen and the re-login screen is requested.
	/// </summary>
	void OnApplicationPause(bool _bool){
		if(_bool){
			
		} else {
            if (!SystemConfig.getInstance().ModeDeveloper && SystemConfig.getInstance().TipoCompilarPlataforma != SystemConfig.CompilarPlataforma.GamesDrop)
            {
                showAlertUserRelogin = true;
                EstadoMenuActual = EstadosMenuGames.Principal;

                PlayerController.getInstance()._login = false;
                Time.timeScale = 0f;
            }
		}
	}

	void OnApplicationQuit()
	{
	}




}
