using UnityEngine;
using System;
using Boomlagoon.JSON;

/* Menú que muestra la información del enano y le pregunta si quiere continuar en el juego
 * con el mismo enano o prefiere cambiarse de usuario.
 * También muestra un mensaje en caso de quedarse sin conexión a la red.
 */
public class ReloginMenuController : MonoBehaviour {
		Vector3 scale;
		//Asignamos desde inspector el tamaño original de la interfaz, para que las imagenes y los textos 
		//se posicionen en el mismo lugar en distintos tamaños y calidades de pantallas
		public float originalWidth = 1920; // define here the original resolution
		public float originalHeight = 1080; // you can modify it in the inspector too! ;
		public Font FuenteLogin;
		public Texture2D Logo, FondoSceneLogin, FondoEditText, FondoAvatar, AvatarPorDefectoMini;
		public Texture2D FondoLogin;
		int initWidth;
		int initHeight;
		int UpdatedWidth;
		int UpdatedHeight;
		Rect recCajaLogin; // caja donde se insertará el nombre de usuario
		Vector2 vCajaLogin = new Vector2(); //vector con el que asignar la posicion y tamaño de la caja anterior 
        GUIStyle EstiloTextoTituloRelogin = new GUIStyle();
        GUIStyle EstiloTextoUsuarioRelogin = new GUIStyle();
        Texture2D avatarTexture2D;
        float factorCorreccionCentro;
        float anchoimagen;
        public GUISkin guiSkinButtonGreen, guiSkinButtonRed;
        GUIStyle guiStyleButtonGreen = new GUIStyle();
        GUIStyle guiStyleButtonRed = new GUIStyle();
        public Texture2D tAlertBackgroundRelogin;
        bool showAlertRelogin = false;
        public GUISkin GUISkinBlock;
        GUIStyle GUIStyleBlock;
        /// <summary>
        /// This is the whole 1920x1080 design area. When drawn, its width is the visible design
        /// width, 1920 - 2 * factorCorreccionCentro, so the notice window covers the full screen.
        /// </summary>
        Rect rctWindow1 = new Rect(0, 0, 1920, 1080);
        public GUISkin guiSkinAlertReloginAdvise;
        bool relogin= false;
        GameObject GESoundManagerBackGround;
        Texture2D fondoOscuro;
        /// <summary>
        /// SoundManagerBackGround must exist when this runs, because the click handlers call
        /// GetComponent on it with no null check.
        /// </summary>
        void Awake(){
			// ajustamos reescalados
			ActualizarMatrizReescalado ();
            //inicializamos el sonido
            GESoundManagerBackGround = GameObject.Find("SoundManagerBackGround");

        }

		/// <summary>
		/// Maps the 1920x1080 design space onto the real screen. When the aspect ratio differs,
		/// both scales follow the screen height and factorCorreccionCentro moves the horizontal
		/// centre.
		/// </summary>
		void ActualizarMatrizReescalado(){
			// adapt camera's resolution --------------------------------
			float ScreenWidth = Screen.width;
			float ScreenHeight = Screen.height;

			//Controlamos con esta variable si la pantalla es vertical u horizontal
			float aspectratio = ScreenHeight/ScreenWidth;

			//Comprobamos si la imagen va a estar encajada horizontalmente o verticalmente
			if(aspectratio != (originalHeight/originalWidth)){
				// This is the design width scaled to the screen height, so scale.x ends up equal
				// to scale.y and nothing is stretched.
				anchoimagen= originalWidth*ScreenHeight/originalHeight;
				scale.x = anchoimagen/originalWidth; // calculate h scale change.
				scale.y = ScreenHeight/originalHeight; // calculate v scale change
				// For example, a 2400x1080 screen gives anchoimagen 1920, scale 1 and a factor of
				// (960 - 1200) / 1 = -240, so originalWidth*0.5 - factor = 1200, the centre of the
				// screen.
				factorCorreccionCentro = (anchoimagen*0.5f - ScreenWidth*0.5f)/scale.x;
				scale.z = 1;
			}else{
				scale.x = ScreenWidth/originalWidth; // calculate h scale change.
				scale.y = ScreenHeight/originalHeight; // calculate v scale change
				factorCorreccionCentro = 0;
				scale.z = 1;
			}
				
		}
		
		/// <summary>
		/// FondoLogin, both button skins and GUISkinBlock must be assigned in the inspector before
		/// Start reads them. The avatar is resolved only here, so a later change of _enanoActual
		/// does not update it.
		/// </summary>
		void Start(){
			//Guardamos el tamaño de la pantalla, para que cuando se cambie actualizar los reescalados
			initWidth = Screen.width;
			initHeight = Screen.height;
			//Asignamos el tamaño de la caja y submenús
			vCajaLogin.x = FondoLogin.width;
			vCajaLogin.y = 300f;
		
			//Asignación de estilos textos
			EstiloTextoTituloRelogin.font = FuenteLogin;
			EstiloTextoTituloRelogin.fontSize = 50;
			EstiloTextoTituloRelogin.normal.textColor = new Color(0f,0f,0f);
            
			EstiloTextoTituloRelogin.wordWrap = true;
			EstiloTextoTituloRelogin.alignment = TextAnchor.MiddleCenter;
			EstiloTextoUsuarioRelogin.font = FuenteLogin;
            EstiloTextoUsuarioRelogin.fontSize = 45;
			EstiloTextoUsuarioRelogin.normal.textColor = new Color(0f,0f,0f);
			EstiloTextoUsuarioRelogin.wordWrap = true;
			EstiloTextoUsuarioRelogin.alignment = TextAnchor.MiddleCenter;

            guiStyleButtonGreen= guiSkinButtonGreen.GetStyle("button");
            guiStyleButtonRed = guiSkinButtonRed.GetStyle("button");
            GUIStyleBlock = GUISkinBlock.window;

            //Cargamos la textura del avatar
            avatarTexture2D = GetPhotoTextureUser(PlayerController.getInstance()._enanoActual);

            
        }
        
		
		void Update(){
			// comprobamos si hay cambio de orientación para recalcular reescalados
			UpdatedWidth = Screen.width;
			UpdatedHeight = Screen.height;
			// Rescale only when the resolution changes, for example after a rotation.
			if (UpdatedWidth != initWidth || UpdatedHeight != initHeight) {
				ActualizarMatrizReescalado();
				//Actualizamos variables inicio pantalla
				initWidth = UpdatedWidth;
				initHeight = UpdatedHeight;
			}
            // Escape quits only while relogin is true. RenderMenuRelogin sets it on every call,
            // and its buttons clear it.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (relogin)
                {
                    Application.Quit();
                }
            }
        }
		
		
		
		
		
		
		/// <summary>
		/// Draws the relogin screen and must be called from an OnGUI pass. All rectangles are in
		/// 1920x1080 design units, centred with factorCorreccionCentro.
		/// </summary>
		public void RenderMenuRelogin(){
            relogin = true;
            //Adaptamos el tamaño de la pantalla
			Matrix4x4 svMat = GUI.matrix; // guarda la matriz svMat = GUI.matrix; 
			// From here on, coordinates are design units. The previous matrix and depth are
			// restored at the end, so the caller's GUI is unaffected.
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

			//Z-INDEX , para controlar la profundidad de los objetos en las diferentes pantallas
			int z_depth = GUI.depth;
			
			//FONDO
			GUI.depth = -10;
			GUI.DrawTexture(new Rect(0, 0, this.originalWidth, this.originalHeight), this.FondoSceneLogin, ScaleMode.StretchToFill, true);
			
			// Logo
			if(GUI.Button(new Rect((this.originalWidth*0.5f - factorCorreccionCentro) - 95f,
			                       40f,190f,160f), this.Logo, new GUIStyle())){

			}

            //Texto confirmamos quien eres
            GUI.Label(
                new Rect(
                    (originalWidth*0.5f-factorCorreccionCentro) - 250f,
                    200, 500f, 100f), LanguageController.getInstance().AlertConfirmPlayer, this.EstiloTextoTituloRelogin);
            // Rectangles inside this group are relative to its top-left corner, which sits 250
            // units left of the centre.
            GUI.BeginGroup(new Rect((this.originalWidth*0.5f - factorCorreccionCentro) - 250f, originalHeight*0.4f-(120),
                                    500f, 600f));
            // Later draws land on top: the frame, then the avatar, then the FondoLogin box. An
            // invisible 500x500 button over the box opens the same notice as the change button.
            GUI.DrawTexture(
			    new Rect(95, 95, 310.0F, 310.0F),
			    this.FondoAvatar,
			    ScaleMode.ScaleToFit, true);
            GUI.DrawTexture(
			    new Rect(110, 120, 280.0F, 280.0F),
			    this.avatarTexture2D,
			    ScaleMode.ScaleToFit, true);
			//Caja2
			GUI.DrawTexture(new Rect(0, 0, 500f, 500f), this.FondoLogin
			                , ScaleMode.ScaleToFit, true);
			//Botón sobre la caja 2
            if (GUI.Button(new Rect(0, 0, 500f, 500f), string.Empty, new GUIStyle()))
            {
                GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                relogin = false;
                showAlertRelogin = true;
            }

            // The username strip sits below the 500-unit box, inside the 600-unit-high group.
            GUI.DrawTexture(new Rect(0, 410f, 500f, 100f), this.FondoEditText, ScaleMode.StretchToFill, true);

            GUI.Label(
                new Rect(0, 410f, 500f, 100f), PlayerController.getInstance()._enanoActual.Username, this.EstiloTextoUsuarioRelogin);

            GUI.EndGroup();
            
            // The group starts 550 left of the centre. Aceptar spans 0-500 and the change button
            // 600-1100, so the 100-unit gap is centred at 550.
            GUI.BeginGroup(new Rect((this.originalWidth*0.5f - factorCorreccionCentro) - 550f, 880f, 1200f,
                                    300f));

            //Botón Aceptar
            if (GUI.Button(new Rect(0, 0, 500f, 120), "Aceptar", this.guiStyleButtonGreen))
            {
                GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                relogin = false;
                // The loading alert is shown before the login request is issued.
                MenuAlerts.getInstance().ShowAlertLoadingError();
                WebServiceController.getInstance().tryLogin(PlayerController.getInstance()._enanoActual.Username, PlayerController.getInstance()._enanoActual.Password);
                // Time resumes only if a MenuGames component is on this object and it is not
                // paused; otherwise timeScale is left as it is.
                if (this.GetComponent<MenuGames>() != null && !this.GetComponent<MenuGames>().pausa)
                    Time.timeScale = 1;
            }

            //Botón Cambiar
            if (GUI.Button(new Rect(600f, 0, 500f, 120),
                LanguageController.getInstance().ButtonChangeLowCase ,
                this.guiStyleButtonRed))
            {
                GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                relogin = false;
                showAlertRelogin = true;
            }
            GUI.EndGroup();

            // Drawn after everything else so the notice window lies above the menu.
            if(showAlertRelogin)
                GUI.Window(1, new Rect(rctWindow1.x, rctWindow1.y, rctWindow1.width - 2 * factorCorreccionCentro, rctWindow1.height), AlertReloginBlockWindow, "", GUIStyleBlock);
            
            //Restauramos depth y matriz GUI
            GUI.matrix = svMat;
			GUI.depth = z_depth;
		}

        void AlertReloginBlockWindow(int windowID = 1)
        {
            GUIAlerRelogintAdvise();
            // With no rect given, the whole full-screen window is the drag area.
            GUI.DragWindow();
        }
        void GUIAlerRelogintAdvise()
        {
            GUI_FondoColor(Color.black, 0.7f);
            // The 800x800 panel is centred on the corrected centre: x = 960 - factor - 400 and
            // y = 540 - 400 = 140.
            GUI.DrawTexture(new Rect(originalWidth / 2 - factorCorreccionCentro - 400, originalHeight / 2 - 400, 800, 800), tAlertBackgroundRelogin, ScaleMode.StretchToFill, true, 10);
            GUIStyle estilotext = new GUIStyle();
            // GetStyle returns the skin's own style, so the font size set here stays on the skin
            // for every other user of it.
            estilotext = guiSkinAlertReloginAdvise.GetStyle("label");
            estilotext.fontSize = 45;
            GUI.Label(new Rect(originalWidth / 2 - factorCorreccionCentro - 380, originalHeight / 2 - 340, 780, 200), LanguageController.getInstance().AlertYouNeedInternet,
                estilotext);
            GUIStyle estilo = new GUIStyle();
            estilo = guiSkinAlertReloginAdvise.GetStyle("button");
            estilo.fontSize = 40;
            if (GUI.Button(new Rect(originalWidth / 2 - factorCorreccionCentro - 250, originalHeight / 2 + 120, 500, 120), LanguageController.getInstance().ButtonAcceptLowCase, estilo))
            {
                GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                // The empty Enano is saved before SceneLogin loads, so the cleared player is what
                // gets stored.
                PlayerController.getInstance()._enanoActual = new Enano();
                PlayerController.getInstance().SaveGame();
                Time.timeScale = 1;
                Application.LoadLevel("SceneLogin");
            }
        }

        //Metodo para rellenar el fondo de ventana modal con un color y porcentaje de opacidad que asignemos
        void GUI_FondoColor(Color ColorElegido = new Color(), float alpha = 0)
        {
            if (fondoOscuro == null)
                fondoOscuro = new Texture2D(1, 1);
            fondoOscuro.SetPixel(0, 0, ColorElegido);
            fondoOscuro.Apply();
            // This changes the box background of the current skin, so later GUI.Box calls with
            // that skin draw this colour too.
            GUI.skin.box.normal.background = fondoOscuro;
            Color alphaAntiguo = GUI.color;
            // Only alpha is replaced, and the previous GUI.color is restored right after the box.
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
            GUI.Box(new Rect(0, 0, originalWidth - 2 * factorCorreccionCentro, originalHeight), GUIContent.none);
            GUI.color = alphaAntiguo;
        } 

        /// <summary>
        /// The result is cached on the Enano, and Resources.Load is skipped while a texture is
        /// cached. A null or empty Avatarurl, or a path with no texture under a Resources folder,
        /// falls back to AvatarPorDefectoMini.
        /// </summary>
        Texture2D GetPhotoTextureUser(Enano enanodescarga)
        {
            if (enanodescarga.AvatarTexture == null)
            {
                if (enanodescarga.Avatarurl != null)
                {
                    if (!enanodescarga.Avatarurl.Equals(string.Empty))
                    {
                        enanodescarga.AvatarTexture = (Texture2D)Resources.Load<Texture2D>(enanodescarga.Avatarurl);
                        if (enanodescarga.AvatarTexture == null)
                        {
                            enanodescarga.AvatarTexture = AvatarPorDefectoMini;
                        }
                    }
                    else
                    {
                        enanodescarga.AvatarTexture = AvatarPorDefectoMini;
                    }
                }
                else
                {
                    enanodescarga.AvatarTexture = AvatarPorDefectoMini;
                }
            }
            return enanodescarga.AvatarTexture;
        }

        void OnApplicationQuit()
        {
        }


	}
