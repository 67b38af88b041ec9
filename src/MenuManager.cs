/*
 * Draws and drives the main menu of the galaxy scene with Unity's immediate-mode GUI, laying
 * everything out on a virtual 2048x1536 canvas that GUI.matrix scales to the real screen. Awake
 * computes the scale factors and, if a game is already selected, reopens the solar-system view
 * with its games panel. Start builds the text styles, the screen-pixel touch rectangles and the
 * dimming texture. Update handles Escape, resizes, animation timers and touch scrolling. OnGUI
 * then calls RenderMenuPrincipal, which draws one screen chosen by PantallaActual, and overlays
 * modal windows driven by flags. Web-service results come back asynchronously through Request,
 * keyed by an operation code and HTTP status.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Implementing WebServiceInterface lets this component pass itself to WebServiceController calls
/// such as tryGetRanking and tryGetLogros, so their results arrive in Request.
/// </summary>
public class MenuManager : MonoBehaviour, WebServiceInterface
{
    /// <summary>
    /// Selects which branch of RenderMenuPrincipal is drawn each frame. It is changed through
    /// AbrirPantalla, which also plays the "Siguiente" sound.
    /// </summary>
    public PantallasMenuPrincipal PantallaActual;
    public MenuEndController MenuEndGame;
    public MenuStartController MenuStartGame;

    /// <summary>
    /// Per-axis ratio between the real screen and the 2048x1536 virtual canvas, used as GUI.matrix
    /// in OnGUI. For example, a 1024x768 screen gives (0.5, 0.5). The two axes can differ, so on
    /// other aspect ratios the layout is stretched.
    /// </summary>
    Vector3 scale;
    /// <summary>
    /// Uniform scale based on the screen height and the 1920x1080 canvas. It is used only while the
    /// games panel is drawn, so that panel keeps its proportions.
    /// </summary>
    Vector3 scaleproporcion;

    //Para cambiar la matriz de renderizado
    public static float originalWidth = 2048f; // You should set the desired width in pixel the GUI will have, this is to ensure the GUI will scale properly to resolutions.
    /// <summary>
    /// Both virtual-canvas dimensions are static, so every instance shares one layout size. Nearly
    /// every rectangle in the menu is expressed as a fraction or offset of these values.
    /// </summary>
    public static float originalHeight = 1536f; // You should set the desired height in pixel the GUI will have, this is to ensure the GUI will scale properly to resolutions.
    /// <summary>
    /// Reference size for the proportional games panel, distinct from the 2048x1536 canvas used for
    /// the rest of the menu.
    /// </summary>
    public float originalWidthproporcion = 1920f; // You should set the desired width in pixel the GUI will have, this is to ensure the GUI will scale properly to resolutions.
    public float originalHeightproporcion = 1080f; // You should set the desired height in pixel the GUI will have, this is to ensure the GUI will scale properly to resolutions.
    public Font FuenteTexto;
    public Font FuenteLogin;

    /// <summary>
    /// Client areas passed to GUI.Window. They are interpreted under the 2048x1536 matrix, so the
    /// second one covers the whole virtual canvas.
    /// </summary>
    Rect rctWindow1 = new Rect(0, 0, 1920, 1080);
    Rect rctWindow2 = new Rect(0, 0, 2048, 1536);

    /// <summary>
    /// Reused as the loop bound for whichever achievement list is being drawn. It is overwritten
    /// with that list's Count before each loop, so the initial value only matters before the first
    /// such frame.
    /// </summary>
    public int PerfilesEjemplo = 3;
    /// <summary>
    /// Size of the loading-animation frame in virtual pixels. It is also used to centre that frame
    /// in Awake.
    /// </summary>
    float AnchoBoton = 128f;
    float AltoBoton = 120f;
    /// <summary>
    /// Number of frames laid side by side in the AnimacionCarga strip. Texture coordinates are
    /// computed as 1/Frames per frame.
    /// </summary>
    float Frames = 12f;
    /// <summary>
    /// Animation frames advanced per second of Time.deltaTime in Update.
    /// </summary>
    float VelocidadAnimacionCarga = 30f;

    //Ranking
    public int screenActual = 0;
    public ButtomControllerMain buttomControllerMain;
    GUIStyle GUIStyleButtonRanking = new GUIStyle();
    /// <summary>
    /// Its Back() call is how the menu leaves a solar system, both from Escape and from the
    /// exit-galaxy button.
    /// </summary>
    public MenuControllerMainSolarSystem menuControllerMainSolarSystem;

    GUIStyle EstiloTexto = new GUIStyle();
    /// <summary>
    /// Seconds for timeanimation to run from 0 to 1 before it wraps.
    /// </summary>
    float DuracionColorCarga = 5f;

    /// <summary>
    /// Touch-blocking object created by LockScreen and destroyed by UnlockScreen. A null value
    /// means no blocker is present.
    /// </summary>
    GameObject GETouchBlock;

    //************** START TEXTURE BOX **************

    [System.Serializable]
    public class PaqueteTexturasMenu
    {
        /// <summary>
        /// Serializable texture bundle assigned in the Inspector. The GUI code reads width and
        /// height from several of these textures, so those must be assigned before the screens that
        /// use them are drawn.
        /// </summary>
        public Texture2D BarraTop;
        public Texture2D BarraPanelBottomInfo;
        public Texture2D BarraPanelInfo;
        public Texture2D BarraBot;
        public Texture2D BotonMusicaOn;
        public Texture2D BotonMusicaOff;
        public Texture2D BotonAudioOn;
        public Texture2D BotonAudioOff;
        public Texture2D PanelControlsBottomLeft;
        public Texture2D PanelControlsBottomRight;
        public Texture2D BoxNameUser;
        /// <summary>
        /// Fallback returned by GetPhotoTextureUser and GetAvatarTexture when the avatar path is
        /// empty or Resources.Load finds nothing.
        /// </summary>
        public Texture2D MiniAvatarPorDefecto;
        public Texture2D FondoElegirAvatarEdicion;
        public Texture2D ChapaElegirAvatarEdicion;
        public Texture2D FondoAvatarActualEdicion;
        public Texture2D ChapaAvatarActualEdicion;
        public Texture2D ChapaNombreEdicion;
        public Texture2D FondoEdicionDer;
        /// <summary>
        /// Fallback for achievement icons, and also for game icons in GetJuegoTexture.
        /// </summary>
        public Texture2D MiniLogroPorDefecto;
        public Texture2D FondoJuegos;

        public Texture2D FondoRankingIzq;
        public Texture2D FondoRankingDer;
        public Texture2D CeldaRanking;
        public Texture RankingSelector;
        public Texture2D ChapaRankingDer;
        public Texture2D EstrellaRanking;
        public Texture2D BotonRankingDesactivado;
        public Texture2D BackgroundCourse;
        public Texture2D BotonPausaOff;
        public Texture2D BotonPausaOn;
        /// <summary>
        /// Horizontal strip of Frames equal-width frames. GUIAlertUploadAvatar shows one frame at a
        /// time through texture coordinates.
        /// </summary>
        public Texture AnimacionCarga;
        public Texture BackgroundHelp;
        public Texture BackgroundHelp2;
        public Texture backgroundLoadingGame;
        public Texture progressbarLoadingGameRight;
        public Texture progressbarLoadingGameLeft;
        public Texture backgroundLogout;
    }

    /// <summary>
    /// Single instance of the texture bundle that all drawing code reads from.
    /// </summary>
    public PaqueteTexturasMenu Texturas;

    public GUIStyle ButtonLogo;
    public GUIStyle ButtonLogin;
    public GUIStyle ButtonProfile;
    public GUIStyle ButtonLinks;
    public GUIStyle ButtonCloseGames;
    public GUIStyle ButtonExitGalaxy;
    /// <summary>
    /// Read only by PuedoAbrirJuego, where true forbids opening a game.
    /// </summary>
    public bool MostrarPerfiles = false;

    GUIStyle EstiloTextoLogrosDescripcion = new GUIStyle();
    GUIStyle EstiloTextoLogrosTitulo = new GUIStyle();

    GUIStyle EstiloTextoPerfilTitulo = new GUIStyle();

    GUIStyle EstiloTextoRankingUsuario = new GUIStyle();
    GUIStyle EstiloTextoRankingTitulo = new GUIStyle();
    GUIStyle EstiloTextoRankingPuntos = new GUIStyle();
    GUIStyle EstiloTextoRankingLogrosTitulo = new GUIStyle();

    Vector2 scrollPositionRanking = Vector2.zero;
    /// <summary>
    /// Index of the highlighted ranking row, where -1 means none. The Ranking screen sets it to 0
    /// when it auto-selects the first user.
    /// </summary>
    int positionRankingSelect = -1;

    GUIStyle EstiloTextoJuegosTitulo = new GUIStyle();
    GUIStyle EstiloTextoJuegosDescripcion = new GUIStyle();

    GUIStyle EstiloTextoPerfilActual = new GUIStyle();

    GUIStyle EstiloTextoTituloCurso = new GUIStyle();

    GUIStyle EstiloTextoLoadingGame = new GUIStyle();

    //Scroll
    public GUISkin EstiloScroll;
    /// <summary>
    /// Barras de desplazamiento
    /// </summary>
    Vector2 scrollPositionListLogrosPerfil = Vector2.zero;
    /// <summary>
    /// Scroll offsets are written both by GUI.BeginScrollView and by touch dragging in Update, so
    /// either input moves the same list.
    /// </summary>
    Vector2 scrollPositionListLogrosRanking = Vector2.zero;

    //End Ranking

    GUIStyle EstiloTextoPerfilInfo = new GUIStyle();
    /// <summary>
    /// Width in virtual pixels of the plate behind the course title, which is centred at x = 1024 -
    /// 200 = 824.
    /// </summary>
    int anchoBackgroundCourse = 400;

    //Logros Usuario
    List<Enano> myListRanking = new List<Enano>();

    /// <summary>
    /// Screen size seen on the previous check. Update compares it with the current size to detect a
    /// resize.
    /// </summary>
    int initWidth;
    int initHeight;

    int UpdatedWidth;
    int UpdatedHeight;

    /// <summary>
    /// When false, OnGUI draws nothing at all, including the modal windows.
    /// </summary>
    public bool showMenu = true;

    //Audio Main

    public GameObject GESoundManagerBackGround;

    /// <summary>
    /// Static flags shared by every MenuManager instance. Other code can raise an alert without
    /// holding a reference to this object.
    /// </summary>
    public static bool showAlertError=false;
    public static bool showAlertErrorExit = false;
    /// <summary>
    /// Provides the box, label and button styles for the avatar-upload alert.
    /// </summary>
    public GUISkin guiSkinAlertError;
    public GUISkin GUISkinBlock;
    /// <summary>
    /// Window style copied from GUISkinBlock in Start and used for all three modal windows.
    /// </summary>
    GUIStyle GUIStyleBlock;
    /// <summary>
    /// When set, OnGUI opens a window whose function switches to the Login screen and clears the
    /// flag, so the window itself lives for a single GUI pass.
    /// </summary>
    bool showAlertUserRelogin;

    public GUISkin guiSkinLeft;
    public GUISkin guiSkinRight;

    /// <summary>
    /// Avatar previewed on the edit-profile screen. The arrow buttons replace it without changing
    /// the player's actual avatar.
    /// </summary>
    Texture2D enanoActualTexture;
    public GUISkin GUISkinButtonChooseAvatar;
    Avatares avataresInstance;
    /// <summary>
    /// Top-left corner of the loading animation, centred on the 2048x1536 canvas: 1536/2 - 120/2 =
    /// 708 and 2048/2 - 128/2 = 960.
    /// </summary>
    float PuntoY;
    float PuntoX;

    /// <summary>
    /// Same centring on the 1920x1080 canvas, giving 1080/2 - 60 = 480 and 1920/2 - 64 = 896.
    /// </summary>
    float PuntoYproporcion;
    float PuntoXproporcion;

    /// <summary>
    /// Grows without bound. Drawing takes it modulo Frames to pick the current frame.
    /// </summary>
    float FrameAnimacionCarga;

    /// <summary>
    /// Cycles from 0 up to 1 and back to 0 at a rate set by DuracionColorCarga.
    /// </summary>
    float timeanimation = 0f;

    /// <summary>
    /// While true, OnGUI shows the avatar-upload window. It is cleared by Cancel, by a successful
    /// upload or by a failed upload.
    /// </summary>
    public static bool showAlertUploadAvatar = false;

    //Enano Ranking
    public GUISkin guiSkinButtonRanking;
    public GUIStyle GUIStyleButtonHelp;
    public GUIStyle GUIStyleButtonExit;
    /// <summary>
    /// User whose details fill the right-hand ranking panel. The ranking button clears it to null
    /// when closing the screen, so the next visit re-selects the first row.
    /// </summary>
    Enano enanoRankingSelect = null;
    public GUISkin guiSkinButtonGreen;
    public GUISkin guiSkinButtonRed;

    /// <summary>
    /// Opens the games-of-subject panel on the Inicio screen. The panel is drawn only when
    /// GamesManager also has a nonzero SubjectSelect.
    /// </summary>
    public bool showPanelGamesSubject;
    /// <summary>
    /// Set in Update from the first touch. The JUGAR buttons respond only when it is true, meaning
    /// a single touch is inside recButtonPlay while the panel is open.
    /// </summary>
    bool pressButtonPlay= false;

    static bool showAlertLoading = false;

    /// <summary>
    /// Width the 16:9 image would have at the current screen height, computed in
    /// ActualizarMatrizReescaladoProporcion.
    /// </summary>
    float anchoimagen;

    public bool haveGameAccelerometer;
    public bool controlAccelerometerActive;

    Touch touch;

    /// <summary>
    /// These rectangles are in real screen pixels, not virtual ones, because Update tests them
    /// against converted touch positions. They are assigned only in Start.
    /// </summary>
    Rect recScrollListLogrosPerfil;
    Rect recScrollListLogrosRanking;
    Rect recScrollListUsuariosRanking;

    Rect recButtonPlay;
    /// <summary>
    /// Translucent 128x128 black texture built pixel by pixel in Start.
    /// </summary>
    Texture2D FondoOscuro;
    /// <summary>
    /// Created lazily as a 1x1 texture by GUI_FondoColor and refilled with the requested colour on
    /// each call.
    /// </summary>
    Texture2D styleBoxBackGround;
    /// <summary>
    /// Static, so other scripts can see it. While true, the bottom-bar, logout, profile, help and
    /// ranking buttons on the Inicio screen ignore clicks.
    /// </summary>
    public static bool blockBackground;
    /// <summary>
    /// Horizontal shift, in 1920x1080 units, that recentres the games panel when the screen aspect
    /// differs from 16:9.
    /// </summary>
    float factorCorreccionCentro;
    /// <summary>
    /// Sibling component on the same GameObject that draws the relogin form on the Login screen.
    /// </summary>
    ReloginMenuController reloginMenuController;
    bool showHelp;

    static List<ObjectLogro> myListLogros;

    /// <summary>
    /// LeanTween rectangles. The two loading-progress rectangles get ping-pong alpha tweens when a
    /// game is launched and are drawn on the LoadingGame screen.
    /// </summary>
    LTRect bRectAchievement;
    LTRect lRectLoadingGameProgressRight;
    LTRect lRectLoadingGameProgressLeft;

    /// <summary>
    /// Runs before Start and before any OnGUI, so both scale factors exist for the first frame.
    /// When a game is already selected, as when coming back from level selection, it restores the
    /// solar-system view with the games panel open.
    /// </summary>
    private void Awake()
    {

        ActualizarMatrizReescaladoProporcion();
        ActualizarMatrizReescalado();

        // Centres the loading animation on the 2048x1536 canvas, giving 708 for y and 960 for x.
        PuntoY = originalHeight/2f - AltoBoton / 2f;
        PuntoX = originalWidth/2f  - AnchoBoton / 2f;

        PuntoYproporcion = originalHeightproporcion / 2f - AltoBoton / 2f;
        PuntoXproporcion = originalWidthproporcion / 2f - AnchoBoton / 2f;

        // Looked up by name once. Every later AudioManager call in this class goes through this
        // object, so a scene without "SoundManagerBackGround" fails at the first sound.
        GESoundManagerBackGround = GameObject.Find("SoundManagerBackGround");

        //Cargo el juego desde el selector de niveles
        if (GamesManager.getInstance().myGameSelect.Configtitle!=null)
        {
            // Marks the view as inside a solar system, matching the camera jump to marker 1 that
            // follows.
            this.screenActual = 1;

            CameraControllerMain.getInstance().GoDirectToMarker(1);

            showPanelGamesSubject = true;
            // Blocks the bottom bar while the games panel is reopened.
            blockBackground = true;

            Camera.main.GetComponent<CameraController>().waitChangeCamera = false;

            // When music is enabled, it is started only if the music source volume is at zero.
            // When music is disabled in SystemConfig, it is paused.
            if (SystemConfig.getInstance().MusicaActiva)
            {
                if ((GESoundManagerBackGround.GetComponent<AudioManager>().MusicSource.volume == 0f))
                {
                    GESoundManagerBackGround.GetComponent<AudioManager>().PlayMusica();
                }
            }
            else
            {
                GESoundManagerBackGround.GetComponent<AudioManager>().PauseMusica();
            }
        }

    }


    // Llamamos a este evento cuando reescalamos la pantalla, para adaptar la matrix
    void ActualizarMatrizReescalado()
    {
        // Stablish the diference between the original and actual screen size, in base to that we are going to scale the GUI.
        float rx = Screen.width;
        float ry = Screen.height;

        // Independent ratios per axis. For example, 1920x1080 gives (0.9375, 0.703125), so the
        // 2048x1536 layout is squeezed vertically.
        scale.x = rx / originalWidth;
        scale.y = ry / originalHeight;
        scale.z = 1;

    }

    // Llamamos a este evento cuando reescalamos la pantalla, para adaptar la matrix
    void ActualizarMatrizReescaladoProporcion()
    {

        float rx = Screen.width;
        float ry = Screen.height;

        // Height-to-width ratio of the screen, compared against the 1080/1920 = 0.5625 reference.
        float rp = ry / rx;

        float pn = originalHeightproporcion / originalWidthproporcion;

        //Tengo que recortar por los lados
        if (rp!=pn)
        {
            // Sizes the 16:9 image to the screen height and derives a uniform scale. For
            // 2048x1536, anchoimagen = 1920*1536/1080 ≈ 2730.67, the scale is ≈ 1.4222 and the
            // correction is (2730.67 - 2048)/2/1.4222 = 240. Virtual x 960 then maps to (960 -
            // 240)*1.4222 = 1024, the screen centre.
            anchoimagen = (originalWidthproporcion * ry) / originalHeightproporcion;
            scaleproporcion.x = anchoimagen / originalWidthproporcion;
            scaleproporcion.y = ry / originalHeightproporcion;
            // The correction becomes negative on screens wider than 16:9. For example, 2560x1080
            // gives a scale of 1 and a correction of (1920 - 2560)/2 = -320, which shifts content
            // right to 1280.
            factorCorreccionCentro = ((anchoimagen - Screen.width) / 2f)/scaleproporcion.x;
            scaleproporcion.z = 1;
           
        }
        else //Ajusto Perfecto
        {
            // Taken only when the float ratios are exactly equal, such as on a 1920x1080 or
            // 1280x720 screen. No recentring is needed in that case.
            scaleproporcion.x = rx / originalWidthproporcion;
            scaleproporcion.y = ry / originalHeightproporcion;
            factorCorreccionCentro = 0;
            scaleproporcion.z = 1;
            
        }

  

    }


    /// <summary>
    /// Builds every text style from FuenteLogin and Screen-based rectangles, so it needs
    /// PlayerController to already hold a current Enano and the skins to be assigned in the
    /// Inspector.
    /// </summary>
    void Start()
    {
        initWidth = Screen.width;
        initHeight = Screen.height;

        GUIStyleBlock = GUISkinBlock.window;

        // Seeds the edit-profile preview with the player's current avatar, loading and caching it
        // through GetPhotoTextureUser.
        enanoActualTexture = GetPhotoTextureUser(PlayerController.getInstance()._enanoActual);

        //Sacar la lista de todos los avatares y los desbloqueados
        avataresInstance = Avatares.getInstance();
        // Prepares Avatares' unlocked list and the current index. The arrow buttons and the choose
        // button on the edit-profile screen read these.
        avataresInstance.GetListAvataresUnlock();
        avataresInstance.GetIndexActualAvatarUser(PlayerController.getInstance()._enanoActual);

        // The skin is optional. Without it the ranking button keeps the empty default GUIStyle.
        if (guiSkinButtonRanking != null)
        {
            GUIStyleButtonRanking = guiSkinButtonRanking.GetStyle("button");
        }

        reloginMenuController = this.gameObject.GetComponent<ReloginMenuController>();

        EstiloTextoPerfilTitulo.font = FuenteLogin;
        EstiloTextoPerfilTitulo.fontSize = 50;
        EstiloTextoPerfilTitulo.normal.textColor = new Color(0, 0, 0);
        EstiloTextoPerfilTitulo.wordWrap = true;
        EstiloTextoPerfilTitulo.alignment = TextAnchor.MiddleCenter;

        EstiloTextoPerfilInfo.font = FuenteLogin;
        // Picks the name font size once, from the full name length. "Ana Lopez" (9 characters)
        // gets 50, while a name of 15 or more characters including the space gets 30, so it fits
        // the 520-wide label.
        if ((PlayerController.getInstance()._enanoActual.FirstName + " " + PlayerController.getInstance()._enanoActual.LastName).Length<15)
        {
            EstiloTextoPerfilInfo.fontSize = 50;
        }
        else
        {
            EstiloTextoPerfilInfo.fontSize = 30;
        }
       
        EstiloTextoPerfilInfo.normal.textColor = new Color(0, 0, 0); ;
        EstiloTextoPerfilInfo.wordWrap = true;
        EstiloTextoPerfilInfo.alignment = TextAnchor.MiddleCenter;

        EstiloTextoPerfilActual.font = FuenteLogin;
        EstiloTextoPerfilActual.fontSize = 40;
        EstiloTextoPerfilActual.normal.textColor = new Color(0, 0, 0);
        EstiloTextoPerfilActual.wordWrap = true;
        EstiloTextoPerfilActual.alignment = TextAnchor.MiddleCenter;

        EstiloTextoLogrosTitulo.font = FuenteLogin;
        EstiloTextoLogrosTitulo.fontSize = 40;
        EstiloTextoLogrosTitulo.normal.textColor = new Color(0, 0, 0);
        EstiloTextoLogrosTitulo.wordWrap = true;
        EstiloTextoLogrosTitulo.alignment = TextAnchor.MiddleCenter;

        EstiloTextoLogrosDescripcion.font = FuenteLogin;
        EstiloTextoLogrosDescripcion.fontSize = 35;
        EstiloTextoLogrosDescripcion.normal.textColor = new Color(0, 0, 0);
        EstiloTextoLogrosDescripcion.wordWrap = true;
        EstiloTextoLogrosDescripcion.alignment = TextAnchor.MiddleCenter;

        EstiloTextoRankingTitulo.font = FuenteLogin;
        EstiloTextoRankingTitulo.fontSize = 45;
        EstiloTextoRankingTitulo.normal.textColor = new Color(252, 236, 166);
        EstiloTextoRankingTitulo.wordWrap = true;
        EstiloTextoRankingTitulo.alignment = TextAnchor.MiddleCenter;

        EstiloTextoRankingUsuario.font = FuenteLogin;
        EstiloTextoRankingUsuario.fontSize = 50;
        EstiloTextoRankingUsuario.normal.textColor = new Color(252, 236, 166);
        EstiloTextoRankingUsuario.wordWrap = true;
        EstiloTextoRankingUsuario.alignment = TextAnchor.MiddleLeft;

        EstiloTextoRankingPuntos.font = FuenteLogin;
        EstiloTextoRankingPuntos.fontSize = 50;
        EstiloTextoRankingPuntos.normal.textColor = new Color(252, 236, 166);
        EstiloTextoRankingPuntos.wordWrap = true;
        EstiloTextoRankingPuntos.alignment = TextAnchor.MiddleRight;

        EstiloTextoRankingLogrosTitulo.font = FuenteLogin;
        EstiloTextoRankingLogrosTitulo.fontSize = 35;
        EstiloTextoRankingLogrosTitulo.normal.textColor = new Color(252, 236, 166);
        EstiloTextoRankingLogrosTitulo.wordWrap = true;
        EstiloTextoRankingLogrosTitulo.alignment = TextAnchor.MiddleCenter;

        EstiloTextoJuegosTitulo.font = FuenteLogin;
        EstiloTextoJuegosTitulo.fontSize = 35;
        EstiloTextoJuegosTitulo.normal.textColor = new Color(0, 0, 0);
        EstiloTextoJuegosTitulo.wordWrap = true;
        EstiloTextoJuegosTitulo.alignment = TextAnchor.MiddleCenter;

        EstiloTextoJuegosDescripcion.font = FuenteLogin;
        EstiloTextoJuegosDescripcion.fontSize = 30;
        EstiloTextoJuegosDescripcion.normal.textColor = new Color(255, 255, 255);
        EstiloTextoJuegosDescripcion.wordWrap = true;
        EstiloTextoJuegosDescripcion.alignment = TextAnchor.MiddleCenter;

        EstiloTextoTituloCurso.font = FuenteLogin;
        EstiloTextoTituloCurso.fontSize = 50;
        EstiloTextoTituloCurso.normal.textColor = new Color(255, 255, 255);
        EstiloTextoTituloCurso.wordWrap = true;
        EstiloTextoTituloCurso.alignment = TextAnchor.MiddleCenter;

        EstiloTextoLoadingGame.font = FuenteLogin;
        EstiloTextoLoadingGame.fontSize = 70;
        EstiloTextoLoadingGame.normal.textColor = new Color(255, 255, 255);
        EstiloTextoLoadingGame.wordWrap = true;
        EstiloTextoLoadingGame.alignment = TextAnchor.MiddleCenter;

        // On a 1000x800 screen this yields x = 650, y = 80, w = 350, h = 560, the right-hand area
        // where the achievements list sits.
        recScrollListLogrosPerfil= new Rect(Screen.width - Screen.width*0.35f, Screen.height - Screen.height * 0.9f, Screen.width * 0.35f, Screen.height * 0.7f);
        recScrollListLogrosRanking = new Rect(Screen.width - Screen.width * 0.35f, Screen.height - Screen.height * 0.7f, Screen.width * 0.35f, Screen.height * 0.4f);
        // Left-hand area for dragging the ranking user list. On 1000x800 it spans x 50 to 450 and
        // y 80 to 640.
        recScrollListUsuariosRanking = new Rect(Screen.width * 0.05f, Screen.height - Screen.height * 0.9f, Screen.width * 0.4f, Screen.height * 0.7f);

        // Touch zone for the JUGAR button. On 1000x800 it is x = 370, y = 464, w = 270, h = 80.
        recButtonPlay = new Rect(Screen.width - Screen.width * 0.63f, Screen.height - Screen.height*0.42f, Screen.width*0.27f, Screen.height * 0.1f);

        // Fills every pixel with black at 0.4 alpha. The pixel writes take effect only after
        // Apply.
        FondoOscuro = new Texture2D(128, 128);
        for (int h = 0; h < FondoOscuro.height; h++)
        {
            for (int w = 0; w < FondoOscuro.width; w++)
            {

                Color color = new Color(0f, 0f, 0f, 0.4f);

                FondoOscuro.SetPixel(w, h, color);

            }
        }

        FondoOscuro.Apply();

        // Centred 200x300 rectangle at (924, 568) on the virtual canvas.
        bRectAchievement = new LTRect(originalWidth*0.5f - 100, originalHeight * 0.5f - 200, 200, 300);
        // Both progress rectangles start at (674, 568) with size 700x500. Only their tweened alpha
        // differs over time.
        lRectLoadingGameProgressRight = new LTRect(originalWidth*0.5f - 350f, originalHeight * 0.5f - 200, 700, 500);
        lRectLoadingGameProgressLeft = new LTRect(originalWidth * 0.5f - 350, originalHeight * 0.5f - 200, 700, 500);

       

    }



    /// <summary>
    /// Runs input and timers once per frame before OnGUI. The order matters because
    /// pressButtonPlay, set here, is read by the JUGAR buttons in the same frame's OnGUI.
    /// </summary>
    void Update()
    {

        // Escape backs out one level at a time. It first closes any non-Inicio screen, then the
        // games panel, then the solar system, and finally logs out to SceneLogin.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (PlayerController.getInstance()._login)
            {
                if (this.PantallaActual!=PantallasMenuPrincipal.Inicio)
                {
                    this.AbrirPantalla(PantallasMenuPrincipal.Inicio);
                }
                else if (screenActual!=0)  //Galaxias
                {

                    if (showPanelGamesSubject)
                    {
                        this.showPanelGamesSubject = false;
                        blockBackground = false;
                    }
                    else
                    {
                        menuControllerMainSolarSystem.Back();
                        screenActual = 0;
                    }


                }
                else //Main Galaxy
                {
                    // Clears the selected game, login flag and current Enano before loading the
                    // login scene, so the next Awake does not reopen a games panel.
                    GamesManager.getInstance().myGameSelect = new ObjectJuego();
                    this.screenActual = 0;
                    PlayerController.getInstance()._login = false;
                    PlayerController.getInstance()._enanoActual = new Enano();
                    this.showPanelGamesSubject = false;

                    Application.LoadLevel("SceneLogin");
                }
            }
            else
            {
                // Without a login, Escape always resets the session and returns to the login
                // scene, also clearing blockBackground.
                GamesManager.getInstance().myGameSelect = new ObjectJuego();
                this.screenActual = 0;
                PlayerController.getInstance()._login = false;
                PlayerController.getInstance()._enanoActual = new Enano();
                this.showPanelGamesSubject = false;
                blockBackground = false;

                Application.LoadLevel("SceneLogin");
            }
        }

        UpdatedWidth = Screen.width;
        UpdatedHeight = Screen.height;

        // Only the main scale is refreshed here. The proportional scale is recomputed every frame
        // while the games panel is drawn.
        if (UpdatedWidth != initWidth || UpdatedHeight != initHeight)
        {
            ActualizarMatrizReescalado();

            initWidth = UpdatedWidth;
            initHeight = UpdatedHeight;
        }

        //Avatar
        if (timeanimation < 1)
        {
            // With DuracionColorCarga = 5 the value grows by 0.2 per second, so it wraps to 0
            // about every 5 seconds.
            timeanimation += Time.deltaTime / DuracionColorCarga;
        }
        else
        {
            timeanimation = 0f;
        }

        // At 30 frames per second of animation, one second in gives 30, and 30 % 12 = 6, so frame
        // 6 of the strip is shown.
        FrameAnimacionCarga += VelocidadAnimacionCarga * Time.deltaTime;

        if (Input.touchCount>0)
        {
            // Only the first touch is considered for scrolling and for the play button.
            touch = Input.touches[0];

            Vector2 newposition = touch.position;
            // Touch positions have their origin at the bottom-left, while GUI rectangles use the
            // top-left, so y is flipped before the Contains tests.
            newposition.y = Screen.height - newposition.y;

            if (recScrollListLogrosPerfil.Contains(newposition) && touch.phase==TouchPhase.Moved)
            {
                // Dragging scrolls four times faster than the finger moves. A finger moving up by
                // 10 pixels raises the scroll offset by 40.
                scrollPositionListLogrosPerfil.y += touch.deltaPosition.y * 4f;
            }

            if (recScrollListLogrosRanking.Contains(newposition) && touch.phase == TouchPhase.Moved)
            {
                // The ranking achievements list scrolls at six times the finger movement.
                scrollPositionListLogrosRanking.y += touch.deltaPosition.y * 6f;
            }

            if (recScrollListUsuariosRanking.Contains(newposition) && touch.phase == TouchPhase.Moved)
            {
                scrollPositionRanking.y += touch.deltaPosition.y * 4f;
            }

            // Reset on every frame that has a touch. It becomes true only when exactly one touch
            // is inside the play zone while the games panel is open.
            pressButtonPlay = false;
            if (recButtonPlay.Contains(newposition) && Input.touchCount==1 && showPanelGamesSubject)
            {
                pressButtonPlay = true;
            }

            
        }



    }

    void OnGUI()
    {
        if (this.showMenu)
        {
            Matrix4x4 oldMatrix = GUI.matrix;
            // From here on, every rectangle is in 2048x1536 virtual units. For example, x = 1024
            // lands at mid-screen whatever the resolution.
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

            int oldDepth = GUI.depth;
            // Lower GUI.depth values draw on top, so -10 puts this menu above OnGUI output from
            // scripts at the default depth.
            GUI.depth = -10;

            RenderMenuPrincipal();

            if (showHelp)
            {
                // Each window is opened after RenderMenuPrincipal, so it draws over the menu. Its
                // window function runs with the same scaled matrix.
                GUI.Window(1, rctWindow2, AlertHelpBlockWindow, string.Empty, GUIStyleBlock);
            }

            if (showAlertUserRelogin)
            {
                GUI.Window(1, rctWindow1, AlertUserReloginBlockWindow, string.Empty, GUIStyleBlock);
            }

            if (showAlertUploadAvatar)
            {
                GUI.Window(1, rctWindow1, AlertUploadAvatarBlockWindow, string.Empty, GUIStyleBlock);
            }



            // Restores the matrix and depth so OnGUI code in other scripts is not scaled by this
            // menu's settings.
            GUI.matrix = oldMatrix;

            GUI.depth = oldDepth;
        }
    }

    /// <summary>
    /// Setting Time.timeScale to 0 makes Time.deltaTime zero, which also freezes the timers and
    /// loading animation advanced in Update. VolverAlMenuPrincipal sets it back to 1.
    /// </summary>
    public void Pausa(bool Abrir)
    {
        if (Abrir)
        {
            Time.timeScale = 0f;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }

    /// <summary>
    /// Every screen change goes through here, so each change plays the "Siguiente" effect in
    /// addition to any sound the caller plays.
    /// </summary>
    private void AbrirPantalla(PantallasMenuPrincipal PantallaNueva)
    {
        this.PantallaActual = PantallaNueva;
        GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
    }




    /// <summary>
    /// The top bar is drawn at x -50 with 100 extra pixels of width and starts at y -150, so its
    /// edges and top lie outside the canvas.
    /// </summary>
    void GUIShowPanelUP()
    {
        //Top HUD
        GUI.DrawTexture(new Rect(-50, -150, Texturas.BarraTop.width + 100, Texturas.BarraTop.height), Texturas.BarraTop, ScaleMode.StretchToFill, true, 10.0F);

        // Inside a solar system the plate shows the selected course name from GamesManager. At the
        // galaxy view it shows LanguageController's AlertPrimaria text.
        if (this.screenActual != 0)
        {
            //Galaxia Course
            GUI.DrawTexture(new Rect(originalWidth * 0.5f - anchoBackgroundCourse * 0.5f, 30, anchoBackgroundCourse, Texturas.BackgroundCourse.height - 100), Texturas.BackgroundCourse, ScaleMode.StretchToFill, true, 10.0F);
            GUI.Label(new Rect(originalWidth * 0.5f - anchoBackgroundCourse * 0.5f, 30, anchoBackgroundCourse, Texturas.BackgroundCourse.height - 100), GamesManager.getInstance().GetCourseSystem(GamesManager.getInstance().CourseSelect), this.EstiloTextoTituloCurso);
        }
        else
        {
            //Galaxia Course
            GUI.DrawTexture(new Rect(originalWidth * 0.5f - anchoBackgroundCourse * 0.5f, 30, anchoBackgroundCourse, Texturas.BackgroundCourse.height - 100), Texturas.BackgroundCourse, ScaleMode.StretchToFill, true, 10.0F);
            GUI.Label(new Rect(originalWidth * 0.5f - anchoBackgroundCourse * 0.5f, 30, anchoBackgroundCourse, Texturas.BackgroundCourse.height - 100), LanguageController.getInstance().AlertPrimaria, this.EstiloTextoTituloCurso);
        }
      
    }

    /// <summary>
    /// Draws the bottom bar with the sound-effects and music toggles. Their clicks are ignored
    /// while blockBackground is true.
    /// </summary>
    void GUIShowPanelDown()
    {

        //Bottom HUD
        GUI.DrawTexture(new Rect(0, originalHeight - Texturas.BarraBot.height, Texturas.BarraBot.width, Texturas.BarraBot.height), Texturas.BarraBot, ScaleMode.StretchToFill, true, 10.0F);

        //AudioController

        GUI.DrawTexture(new Rect(originalWidth / 2f - 420f, originalHeight - 250f, Texturas.PanelControlsBottomLeft.width, 128f), Texturas.PanelControlsBottomLeft, ScaleMode.StretchToFill, true, 10.0F);
        GUI.DrawTexture(new Rect(originalWidth / 2f + 140f, originalHeight - 250f, Texturas.PanelControlsBottomRight.width, 128f), Texturas.PanelControlsBottomRight, ScaleMode.StretchToFill, true, 10.0F);

        // The button always draws the "on" texture. When effects are off, the "off" texture is
        // drawn over it at the same rectangle, so the visible state comes from SystemConfig alone.
        if (GUI.Button(new Rect(originalWidth / 2f +  (Texturas.BotonAudioOn.width + 180), originalHeight - (Texturas.BotonAudioOn.height + 50), 170, 120), Texturas.BotonAudioOn, new GUIStyle())&&!blockBackground)
        {
            SystemConfig.getInstance().SoundFXActivos = !SystemConfig.getInstance().SoundFXActivos;

            
        }
        if (!SystemConfig.getInstance().SoundFXActivos)
        {
            GUI.DrawTexture(new Rect(originalWidth / 2f + (Texturas.BotonAudioOff.width + 180), originalHeight-(Texturas.BotonAudioOff.height + 50), 170, 120), Texturas.BotonAudioOff, ScaleMode.StretchToFill, true);
        }

        // Toggling music also starts or pauses the AudioManager immediately, so the setting and
        // playback stay in step.
        if (GUI.Button(new Rect(originalWidth -  (Texturas.BotonMusicaOn.width + 130), originalHeight - (Texturas.BotonMusicaOn.height-20), 170, 120), Texturas.BotonMusicaOn, new GUIStyle())&&!blockBackground)
        {
            SystemConfig.getInstance().MusicaActiva = !SystemConfig.getInstance().MusicaActiva;

            if (SystemConfig.getInstance().MusicaActiva)
            {
                this.GESoundManagerBackGround.GetComponent<AudioManager>().PlayMusica();
            }
            else
            {
                this.GESoundManagerBackGround.GetComponent<AudioManager>().PauseMusica();
            }
        }

        if (!SystemConfig.getInstance().MusicaActiva)
        {
            GUI.DrawTexture(new Rect(originalWidth - (Texturas.BotonMusicaOff.width + 130), originalHeight - (Texturas.BotonMusicaOff.height-20), 170, 120), Texturas.BotonMusicaOff, ScaleMode.StretchToFill, true);
        }
     

    }

    /// <summary>
    /// Window callback for GUI.Window. GUI.DragWindow makes the whole window area draggable.
    /// </summary>
    void AlertHelpBlockWindow(int windowID = 1)
    {
        ShowHelp();
        GUI.DragWindow();
    }

    /// <summary>
    /// Picks the help image by view: BackgroundHelp2 at the galaxy view and BackgroundHelp inside a
    /// system. Any mouse-down event inside the window closes it.
    /// </summary>
    void ShowHelp()
    {
        if (this.screenActual==0)
        {
            GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), Texturas.BackgroundHelp2, ScaleMode.StretchToFill);
        }
        else
        {
            GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), Texturas.BackgroundHelp, ScaleMode.StretchToFill);
        }

        if (Event.current.type == EventType.MouseDown)
        {
            showHelp = false;
            GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Anterior");
        }
    }

    //Dibujar el Menú Principal
    void RenderMenuPrincipal()
    {

        // Layout offsets reused by several branches. Each branch sets its own values before use.
        int groupcenterleft = 0;
        int groupcenterright = 0;

        float groupcentertotal = 0;

        switch (this.PantallaActual)
        {
            case PantallasMenuPrincipal.Inicio:
                // Returning to Inicio removes the touch blocker that the other screens create.
                UnlockScreen();

                GUIShowPanelUP();
                GUIShowPanelDown();

                // The && chain short-circuits, so the exit-galaxy button is drawn only inside a
                // system, with the panel closed and the camera still. The final screenActual == 1
                // test is checked only after a click.
                if (this.screenActual != 0&&!this.showPanelGamesSubject&& !CameraControllerMain.getInstance().controlMove&&GUI.Button(new Rect(originalWidth - 200, originalHeight - 450, 180, 200), string.Empty, ButtonExitGalaxy) && this.screenActual == 1)
                {
                    //La primera vez no compruebo el movimiento, la segunda sí la compruebo
                    GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Anterior");
                    menuControllerMainSolarSystem.Back();
                    this.screenActual = 0;
                }

                //Este botón es el de logout
                if (GUI.Button(new Rect(0, originalHeight - 450, 180, 200), string.Empty, GUIStyleButtonExit)&&!blockBackground)
                {
                    // Logout resets the selected game, login flag, current Enano and panel flag,
                    // then loads SceneLogin.
                    GamesManager.getInstance().myGameSelect = new ObjectJuego();
                    this.screenActual = 0;
                    PlayerController.getInstance()._login = false;
                    PlayerController.getInstance()._enanoActual = new Enano();
                    this.showPanelGamesSubject = false;
                    GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Anterior");
                    Application.LoadLevel("SceneLogin");
                }

                if (!PlayerController.getInstance()._login)
                {
                }

                else
                {
                    // Opens the profile editor. It requests the avatar list only when the player
                    // has no unlocked avatars recorded, and always requests achievements with this
                    // menu as the callback target.
                    if (GUI.Button(new Rect(originalWidth / 2f - 150f, originalHeight - 420f, 300f, 331f), string.Empty, ButtonProfile) && !blockBackground)
                    {
                        GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                        AbrirPantalla(PantallasMenuPrincipal.EditarPerfil);

                        //Pasa aquí cuando abre de original
                        if (PlayerController.getInstance()._enanoActual.AvataresDesbloqueado == 0)
                        {
                            WebServiceController.getInstance().tryRequestEnanos();
                        }

                        WebServiceController.getInstance().tryGetLogros(this);

                    }

                    // On Android and iOS the photo is stretched into a 225x300 box. On other
                    // platforms it is fitted into 270x270, keeping its aspect ratio.
                    if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        GUI.DrawTexture(new Rect(originalWidth / 2f - 117f, originalHeight - 410, 225, 300), GetPhotoTextureUser(PlayerController.getInstance()._enanoActual), ScaleMode.StretchToFill);
                    }
                    else
                    {
                        
                        GUI.DrawTexture(new Rect(originalWidth / 2f - 135f, originalHeight - 380, 270, 270), GetPhotoTextureUser(PlayerController.getInstance()._enanoActual), ScaleMode.ScaleToFit);
                    }


                    GUI.DrawTexture(new Rect(originalWidth / 2f - 175f, originalHeight - 100, 350, 80), Texturas.BoxNameUser, ScaleMode.StretchToFill, true, 10.0F);
                    GUI.Label(new Rect(originalWidth / 2f - 175f, originalHeight - 100, 350, 80), PlayerController.getInstance()._enanoActual.FirstName, this.EstiloTextoPerfilTitulo);

                }

                // Raises showHelp, which makes OnGUI open the help window from the next GUI pass.
                if (GUI.Button(new Rect(200, originalHeight - 155, 170, 120), string.Empty,GUIStyleButtonHelp)&&!blockBackground)
                {
                    GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                    showHelp = true;
                }

                //Solo si estoy logado
                if (PlayerController.getInstance()._login)
                {
                    // The ranking button is active only inside a solar system. At the galaxy view
                    // a disabled texture is drawn in its place.
                    if (GUIStyleButtonRanking != null && this.screenActual!=0)
                    {
                        if (GUI.Button(new Rect(400, originalHeight - (GUIStyleButtonRanking.normal.background.height + 50), 170, 120), string.Empty, GUIStyleButtonRanking)&&!blockBackground)
                        {
                            // Sends the ranking request. Request stores the resulting user list
                            // when operation 7 comes back with status 200.
                            WebServiceController.getInstance().tryGetRanking(this);

                            GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                            this.AbrirPantalla(PantallasMenuPrincipal.Ranking);
                        }
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(400, originalHeight - (GUIStyleButtonRanking.normal.background.height + 50), 170, 120), Texturas.BotonRankingDesactivado);
                    }
                }

                ////PANEL JUEGOS SUBJECT CURRICULUM 
                if (showPanelGamesSubject && GamesManager.getInstance().SubjectSelect != 0)
                {
                    // Re-asserted every frame while the panel shows, so the buttons behind it stay
                    // inert until the panel is closed or a game is launched.
                    blockBackground = true;
                    //Poner Fondo oscuro
                    GUI_FondoColor(Color.black, 0.5f);

                    //Para reescalado
                    Matrix4x4 oldMatrix = GUI.matrix;
                    // Switches to the uniform 1920x1080 scale for the panel. All x positions below
                    // subtract factorCorreccionCentro so the panel stays centred on non-16:9
                    // screens.
                    ActualizarMatrizReescaladoProporcion();
                    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scaleproporcion);


                    // A single game gets one centred card. Otherwise the games are laid out in
                    // columns across a wide background.
                    if (GamesManager.getInstance().myListGamesSubject.Count == 1)
                    {


                        // The card is 500 wide and centred at virtual x 960. On a 16:9 screen it
                        // starts at 710.
                        GUI.DrawTexture(new Rect(originalWidthproporcion * 0.5f - factorCorreccionCentro - 250f, 130, 500, 680), Texturas.FondoEdicionDer, ScaleMode.StretchToFill, true);

                        groupcenterleft = 64;
                        groupcenterright = 40;

                        groupcentertotal = 682;

                        // Positions inside this group are relative to its corner, so the icon,
                        // title and JUGAR button use small local coordinates.
                        GUI.BeginGroup(new Rect(originalWidthproporcion * 0.5f - factorCorreccionCentro - 250f, 260, groupcentertotal, 680));

                        //ICON GAME
                        GUI.DrawTexture(new Rect(groupcenterleft + 60, groupcenterright, 250, 250), GetJuegoTexture(GamesManager.getInstance().myListGamesSubject[0]), ScaleMode.ScaleToFit);

                        //TITLE GAME
                        GUI.Label(new Rect(groupcenterleft, groupcenterright + 250, 380, 80), GamesManager.getInstance().myListGamesSubject[0].Nombre, EstiloTextoJuegosTitulo);

                        //PLAY GAME
                        if (GUI.Button(new Rect(74, 390, 350, 80), "JUGAR", ButtonLinks) && pressButtonPlay)
                        {


                            // A click counts only if Update also flagged a single touch in the
                            // play zone. The panel flags are cleared before leaving so the next
                            // scene starts unblocked.
                            showPanelGamesSubject = false;
                            pressButtonPlay = false;
                            blockBackground = false;
                            // Puts back the 2048x1536 matrix before switching to the LoadingGame
                            // screen.
                            GUI.matrix = oldMatrix;

                            //Guardo el juego que quiero jugar
                            GamesManager.getInstance().myGameSelect = GamesManager.getInstance().myListGamesSubject[0];

                            // Copies the game's configured level into PlayerController before
                            // SceneLevels is loaded.
                            PlayerController.getInstance()._level = GamesManager.getInstance().myListGamesSubject[0].Configgamelevel;

                            // Starts endless alpha ping-pong tweens on the two progress
                            // rectangles, with the left one offset by one second so they
                            // alternate.
                            LeanTween.alpha(this.lRectLoadingGameProgressRight, 0f, 1).setLoopPingPong();
                            LeanTween.alpha(this.lRectLoadingGameProgressLeft, 0f, 1).setLoopPingPong().setDelay(1f);

                            GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                            AbrirPantalla(PantallasMenuPrincipal.LoadingGame);
                            Application.LoadLevel("SceneLevels");
                        }


                        GUI.EndGroup();
                        // Clears the skin so later controls use Unity's default styles.
                        GUI.skin = null; //Para coger los estilos por defecto

                        //CLOSE
                        if (GUI.Button(new Rect(originalWidthproporcion * 0.5f - factorCorreccionCentro + 100f, 200, 100, 100), string.Empty, ButtonCloseGames))
                        {
                            // Closing the panel unblocks the background and re-enables camera
                            // changes.
                            blockBackground = false;
                            showPanelGamesSubject = false;
                            Camera.main.GetComponent<CameraController>().waitChangeCamera = false;
                            GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Anterior");
                        }
                    }//FIN 1 JUEGO
                    else
                    {
                        // A wide 1720x680 background spans most of the 1920-wide canvas. Unlike
                        // the single card, it is not shifted by the centring correction.
                        GUI.DrawTexture(new Rect(100, 130, 1720, 680), Texturas.FondoEdicionDer, ScaleMode.StretchToFill, true);

                        groupcenterleft = 64;
                        groupcenterright = 40;

                        groupcentertotal = 682;


                        //Calculo los juegos que posee el tema y el subject
                        int contador = GamesManager.getInstance().myListGamesSubject.Count;

                        // Each game gets a column at x = 1920*(0.23*i + 0.15) - correction. That
                        // gives 288, 729.6, 1171.2 and 1612.8 for i = 0 to 3, so the columns are
                        // 441.6 units apart.
                        for (int i = 0; i < contador; i++)
                        {
                            //Subdividimos la pantalla en partes porcentuales, cada uno le pertenece un espacio
                            float porcentaje = 0.23f * i + 0.15f;
                            //Inicializados en (x,y)
                            GUI.BeginGroup(new Rect(originalWidthproporcion * porcentaje - factorCorreccionCentro, 260, groupcentertotal, 680));

                            //ICON GAME
                            GUI.DrawTexture(new Rect(groupcenterleft + 60, groupcenterright, 250, 250), GetJuegoTexture(GamesManager.getInstance().myListGamesSubject[i]), ScaleMode.ScaleToFit);

                            //TITLE GAME
                            GUI.Label(new Rect(groupcenterleft, groupcenterright + 250, 380, 80), GamesManager.getInstance().myListGamesSubject[i].Nombre, EstiloTextoJuegosTitulo);

                            //PLAY GAME
                            if (GUI.Button(new Rect(74, 390, 350, 80), "JUGAR", ButtonLinks)&&pressButtonPlay)
                            {
                                showPanelGamesSubject = false;
                                pressButtonPlay = false;
                                blockBackground = false;
                                GUI.matrix = oldMatrix;

                                //Guardo el juego que quiero jugar
                                GamesManager.getInstance().myGameSelect = GamesManager.getInstance().myListGamesSubject[i];

                                PlayerController.getInstance()._level = GamesManager.getInstance().myListGamesSubject[i].Configgamelevel;

                                LeanTween.alpha(this.lRectLoadingGameProgressRight, 0f, 1).setLoopPingPong();
                                LeanTween.alpha(this.lRectLoadingGameProgressLeft, 0f, 1).setLoopPingPong().setDelay(1f);

                                GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                                AbrirPantalla(PantallasMenuPrincipal.LoadingGame);
                                Application.LoadLevel("SceneLevels");
                            }

                            GUI.EndGroup();
                        }
                        GUI.skin = null; //Para coger los estilos por defecto

                        //CLOSE
                        if (GUI.Button(new Rect(originalWidthproporcion * 0.75f - factorCorreccionCentro + 100f, 200, 100, 100), string.Empty, ButtonCloseGames))
                        {
                            // Same close behaviour as the single-game card, but the button sits at
                            // three quarters of the canvas width.
                            blockBackground = false;
                            showPanelGamesSubject = false;
                            Camera.main.GetComponent<CameraController>().waitChangeCamera = false;
                            GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Anterior");
                        }
                    }//FIN VARIOOOOOOOOOS JUEGOS
                     //Terminar el reescalado
                    GUI.matrix = oldMatrix;

                } //FIN PANEL JUEGOS SUBJECT CURRICULUM


                break;

            case PantallasMenuPrincipal.LoadingGame:
                 // Full-screen loading backdrop with a localized caption, drawn while SceneLevels
                 // loads.
                 GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), Texturas.backgroundLoadingGame, ScaleMode.StretchToFill);
                GUI.Label(new Rect(originalWidth * 0.5f - 350f, originalHeight * 0.5f - 100, 700, 80), LanguageController.getInstance().AlertLoadingGame, this.EstiloTextoLoadingGame);

                // Draws the progress images at the LTRect positions set in Start, using ScaleToFit
                // so they keep their aspect ratio.
                GUI.DrawTexture(lRectLoadingGameProgressRight.rect, Texturas.progressbarLoadingGameRight, ScaleMode.ScaleToFit);
                GUI.DrawTexture(lRectLoadingGameProgressLeft.rect, Texturas.progressbarLoadingGameLeft, ScaleMode.ScaleToFit);

                break;

            // Blocks touches on the 3D scene, then returns straight to Inicio once a login exists
            // in SceneMain. The relogin form is still drawn for this frame.
            case PantallasMenuPrincipal.Login:
                //Si vengo desde un nivel, tengo que bloquear la pantalla, se desbloquea en OnLoadLevelFinishedLocal
                LockScreen();

                if (PlayerController.getInstance()._login && Application.loadedLevelName.Equals("SceneMain"))
                {
                    this.AbrirPantalla(PantallasMenuPrincipal.Inicio);
                }
                reloginMenuController.RenderMenuRelogin();
                break;

            // Profile editor, with the avatar chooser on the left and the achievements list on the
            // right.
            case PantallasMenuPrincipal.EditarPerfil:

                //Si vengo desde un nivel, tengo que bloquear la pantalla, se desbloquea en OnLoadLevelFinishedLocal
                LockScreen();

                // Dims everything behind the editor with black at 0.8 alpha.
                GUI_FondoColor(Color.black, 0.8f);

                // Groups nest, so the inner groups below are offset by this one's origin at y 240.
                GUI.BeginGroup(new Rect(0, 240, 1224, originalHeight*0.7f));

                GUI.BeginGroup(new Rect(originalWidth*0.2f, 0, originalWidth*0.5f, originalHeight*0.5f));
                GUI.DrawTexture(new Rect(80, 0, 599, 143), Texturas.ChapaNombreEdicion, ScaleMode.ScaleToFit, true);
                GUI.Label(new Rect(120, 30, 520, 80), PlayerController.getInstance()._enanoActual.FirstName + " " + PlayerController.getInstance()._enanoActual.LastName, this.EstiloTextoPerfilInfo);

                GUI.EndGroup();
                GUI.BeginGroup(new Rect(originalWidth*0.2f, 0, originalWidth*0.5f, originalHeight*0.5f));
                // Vertical offset 1536*0.25 - 235.5 = 148.5 within the inner group.
                GUI.DrawTexture(new Rect(50, originalHeight*0.25f - 235.5f, 649, 560), Texturas.FondoElegirAvatarEdicion, ScaleMode.StretchToFill, true);

                //Imagen Centro
                if (this.enanoActualTexture!=null)
                {
                    if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        GUI.DrawTexture(new Rect(200, originalHeight * 0.25f - 175.5f, 350, 450), enanoActualTexture, ScaleMode.StretchToFill, true);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(180, originalHeight*0.25f - 145.5f, 400, 450), enanoActualTexture, ScaleMode.ScaleToFit, true);
                    }

                    
                }
                

                GUI.DrawTexture(new Rect(50, originalHeight*0.25f - 250, 649, 600), Texturas.ChapaElegirAvatarEdicion, ScaleMode.StretchToFill, true, 10.0F);

                //Flecha Izq
                GUIStyle buttonleft = new GUIStyle();
                buttonleft = guiSkinLeft.GetStyle("button");
                // The left arrow appears only when the current avatar index is above 0.
                if (Avatares.getInstance().IndexAvatarEnanoActual > 0)
                {
                    if (GUI.Button(new Rect(120, originalHeight*0.25f, buttonleft.normal.background.width*0.8f, buttonleft.normal.background.height*0.8f), string.Empty, buttonleft))
                    {
                        GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                        PreviousAvatar();
                    }
                }
                //Flecha Der

                GUIStyle buttonright = new GUIStyle();
                buttonright = guiSkinRight.GetStyle("button");
                // The right arrow needs another unlocked avatar. With 3 unlocked and index 2, 3 <
                // 3 is false, so it is hidden.
                if ((Avatares.getInstance().IndexAvatarEnanoActual + 1) < PlayerController.getInstance()._enanoActual.AvataresDesbloqueado)
                {
                    if (GUI.Button(new Rect(649 - buttonright.normal.background.width, originalHeight*0.25f, buttonright.normal.background.width*0.8f, buttonright.normal.background.height*0.8f), string.Empty, buttonright))
                    {
                        GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                        NextAvatar();
                    }
                }

                GUI.EndGroup();
                GUI.BeginGroup(new Rect(originalWidth*0.2f, 740, originalWidth*0.5f, originalHeight*0.5f));
                //Escoger este avatar
                GUIStyle buttonchoose = new GUIStyle();
                buttonchoose = GUISkinButtonChooseAvatar.GetStyle("button");
                // Confirming writes the chosen url to the player immediately, shows the upload
                // alert and sends the avatar. Request's operation 5 then either finalises the
                // change or hides the alert and reports the failure.
                if (GUI.Button(new Rect(80, 0, 599, 110), LanguageController.getInstance().AlertChoosingAvatar, buttonchoose))
                {
                    GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");

                    //CAMBIAR CUALQUIER COSA DE AQUÍ MIRAR LOGROS !!!
                    PlayerController.getInstance()._enanoActual.Avatarurl = this.avataresInstance.ObjectAvatarChoose.Avatarurl;

                    showAlertUploadAvatar = true;
                    WebServiceController.getInstance().trySendAvatarEnano(this);
                }

                GUI.EndGroup();

                // Shows the avatar the player currently has, as opposed to the previewed one.
                GUI.BeginGroup(new Rect(0, originalHeight*0.25f - 161, originalWidth*0.25f, originalHeight*0.5f));

                //Show Avatar Elegido Actualmente
                GUI.DrawTexture(new Rect(50, 0, 400, 322), Texturas.FondoAvatarActualEdicion, ScaleMode.ScaleToFit, true);
                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    GUI.DrawTexture(new Rect(155, 50, 180, 250), GetPhotoTextureUser(PlayerController.getInstance()._enanoActual), ScaleMode.StretchToFill, true);
                }
                else
                {
                    GUI.DrawTexture(new Rect(155, 80, 180, 250), GetPhotoTextureUser(PlayerController.getInstance()._enanoActual), ScaleMode.ScaleToFit, true);
                }
              
                GUI.DrawTexture(new Rect(50, 2, 400, 322), Texturas.ChapaAvatarActualEdicion, ScaleMode.ScaleToFit, true);

                GUI.DrawTexture(new Rect(140, 322, 225, 72), Texturas.ChapaNombreEdicion, ScaleMode.StretchToFill, true);
                GUI.Label(new Rect(140, 322, 225, 70), "Actual", EstiloTextoPerfilActual);

                GUI.EndGroup();

                GUI.EndGroup();

                // Size of the right-hand achievements panel, which is placed 60 units from the
                // right edge at x = 2048 - 719 = 1329.
                float Widthfondoedib = 659;
                float Heightfondoedib = 900;

                GUI.BeginGroup(new Rect(originalWidth - (Widthfondoedib+60), 250, Widthfondoedib, Heightfondoedib));
                //FondoEdicionDer
                GUI.DrawTexture(new Rect(0, 0, Widthfondoedib, Heightfondoedib), Texturas.FondoEdicionDer, ScaleMode.StretchToFill, true);

                float bwidth = 600;
                float bheigth = 140;


                GUI.skin = this.EstiloScroll;
                // The list length drives the scroll content height, at 160 units per row.
                this.PerfilesEjemplo = PlayerController.getInstance()._enanoActual.ListLogros.Count;
                // The viewport is 740 high (900 - 160), so with 5 achievements the 800-high
                // content scrolls. The content width of 20 prevents horizontal scrolling.
                this.scrollPositionListLogrosPerfil = GUI.BeginScrollView(new Rect(0, 80,bwidth, Heightfondoedib - 160), this.scrollPositionListLogrosPerfil, new Rect(0, 0, 20, this.PerfilesEjemplo * (bheigth + 20)));

                groupcenterleft = 70;
                groupcenterright = 20;

                for (int i = 0; i < PerfilesEjemplo; i++)
                {
                    GUI.DrawTexture(new Rect(groupcenterleft, groupcenterright, 100, 150), GetLogroTexture(PlayerController.getInstance()._enanoActual.ListLogros[i]), ScaleMode.StretchToFill);
                    GUI.Label(new Rect(groupcenterleft+72, groupcenterright, bwidth-150, 60), PlayerController.getInstance()._enanoActual.ListLogros[i].Juego, EstiloTextoLogrosTitulo);
                    GUI.Label(new Rect(groupcenterleft + 72, groupcenterright+60, bwidth - 150, 60), PlayerController.getInstance()._enanoActual.ListLogros[i].Nombre, EstiloTextoLogrosDescripcion);

                    // Rows advance by 160, matching the per-row height used for the scroll
                    // content.
                    groupcenterright = groupcenterright + 160;
                }//Termino For

                GUI.EndScrollView();
                GUI.skin = null;

                GUI.EndGroup(); 

                GUIShowPanelUP();
                GUIShowPanelDown();

                // Without a login, a login button replaces the profile button and switches to the
                // Login screen.
                if (!PlayerController.getInstance()._login)
                {
                    if (GUI.Button(new Rect(250, 10, ButtonLogin.normal.background.width, ButtonLogin.normal.background.height), LanguageController.getInstance().AlertLogin, ButtonLogin))
                    {
                        GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Anterior");
                        AbrirPantalla(PantallasMenuPrincipal.Login);
                    }
                }
                else
                {
                    // On this screen the profile button works as a toggle and returns to Inicio.
                    if (GUI.Button(new Rect(originalWidth / 2f - 150f, originalHeight - 420f, 300f, 331f), string.Empty, ButtonProfile))
                    {
                        GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Anterior");
                        AbrirPantalla(PantallasMenuPrincipal.Inicio);
                    }

                    if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        GUI.DrawTexture(new Rect(originalWidth / 2f - 117f, originalHeight - 410, 225, 300), GetPhotoTextureUser(PlayerController.getInstance()._enanoActual), ScaleMode.StretchToFill);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(originalWidth / 2f - 135f, originalHeight - 380, 270, 270), GetPhotoTextureUser(PlayerController.getInstance()._enanoActual), ScaleMode.ScaleToFit);
                    }


                    GUI.DrawTexture(new Rect(originalWidth / 2f - 175f, originalHeight - 100, 350, 80), Texturas.BoxNameUser, ScaleMode.StretchToFill, true, 10.0F);
                    GUI.Label(new Rect(originalWidth / 2f - 175f, originalHeight - 100, 350, 80), PlayerController.getInstance()._enanoActual.FirstName, this.EstiloTextoPerfilTitulo);

                   
                }

                if (GUI.Button(new Rect(200, originalHeight - 155, 170, 120), string.Empty, GUIStyleButtonHelp))
                {
                    GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                    showHelp = true;
                }

                //Solo si estoy logado
                if (PlayerController.getInstance()._login)
                {
                    if (GUIStyleButtonRanking != null && this.screenActual != 0)
                    {
                        // Same ranking request and screen change as on Inicio, but here it is not
                        // gated by blockBackground.
                        if (GUI.Button(new Rect(400, originalHeight - (GUIStyleButtonRanking.normal.background.height + 50), 170, 120), string.Empty, GUIStyleButtonRanking))
                        {
                            GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                            WebServiceController.getInstance().tryGetRanking(this);
                            this.AbrirPantalla(PantallasMenuPrincipal.Ranking);
                        }
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(400, originalHeight - (GUIStyleButtonRanking.normal.background.height + 50), 170, 120), Texturas.BotonRankingDesactivado);
                    }

                }

                break;

            //Start the Ranking
            case PantallasMenuPrincipal.Ranking:

                //Si vengo desde un nivel, tengo que bloquear la pantalla, se desbloquea en OnLoadLevelFinishedLocal
                LockScreen();

                // Dims the scene behind the ranking panels.
                GUI_FondoColor(Color.black, 0.8f);

                //Logica Ranking
                if (this.enanoRankingSelect == null && (this.myListRanking != null) && (this.myListRanking.Count > 0))
                {
                    // Auto-selects the first user once data exists, so the right-hand panel is
                    // never empty while rows are shown.
                    this.positionRankingSelect = 0;
                    this.enanoRankingSelect = this.myListRanking[0];
                }

                // The left panel is centred on the left quarter: x = 512 - 444 = 68, y = 768 - 600
                // = 168.
                GUI.BeginGroup(new Rect(originalWidth/4f - 444f, originalHeight * 0.5f - 600f, 888f, 1024f));

                GUI.DrawTexture(new Rect(0, 0, 888f, 1024f), Texturas.FondoRankingIzq, ScaleMode.ScaleToFit, true);

                if (this.myListRanking!=null)
                {
                    bwidth = 740;
                    bheigth = 60;

                    GUI.skin = this.EstiloScroll;
                    // The content height grows by 70 per user. The 20-wide content disables
                    // horizontal scrolling.
                    this.scrollPositionRanking = GUI.BeginScrollView(new Rect(90, 150, bwidth-40, 730), this.scrollPositionRanking, new Rect(0, 0, 20, this.myListRanking.Count * (bheigth+10)));


                    //Un World Result
                    float localx = 0;
                    float localy = 0;


                    for (int i = 0; i < myListRanking.Count;i++)
                    {

                        // Each row is a cell background with the name left-aligned and the score
                        // right-aligned, followed by a star icon.
                        GUI.DrawTexture(new Rect(localx - 10, localy, bwidth, bheigth), Texturas.CeldaRanking, ScaleMode.ScaleAndCrop, true);
                        GUI.Label(new Rect(localx+10, localy, 520, bheigth), myListRanking[i].FirstName, this.EstiloTextoRankingUsuario);
                        GUI.Label(new Rect(bwidth-300, localy, 140, bheigth), myListRanking[i].ScoreTotal.ToString(), this.EstiloTextoRankingPuntos);
                        GUI.DrawTexture(new Rect(bwidth-180, localy, 120, bheigth), Texturas.EstrellaRanking, ScaleMode.ScaleToFit, true);

                        // The selector overlay is drawn after the row contents so it sits on top
                        // of the selected row.
                        if (this.positionRankingSelect != -1 && this.positionRankingSelect == i)
                        {
                            GUI.DrawTexture(new Rect(localx - 10, localy, bwidth, bheigth), Texturas.RankingSelector, ScaleMode.ScaleAndCrop, true);
                        }


                        // An invisible, style-less button covers the whole row and selects that
                        // user when clicked.
                        if (GUI.Button(new Rect(localx, localy, bwidth+35, bheigth), string.Empty, new GUIStyle()))
                        {
                            GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                            this.positionRankingSelect = i;
                            this.enanoRankingSelect = myListRanking[i];
                        }


                        // Rows advance by 61 units, which is the 60-unit row plus a 1-unit gap.
                        localy += bheigth+1;

                    }//FIn fOR
                     //FIN DIBUJAR CELDAS

                    GUI.EndScrollView();
                  

                } //FIN SCROLL VIEW

                GUI.skin = null; //Para coger los estilos por defecto
                GUI.EndGroup();

                // The right panel is 820 units from the right edge: x = 1228, y = 768 - 550 = 218.
                GUI.BeginGroup(new Rect(originalWidth - 820f, originalHeight * 0.5f - 550f, 805f, 900f));
                
                GUI.DrawTexture(new Rect(0, 0, 805f, 900f), Texturas.FondoRankingDer, ScaleMode.ScaleToFit, true);

                if (this.enanoRankingSelect!=null)
                {
                    //Imagen Centro
                    if (GetPhotoTextureUser(this.enanoRankingSelect) != null)
                    {
                        // The photo is loaded and cached on the Enano by GetPhotoTextureUser. The
                        // null check covers users with no avatar path.
                        GUI.DrawTexture(new Rect(460, 20, 220, 300), GetPhotoTextureUser(this.enanoRankingSelect), ScaleMode.ScaleToFit, true);
                    }
                }
                
                if (this.enanoRankingSelect != null)
                {
                    //USUARIO DERECHA Y COLEGIO
                     GUI.Label(new Rect(30, 10, 300, 300), this.enanoRankingSelect.School, this.EstiloTextoRankingLogrosTitulo);
                }
                

                // The frame texture is drawn over the photo and school label so their edges sit
                // under it.
                GUI.DrawTexture(new Rect(0, 0, 805f, 900f), Texturas.ChapaRankingDer, ScaleMode.ScaleToFit, true);

                // This style is rebuilt on every Ranking frame with the same values.
                EstiloTexto.font = FuenteLogin;
                EstiloTexto.fontSize = 30;
                EstiloTexto.normal.textColor = new Color(252, 236, 166);
                EstiloTexto.wordWrap = true;
                EstiloTexto.alignment = TextAnchor.MiddleCenter;

                float bwidthlogros = 620;
                float bheigthlogros = 160;


                GUI.skin = this.EstiloScroll;
                if (this.enanoRankingSelect != null)
                {
                    this.PerfilesEjemplo = this.enanoRankingSelect.ListLogros.Count;
                    // The content rectangle starts at x 100, matching groupcenterleft, and each
                    // achievement takes 170 units.
                    this.scrollPositionListLogrosRanking = GUI.BeginScrollView(new Rect(100, 420, bwidthlogros, 360), this.scrollPositionListLogrosRanking, new Rect(100, 0, 20, this.PerfilesEjemplo * (bheigthlogros + 10)));

                    groupcenterleft = 100;
                    groupcenterright = 0;

                    for (int i = 0; i < PerfilesEjemplo; i++)
                    {
                        GUI.DrawTexture(new Rect(groupcenterleft, groupcenterright, 100, 150), GetLogroTexture(this.enanoRankingSelect.ListLogros[i]), ScaleMode.StretchToFill);
                        // The game name and achievement name are joined with a newline into one
                        // wrapped label.
                        GUI.Label(new Rect(groupcenterleft + 130, groupcenterright, 400, bheigthlogros), this.enanoRankingSelect.ListLogros[i].Juego + "\n" + this.enanoRankingSelect.ListLogros[i].Nombre, this.EstiloTextoRankingLogrosTitulo);

                        groupcenterright = groupcenterright + 170;
                    }//Termino For

                    GUI.EndScrollView();
                    
                }

                GUI.skin = null;

                GUI.EndGroup();


                GUIShowPanelUP();
                GUIShowPanelDown();


                if (!PlayerController.getInstance()._login)
                {
                    if (GUI.Button(new Rect(250, 10, ButtonLogin.normal.background.width, ButtonLogin.normal.background.height), LanguageController.getInstance().AlertLogin, ButtonLogin))
                    {
                        GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                        AbrirPantalla(PantallasMenuPrincipal.Login);
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(originalWidth / 2f - 150f, originalHeight - 420f, 300f, 331f), string.Empty, ButtonProfile))
                    {
                        GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                        AbrirPantalla(PantallasMenuPrincipal.EditarPerfil);

                        //Pasa aquí cuando abre de original
                        if (PlayerController.getInstance()._enanoActual.AvataresDesbloqueado == 0)
                        {
                            WebServiceController.getInstance().tryRequestEnanos();
                        }

                        WebServiceController.getInstance().tryGetLogros(this);
                    }

                    if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        GUI.DrawTexture(new Rect(originalWidth / 2f - 117f, originalHeight - 410, 225, 300), GetPhotoTextureUser(PlayerController.getInstance()._enanoActual), ScaleMode.StretchToFill);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(originalWidth / 2f - 135f, originalHeight - 380, 270, 270), GetPhotoTextureUser(PlayerController.getInstance()._enanoActual), ScaleMode.ScaleToFit);
                    }


                    GUI.DrawTexture(new Rect(originalWidth / 2f - 175f, originalHeight - 100, 350, 80), Texturas.BoxNameUser, ScaleMode.StretchToFill, true, 10.0F);
                    GUI.Label(new Rect(originalWidth / 2f - 175f, originalHeight - 100, 350, 80), PlayerController.getInstance()._enanoActual.FirstName, this.EstiloTextoPerfilTitulo);

                    
                }

                if (GUI.Button(new Rect(200, originalHeight - 155, 170, 120), string.Empty, GUIStyleButtonHelp))
                {
                    GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                    showHelp = true;
                }

                //Solo si estoy logado
                if (PlayerController.getInstance()._login)
                {
                    if (GUIStyleButtonRanking != null && this.screenActual != 0)
                    {
                        // On this screen the ranking button closes the ranking. Clearing the
                        // selection makes the next visit start at the first row again.
                        if (GUI.Button(new Rect(400, originalHeight - (GUIStyleButtonRanking.normal.background.height + 50), 170, 120), string.Empty, GUIStyleButtonRanking)) 
                        {
                            GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");
                            this.enanoRankingSelect = null;
                            this.AbrirPantalla(PantallasMenuPrincipal.Inicio);
                        }
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(400, originalHeight - (GUIStyleButtonRanking.normal.background.height + 50), 170, 120), Texturas.BotonRankingDesactivado);
                    }
                }

                break;
                //End Ranking
                
        }//FIN SWITCH PANTALLAMENU
        

    }

    //Boton CONTINUAR
    void VolverAlMenuPrincipal()
    {
        // Hides the start and end menus, resets the time scale that Pausa may have set to 0, and
        // reloads SceneMain.
        MenuStartGame.Desactivar();
        MenuEndGame.Desactivar();
        //Iniciar de nuevo el juego

        Time.timeScale = 1f;

        Application.LoadLevel("SceneMain");
    }

    //Color de fondo de ventana
    void GUI_FondoColor(Color ColorElegido = new Color(), float alpha = 0f)
    {
        // A single 1x1 texture is created once and refilled on each call. Assigning it to
        // GUI.skin.box changes the box style of the active skin.
        if (styleBoxBackGround == null)
        {
            styleBoxBackGround = new Texture2D(1, 1);
        }
        styleBoxBackGround.SetPixel(0, 0, ColorElegido);
        styleBoxBackGround.Apply();
        GUI.skin.box.normal.background = styleBoxBackGround;


        Color color = GUI.color;
        // Only alpha is replaced, so with alpha 0.5 the full-canvas box shows the chosen colour at
        // half opacity. The previous GUI colour is restored right after, so later controls are
        // unaffected.
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);

        GUI.Box(new Rect(0, 0, originalWidth, originalHeight), GUIContent.none);

        GUI.color = color;
    }

    //Pongo una condición que solo puedo abrir el juego si no tengo ninguna ventana activa
    public bool PuedoAbrirJuego()
    {
        // Returns true only on the Inicio screen while MostrarPerfiles is false. On every other
        // screen it returns false.
        if (this.PantallaActual == PantallasMenuPrincipal.Inicio)
        {
            if (MostrarPerfiles)
            {
                return false;
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Moves the menu to the Login screen and clears the flag, so the relogin window is drawn for a
    /// single GUI pass.
    /// </summary>
    void GUIAlertUserRelogin()
    {
        AbrirPantalla(PantallasMenuPrincipal.Login);
        showAlertUserRelogin = false;
    }

    void AlertUserReloginBlockWindow(int windowID = 1)
    {
        GUIAlertUserRelogin();
        GUI.DragWindow();
    }

    /// <summary>
    /// Loads the avatar lazily from Resources, using Avatarurl as a path, and caches it on the
    /// Enano so later calls skip the load. An empty path or a failed load falls back to
    /// MiniAvatarPorDefecto, and a null Enano returns the default through a temporary object.
    /// </summary>
    Texture2D GetPhotoTextureUser(Enano enanodescarga)
    {
        if (enanodescarga != null)
        {
            // When the texture is still null and Avatarurl is null, neither branch runs and the
            // method returns null. The ranking panel checks for that.
            if (enanodescarga.AvatarTexture == null && enanodescarga.Avatarurl != null)
            {
                if (!enanodescarga.Avatarurl.Equals(string.Empty))
                {
                    enanodescarga.AvatarTexture = Resources.Load<Texture2D>(enanodescarga.Avatarurl) as Texture2D;

                    if (enanodescarga.AvatarTexture == null)
                    {
                        enanodescarga.AvatarTexture = Texturas.MiniAvatarPorDefecto;
                    }
                }
                else
                {
                    enanodescarga.AvatarTexture = Texturas.MiniAvatarPorDefecto;
                }
            }
        }
        else
        {
            enanodescarga = new Enano();
            enanodescarga.AvatarTexture = Texturas.MiniAvatarPorDefecto;
        }


       return enanodescarga.AvatarTexture;
    }

    /// <summary>
    /// Same lazy load and cache as GetPhotoTextureUser, applied to an entry from the avatar list
    /// used by the arrow buttons.
    /// </summary>
    Texture2D GetAvatarTexture(ObjectAvatar objectAvatar)
    {
        if (objectAvatar.AvatarTexture == null)
        {
            if (!objectAvatar.Avatarurl.Equals(string.Empty))
            {
                objectAvatar.AvatarTexture = Resources.Load<Texture2D>(objectAvatar.Avatarurl) as Texture2D;

                if (objectAvatar.AvatarTexture == null)
                {
                    objectAvatar.AvatarTexture = Texturas.MiniAvatarPorDefecto;
                }
            }
            else
            {
                objectAvatar.AvatarTexture = Texturas.MiniAvatarPorDefecto;
            }
        }

        return objectAvatar.AvatarTexture;
    }

    //LOGROS
    Texture2D GetLogroTexture(ObjectLogro objectlogro)
    {
        // Cached on the achievement. Unachieved achievements always get MiniLogroPorDefecto,
        // whatever their Logrourl.
        if (objectlogro.LogroTexture2d == null)
        {
            if (objectlogro.Conseguido)
            {
                if (!objectlogro.Logrourl.Equals(string.Empty))
                {
                    objectlogro.LogroTexture2d = Resources.Load<Texture2D>(objectlogro.Logrourl) as Texture2D;

                    if (objectlogro.LogroTexture2d == null)
                    {
                        objectlogro.LogroTexture2d = Texturas.MiniLogroPorDefecto;
                    }
                }
                else
                {
                    objectlogro.LogroTexture2d = Texturas.MiniLogroPorDefecto;
                }
            }
            else
            {
                objectlogro.LogroTexture2d = Texturas.MiniLogroPorDefecto;
            }
        }

        return objectlogro.LogroTexture2d;
    }

    //OBJETOS JUEGOS

    Texture2D GetJuegoTexture(ObjectJuego objectJuego )
    {
        // Game icons are loaded and cached the same way, falling back to the default achievement
        // texture when the path is empty or missing.
        if (objectJuego.IconoTexture2d == null)
        {
            if (!objectJuego.Iconourl.Equals(string.Empty))
            {
                objectJuego.IconoTexture2d = Resources.Load<Texture2D>(objectJuego.Iconourl) as Texture2D;

                if (objectJuego.IconoTexture2d == null) //Solo por testeo
                {
                    objectJuego.IconoTexture2d = Texturas.MiniLogroPorDefecto;
                }
            }
            else
            {
                objectJuego.IconoTexture2d = Texturas.MiniLogroPorDefecto;
            }
        }
            
        return objectJuego.IconoTexture2d;
    }

    /// <summary>
    /// Avatares moves its own index and returns the new entry, or null at the start of the list.
    /// Only the preview texture changes here, and the choice is committed by the choose button.
    /// </summary>
    void PreviousAvatar()
    {
        ObjectAvatar AvatarPrevious = new ObjectAvatar();
        AvatarPrevious = this.avataresInstance.GetSelectAvataresUnlockPrevious();
        if (AvatarPrevious != null)
        {
            this.enanoActualTexture = GetAvatarTexture(AvatarPrevious);
        }
    }

    /// <summary>
    /// Mirror of PreviousAvatar using the next unlocked avatar. A null result leaves the preview
    /// unchanged.
    /// </summary>
    void NextAvatar()
    {
        ObjectAvatar AvatarPrevious = new ObjectAvatar();
        AvatarPrevious = this.avataresInstance.GetSelectAvataresUnlockNext();
        if (AvatarPrevious != null)
        {
            this.enanoActualTexture = GetAvatarTexture(AvatarPrevious);
        }
    }

    /// <summary>
    /// Appended after the AlertChangingAvatar text in the upload alert.
    /// </summary>
    static string messageAlertError = string.Empty;
    /// <summary>
    /// Modal content shown while the avatar upload is pending: a box, a message, a Cancel button
    /// and the animated loading frame.
    /// </summary>
    void GUIAlertUploadAvatar()
    {
        GUIStyle stylebox = new GUIStyle();
        stylebox = guiSkinAlertError.GetStyle("box");

        GUI.DrawTexture(new Rect(originalWidth * 0.5f - 450f, originalHeight * 0.5f - 350, 900, 700), stylebox.normal.background, ScaleMode.StretchToFill, true, 10.0F);

        GUIStyle stylelabel = new GUIStyle();
        stylelabel = guiSkinAlertError.GetStyle("label");

        GUI.Label(new Rect(originalWidth * 0.5f - 400f, originalHeight * 0.5f - 350, 800, 200), LanguageController.getInstance().AlertChangingAvatar + messageAlertError, stylelabel);

        GUIStyle stylebuttonred = new GUIStyle();
        stylebuttonred = guiSkinAlertError.GetStyle("button");
        // Cancel only hides the alert. A response that arrives later is still handled by Request.
        if (GUI.Button(new Rect(originalWidth * 0.5f - 250f, originalHeight * 0.5f + 80f, 500, 120), LanguageController.getInstance().AlertCancel, stylebuttonred))
        {
            showAlertUploadAvatar = false;
        }

        // Shows one frame of the strip. For FrameAnimacionCarga = 37.4, 37.4 % 12 = 1.4, which
        // truncates to 1, so u = 1/12 ≈ 0.083 and the width is 1/12.
        GUI.DrawTextureWithTexCoords(new Rect(PuntoX, PuntoY, AnchoBoton, AltoBoton), Texturas.AnimacionCarga, new Rect((int)(FrameAnimacionCarga % Frames) * 1f / Frames, 0.0f, 1f / Frames, 1.0f), true);
    }

    void AlertUploadAvatarBlockWindow(int windowID = 1)
    {
        GUIAlertUploadAvatar();
        GUI.DragWindow();
    }

    /// <summary>
    /// Called from Request on a successful upload. It copies the chosen avatar's texture and url to
    /// the player, saves the game and closes the alert.
    /// </summary>
    void UploadAvatarWebServiceOK()
    {
        PlayerController.getInstance()._enanoActual.AvatarTexture = this.avataresInstance.ObjectAvatarChoose.AvatarTexture;
        PlayerController.getInstance()._enanoActual.Avatarurl = this.avataresInstance.ObjectAvatarChoose.Avatarurl;

        PlayerController.getInstance().SaveGame();
        showAlertUploadAvatar = false;
    }

    void OnApplicationPause(bool _bool)
    {
    }

    void OnApplicationQuit()
    {
    }

    /// <summary>
    /// Creates the blocker prefab only once and parents it to the main camera at a fixed local
    /// offset, so it moves with the camera.
    /// </summary>
    void LockScreen()
    {
        if (GETouchBlock == null)
        {
            GETouchBlock = (GameObject)Instantiate(Resources.Load("Prefabs/General/GETouchBlock"), Vector3.zero, Quaternion.identity);
            GETouchBlock.name = "GETouchBlock";
            GETouchBlock.transform.parent = Camera.main.transform;
            GETouchBlock.transform.localPosition = new Vector3(0, 0, 1.554648f);
        }
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame. Unity's overloaded null check then treats the
    /// field as null, so a later LockScreen builds a new blocker.
    /// </summary>
    void UnlockScreen()
    {
        if (GETouchBlock != null)
        {
            Destroy(GETouchBlock);
        }
    }

    /// <summary>
    /// Callback for web-service calls. The operation code selects the handler, and any status other
    /// than 200 shows an error through MenuAlerts.
    /// </summary>
    public void Request(object myobject, int operation, int HTTP_StatusCode)
    {
        switch (operation)
        {

            // Ranking result: a List<Enano> replaces the ranking list. Other object types leave
            // the current list in place.
            case 7:

                if (HTTP_StatusCode == 200)
                {
                    if (myobject is List<Enano>)
                    {
                        this.myListRanking = ((List<Enano>)myobject);
                    }
                }
                else
                {
                    MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertServerProblems, false);
                }
                break;


            // For this operation only failures need action, so success does nothing here.
            case 6:

                if (HTTP_StatusCode == 200)
                {
                }
                else
                {
                    MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertServerProblems, false);
                }
                break;

            // Avatar upload result. Success commits the avatar, while failure hides the waiting
            // alert before showing the error so the two do not overlap.
            case 5:

                if (HTTP_StatusCode == 200)
                {
                    this.UploadAvatarWebServiceOK();
                }
                else
                {
                    showAlertUploadAvatar = false;
                    MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertChangingAvatarProblems, false);
                }
                break;
            // For this operation a successful game list needs no further action here. Only the
            // error path does something.
            case 8:

                if (HTTP_StatusCode == 200)
                {
                    if (myobject is List<ObjectJuego>)
                    {
                        //No guardo nada, solo hago que lo cargue por primera vez
                    }
                }
                else
                {
                    MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertServerProblems, false);
                }
                break;
        }
    }
}

//End Class
