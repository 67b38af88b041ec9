/*
 * Draws the login scene with Unity's immediate-mode GUI, scaling a fixed design canvas to the real
 * screen. Start picks one of two screens. If the stored current player has both a username and a
 * password, a re-login screen offers to continue as that player or to switch. Otherwise it shows
 * the full form: user and password fields, a guest button on Android or a register link elsewhere,
 * and a scrollable strip of previously logged-in players. Update keeps the scale matrix current on
 * resize, cycles the loading colour and turns touch drags into strip scrolling, while OnGUI
 * applies the matrix and draws the active screen. Login requests go to WebServiceController, and
 * the scene moves to SceneMain once PlayerController reports a login.
 */
using System;
using UnityEngine;


public class SceneLoginMenuController : MonoBehaviour
{
	#region FUENTES

	public Font FuenteLogin;

	#endregion

	#region ESTILOS

	private Vector3 scale;

	#endregion

	#region VARIABLES

	public float originalWidth = 847f; // the width of your UI
	public float originalHeight = 651f;// the height of your UI
	
	/// <summary>
	/// Horizontal offset of the players strip; both the scroll view in OnGUI and touch drags in
	/// Update write it.
	/// </summary>
	private Vector2 scrollPosition = Vector2.zero;

	#endregion
	
	#region TEXTURAS

	[Serializable]
	public class PaqueteTexturasMenu
	{
		public Texture2D Logo;
		public Texture2D FondoSceneLogin;
		public Texture2D AvatarPorDefectoGrande;
		public Texture2D UsuarioOn;
		public Texture2D UsuarioOff;
		public Texture2D AvatarPorDefectoMini;
		public Texture2D FondoEditText;
		public Texture2D FondoAvatar;
		public Texture2D FondoLogin;
		public Texture AnimacionCarga;
	}

	public PaqueteTexturasMenu Texturas;

	public GUIStyle GUIStyleButtonLogin;
	public GUISkin EstiloScroll;

	#endregion

	private string TextUsuario = string.Empty;
	private string TextPassword = string.Empty;
	
	private int initWidth;
	private int initHeight;
	private int UpdatedWidth;
	private int UpdatedHeight;
	
	private Rect rctWindow1 = new Rect(0, 0, 1920, 1080);

	public Color ColorCarga = Color.white;
	public float DuracionColorCarga = 5.0f;
	
	private float AnchoBoton = 128;
	private float AltoBoton = 120;

	private float Frames = 12;

	/// <summary>
	/// Size of the credentials box group in design units, set in Start.
	/// </summary>
	private Vector2 vCajaLogin = new Vector2();
	
	private GUIStyle EstiloTextoCajaLogin = new GUIStyle();
	private GUIStyle EstiloTextoListaUsuarios = new GUIStyle();
	private GUIStyle EstiloTextoTituloRelogin = new GUIStyle();
	private GUIStyle EstiloTextoUsuarioRelogin = new GUIStyle();

	private GUIStyle EstiloTextoVersion = new GUIStyle();

	/// <summary>
	/// Index into PlayerController's logged-in list of the player picked in the strip; -1 means
	/// none, so every entry starts unselected.
	/// </summary>
	private int positionUsarioSeleccionado = -1;
	
	private static bool showAlertError = false;
	public GUISkin guiSkinAlertError;

	public static string messageAlertError = string.Empty;
	
	public GUISkin GUISkinBlock;
	private GUIStyle GUIStyleBlock;
	
	private static bool showAlertLoading = false;
	
	private float FrameAnimacionCarga = 0;
	public float VelocidadAnimacionCarga;
	
	private float timeanimation = 0;

	private float PuntoY = 0;
	private float PuntoX = 0;

	private Texture2D avatarTexture2D;

	/// <summary>
	/// Design-unit shift that keeps horizontally centred elements centred when the screen aspect
	/// differs from the design; every centred rect subtracts it.
	/// </summary>
	private float factorCorreccionCentro = 0;

	private float anchoimagen = 0;

	private Touch touch;
	private Rect recScroll;
	
	private GUIStyle guiStyleButtonGreen = new GUIStyle();
	private GUIStyle guiStyleButtonRed = new GUIStyle();

	public GUISkin guiSkinButtonGreen;
	public GUISkin guiSkinButtonRed;
	
	/// <summary>
	/// Chooses what OnGUI draws: true for the full login form, false for the re-login confirmation.
	/// </summary>
	private bool login = false;

	private GameObject GESoundManagerBackGround;
	
	//METODOS GENERICOS
	#region "METODOS GENERICOS"



	void Awake()
	{
		// The scale has to exist before the first OnGUI pass, so it is computed here instead of
		// waiting for Update to detect a size change.
		ActualizarMatrizReescalado();
		
		PuntoY = originalHeight * 0.5f - AltoBoton * 0.5f;
		PuntoX = originalWidth * 0.5f - factorCorreccionCentro - AnchoBoton / 2;

		// Bottom 30% of the screen in raw pixels, where Update accepts drags; it is not in design
		// units because touch positions don't pass through the GUI matrix.
		recScroll = new Rect(0, Screen.height - Screen.height *0.3f, Screen.width, Screen.height * 0.3f);
		
		PlayerController.getInstance();

		// Found by tag; every button click calls AudioManager on this object, so the scene needs
		// an object with that tag.
		GESoundManagerBackGround = GameObject.FindWithTag("SoundManagerBackGround");
	}

	/// <summary>
	/// Fits the design canvas to the screen height and derives the horizontal correction. Example
	/// at 1280x720 with 847x651: anchoimagen ≈ 936.8, both scales ≈ 1.106, factorCorreccionCentro ≈
	/// (936.8 − 1280) / 2 / 1.106 ≈ −155.2, so a centre at 847·0.5 + 155.2 ≈ 578.7 design units
	/// lands at 640 px, the middle of the screen. When the ratios are equal, width and height scale
	/// on their own and no correction is applied.
	/// </summary>
	private void ActualizarMatrizReescalado()
	{
		float anchopantalla = Screen.width;
		float altopantalla = Screen.height;
		// Both values are height/width ratios, compared by exact equality.
		float a = altopantalla / Screen.width;
		float b = originalHeight / originalWidth;

		if (a != b)
		{
			anchoimagen =( originalWidth * altopantalla) / originalHeight;
			scale.x = anchoimagen / originalWidth;
			scale.y = altopantalla / originalHeight;
			factorCorreccionCentro =(anchoimagen-Screen.width)/2/scale.x;
			scale.z = 1;
		}else{
			scale.x = anchopantalla / originalWidth; // calculate hor scale
			scale.y = altopantalla / originalHeight; // calculate vert scale
			factorCorreccionCentro = 0;
			scale.z = 1;
		}
	}

	private void Start()
	{
		
		initWidth = Screen.width;
		initHeight = Screen.height;
		
		
		GUIStyleBlock = GUISkinBlock.window;
		
		vCajaLogin.x = 1300;
		vCajaLogin.y = 450;

		

		avatarTexture2D = Texturas.AvatarPorDefectoGrande;

	

		EstiloTextoCajaLogin.font = FuenteLogin;
		EstiloTextoCajaLogin.fontSize = 40;
		EstiloTextoCajaLogin.normal.textColor = new Color(0, 0, 0);
		EstiloTextoCajaLogin.wordWrap = true;
		EstiloTextoCajaLogin.alignment = TextAnchor.MiddleCenter;
		
		EstiloTextoListaUsuarios.font = FuenteLogin;
		EstiloTextoListaUsuarios.fontSize = 35;
		EstiloTextoListaUsuarios.normal.textColor = new Color(0, 0, 0);
		EstiloTextoListaUsuarios.wordWrap = true;
		EstiloTextoListaUsuarios.alignment = TextAnchor.MiddleCenter;

		EstiloTextoTituloRelogin.font = FuenteLogin;
		EstiloTextoTituloRelogin.fontSize = 50;
		EstiloTextoTituloRelogin.normal.textColor = new Color(0, 0, 0);
		EstiloTextoTituloRelogin.wordWrap = true;
		EstiloTextoTituloRelogin.alignment = TextAnchor.MiddleCenter;

		EstiloTextoUsuarioRelogin.font = FuenteLogin;
		EstiloTextoUsuarioRelogin.fontSize = 45;
		EstiloTextoUsuarioRelogin.normal.textColor = new Color(0, 0, 0);
		EstiloTextoUsuarioRelogin.wordWrap = true;
		EstiloTextoUsuarioRelogin.alignment = TextAnchor.MiddleCenter;

		EstiloTextoVersion.font = FuenteLogin;
		EstiloTextoVersion.fontSize = 30;
		EstiloTextoVersion.normal.textColor = Color.gray;
		EstiloTextoVersion.wordWrap = true;
		EstiloTextoVersion.alignment = TextAnchor.LowerLeft;
		
		// Both skins must define a "button" style for these lookups.
		guiStyleButtonGreen = guiSkinButtonGreen.GetStyle("button");
		guiStyleButtonRed = guiSkinButtonRed.GetStyle("button");

		// A stored player missing either credential can't be re-logged, so the full form is shown.
		// Otherwise the re-login screen starts with that player's avatar.
		if (PlayerController.getInstance()._enanoActual.Username == null ||
		    PlayerController.getInstance()._enanoActual.Password == null)
		{
			login = true;
		}
		else
		{
			avatarTexture2D = GetPhotoTextureUser(PlayerController.getInstance()._enanoActual);
		}
	}
	
	private void Update()
	{
		
		UpdatedWidth = Screen.width;
		UpdatedHeight = Screen.height;
		
		
		// Rescales only when the screen size changes, for example on rotation.
		if(UpdatedWidth != initWidth || UpdatedHeight != initHeight){
			ActualizarMatrizReescalado();
			
			initWidth = UpdatedWidth;
			initHeight = UpdatedHeight;
			
		}
		
		
		// timeanimation rises from 0 to 1 over DuracionColorCarga seconds (5 s by default), then
		// drops back to 0, so ColorCarga fades from green to white and starts over.
		ColorCarga= Color.Lerp(Color.green, Color.white, timeanimation);
		if(timeanimation<1){
			timeanimation+= (Time.deltaTime/DuracionColorCarga);
		}else{
			timeanimation=0;
		}
		
		if (Input.touchCount>0)
		{
			touch = Input.touches[0];




			Vector2 touchPosition = touch.position;
			// Touch positions have a bottom-left origin while recScroll uses GUI's top-left
			// origin, so y is flipped before the test.
			touchPosition.y = Screen.height -touchPosition.y;
			
			if(recScroll.Contains(touchPosition))
				if(touch.phase == TouchPhase.Moved)
				{
					// Only the x movement is used, multiplied by 4; dragging right lowers the
					// scroll offset.
					scrollPosition.x -= touch.deltaPosition.x*4;
				}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// In Unity the Android back button also reports as Escape, so pressing back quits.
			Application.Quit();
		}
	}
	
	private void OnGUI()
	{
		Matrix4x4 originalGUIMatrix = GUI.matrix;
		// All rects below are in design units; this matrix maps them to screen pixels, and it is
		// restored at the end so other OnGUI code is unaffected.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

		int originalGUIDepth = GUI.depth;
		GUI.depth = -10;
		
		if(login)
		{
			RenderMenuPrincipal();
		}
		else
		{
			RenderMenuRelogin();
		}


		// Labels builds whose server URL points at the development host.
		if(SystemConfig.getInstance()._url.StartsWith("http://plataformadev"))
		{
			GUI.Label(new Rect(1600, 990, 200, 20), "Atencion: DEV", EstiloTextoVersion);
		}

		if(SystemConfig.getInstance().ModeDebug || SystemConfig.getInstance().ModeDeveloper || SystemConfig.getInstance().ModeDeveloperLevels)
		{
			GUI.Label(new Rect(1500, 1020, 400, 20), "Atencion: " + SystemConfig.getInstance().ModeDebug+" " + SystemConfig.getInstance().ModeDeveloper +" " + SystemConfig.getInstance().ModeDeveloperLevels, EstiloTextoVersion);
		}

		GUI.Label(new Rect(20, 1050, 200, 20), "Version: " + SystemConfig.getInstance().version, EstiloTextoVersion);

		GUI.matrix = originalGUIMatrix;
		
		GUI.depth = originalGUIDepth;
	}
	

	/// <summary>
	/// Runs on every GUI event. It first checks for a completed login, then draws the background,
	/// avatar, credentials box and players strip.
	/// </summary>
	void RenderMenuPrincipal()
	{

		// Polled on every GUI pass, so as soon as PlayerController reports a login the scene
		// switches to SceneMain.
		if(PlayerController.getInstance()._login)
		{
			Application.LoadLevel("SceneMain");
		}

		GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), Texturas.FondoSceneLogin, ScaleMode.StretchToFill, true, 10.0F);

		if(GUI.Button(new Rect((originalWidth * 0.5f) - factorCorreccionCentro - 95, 40, 190, 160), Texturas.Logo, new GUIStyle()))
		{
				
		}

		int anchocaja = 300;
		int altocaja = 50;

		float FactorPorcentaje = 0.5f;
		float FactorPorcentaje2 = 0.35f;

		// Both branches set FactorPorcentaje to 0.7; only FactorPorcentaje2 differs (0.28 on
		// Android, 0.25 elsewhere), which moves the avatar group.
		if(Application.platform == RuntimePlatform.Android)
		{
			FactorPorcentaje = 0.7f;

			FactorPorcentaje2 = 0.28f;
		}else{
			FactorPorcentaje = 0.7f;
			FactorPorcentaje2 = 0.25f;
		}

		#region AVATAR

		GUI.BeginGroup(new Rect((originalWidth*FactorPorcentaje2) -factorCorreccionCentro - 250, (originalHeight * 0.4f)- 200, 500, 500));

		GUI.DrawTexture(new Rect(95, 95, 310, 310), Texturas.FondoAvatar, ScaleMode.ScaleToFit, true);
		GUI.DrawTexture(new Rect(110, 120, 280, 280), avatarTexture2D, ScaleMode.ScaleToFit, true);
		// FondoLogin is drawn last so its frame sits over the avatar images.
		GUI.DrawTexture(new Rect(0, 0, 500, 500), Texturas.FondoLogin, ScaleMode.ScaleToFit, true);

		GUI.EndGroup();

		#endregion

		#region CAJA

		// The box's left edge is 0.65·width, minus the correction, minus 70% of the box width
		// (0.7·1300 = 910 units).
		GUI.BeginGroup(new Rect((originalWidth * 0.65f) - factorCorreccionCentro - (vCajaLogin.x * FactorPorcentaje), (originalHeight * 0.25f), vCajaLogin.x, vCajaLogin.y));

		anchocaja = 400;
		altocaja = 100;

		GUI.Label(new Rect((vCajaLogin.x * 0.5f) - (anchocaja *.5f), 0, 400, 100), LanguageController.getInstance().AlertUserLowCase, EstiloTextoListaUsuarios);
		GUI.DrawTexture(new Rect((vCajaLogin.x * 0.5f) - (anchocaja *.5f), 0+80, 400, 100), Texturas.FondoEditText, ScaleMode.StretchToFill, true);
		TextUsuario = GUI.TextField(new Rect((vCajaLogin.x*.5f)-(anchocaja*.5f), 80, anchocaja, altocaja), TextUsuario, EstiloTextoCajaLogin);

		GUI.Label(new Rect((vCajaLogin.x * 0.5f) - (anchocaja *.5f), altocaja + 60, 400, 100), LanguageController.getInstance().AlertPassLowCase, EstiloTextoListaUsuarios);
		GUI.DrawTexture(new Rect((vCajaLogin.x * 0.5f) - (anchocaja *.5f), altocaja + 130, 400, 100), Texturas.FondoEditText, ScaleMode.StretchToFill, true);
		// Masks input with '*' and limits it to 25 characters.
		TextPassword = GUI.PasswordField(new Rect((vCajaLogin.x*.5f)-(anchocaja*.5f), altocaja + 130, anchocaja, altocaja), TextPassword, "*"[0], 25, EstiloTextoCajaLogin);

		// The button rect uses only altocaja from the texture, placing the button at 450 −
		// (texture height + 70).
		anchocaja = GUIStyleButtonLogin.normal.background.width;
		altocaja = GUIStyleButtonLogin.normal.background.height;

		if(GUI.Button(new Rect(vCajaLogin.x*.5f - 175,vCajaLogin.y- (altocaja +70), 350, 100), LanguageController.getInstance().ButtonAccess, GUIStyleButtonLogin))
		{
			GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");

			// Empty fields stop here with an alert. Otherwise a loading alert is shown and the
			// request is sent.
			if(TextUsuario.Equals(string.Empty) || TextPassword.Equals(string.Empty))
			{
				MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertUserPass, false);
			}else{
				MenuAlerts.getInstance().ShowAlertLoadingError();
				WebServiceController.getInstance().tryLogin(TextUsuario, TextPassword);
			}
		}

		// Android gets a guest login with fixed credentials in the spot where other platforms get
		// a register link.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(GUI.Button(new Rect(vCajaLogin.x*.5f + 350, 100, 250, 250), LanguageController.getInstance().ButtonGuestAccess, GUIStyleButtonLogin))
			{
				MenuAlerts.getInstance().ShowAlertLoadingError();
				GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
				WebServiceController.getInstance().tryLogin("anonymous", "GUEST_PASSWORD_PLACEHOLDER");	
			}
		}else{
			if(GUI.Button(new Rect(vCajaLogin.x*0.5f+350, 100, 300, 250), LanguageController.getInstance().ButtonRegister, GUIStyleButtonLogin))
			{
				GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
				Application.OpenURL("http://plataforma.game-platform.example/register");
			}
		}

		GUI.EndGroup();
		#endregion

		// The strip appears only when at least one player has logged in before.
		if(PlayerController.getInstance()._enanoslogueados.Count>0)
		{
			float altogroup = 280;

			GUI.BeginGroup(new Rect((originalWidth*0.5f)-factorCorreccionCentro-444, (originalHeight-altogroup)-30, 888, altogroup+20));

			int cantidadusuarios = PlayerController.getInstance()._enanoslogueados.Count;

			GUI.skin = EstiloScroll;

			// Content width allows one slot per player. GUI.skin is switched to EstiloScroll only
			// for the scroll view and reset to null after it.
			scrollPosition = GUI.BeginScrollView(new Rect(0,0,888, altogroup+20), scrollPosition, new Rect(0,10, cantidadusuarios* (Texturas.UsuarioOff.width + 40), altogroup));

			int desplazamiento = 0;
			int desplazamientosuperior = 5;

			for(int i =0; i<PlayerController.getInstance()._enanoslogueados.Count; i++)
			{

				GUI.DrawTexture(new Rect(desplazamiento + 50, desplazamientosuperior + 50, 180, 180), Texturas.FondoAvatar, ScaleMode.ScaleToFit, true);
				GUI.DrawTexture(new Rect(desplazamiento + 55, desplazamientosuperior + 55, 170, 170), GetPhotoTextureUser(PlayerController.getInstance()._enanoslogueados[i]), ScaleMode.ScaleToFit, true);





				// Unselected entries get an invisible button: alpha 0 hides it but it still takes
				// clicks, and the original colour is restored so later widgets draw normally. The
				// selected entry has no button, so clicking it again does nothing.
				if(positionUsarioSeleccionado != i)
				{
					GUI.DrawTexture(new Rect(desplazamiento, desplazamientosuperior, 280, 280), Texturas.UsuarioOff, ScaleMode.StretchToFill, true, 10);

					Color originalcolor = GUI.color;
					GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0);

					if(GUI.Button(new Rect(desplazamiento, desplazamientosuperior, 280, 280), string.Empty))
					{
						GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
						// Selecting fills in only the username and avatar; the password still has
						// to be typed.
						TextUsuario = PlayerController.getInstance()._enanoslogueados[i].Username;
						avatarTexture2D = GetPhotoTextureUser(PlayerController.getInstance()._enanoslogueados[i]);
						positionUsarioSeleccionado = i;
					}

					GUI.color = originalcolor;



				}else{
					GUI.DrawTexture(new Rect(desplazamiento, desplazamientosuperior, 280, 280), Texturas.UsuarioOn, ScaleMode.StretchToFill, true, 10);
				}

				GUI.DrawTexture(new Rect(desplazamiento, desplazamientosuperior + 230, 280, 50), Texturas.FondoEditText, ScaleMode.StretchToFill, true);
				GUI.Label(new Rect(desplazamiento, desplazamientosuperior + 235, 280, 40), PlayerController.getInstance()._enanoslogueados[i].Username, EstiloTextoListaUsuarios);
				
				// Each slot starts one texture width plus 40 units to the right of the previous
				// one.
				desplazamiento += Texturas.UsuarioOn.width + 40;

			}
			
			GUI.EndScrollView();
			GUI.skin = null;
			GUI.EndGroup();
		}
	}
	
	
	/// <summary>
	/// Shows the stored player and asks for confirmation. Accept logs in with the stored
	/// credentials and loads SceneMain. Tapping the avatar or Change clears the stored player,
	/// saves, and switches to the full form.
	/// </summary>
	void RenderMenuRelogin()
	{
		GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), Texturas.FondoSceneLogin, ScaleMode.StretchToFill, true, 10.0F);
		
		if(GUI.Button(new Rect((originalWidth *0.5f) - factorCorreccionCentro - 95  , 40, 190, 160), Texturas.Logo, new GUIStyle())){

		}

		GUI.Label(new Rect((originalWidth *0.5f) - factorCorreccionCentro -250  , 200, 500, 100), LanguageController.getInstance().AlertConfirmPlayer, EstiloTextoTituloRelogin);

		GUI.BeginGroup(new Rect((originalWidth *0.5f) - factorCorreccionCentro -250 , (originalHeight* 0.4f) -120 , 500, 600));
		
		GUI.DrawTexture(new Rect(95,95,310, 310), Texturas.FondoAvatar, ScaleMode.ScaleToFit, true);
		GUI.DrawTexture(new Rect(110,120,280, 280), avatarTexture2D, ScaleMode.ScaleToFit, true);		
		GUI.DrawTexture(new Rect(0,0,500, 500), Texturas.FondoLogin, ScaleMode.ScaleToFit, true);

		// Transparent button over the whole avatar area that does the same as the Change button.
		if(GUI.Button(new Rect(0,0,500, 500), string.Empty, new GUIStyle()))
		{
			PlayerController.getInstance()._enanoActual = new Enano();
			PlayerController.getInstance().SaveGame();
			
			avatarTexture2D = Texturas.AvatarPorDefectoGrande;
			login = true;
		}
		
		GUI.DrawTexture(new Rect(0,410,500, 100), Texturas.FondoEditText, ScaleMode.StretchToFill, true);
		GUI.Label(new Rect(0,410,500, 100), PlayerController.getInstance()._enanoActual.Username, EstiloTextoUsuarioRelogin);

		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect((originalWidth*.5f) - factorCorreccionCentro -550, 880, 1200, 300));
		
		if(GUI.Button(new Rect(0, 0, 500, 120), LanguageController.getInstance().ButtonAcceptLowCase, guiStyleButtonGreen))
		{
			GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");

			// _login is set before the request, and SceneMain loads in the same click right after
			// tryLogin is called.
			PlayerController.getInstance()._login = true;
			WebServiceController.getInstance().tryLogin(PlayerController.getInstance()._enanoActual.Username, PlayerController.getInstance()._enanoActual.Password);
			Application.LoadLevel("SceneMain");
		}
		
		if(GUI.Button(new Rect(600, 0,  500, 120), LanguageController.getInstance().ButtonChangeLowCase, guiStyleButtonRed))
		{
			GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");

			PlayerController.getInstance()._enanoActual = new Enano();
			PlayerController.getInstance().SaveGame();

			avatarTexture2D = Texturas.AvatarPorDefectoGrande;
			login=true;
		}
		
		GUI.EndGroup();
		
	}

	/// <summary>
	/// Resolves a player's avatar and caches it on the Enano itself, so Resources.Load runs at most
	/// once per player object. A null or empty Avatarurl, or a path Resources can't find, falls
	/// back to AvatarPorDefectoMini, which is cached as well.
	/// </summary>
	private Texture2D GetPhotoTextureUser(Enano enanodescarga)
	{
		if(enanodescarga.AvatarTexture== null)
		{
			if(enanodescarga.Avatarurl!=null)
			{
				if(!enanodescarga.Avatarurl.Equals(string.Empty))
				{
					
					enanodescarga.AvatarTexture = Resources.Load(enanodescarga.Avatarurl,typeof(Texture2D)) as Texture2D;

					if (enanodescarga.AvatarTexture == null) enanodescarga.AvatarTexture = Texturas.AvatarPorDefectoMini;
				}else{
					enanodescarga.AvatarTexture = Texturas.AvatarPorDefectoMini;
				}
			}else{
				enanodescarga.AvatarTexture = Texturas.AvatarPorDefectoMini;
			}
		}
		return enanodescarga.AvatarTexture;	
	}


	#endregion 

	#region APAGAR APP
	private void OnApplicationQuit()
	{
	}
	#endregion
}
