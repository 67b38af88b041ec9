using System;
using UnityEngine;

public class SceneGamesDropMenuControllerStart : MonoBehaviour
{
    [System.Serializable]
    public class PaqueteTexturasMenu
    {
        public Texture2D Logo;
        public Texture2D backgroundSceneLogin;
        public Texture2D backgroundBox;
    }
    /// <summary>
    /// Values are positions in GamesManager.myListGamesSubject, starting at 0.
    /// </summary>
    public enum juegos { juego1 = 0, juego2 = 1, juego3 = 2 };
    //cursos
    public GamesManager.Cursos TipoCursoActual = GamesManager.Cursos.Primaria1;
    //asginaturas
    public GamesManager.Asignaturas TipoAsignaturaActual = GamesManager.Asignaturas.Ingles;

    private Vector3 scale;

    //juegos
    public juegos JuegoActual;

    private float originalWidth = 1920.0f;
    private float originalHeight = 1080.0f;

    //tamaño botones pequeños        
    private float AnchoBoton = 128.0f;
    private float AltoBoton = 120.0f;

    //estilos de textos
    private GUIStyle EstiloTextoTituloRelogin = new GUIStyle();

    //fuente del login
    public Font FuenteLogin;

    public PaqueteTexturasMenu Texturas;

    //estilos de botones
    public GUIStyle GUIStyleButtonLogin;

    //estilo texto version
    private GUIStyle EstiloTextoVersion = new GUIStyle();

    //reescalado de pantalla
    private int initWidth;
    private int initHeight;
    private int UpdatedWidth;
    private int UpdatedHeight;

    //aspecto imagen
    private float factorCorreccionCentro;
    private float anchoimagen;

    //gestor de sonido de fondo
    private GameObject GESoundManagerBackGround;

    //inicializacion variables
    void Awake()
    {
        PlayerController.getInstance()._login = false;

        // Must run before Start, which filters this catalogue.
        GamesManager.getInstance().LoadMyListSystemGames();
        //calculo reescalado
        ActualizarMatrizReescalado();
        //inicializacion controles de version
        PlayerController.getInstance();

        // Find sees only active objects with exactly this name. If none is found, the Play
        // button's sound call throws.
        GESoundManagerBackGround = GameObject.Find("SoundManagerBackGround");

    }
    //activar matriz de escalado
    void ActualizarMatrizReescalado()
    {
        float w = (float)Screen.width;
        float h = (float)Screen.height;

        //relacion matematica
        float ratioActual = h / w;
        float ratioOriginal = originalHeight / originalWidth;

        // Exact float comparison. At exactly 16:9 the first branch would give the same scale with
        // a zero offset.
        if (ratioActual != ratioOriginal)
        {
            //la imgagen de fondo se ha cortado o tiene espacio a los lados
            anchoimagen = (originalWidth * h) / originalHeight;
            //el alto no cambia => h  es el valor que necesitamos
            scale.x = anchoimagen / originalWidth;
            // Equals scale.x, since anchoimagen/1920 = h/1080. The scale is uniform and follows
            // the height, so the 1920-wide layout either overflows the window or leaves space on
            // the right.
            scale.y = h / originalHeight;

            // Offset in design units that moves the 960 centre line to the real screen centre. At
            // 1280x1024 the image is 1820.4 wide and the scale is 0.948, so the offset is
            // (1820.4-1280)/2/0.948 ≈ 285, and x 675 lands at 640 px. A screen wider than 16:9
            // gives a negative offset.
            factorCorreccionCentro = ((anchoimagen - Screen.width) / 2.0f) / scale.x;

            scale.z = 1;

        }
        else //el aspecto es igual, la imagen de fondo se adapta bien
        {

            scale.x = w / originalWidth;
            factorCorreccionCentro = 0.0f;
            scale.y = h / originalHeight;
            scale.z = 1;

        }
    }
    //inicializacion del menu
    void Start()
    {
        //guardar tamaño inicial de ventana
        initWidth = Screen.width;
        initHeight = Screen.height;

        //estilos de texto
        EstiloTextoTituloRelogin.font = FuenteLogin;
        EstiloTextoTituloRelogin.fontSize = 50;
        EstiloTextoTituloRelogin.normal.textColor = new Color(255.0f, 255.0f, 255.0f);
        EstiloTextoTituloRelogin.wordWrap = true;
        EstiloTextoTituloRelogin.alignment = TextAnchor.MiddleCenter;
        EstiloTextoTituloRelogin.richText = true;
        EstiloTextoTituloRelogin.fontStyle = FontStyle.Normal;
        //estilo texto version
        EstiloTextoVersion.font = FuenteLogin;
        EstiloTextoVersion.fontSize = 30;
        EstiloTextoVersion.normal.textColor = Color.gray;
        EstiloTextoVersion.wordWrap = true;
        EstiloTextoVersion.alignment = TextAnchor.MiddleLeft;

        // Course and subject must be set before GetGamesSubject, which filters on them.
        GamesManager.getInstance().CourseSelect = (int)TipoCursoActual;
        GamesManager.getInstance().SubjectSelect = (int)TipoAsignaturaActual;
        GamesManager.getInstance().GetGamesSubject();
        // JuegoActual indexes the filtered list, so it must be below the number of catalogue
        // entries for this course and subject, or this line throws.
        GamesManager.getInstance().myGameSelect = GamesManager.getInstance().myListGamesSubject[(int)JuegoActual];

        SystemConfig.getInstance().TipoCompilarPlataforma = SystemConfig.CompilarPlataforma.GamesDrop;

        
    }

    void Update()
    {
        //calculo datos reescalado
        UpdatedWidth = Screen.width;
        UpdatedHeight = Screen.height;

        //comprobar si la ventana ha cambiado su tamaño nos pasan datos
        if (UpdatedWidth != initWidth || UpdatedHeight != initHeight)
        {

            //activar matriz reescalado
            ActualizarMatrizReescalado();

            //vovler a guardar el tamaño de la ventana por si podemos agrandar la imagen
            initWidth = UpdatedWidth;
            // Storing the new size limits recomputation to frames where the size changed.
            initHeight = UpdatedHeight;

        }

        //salida desde la escena
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Ignored when running in the editor.
            Application.Quit();
        }

    }


    //dibujado de componentes del menu
    void OnGUI()
    {
        // Scale the GUI according to screen dimensions.
        //aplicar matriz reescalado
        Matrix4x4 svMat = GUI.matrix;
        // OnGUI runs several times per frame, so the matrix is set on every call. All rects below
        // are in 1920x1080 units.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        int oldDepth = GUI.depth; //Save the current GUI depth level
        // A lower depth draws above other scripts' OnGUI.
        GUI.depth = -10;
        RenderMenu();

        //solo debug
        if (SystemConfig.getInstance()._url.StartsWith("http://plataformadev"))
        {
            // Not shifted by the centring offset, so this sits relative to the left edge of the
            // design area, like the background.
            GUI.Label(new Rect(1600, 990, 200, 20), "Atencion: DEV", EstiloTextoVersion);
        }

        if (SystemConfig.getInstance().ModeDebug || SystemConfig.getInstance().ModeDeveloper || SystemConfig.getInstance().ModeDeveloperLevels)
        {
            GUI.Label(new Rect(1500, 1020, 400, 20), "Atencion: " + SystemConfig.getInstance().ModeDebug + " " + SystemConfig.getInstance().ModeDeveloper + " " + SystemConfig.getInstance().ModeDeveloperLevels, EstiloTextoVersion);
        }

        //informar de la version activa para evitar confusiones
        GUI.Label(new Rect(20, 1050, 200, 20), "Version: " + SystemConfig.getInstance().version, EstiloTextoVersion);

        // Restoring the matrix keeps other scripts' GUI unscaled.
        GUI.matrix = svMat; // Restore the matrix
        GUI.depth = oldDepth; //Revert back to the old depth
    }
    //renderizado del menu
    void RenderMenu()
    {
        //mostrar capa de fondo
        GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), Texturas.backgroundSceneLogin, ScaleMode.StretchToFill, true, 10.0F);

        //logo centrado
        if (GUI.Button(new Rect(originalWidth*0.5f-factorCorreccionCentro - (95), 40, 190, 160), Texturas.Logo, new GUIStyle() {}))
        {
            
        };
        
        // Centred like the logo and the button group: 960 minus the offset minus half the width,
        // 1070.4/2 for this box.
        GUI.DrawTexture(new Rect(originalWidth * 0.5f - factorCorreccionCentro - ((1070.4f)/2.0f), 300, 1070.4f, 492), Texturas.backgroundBox, ScaleMode.StretchToFill, true, 10.0F);

        // The label is 900 wide, so it starts 450 before the centre. The text comes from the game
        // chosen in Start.
        GUI.Label(new Rect(originalWidth * 0.5f - factorCorreccionCentro - (450), (500), 900, 100), "\""+GamesManager.getInstance().myGameSelect.Descripcion+"\"" + " es un juego de Bright Minds World. Para jugar a todos sus niveles, entra en\nwww.brightmindsworld.example\ny regístrate", EstiloTextoTituloRelogin);        


        //zona centrada para botones
        GUI.BeginGroup(new Rect(originalWidth * 0.5f - factorCorreccionCentro - (250), (870), 500, 600));

        //boton play
        if (GUI.Button(new Rect(0, (0), 500, 120), LanguageController.getInstance().ButtonPlay, GUIStyleButtonLogin))
        {
            GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");

            // The scene loaded next comes from Configscenegame and must be in the build settings
            // for LoadLevel to find it.
            PlayerController.getInstance()._login = false;

            //Cargar siguiente escena
            Application.LoadLevel(GamesManager.getInstance().myGameSelect.Configscenegame);
        }

        //fin zona centrada
        GUI.EndGroup();
    }
}
