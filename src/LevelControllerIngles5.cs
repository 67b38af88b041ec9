/*
 * Runs a street-map exercise where the player steers a robot across a grid with move and turn
 * buttons until it faces a target building, then presses Done to check it. Start picks the map and
 * move list by level and draws a random exercise; a delayed coroutine spawns the robot, and panel
 * buttons reach OnClickButtonPanel, which hands off to MovePlayer, RotationPlayer or
 * OnClickButton. The robot's cell (actualPositionX/Y), its facing (orientationMove) and the
 * blockButton lock are shared by all of these, and every walk or turn ends by redrawing the
 * highlight of the free cell ahead and the arrow to the faced building. Right and wrong answers
 * chain coroutines that lead to NextMoving or to the bonus level. Every frame, Update also handles
 * pinch zoom, drag pan, zoom reset and a looping plane animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelControllerIngles5 : LevelController
{
    private GameObject GETextAnswer;
	/// <summary>
	/// Pool of exercises for this level; the current one is actualJugadaRespuestas[move], and each
	/// finished one is removed so the random pick never repeats it.
	/// </summary>
	private List<JugadaRespuestasIngles5> actualJugadaRespuestas = new List<JugadaRespuestasIngles5>();
	/// <summary>
	/// Street grid stored as rows: actualMaps[y].CoordinatesX[x] is a cell, Answerindex -1 marks a
	/// walkable cell and any other value a building, and IndexGameObjectPosition picks the scene
	/// marker that gives the cell's world position.
	/// </summary>
	private List<InfoMapsCoordinatesXIngles5> actualMaps = new List<InfoMapsCoordinatesXIngles5>();
    private JugadasLevelIngles5 jugadasLevel;
    /// <summary>
    /// Robot cell as zero-based grid indexes; the exercise data stores 1-based cells, so each read
    /// from it subtracts one.
    /// </summary>
    private int actualPositionX, actualPositionY;
	/// <summary>
	/// Facing, 0 to 3: 0 steps to x+1, 1 to y-1, 2 to x-1 and 3 to y+1, as read by CalculateMove
	/// and the other direction switches.
	/// </summary>
	private int orientationMove;
    /// <summary>
    /// Moves and turns spent on the current exercise, compared with the exercise's minimum to
    /// colour the counter and to double the bonus.
    /// </summary>
    public int countMoves;
    /// <summary>
    /// startMove is the robot's spawn position for a full reset; previousMove is its position
    /// before the last walk, for a one-step undo.
    /// </summary>
    private Vector3 previousMove, startMove;
    private int startOrientation;
    /// <summary>
    /// Grid cell held before the last walk, restored by undo together with previousMove.
    /// </summary>
    private Vector2 lastMoveIndexXY;
    /// <summary>
    /// isMove tells undo whether the last action was a walk or a turn; blockButton is a lock taken
    /// when a robot button acts and released when that action ends, so taps during a walk tween are
    /// ignored.
    /// </summary>
    private bool isMove, blockButton = true;
    /// <summary>
    /// Facing before the last turn, restored by undo.
    /// </summary>
    private int lastOrientationChange;
    /// <summary>
    /// Only one action can be undone: every walk or turn sets this, and one undo clears it.
    /// </summary>
    private bool canUndo;

    public GameObject GEPanel;
	private GameObject GEInstantiateGEPanel;
	public GameObject GEPlayer;
	private GameObject GEInstantiatePlayer;
	private GroupListPositionsMapIngles5 groupListPositionsMapIngles5; 
	public GameObject progressBarTimerGame;
	private GameObject GEInstantiateProgressBarTimerGame;
	private GameObject GEQuestion;
	public GameObject GELevelIngles5;
	private GameObject GEInstantiateLevelIngles5;
    public AudioManager AudioManager;
    public AudioClip hitSound, failSound, pasosSound, ambientalSound, clicSound, gameMusic;
    public GameObject GEBonusLevel;
    /// <summary>
    /// exerciseNowBonus counts right answers in a row; reaching exerciseTotalBonus opens the bonus
    /// level, and a fail or a finished bonus puts it back to 0.
    /// </summary>
    public int exerciseTotalBonus = 3, exerciseNowBonus;
    private float secondsBeforeBonus;
    private TextMesh questiontext;
    public GameObject GEEffectRightAnswer, GEEffectFailAnswer, GEEffectFailRobot;
    private GameObject GESpritePlayer;
    /// <summary>
    /// True while an exercise first asks the robot to reach a help cell; meanwhile walks and turns
    /// are not counted and Done does nothing.
    /// </summary>
    private bool help;
    private GameObject TextoPregunta;
    /// <summary>
    /// Horizontal viewport position, as a fraction of screen width, at which the question text is
    /// pinned to the top edge.
    /// </summary>
    private float porcentajeCentradoTextoPregunta = 0.525f;
    /// <summary>
    /// Camera-to-text depth passed as z to ViewportToWorldPoint so the HUD items land on the
    /// question text's plane.
    /// </summary>
    private float distance;
    public GameObject GEEffectEnterBit;
	/// <summary>
	/// Cells covered by the walk in progress; it sets the walk tween's duration.
	/// </summary>
	private int countCellsMove;
    /// <summary>
    /// Full-screen rectangle for the red flash on a wrong answer; its alpha is tweened down and
    /// then restored.
    /// </summary>
    private LTRect bRectDanger;
    public Texture2D backgroundDanger;
    private bool showDanger;
    public GameObject GEBitHelp;
    private GameObject GEInstantiateBitHelp;
    private Vector3 v3ViewPort, v3BottomLeft, v3TopRight;
    /// <summary>
    /// minZoom is the largest orthographic size allowed and also the reset size; factorwidht is the
    /// viewport width fraction the score display is scaled to.
    /// </summary>
    private float minZoom, factorwidht;
    /// <summary>
    /// Camera position at start, the home that centering and the next exercise return to.
    /// </summary>
    private Vector3 targetCameraPosition;
    public GameObject GEEffectHelp, GEEffectHelpShadow;
    //Variables Zoom
    private bool resetZoom;
    //Variables Pan
    private Vector3 hit_position = Vector3.zero; 
    private Vector3 current_position = Vector3.zero;
    private Vector3 camera_position = Vector3.zero;
    public float perspectiveZoomSpeed = 0.5f;        // The rate of change of the field of view in perspective mode.
    public float orthoZoomSpeed = 0.5f;        // The rate of change of the orthographic size in orthographic mode.
    /// <summary>
    /// Pan bounds on the camera's world x and y; a drag that would go past one is held at that
    /// bound.
    /// </summary>
    public float limitsxR = 5.0f;
    public float limitsxL = 5.0f;
    public float limitsyTop = 15.0f;
    public float limitsyBottom = 13.0f;
    //Variables MouseDrag
    private Vector3 lastpos, position;
    private float pos;
    private Vector3 direction;
    /// <summary>
    /// While true, dragging does not pan the camera.
    /// </summary>
    public bool buttonDown = false;
    //Variables de Avion
    public GameObject plane12GE, plane34GE;
    private GameObject plane12, plane34;
    /// <summary>
    /// Set while the plane's landing and take-off cycle runs, so Update starts only one cycle at a
    /// time.
    /// </summary>
    private bool flying = false;
    private GameObject landingStrip;
    public GameObject landingEffectGE;
    /// <summary>
    /// Waypoints for iTween paths, three for landing and four for take-off, filled by
    /// InitializePlanePath.
    /// </summary>
    private Vector3[] planePathLanding = new Vector3[3];
    private Vector3[] planePathTakeOff = new Vector3[4];
    public float planeSpeed = 0.5f;
    //Gameobjects de Georreferenciación
    public GameObject geLevel;
    public Sprite spriteZoneOk;
    /// <summary>
    /// Grid markers last highlighted as the free cell ahead, one per facing; each is a reused scene
    /// marker, not a new object.
    /// </summary>
    private GameObject GEZoneOkPositionLeft, GEZoneOkPositionRight, GEZoneOkPositionUp, GEZoneOkPositionDown;
    public GameObject FlechaEdificio;
    private GameObject FlechaEdificioInstantiated;
    //Variables de la interfaz de Georreferenciación
    public float RecX, RecY;
    //Nombres de los edificios
    private Dictionary<int, string> NombresEdificiosMapa12;
    private Dictionary<int, string> NombresEdificiosMapa34;
    private GameObject EfectoCelestial, EfectoAyudaInstanciado;
    public GameObject hitEffect;
    /// <summary>
    /// Markers gathered for clearing by DeleteZoneCanMove; emptied after every pass.
    /// </summary>
    private List<GameObject> ListaMarcasPrev;

    // Use this for initialization
    public override void Start () {
        base.Start();
        startGame = true;
        // The zoom, pan and HUD scaling below all work on orthographicSize, so the camera is made
        // orthographic first; ExitGame sets it back to perspective.
        Camera.main.orthographic = true;
        // deltaRatio compares the screen to 16:9: a 4:3 screen gives 1.333 / 1.778 = 0.75, a 16:9
        // screen gives 1.
        float targetRatio = 1280f / 720f; //16.0f / 9.0f; = 1.7777f
		float screenRatio = (float)Screen.width / (float)Screen.height;
        float deltaRatio = screenRatio / targetRatio;
		// Levels 3 and 4 on screens near 4:3 or narrower (deltaRatio at most 0.76) get the wider
		// view of 3.04; every other case uses 2.3.
		if (level == 1 || level == 2) {
			minZoom = 2.3f;
		} else {
			if (deltaRatio <= 0.76f) {
				minZoom = 3.04f;
			} else {
				minZoom = 2.3f;
			}
		}
        Camera.main.orthographicSize = minZoom;
        targetCameraPosition = Camera.main.transform.position;
		// The move data is a shared instance, reset here before this level's list is taken from
		// it.
		jugadasLevel = JugadasLevelIngles5.getInstance ();
		jugadasLevel.ResetJugadasLevel ();
		// Levels 1 and 2 share the first map and levels 3 and 4 the second; a level's move list
		// has to match its map, since its cell coordinates index into it.
		if (level == 1 || level == 2) {
			MapsIngles5.getInstance ().LoadMap1 ();
		} else {
			MapsIngles5.getInstance ().LoadMap2 ();
		}
		actualMaps = MapsIngles5.getInstance ().Map;
		// A level outside 1 to 4 leaves the initial empty list in place.
		if (level == 1) {
			actualJugadaRespuestas = jugadasLevel.LevelMoves1;
		} 
		if (level == 2) {
			actualJugadaRespuestas = jugadasLevel.LevelMoves2;
		}
		if (level == 3) {
			actualJugadaRespuestas = jugadasLevel.LevelMoves3;
		}
		if (level == 4) {
			actualJugadaRespuestas = jugadasLevel.LevelMoves4;
		}
		GEInstantiateLevelIngles5 = (GameObject)Instantiate (GELevelIngles5);
        
        // factorwidht sets how much screen width the score display spans: 0.04 or 0.03 on screens
        // narrower than 16:9, otherwise growing with the ratio, e.g. 16:9 gives 1 × 0.027 /
        // 0.84375 = 0.032.
        if (deltaRatio < 1)
        {
            if (deltaRatio <= 0.76f)
            {
                factorwidht = 0.04f;
                v3ViewPort.Set(factorwidht, 0, distance);
            }
            else
            {
                factorwidht = 0.03f;
                v3ViewPort.Set(factorwidht, 0, distance);
            }
        }
        else
        {
            factorwidht = deltaRatio * 0.027f / 0.84375f;
            v3ViewPort.Set(factorwidht, 0, distance);
        }
        // Converting a viewport width and a viewport height to world points and subtracting them
        // gives a scale in world units, so the display keeps the same share of the screen; the
        // same pair of conversions is redone whenever the zoom changes.
        v3BottomLeft = Camera.main.ViewportToWorldPoint(v3ViewPort);
        v3ViewPort.Set(0, -0.055f, distance);
        v3TopRight = Camera.main.ViewportToWorldPoint(v3ViewPort);
        PuntuacionGameObject.transform.localScale = new Vector3(v3BottomLeft.x - v3TopRight.x, v3BottomLeft.y - v3TopRight.y, distance);
        geLevel = GameObject.Find("Level");
        TextoPregunta = GameObject.Find("TextoPregunta");
        // questiontext is found by the child's name; SetQuestion needs it to be set.
        if (TextoPregunta.transform.childCount > 0)
        {
            foreach (Transform child in TextoPregunta.transform)
            {
                if (child.gameObject.name.Equals("questiontext"))
                {
                    questiontext = child.gameObject.GetComponent<TextMesh>();
                }
            }
        }

        v3ViewPort.Set(0.055f, 0, distance);
        v3BottomLeft = Camera.main.ViewportToWorldPoint(v3ViewPort);
        v3ViewPort.Set(0, -0.09f, distance);
        v3TopRight = Camera.main.ViewportToWorldPoint(v3ViewPort);
        TextoPregunta.transform.localScale = new Vector3(v3BottomLeft.x - v3TopRight.x, v3BottomLeft.y - v3TopRight.y, distance);
        // distance is taken from the text's current depth and used for every later
        // ViewportToWorldPoint call; viewport y 1 pins the text to the top edge.
        distance = (TextoPregunta.transform.position - Camera.main.transform.position).z;
        TextoPregunta.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(porcentajeCentradoTextoPregunta, 1, distance));
        GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
        // The progress bar and the panel are given this controller, or its object, as a
        // back-reference.
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = this.gameObject;
        GEInstantiateGEPanel = (GameObject)Instantiate(GEPanel);
        GEInstantiateGEPanel.transform.parent = this.transform.parent;
        GEInstantiateGEPanel.GetComponent<GUIIngles5>().levelControllerIngles5 = this;;
		// Only the plane for the current map is created, placed off-screen (viewport coordinates
		// outside 0 to 1) where its landing path begins.
		if (level == 1 || level == 2) {
			plane12 = (GameObject)Instantiate (plane12GE);
			plane12.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (-1.1f, 1.4f, distance));
			plane12.transform.parent = this.transform;
		} else {
			plane34 = (GameObject)Instantiate (plane34GE);
			plane34.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1.5f, 1.4f, distance));
			plane34.transform.parent = this.transform;
		}
		landingStrip = GameObject.Find ("LandingStrip");
		// Needs landingStrip and distance set first, since the waypoints are built from both.
		InitializePlanePath ();
		GameObject GEListGroupPositionsWalk = GameObject.Find ("GEListGroupPositionsWalk");
		groupListPositionsMapIngles5 = GEListGroupPositionsWalk.GetComponent<GroupListPositionsMapIngles5> ();
		// All grid marker sprites are hidden at start; RedrawZoneCanMove turns single ones back on
		// as highlights.
		Component[] spriteRendererListPositionMap = GEListGroupPositionsWalk.GetComponentsInChildren (typeof(SpriteRenderer));
		foreach (SpriteRenderer spriteRendererPosition in spriteRendererListPositionMap) {
			spriteRendererPosition.enabled = false;
		}
        // Sounds are registered under the names that the later PlayFX and SetToggle calls use;
        // Pasos is switched on for walks and off when they end.
        this.AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
        this.AudioManager.AddFX("Fail", failSound, 1f);
        this.AudioManager.AddFX("Hit", hitSound, 1f);
        this.AudioManager.AddToggle("Pasos", pasosSound, 1f);
        this.AudioManager.AddToggle("Ambiental", ambientalSound, 1f);
        this.AudioManager.AddFX("Click", clicSound, 1f);
        this.AudioManager.AddMusica(gameMusic);
        this.AudioManager.SetToggle("Ambiental", true);
        this.AudioManager.PlayMusica();
        // The first exercise is picked at random; WaitForStartSecuencialSpeak sets it up half a
        // second later.
        move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
		StartCoroutine(WaitForStartSecuencialSpeak(.5f));
        //inicializando valores para poner la capa roja cuando el robot se choque
        bRectDanger = new LTRect(0, 0, Screen.width, Screen.height, 1f, 0);

        //georreferenciación
        FlechaEdificioInstantiated = (GameObject)Instantiate(FlechaEdificio, new Vector3(0, 0, 0), Quaternion.identity);
        FlechaEdificioInstantiated.transform.parent = this.transform;
        //Mapa12
        NombresEdificiosMapa12 = new Dictionary<int, string>();
        NombresEdificiosMapa12.Add(1, "Hospital");
        NombresEdificiosMapa12.Add(2, "Theatre");
        NombresEdificiosMapa12.Add(3, "Cinema");
        NombresEdificiosMapa12.Add(4, "Castle");
        NombresEdificiosMapa12.Add(5, "Police Station");
        NombresEdificiosMapa12.Add(6, "Prison");
        NombresEdificiosMapa12.Add(7, "Library");
        NombresEdificiosMapa12.Add(8, "Park");
        NombresEdificiosMapa12.Add(9, "Coffee Shop");
        NombresEdificiosMapa12.Add(10, "Market");
        NombresEdificiosMapa12.Add(11, "Bus Station");
        NombresEdificiosMapa12.Add(12, "Swimming Pool");
        NombresEdificiosMapa12.Add(13, "Computer Shop");
        NombresEdificiosMapa12.Add(14, "Fire Station");
        NombresEdificiosMapa12.Add(15, "Zoo");
        NombresEdificiosMapa12.Add(16, "Sport Centre");
        NombresEdificiosMapa12.Add(17, "Museum");
        NombresEdificiosMapa12.Add(18, "School");
        NombresEdificiosMapa12.Add(19, "Hotel");
        NombresEdificiosMapa12.Add(20, "Beach");
        NombresEdificiosMapa12.Add(21, "Airport");
        //Mapa34
        NombresEdificiosMapa34 = new Dictionary<int, string>();
        NombresEdificiosMapa34.Add(1, "Theatre");
        NombresEdificiosMapa34.Add(2, "Cinema");
        NombresEdificiosMapa34.Add(3, "Castle");
        NombresEdificiosMapa34.Add(4, "Police Station");
        NombresEdificiosMapa34.Add(5, "Library");
        NombresEdificiosMapa34.Add(6, "Bus Station");
        NombresEdificiosMapa34.Add(7, "Sport Centre");
        NombresEdificiosMapa34.Add(8, "Coffee Shop");
        NombresEdificiosMapa34.Add(9, "Market");
        NombresEdificiosMapa34.Add(10, "Computer Shop");
        NombresEdificiosMapa34.Add(11, "Fire Station");
        NombresEdificiosMapa34.Add(12, "Zoo");
        NombresEdificiosMapa34.Add(13, "Airport");
        NombresEdificiosMapa34.Add(14, "Museum");
        NombresEdificiosMapa34.Add(15, "School");
        NombresEdificiosMapa34.Add(16, "Hotel");
        NombresEdificiosMapa34.Add(17, "Hospital");
        NombresEdificiosMapa34.Add(18, "Bookshop");
        NombresEdificiosMapa34.Add(19, "Restaurant");
        NombresEdificiosMapa34.Add(20, "Train Station");
        NombresEdificiosMapa34.Add(21, "Park");
        NombresEdificiosMapa34.Add(22, "Supermarket");
        NombresEdificiosMapa34.Add(23, "Football Stadium");
        NombresEdificiosMapa34.Add(24, "Prison");
        NombresEdificiosMapa34.Add(25, "Swimming Pool");
    }

	// Update is called once per frame
	public override void Update () {
        // Nothing below runs while waitToFinish is set, base.Update included.
        if (!waitToFinish) {
            //Multi Touch. Esta comprobación me dice si hay 2 touches
            PinchZoom();

            // The press point and the camera position form the drag's anchor; each drag frame
            // recomputes the camera from these, not from per-frame deltas.
            if (Input.GetMouseButtonDown(0)) //Guardo la posición del click
            {
                hit_position = Input.mousePosition;
                camera_position = Camera.main.transform.position;
            }
            //Solo si el mouse sigue pulsado
            if (Input.GetMouseButton(0))
            {
                current_position = Input.mousePosition;
                if (current_position != hit_position)
                {
                    LeftMouseDrag();
                }
            }

            // resetZoom grows the size by one unit per second, re-pinning the question text and
            // score each frame, until it passes minZoom; e.g. from 1.3 with minZoom 2.3 it takes
            // about a second, then the size snaps to 2.3 and the flag clears.
            if (resetZoom)
            {
                Camera.main.orthographicSize = Camera.main.orthographicSize + Time.deltaTime;
                TextoPregunta.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(porcentajeCentradoTextoPregunta, 1, distance));
                v3ViewPort.Set(0.055f, 0, distance);
                v3BottomLeft = Camera.main.ViewportToWorldPoint(v3ViewPort);
                v3ViewPort.Set(0, -0.09f, distance);
                v3TopRight = Camera.main.ViewportToWorldPoint(v3ViewPort);
                TextoPregunta.transform.localScale = new Vector3(v3BottomLeft.x - v3TopRight.x, v3BottomLeft.y - v3TopRight.y, distance);
                v3ViewPort.Set(factorwidht, 0, distance);
                v3BottomLeft = Camera.main.ViewportToWorldPoint(v3ViewPort);
                v3ViewPort.Set(0, -0.055f, distance);
                v3TopRight = Camera.main.ViewportToWorldPoint(v3ViewPort);
                PuntuacionGameObject.transform.localScale = new Vector3(v3BottomLeft.x - v3TopRight.x, v3BottomLeft.y - v3TopRight.y, distance);
                PuntuacionGameObject.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, distance));
                if (Camera.main.orthographicSize > minZoom)
                {
                    Camera.main.orthographicSize = minZoom;
                    resetZoom = false;
                    TextoPregunta.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(porcentajeCentradoTextoPregunta, 1, distance));
                }
            }
            //Animación del avión aterrizando y despegando; se lanza de nuevo
            //cuando el boolean está en false.
            if (!flying) {
			StartCoroutine (Flying (1f));
            }
            
            base.Update ();
        }
	}

	/// <summary>
	/// Waits sec seconds, then flies the level's plane along the landing path at planeSpeed; at the
	/// path's end iTween calls LandingEffects by name on geLevel, the object found as Level.
	/// </summary>
	private IEnumerator Flying(float sec) {
		flying = true;
		yield return new WaitForSeconds (sec);
		if (level == 1 || level == 2) {
			iTween.MoveTo (plane12, iTween.Hash ("path", planePathLanding, "speed", planeSpeed, "easetype", "linear", "onComplete", "LandingEffects", "onCompleteTarget", geLevel));
		} else {
			iTween.MoveTo (plane34, iTween.Hash ("path", planePathLanding, "speed", planeSpeed, "easetype", "linear", "onComplete", "LandingEffects", "onCompleteTarget", geLevel));
		}
	}

	/// <summary>
	/// Drops a landing effect where the plane stopped and schedules take-off after a random 1.5 to
	/// 5.5 seconds.
	/// </summary>
	private void LandingEffects() {
		if (level == 1 || level == 2) {
			Instantiate (landingEffectGE, plane12.transform.position, Quaternion.identity);
		} else {
			Instantiate (landingEffectGE, plane34.transform.position, Quaternion.identity);
		}
		StartCoroutine (TakeOff (UnityEngine.Random.Range (1.5f, 5.5f)));
	}

	/// <summary>
	/// After the wait, flies the plane off along the take-off path; at its end RestoreFlyVariable
	/// is called on geLevel, which lets Update start the next landing.
	/// </summary>
	private IEnumerator TakeOff(float sec) {
		yield return new WaitForSeconds (sec);
		if (level == 1 || level == 2) {
			iTween.MoveTo (plane12, iTween.Hash ("path", planePathTakeOff, "speed", planeSpeed, "easetype", "linear", "onComplete", "RestoreFlyVariable", "onCompleteTarget", geLevel));
		} else {
			iTween.MoveTo (plane34, iTween.Hash ("path", planePathTakeOff, "speed", planeSpeed, "easetype", "linear", "onComplete", "RestoreFlyVariable", "onCompleteTarget", geLevel));
		}
	}

	private void RestoreFlyVariable() {
		flying = false;
	}

	#region Control de Cámara
	/// <summary>
	/// Zooms by the change in distance between two fingers: fingers moving apart make
	/// deltaMagnitudeDiff negative and shrink the orthographic size, which zooms in.
	/// </summary>
	private void PinchZoom()
	{
		// If there are two touches on the device...
		if (Input.touchCount == 2)
		{
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);

			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

			if (Camera.main.isOrthoGraphic)
			{
				// A new size is taken only when it stays above 1 and below minZoom; otherwise that
				// frame's whole step is dropped, e.g. size 2.2 with minZoom 2.3 and a diff of 0.4
				// × 0.5 would give 2.4, so the size stays 2.2.
				if (Camera.main.orthographicSize + deltaMagnitudeDiff * orthoZoomSpeed > 1.0f)
				{
					if ((Camera.main.orthographicSize + deltaMagnitudeDiff * orthoZoomSpeed < minZoom && (level == 1 || level == 2))
					|| ((Camera.main.orthographicSize + deltaMagnitudeDiff * orthoZoomSpeed < minZoom && (level == 3 || level == 4))))
					{
						Camera.main.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
					}
				}
			}
			else
			{
				Camera.main.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
				Camera.main.fieldOfView = Mathf.Clamp(Camera.main.fieldOfView, 0.1f, 179.9f);
			}
			// Rescales the HUD for the new size on every two-finger frame, even when the size did
			// not change.
			TextoAndMarcadorScale ();
		}
	}

	/// <summary>
	/// Pans the camera so the map follows the pointer: the world offset from the press point to the
	/// current point is negated and added to the camera's position at the press.
	/// </summary>
	private void LeftMouseDrag()
	{
		// From the Unity3D docs: "The z position is in world units from the camera."  In my case I'm using the y axis as height
		// in my world, so I pull the previous hit Z coordinate from the camera.
		if (!buttonDown) {
			current_position.z = hit_position.z = camera_position.y;
			// Get direction of movement.  (Note: Don't normalize, the magnitude of change is going to be Vector3.Distance(current_position-hit_position)
			// anyways.  
			direction = Camera.main.ScreenToWorldPoint (current_position) - Camera.main.ScreenToWorldPoint (hit_position);

			//Miramos el sentido y lo invertimos
			direction = direction * -1;

			// Invert direction to that terrain appears to move with the mouse.
			position = camera_position + direction;

			// Inside all four bounds the camera takes the new position; otherwise only the first
			// bound broken, checked as left, right, bottom, top, is applied, and the camera keeps
			// its other coordinate from before this frame.
			if (position.x >= limitsxL && position.x <= limitsxR && position.y >= limitsyBottom && position.y <= limitsyTop) {
				Camera.main.transform.position = position;
			} else {
				if (position.x < limitsxL) {
					Camera.main.transform.position = new Vector3 (limitsxL, Camera.main.transform.position.y, Camera.main.transform.position.z);
					position = new Vector3 (limitsxL, position.y, position.z);
				} else if (position.x > limitsxR) {
					Camera.main.transform.position = new Vector3 (limitsxR, Camera.main.transform.position.y, Camera.main.transform.position.z);
					position = new Vector3 (limitsxR, position.y, position.z);
				} else if (position.y < limitsyBottom) {
					Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, limitsyBottom, Camera.main.transform.position.z);
					position = new Vector3 (position.x, limitsyBottom, position.z);
				} else if (position.y > limitsyTop) {
					Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, limitsyTop, Camera.main.transform.position.z);
					position = new Vector3 (position.x, limitsyTop, position.z);
				}
			}
			// Re-pins the question text to the top edge after the camera moved.
			TextoPregunta.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(porcentajeCentradoTextoPregunta, 1, distance));
		}
	}
	#endregion

	/// <summary>
	/// Half a second after start, sets up the first exercise: SetAnswers places the robot, then
	/// either the question text and its audio are given, or help mode begins, where the robot must
	/// first reach casillaayuda and moveComplete gives the real question.
	/// </summary>
	private IEnumerator WaitForStartSecuencialSpeak(float sec)
	{
		yield return new WaitForSeconds(sec);
		startGame = true;
		SetAnswers(actualJugadaRespuestas[move]);
		if (!actualJugadaRespuestas[move].ayuda) {
			SetQuestion(actualJugadaRespuestas[move].pregunta);
			Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(actualJugadaRespuestas[move].preguntaAudio);
			help = false;
		} else {
			help = true;
			SetQuestion("Help the robot!");
			GEInstantiateBitHelp = (GameObject)Instantiate (GEBitHelp);
			// casillaayuda is 1-based (x column, y row), so one is taken off each; e.g. (4, 2)
			// reads actualMaps[1].CoordinatesX[3] and uses that cell's marker position.
			GEInstantiateBitHelp.transform.position = groupListPositionsMapIngles5.myGroupListPositionsMaps [actualMaps [(int)actualJugadaRespuestas [move].casillaayuda.y - 1].CoordinatesX [(int)actualJugadaRespuestas [move].casillaayuda.x - 1].IndexGameObjectPosition].transform.position;
			// The shadow effect is created at the origin, then moved to and parented under the
			// marker's GEShadow child so it follows the marker.
			GameObject GEEffectHelpInstantiateShadow = Instantiate (GEEffectHelpShadow, new Vector3 (0, 0, 0), Quaternion.Euler (0, 90, 270)) as GameObject;
			EfectoAyudaInstanciado = (GameObject)Instantiate (GEEffectHelp, GEInstantiateBitHelp.transform.position, Quaternion.Euler (-90f, 0f, 0f));
			if (GEInstantiateBitHelp.transform.childCount > 0) {
				foreach (Transform child in GEInstantiateBitHelp.transform) {
					if (child.name.Equals ("GEHelp")) {
						// GEHelp pulses its alpha to 0.4 and back every half second until the
						// marker is destroyed.
						LeanTween.alpha (child.gameObject, 0.4f, 0.5f).setLoopPingPong();
					}
					if (child.name.Equals ("GEShadow")) {
						GEEffectHelpInstantiateShadow.transform.position = child.transform.position;
						GEEffectHelpInstantiateShadow.transform.parent = child.transform;
					}
				}
			}
		}
	}

	/// <summary>
	/// Spawns the robot at the exercise's start cell and resets the per-exercise state: facing,
	/// undo anchors, move count, counter colour and the button lock.
	/// </summary>
	private void SetAnswers(JugadaRespuestasIngles5 ListRespuestasAux)
	{
		// casillasalida is 1-based; e.g. (3, 2) puts the robot at X 2, Y 1, on the marker of
		// actualMaps[1].CoordinatesX[2].
		actualPositionX = (int)ListRespuestasAux.casillasalida.x - 1;
		actualPositionY = (int)ListRespuestasAux.casillasalida.y - 1;
		GEInstantiatePlayer = (GameObject)Instantiate (GEPlayer);
		GEInstantiatePlayer.transform.position = groupListPositionsMapIngles5.myGroupListPositionsMaps [actualMaps [actualPositionY].CoordinatesX [actualPositionX].IndexGameObjectPosition].transform.position;
        // The entry effect sits 0.3 units below the robot; MovePlayer stops it and removes it on a
        // walk.
        EfectoCelestial = (GameObject)Instantiate(GEEffectEnterBit, GEInstantiatePlayer.transform.position - 0.3f * Vector3.up, Quaternion.Euler(270f, 0f, 0f));
        EfectoCelestial.GetComponent<Reubicador>().SortingOrder = 90;
        startMove = GEInstantiatePlayer.transform.position;
        previousMove = GEInstantiatePlayer.transform.position;
		if (GEInstantiatePlayer.transform.childCount > 0) {
			foreach (Transform child in GEInstantiatePlayer.transform) {
				if (child.gameObject.name.Equals ("GESpritePlayer")) {
					GESpritePlayer = child.gameObject;
				}
			}
		}
        //Empezar Posición
        orientationMove = ListRespuestasAux.orientacioninicio;
        startOrientation = ListRespuestasAux.orientacioninicio;
        lastOrientationChange = ListRespuestasAux.orientacioninicio;
        // SetPlayerRotation counts one move outside help mode and redraws the highlight and arrow;
        // countMoves is zeroed right after, so the starting rotation costs nothing.
        SetPlayerRotation();
        countMoves = 0;
        GEInstantiateGEPanel.GetComponent<GUIIngles5>().CancelMoveLabelMoves(Color.white);
        lastMoveIndexXY = new Vector2(actualPositionX, actualPositionY);
        // The lock is released only now, so robot buttons pressed before the robot exists do
        // nothing.
        blockButton = false;
    }

    private void SetQuestion(string texto) 
	{
        // Wraps the question at 50 characters per line before showing it.
        questiontext.text = ResolveTextSize(texto, 50);
	}
		
	/// <summary>
	/// Moves on to the next exercise: removes the robot and the finished exercise, picks a new
	/// random one, shows its question or sets up help mode, then spawns the robot. The list must
	/// still hold an entry, since Random.Range(0, 0) returns 0 and indexing an empty list throws.
	/// </summary>
	private void NextMoving()
	{
        if (GEInstantiatePlayer != null)
        {
            Destroy(GEInstantiatePlayer);
        }
		questiontext.text = string.Empty;
		// Removing by index shifts later entries, so move is drawn again from the shorter list.
		actualJugadaRespuestas.RemoveAt (move);
		move = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
        GEInstantiateGEPanel.GetComponent<GUIIngles5>().CancelMoveLabelMoves(Color.white);
        if (!actualJugadaRespuestas[move].ayuda) {
            SetQuestion(actualJugadaRespuestas[move].pregunta);
            Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(actualJugadaRespuestas[move].preguntaAudio);
			help = false;
		} else {
			help = true;
			SetQuestion("Ayuda al robot!");
			GEInstantiateBitHelp = (GameObject) Instantiate(GEBitHelp);
			GEInstantiateBitHelp.transform.position = groupListPositionsMapIngles5.myGroupListPositionsMaps [actualMaps [(int)actualJugadaRespuestas [move].casillaayuda.y - 1].CoordinatesX [(int)actualJugadaRespuestas [move].casillaayuda.x - 1].IndexGameObjectPosition].transform.position;
			GameObject GEEffectHelpInstantiateShadow = Instantiate(GEEffectHelpShadow, new Vector3(0, 0, 0), Quaternion.Euler(0,90,270)) as GameObject;
			if (GEInstantiateBitHelp.transform.childCount > 0) {
				foreach (Transform child in GEInstantiateBitHelp.transform) {
					if (child.name.Equals ("GEHelp")) {
						LeanTween.alpha (child.gameObject, 0.4f, 0.5f).setLoopPingPong();
					}
					if (child.name.Equals ("GEShadow")) {
						GEEffectHelpInstantiateShadow.transform.position = child.transform.position;
						GEEffectHelpInstantiateShadow.transform.parent = child.transform;
					}
				}
			}
		}
        SetAnswers (actualJugadaRespuestas [move]);
        blockButton = false;
	}
	#region Botones de la interfaz
	public void OnClickButtonPanel(GameObject GEButton, GUIIngles5.actionButton button)
	{
        switch (button)
        {
            case GUIIngles5.actionButton.ZoomMore:
                // Each tap shrinks the size by one frame's deltaTime, about 0.017 at 60 fps, and
                // only while the size is above 1.
                if (Camera.main.orthographicSize > 1)
                {
                    Camera.main.orthographicSize = Camera.main.orthographicSize - Time.deltaTime;
                    TextoAndMarcadorScale();
                }
                blockButton = false;
                break;
            case GUIIngles5.actionButton.ZoomLess:
                // Zooming out stops at minZoom and eases the camera part of the way back toward
                // its start position on each tap.
                if ((Camera.main.orthographicSize < minZoom && (level == 1 || level == 2))
                    || ((Camera.main.orthographicSize < minZoom && (level == 3 || level == 4))))
                {
                    Camera.main.orthographicSize = Camera.main.orthographicSize + Time.deltaTime;
                    TextoAndMarcadorScale();
                    Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, targetCameraPosition, Time.deltaTime * 2.0f);
                }
                blockButton = false;
                break;
            case GUIIngles5.actionButton.CenterCamera:
                // Restores the start zoom and position at once.
                Camera.main.orthographicSize = minZoom;
                Camera.main.transform.position = targetCameraPosition;
                TextoAndMarcadorScale();
                blockButton = false;
                break;
            // MovePlayer types: 0 walks one cell, 1 walks up to the next crossing, 2 walks as far
            // as the street goes.
            case GUIIngles5.actionButton.ButtonGoStraightOn:
                if (!blockButton && !waitToFinish)
                {
                    blockButton = true;
                    MovePlayer(0);
                }
                break;
            case GUIIngles5.actionButton.ButtonGoToTheCorner:
                if (!blockButton && !waitToFinish)
                {
                    blockButton = true;
                    MovePlayer(1);
                }
                break;
            case GUIIngles5.actionButton.ButtonGoToEnd:
                if (!blockButton && !waitToFinish)
                {
                    blockButton = true;
                    MovePlayer(2);
                }
                break;
            case GUIIngles5.actionButton.ButtonTurnLeft:
                if (!blockButton && !waitToFinish)
                {
                    blockButton = true;
                    RotationPlayer(false);
                }
                break;
            case GUIIngles5.actionButton.ButtonTurnRight:
                if (!blockButton && !waitToFinish)
                {
                    blockButton = true;
                    RotationPlayer(true);
                }
                break;
            case GUIIngles5.actionButton.ButtonDone:
                if (!blockButton && !waitToFinish)
                {
                    blockButton = true;
                    OnClickButton();
                }
                break;
            // Puts the robot back on the start cell and facing and zeroes the count;
            // SetPlayerRotation runs before the zeroing, so its increment is discarded.
            case GUIIngles5.actionButton.ButtonResetMoves:
                if (!blockButton && !waitToFinish)
                {
                    blockButton = true;
                    //Reinicio el movimiento
                    orientationMove = startOrientation;
                    SetPlayerRotation();
                    GEInstantiatePlayer.transform.position = startMove;
                    actualPositionX = (int)actualJugadaRespuestas[move].casillasalida.x - 1;
                    actualPositionY = (int)actualJugadaRespuestas[move].casillasalida.y - 1;
                    lastMoveIndexXY = new Vector2(actualPositionX, actualPositionY);
                    countMoves = 0;
                    GEInstantiateGEPanel.GetComponent<GUIIngles5>().CancelMoveLabelMoves(Color.white);
                    blockButton = false;
                    // Redrawn last so the highlight and arrow match the restored cell.
                    RedrawZoneCanMove();
                }
                break;
            // Undoes only the last action: a walk restores the saved position and cell, a turn the
            // saved facing; canUndo then stays false until the next walk or turn.
            case GUIIngles5.actionButton.ButtonUndoMove:
                if (!blockButton && !waitToFinish)
                {
                    blockButton = true;
                    if (canUndo)
                    {
                        //UNDO MOVE
                        if (isMove)
                        {
                            GEInstantiatePlayer.transform.position = previousMove;
                            actualPositionY = (int)lastMoveIndexXY.y;
                            actualPositionX = (int)lastMoveIndexXY.x;
                        }
                        else
                        {
                            //UNDO ORIENTATION
                            orientationMove = lastOrientationChange;
                            SetPlayerRotation();
                        }
                        canUndo = false;
                    }
                    blockButton = false;
                }
                break;
        }
        AudioManager.PlayFX("Click");
    }
	#endregion

	/// <summary>
	/// Re-pins the question text to the top edge and the score to the top-left corner, and rescales
	/// both from viewport spans, so they keep their on-screen size after a zoom.
	/// </summary>
	private void TextoAndMarcadorScale() {
		TextoPregunta.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.52f, 1, distance));
		v3ViewPort.Set(0.055f, 0, distance);
		v3BottomLeft = Camera.main.ViewportToWorldPoint(v3ViewPort);
		v3ViewPort.Set(0, -0.09f, distance);
		v3TopRight = Camera.main.ViewportToWorldPoint(v3ViewPort);
		TextoPregunta.transform.localScale = new Vector3(v3BottomLeft.x - v3TopRight.x, v3BottomLeft.y - v3TopRight.y, distance);

		v3ViewPort.Set(factorwidht, 0, distance);
		v3BottomLeft = Camera.main.ViewportToWorldPoint(v3ViewPort);
		v3ViewPort.Set(0, -0.055f, distance);
		v3TopRight = Camera.main.ViewportToWorldPoint(v3ViewPort);
		PuntuacionGameObject.transform.localScale = new Vector3(v3BottomLeft.x - v3TopRight.x, v3BottomLeft.y - v3TopRight.y, distance);
		PuntuacionGameObject.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, distance));
	}

	/// <summary>
	/// Turns the robot a quarter: right lowers the facing and left raises it, wrapping within 0 to
	/// 3, e.g. facing 0 turned right gives -1, stored as 3. The old facing is saved for undo, and
	/// SetPlayerRotation counts the turn and redraws.
	/// </summary>
	private void RotationPlayer(bool right)
	{
        canUndo = true;
        isMove = false;
        lastOrientationChange = orientationMove;
		if (right) {
			orientationMove--;
			if (orientationMove == -1) {
				orientationMove = 3;
			}
		} else {
			orientationMove++;
			if (orientationMove == 4) {
				orientationMove = 0;
			}
		}
        SetPlayerRotation();
        blockButton = false;
	}

	/// <summary>
	/// Walks the robot by stepping CalculateMove, which updates the cell and countCellsMove on each
	/// success, then tweens the robot once to the final cell.
	/// </summary>
	private void MovePlayer(int type)
	{
		bool okCalculateMove = false;
		// The cell before the walk is kept for undo.
		int lastActualPositionY = actualPositionY, lastActualPositionX = actualPositionX;
		countCellsMove = 0;
		if (type == 0) { //ButtonGoStraightOn
			okCalculateMove = CalculateMove ();
		} else {
			okCalculateMove = true;
			// A type 1 walk leaves the loop by setting type to 0 on reaching a crossing cell; a
			// type 2 walk leaves it only when a step is blocked.
			while (okCalculateMove && type != 0) {
				okCalculateMove = CalculateMove ();
				if (type == 1) { //ButtonGoToTheCorner
					if (okCalculateMove && actualMaps [actualPositionY].CoordinatesX [actualPositionX].Cross) { //Casilla de cruce
						type = 0; //Se pasa a Ir todo seguido
					}
				}
			}
		}
		// A type 2 walk always ends with okCalculateMove false, because the loop runs until a step
		// fails. The type == 2 test keeps the cells already walked, and countCellsMove those of a
		// type 1 walk that meets the street's end before a crossing. If the very first step is
		// blocked, the robot is tweened in place with a zero count, and that still counts as a
		// move.
		if (okCalculateMove || type == 2 || countCellsMove > 0) { //ButtonGoToEnd
			okCalculateMove = true;
            isMove = true;
            canUndo = true;
            // Undo anchors are set only here, when the robot is sent somewhere or tweened in
            // place.
            lastMoveIndexXY = new Vector2(lastActualPositionX, lastActualPositionY);
            previousMove = GEInstantiatePlayer.transform.position;
            SetPlayerPosition(actualMaps[actualPositionY].CoordinatesX[actualPositionX].IndexGameObjectPosition);
		} else {
			// A blocked single step leaves the robot where it is and frees the buttons; nothing is
			// counted.
			blockButton = false;
		}
		if (okCalculateMove) {
			// Footsteps play from here until moveComplete turns them off.
			AudioManager.SetToggle("Pasos", true);
		}
        // The entry effect is stopped, then destroyed three seconds later so its particles can
        // fade out.
        if (EfectoCelestial != null)
        {
            EfectoCelestial.GetComponent<ParticleSystem>().Stop();
            Destroy(EfectoCelestial, 3);
        }
    }

	/// <summary>
	/// Tries one step in the current facing: it succeeds only if the next cell is inside the grid
	/// and walkable (Answerindex -1), and then moves the index and adds one to countCellsMove.
	/// Building cells and grid edges both block the step.
	/// </summary>
	private bool CalculateMove()
	{
		bool hasMoveInThisOrientation = false;
		switch (orientationMove) {
		case 0:
			// Each row's length is checked on its own; vertical steps reuse actualPositionX in the
			// neighbouring row, so that row must be at least as long.
			if (actualPositionX + 1 < actualMaps [actualPositionY].CoordinatesX.Count && actualMaps [actualPositionY].CoordinatesX [actualPositionX + 1].Answerindex == -1) {
				actualPositionX++;
				hasMoveInThisOrientation = true;
				countCellsMove++;
			} 
			break;
		case 1:
			if (actualPositionY - 1 >= 0 && actualMaps [actualPositionY - 1].CoordinatesX [actualPositionX].Answerindex == -1) {
				actualPositionY--;
				hasMoveInThisOrientation = true;
				countCellsMove++;
			}
			break;
		case 2:
			if (actualPositionX - 1 >= 0 && actualMaps [actualPositionY].CoordinatesX [actualPositionX - 1].Answerindex == -1) {
				actualPositionX--;
				hasMoveInThisOrientation = true;
				countCellsMove++;
			} 
			break;
		case 3:
			if (actualPositionY + 1 < actualMaps.Count && actualMaps [actualPositionY + 1].CoordinatesX [actualPositionX].Answerindex == -1) {
				actualPositionY++;
				hasMoveInThisOrientation = true;
				countCellsMove++;
			}
			break;
		}
		return hasMoveInThisOrientation;
	}

	/// <summary>
	/// Hides the sprite of the given object after the given delay.
	/// </summary>
	private IEnumerator OcultarAlFinal(GameObject Cual, float Seconds)
	{
		yield return new WaitForSeconds (Seconds);
		Cual.GetComponent <SpriteRenderer>().enabled = false;
	}

    /// <summary>
    /// Clears every marker last highlighted: cancels its pulse, tweens its alpha back toward 1 and
    /// hides its sprite. Null entries are skipped.
    /// </summary>
    private void DeleteZoneCanMove()
    {
        if (ListaMarcasPrev == null)
        {
            ListaMarcasPrev = new List<GameObject>();
        }
        ListaMarcasPrev.Add(GEZoneOkPositionRight);
        ListaMarcasPrev.Add(GEZoneOkPositionUp);
        ListaMarcasPrev.Add(GEZoneOkPositionLeft);
        ListaMarcasPrev.Add(GEZoneOkPositionDown);
        for (int i = 0; i < ListaMarcasPrev.Count; i++)
        {
            if (ListaMarcasPrev[i] != null)
            {
                LeanTween.cancel(ListaMarcasPrev[i]);
                LeanTween.alpha(ListaMarcasPrev[i], 1f, 1f);
                ListaMarcasPrev[i].GetComponent<SpriteRenderer>().enabled = false;
            }
        }
        ListaMarcasPrev.Clear();
    }

    /// <summary>
    /// Points the arrow at the building faced, if any, and enables Done only then. The building
    /// indexes are keys in the name dictionary for the current map; 0, no building, is not.
    /// </summary>
    private void CheckBuildingOnFront()
    {
        int indiceEdificio = -1;
        Vector3 posEdificio = new Vector3();
        switch (orientationMove)
        {
            case 0:
                if (actualPositionX + 1 < actualMaps[actualPositionY].CoordinatesX.Count && actualMaps[actualPositionY].CoordinatesX[actualPositionX + 1].Answerindex != -1)
                {
                    posEdificio = groupListPositionsMapIngles5.myGroupListPositionsMaps[actualMaps[actualPositionY].CoordinatesX[actualPositionX + 1].IndexGameObjectPosition].transform.position;
                    indiceEdificio = actualMaps[actualPositionY].CoordinatesX[actualPositionX + 1].Answerindex;
                }
                break;
            case 1:
                if (actualPositionY - 1 >= 0 && actualMaps[actualPositionY - 1].CoordinatesX[actualPositionX].Answerindex != -1)
                {
                    posEdificio = groupListPositionsMapIngles5.myGroupListPositionsMaps[actualMaps[actualPositionY - 1].CoordinatesX[actualPositionX].IndexGameObjectPosition].transform.position;
                    indiceEdificio = actualMaps[actualPositionY - 1].CoordinatesX[actualPositionX].Answerindex;
                }
                break;
            case 2:
                if (actualPositionX - 1 >= 0 && actualMaps[actualPositionY].CoordinatesX[actualPositionX - 1].Answerindex != -1)
                {
                    posEdificio = groupListPositionsMapIngles5.myGroupListPositionsMaps[actualMaps[actualPositionY].CoordinatesX[actualPositionX - 1].IndexGameObjectPosition].transform.position;
                    indiceEdificio = actualMaps[actualPositionY].CoordinatesX[actualPositionX - 1].Answerindex;
                }
                break;
            case 3:
                if (actualPositionY + 1 < actualMaps.Count && actualMaps[actualPositionY + 1].CoordinatesX[actualPositionX].Answerindex != -1)
                {
                    posEdificio = groupListPositionsMapIngles5.myGroupListPositionsMaps[actualMaps[actualPositionY + 1].CoordinatesX[actualPositionX].IndexGameObjectPosition].transform.position;
                    indiceEdificio = actualMaps[actualPositionY + 1].CoordinatesX[actualPositionX].Answerindex;
                }
                break;
        }
        string nombreEdificio = string.Empty;
        if (indiceEdificio > 0)
        {
            if (level == 1 || level == 2)
            {
                nombreEdificio = NombresEdificiosMapa12[indiceEdificio];
            }
            else
            {
                nombreEdificio = NombresEdificiosMapa34[indiceEdificio];
            }
            GEInstantiateGEPanel.GetComponent<GUIIngles5>().enableButtonDone = true;
        }
        else
        {
            GEInstantiateGEPanel.GetComponent<GUIIngles5>().enableButtonDone = false;
        }
        // With no building ahead, the arrow gets the zero vector and an empty name.
        FlechaEdificioInstantiated.GetComponent<FlechaEdificioIngles5>().Reset(posEdificio, RecY * Vector3.up, nombreEdificio);
    }

    /// <summary>
    /// Resets all four markers to opaque white and hidden, then lights only the free cell ahead,
    /// pulsing its alpha to 0.2 every half second, and refreshes the building arrow. The markers
    /// are grid position objects, so their colour must be reset before they are reused.
    /// </summary>
    private void RedrawZoneCanMove()
    {
        if (GEZoneOkPositionRight != null)
        {
            LeanTween.cancel(GEZoneOkPositionRight);
            GEZoneOkPositionRight.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GEZoneOkPositionRight.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (GEZoneOkPositionUp != null)
        {
            LeanTween.cancel(GEZoneOkPositionUp);
            GEZoneOkPositionUp.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GEZoneOkPositionUp.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (GEZoneOkPositionLeft != null)
        {
            LeanTween.cancel(GEZoneOkPositionLeft);
            GEZoneOkPositionLeft.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GEZoneOkPositionLeft.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (GEZoneOkPositionDown != null)
        {
            LeanTween.cancel(GEZoneOkPositionDown);
            GEZoneOkPositionDown.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GEZoneOkPositionDown.GetComponent<SpriteRenderer>().enabled = false;
        }

        if (ListaMarcasPrev == null)
        {
            ListaMarcasPrev = new List<GameObject>();
        }
        // DeleteZoneCanMove runs on the same markers again after the tween cancels above.
        DeleteZoneCanMove();
        switch (orientationMove)
        {
            case 0:
                if (actualPositionX + 1 < actualMaps[actualPositionY].CoordinatesX.Count && actualMaps[actualPositionY].CoordinatesX[actualPositionX + 1].Answerindex == -1)
                {
                    GEZoneOkPositionRight = groupListPositionsMapIngles5.myGroupListPositionsMaps[actualMaps[actualPositionY].CoordinatesX[actualPositionX + 1].IndexGameObjectPosition];
                    GEZoneOkPositionRight.GetComponent<SpriteRenderer>().enabled = true;
                    GEZoneOkPositionRight.GetComponent<SpriteRenderer>().sprite = spriteZoneOk;
                    LeanTween.alpha(GEZoneOkPositionRight, 0.2f, 0.5f).setLoopPingPong();
                }
                break;
            case 1:
                if (actualPositionY - 1 >= 0 && actualMaps[actualPositionY - 1].CoordinatesX[actualPositionX].Answerindex == -1)
                {
                    GEZoneOkPositionUp = groupListPositionsMapIngles5.myGroupListPositionsMaps[actualMaps[actualPositionY - 1].CoordinatesX[actualPositionX].IndexGameObjectPosition];
                    GEZoneOkPositionUp.GetComponent<SpriteRenderer>().enabled = true;
                    GEZoneOkPositionUp.GetComponent<SpriteRenderer>().sprite = spriteZoneOk;
                    LeanTween.alpha(GEZoneOkPositionUp, 0.2f, 0.5f).setLoopPingPong();
                }
                break;
            case 2:
                if (actualPositionX - 1 >= 0 && actualMaps[actualPositionY].CoordinatesX[actualPositionX - 1].Answerindex == -1)
                {
                    GEZoneOkPositionLeft = groupListPositionsMapIngles5.myGroupListPositionsMaps[actualMaps[actualPositionY].CoordinatesX[actualPositionX - 1].IndexGameObjectPosition];
                    GEZoneOkPositionLeft.GetComponent<SpriteRenderer>().enabled = true;
                    GEZoneOkPositionLeft.GetComponent<SpriteRenderer>().sprite = spriteZoneOk;
                    LeanTween.alpha(GEZoneOkPositionLeft, 0.2f, 0.5f).setLoopPingPong();
                }
                break;
            case 3:
                if (actualPositionY + 1 < actualMaps.Count && actualMaps[actualPositionY + 1].CoordinatesX[actualPositionX].Answerindex == -1)
                {
                    GEZoneOkPositionDown = groupListPositionsMapIngles5.myGroupListPositionsMaps[actualMaps[actualPositionY + 1].CoordinatesX[actualPositionX].IndexGameObjectPosition];
                    GEZoneOkPositionDown.GetComponent<SpriteRenderer>().enabled = true;
                    GEZoneOkPositionDown.GetComponent<SpriteRenderer>().sprite = spriteZoneOk;
                    LeanTween.alpha(GEZoneOkPositionDown, 0.2f, 0.5f).setLoopPingPong();
                }
                break;
        }
        CheckBuildingOnFront();
    }

    /// <summary>
    /// Tweens the robot to the given marker over 0.7 seconds per cell walked, e.g. three cells take
    /// 2.1 s, and a walk with no cells gets zero duration. Highlights are cleared first so none
    /// shows during the walk, and moveComplete runs at the end.
    /// </summary>
    private void SetPlayerPosition(int indexposition)
    {
        DeleteZoneCanMove();
        float speed = countCellsMove * 0.7f;
        LTDescr moveSetPlayerPosition = LeanTween.move(GEInstantiatePlayer,
			groupListPositionsMapIngles5.myGroupListPositionsMaps[indexposition].transform.position,
			speed).setEase (LeanTweenType.easeOutSine);
        moveSetPlayerPosition.setOnComplete(moveComplete);
    }

    /// <summary>
    /// Ends a walk: frees the buttons and counts the walk, or, in help mode, checks whether the
    /// robot now stands on the help cell. Reaching it ends help mode: the real question and its
    /// audio are given, the marker and its effect are removed and the start facing is applied.
    /// </summary>
    void moveComplete()
    {
        blockButton = false;
        if (!help) {
            countMoves++;
        }else if(actualJugadaRespuestas[move].casillaayuda.x - 1 == actualPositionX && actualJugadaRespuestas[move].casillaayuda.y - 1 == actualPositionY)
	    {
            Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(actualJugadaRespuestas[move].preguntaAudio);
            SetQuestion(actualJugadaRespuestas[move].pregunta);
            if (GEInstantiateBitHelp != null){
				Destroy (GEInstantiateBitHelp);
			}
            if (EfectoAyudaInstanciado != null){
                EfectoAyudaInstanciado.GetComponent<ParticleSystem>().Stop();
                Destroy(EfectoAyudaInstanciado, 3);
            }
            orientationMove = actualJugadaRespuestas[move].orientacioninicio;
			startOrientation = actualJugadaRespuestas[move].orientacioninicio;
			lastOrientationChange = actualJugadaRespuestas[move].orientacioninicio;
            // Runs while help is still true, so this rotation is not counted.
            SetPlayerRotation();
            help = false;
			Instantiate(hitEffect, GESpritePlayer.transform.position, Quaternion.identity);
		}
        // After every walk the highlight and arrow are redrawn, the count is checked and footsteps
        // stop.
        RedrawZoneCanMove();
        CheckCountsMoves();
        AudioManager.SetToggle("Pasos", false);
	}

	/// <summary>
	/// Applies orientationMove to the robot sprite; it also counts one move outside help mode and
	/// redraws the highlight and arrow, so each caller pays a move unless it zeroes countMoves
	/// afterwards.
	/// </summary>
	private void SetPlayerRotation()
	{
        if (!help)
        {
            countMoves++;
        }
        CheckCountsMoves();
        GESpritePlayer.GetComponent<PlayerControllerIngles5>().RotateBit(orientationMove);
        RedrawZoneCanMove();
    }

	/// <summary>
	/// Colours the counter when the count hits exact values: yellow at half the minimum rounded
	/// down, red at one over it; e.g. a minimum of 7 gives yellow at 3 and red at 8. Other counts
	/// leave the label as it is.
	/// </summary>
	private void CheckCountsMoves()
	{
        if (countMoves == actualJugadaRespuestas[move].numpasosminimos + 1)
        {
            GEInstantiateGEPanel.GetComponent<GUIIngles5>().StartMoveLabelMoves(Color.red);
        }
		else if (countMoves == (int)(actualJugadaRespuestas[move].numpasosminimos * 0.5f ))
		{
			GEInstantiateGEPanel.GetComponent<GUIIngles5>().StartMoveLabelMoves(Color.yellow);
		} 
	}

	/// <summary>
	/// Checks the Done press against the cell ahead: a building with the exercise's target index is
	/// right; any other building, a free cell, a 0 cell or the grid edge is a fail, whose effect
	/// for the edge appears at the zero vector. In help mode nothing happens.
	/// </summary>
	public void OnClickButton()
	{
		int answerindex = -1;
		Vector3 answerPosition = new Vector3 ();
		switch (orientationMove) {
		case 0:
			if (actualPositionX + 1 < actualMaps[actualPositionY].CoordinatesX.Count && !help) {
				answerindex = actualMaps[actualPositionY].CoordinatesX[actualPositionX + 1].Answerindex;
				answerPosition = groupListPositionsMapIngles5.myGroupListPositionsMaps [actualMaps [actualPositionY].CoordinatesX [actualPositionX + 1].IndexGameObjectPosition].transform.position;
			}
			break;
		case 1:
			if (actualPositionY - 1 >= 0 && !help) {
				answerindex = actualMaps[actualPositionY - 1].CoordinatesX[actualPositionX].Answerindex;
				answerPosition = groupListPositionsMapIngles5.myGroupListPositionsMaps [actualMaps [actualPositionY - 1].CoordinatesX [actualPositionX].IndexGameObjectPosition].transform.position;
			}
			break;
		case 2:
			if (actualPositionX - 1 >= 0 && !help) {
				answerindex = actualMaps[actualPositionY].CoordinatesX[actualPositionX - 1].Answerindex;
				answerPosition = groupListPositionsMapIngles5.myGroupListPositionsMaps [actualMaps [actualPositionY].CoordinatesX [actualPositionX - 1].IndexGameObjectPosition].transform.position;
			}
			break;
		case 3:
			if (actualPositionY + 1 < actualMaps.Count && !help) {
				answerindex = actualMaps[actualPositionY + 1].CoordinatesX[actualPositionX].Answerindex;
				answerPosition = groupListPositionsMapIngles5.myGroupListPositionsMaps [actualMaps [actualPositionY + 1].CoordinatesX [actualPositionX].IndexGameObjectPosition].transform.position;
			}
			break;
		}
		if (!help) {
			// After a hit or a wrong building the lock stays set, and SetAnswers of the next
			// exercise releases it.
			if (answerindex != -1 && answerindex != 0) {
				if (answerindex == actualJugadaRespuestas [move].indiceedificioobjetivo) {
					RightAnswer (answerPosition);
				} else {
					FailAnswer (answerPosition);
				}
			} else {
				FailAnswer (answerPosition);
                blockButton = false;
            }
		} else {
			//No hacemos nada porque está en modo AYUDA
            blockButton = false;
        }
	}

	private IEnumerator WaitForDisabledAnswer(GameObject GEAnswerRight, float sec)
	{
		yield return new WaitForSeconds(sec);
		GEAnswerRight.SetActive (false);
	}

	/// <summary>
	/// Plays the answer audio and hit sound, flies and shrinks the robot into the building, and
	/// sets the bonus factor to 2 when the count equals the exercise's minimum, else 1. After the
	/// inherited RightPosition, NextExercise and PauseGameTime calls, it opens the bonus level
	/// after one second when the streak is complete, or continues after 2.5 s.
	/// </summary>
	private void RightAnswer(Vector3 positionTarget)
	{
		//Motor de audio
		Camera.main.GetComponent<AudiosInglesController>().startAudioRespuesta(actualJugadaRespuestas[move].preguntaAudio);
		AudioManager.PlayFX("Hit");
		LeanTween.move (GEInstantiatePlayer, positionTarget, 0.5f).setEase (LeanTweenType.easeInSine);
		LeanTween.scale (GEInstantiatePlayer, new Vector3 (0f, 0f, 0f), 0.45f).setEase (LeanTweenType.easeInSine);
		Instantiate (GEEffectRightAnswer, positionTarget, Quaternion.identity);
        
        if (countMoves == actualJugadaRespuestas[move].numpasosminimos)
		{
			scalefactorBonus = 2;
		} else {
			scalefactorBonus = 1;
		}
		RightPosition (null);

		NextExercise(true);
		PauseGameTime ();
		exerciseNowBonus++;
		// The > 0 test means a total of 0 never opens the bonus; with the default of 3, the third
		// right answer in a row does.
		if (exerciseNowBonus == exerciseTotalBonus && exerciseTotalBonus > 0) 
		{
			StartCoroutine (WaitForStartBonus (1f));
		} 
		else
		{
			StartCoroutine (WaitForStartContinueExercise (2.5f));
		}
	}

	/// <summary>
	/// Breaks the streak, plays the fail sound and effects, shrinks the robot, flashes the red
	/// overlay and shakes the camera, then after the inherited calls moves on after one second.
	/// </summary>
	private void FailAnswer(Vector3 positionTarget) {
		exerciseNowBonus = 0;
        AudioManager.PlayFX("Fail");
		Instantiate (GEEffectFailAnswer, positionTarget, Quaternion.identity);
        LeanTween.scale (GEInstantiatePlayer, new Vector3 (0f, 0f, 0f), 0.2f);
        Instantiate(GEEffectFailRobot, GEInstantiatePlayer.transform.position, Quaternion.Euler(0f, 90f, 270f));
        showDanger = true;
		StartCoroutine (WaitForExitBackground (1.5f));
		// Eight 0.1 s rotateZ tweens, each delayed 0.1 s more than the last, go +1.5, back, -1.5,
		// back, twice, a 0.8 s shake that ends at the starting value.
		float rotRandom = Camera.main.transform.localRotation.z;
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z + 1.5f, 0.1f);
		LeanTween.rotateZ(Camera.main.gameObject, rotRandom, 0.1f).setDelay(0.1f);
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z - 1.5f, 0.1f).setDelay(0.2f);
		LeanTween.rotateZ(Camera.main.gameObject, rotRandom, 0.1f).setDelay(0.3f);
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z + 1.5f, 0.1f).setDelay(0.4f);
		LeanTween.rotateZ(Camera.main.gameObject, rotRandom, 0.1f).setDelay(0.5f);
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z - 1.5f, 0.1f).setDelay(0.6f);
		LeanTween.rotateZ(Camera.main.gameObject, rotRandom, 0.1f).setDelay(0.7f);

		// The red overlay starts fading half a second in and is gone by 1.5 s, when
		// WaitForExitBackground hides it and restores its alpha for the next fail.
		LeanTween.alpha(bRectDanger, 0, 1f).setDelay(0.5f);
		FailExercise (null);
		PauseGameTime ();
		NextExercise(false);
		StartCoroutine (WaitForStartContinueExercise (1.0f));
	}

    private IEnumerator WaitForExitBackground(float sec)
    {
        yield return new WaitForSeconds(sec);
        showDanger = false;
        LeanTween.alpha(bRectDanger, 1f, 0.1f);
    }

    private void OnGUI()
    {
        //en el caso de que haya que mostrar fondo rojo, lo mostramos
        if (showDanger)
        {
            // Draws the red texture over the whole screen while showDanger is set.
            GUI.DrawTexture(bRectDanger.rect, backgroundDanger);
        }
    }

	private IEnumerator WaitForDestroyAnswer(GameObject GEAnswerRight, float sec)
	{
		yield return new WaitForSeconds(sec);
		Destroy(GEAnswerRight);
	}

	/// <summary>
	/// Opens the bonus level a moment after the streak completes: moves the camera to marker 2,
	/// creates the bonus with a reference back to this object and hides the timer bar.
	/// </summary>
	private IEnumerator WaitForStartBonus(float sec)
	{
		yield return new WaitForSeconds(sec);
		CameraControllerGames.getInstance().moveToMarker(2);
		
		GameObject GEInstantiateBonusLevel = (GameObject)Instantiate(GEBonusLevel);
		GEInstantiateBonusLevel.GetComponent<BonusIngles2> ().GELevel = this.gameObject;

		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController> ().showProgress = false;
	}
	//Funcion llamada por el Bonus para continuar (aciertos consecutivos)
	public void ContinueGame()
	{
		// Returns the camera to marker 4, shows the timer bar again, resumes the time and moves on
		// after 1.5 s each, and restarts the streak at 0.
		CameraControllerGames.getInstance().moveToMarker(4);
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController> ().showProgress = true;
		StartCoroutine (WaitForStartContinueExercise (1.5f));
		StartCoroutine (WaitForStartContinueTime (1.5f));
		exerciseNowBonus = 0;
	}

	private IEnumerator WaitForStartContinueTime(float sec)
	{
		yield return new WaitForSeconds(sec);
		ContinueGameTime ();
    }

    /// <summary>
    /// After the delay, ends the round when exerciseNow has reached exercise; otherwise it eases
    /// the camera home, starts the zoom-out in Update and calls NextMoving half a second later.
    /// </summary>
    private IEnumerator WaitForStartContinueExercise(float sec)
	{
		yield return new WaitForSeconds(sec);
		if (exerciseNow == exercise) {
			startGame = true;
		} else {
			LeanTween.move (Camera.main.gameObject, targetCameraPosition, 1.0f).setEase(LeanTweenType.easeInSine);
			resetZoom = true;
			StartCoroutine (WaitForNextMoving (.5f));
		}
	}

	private IEnumerator WaitForNextMoving(float sec)
	{
		yield return new WaitForSeconds(sec);
        // Time is resumed before NextMoving, so the new exercise starts with the clock running.
        ContinueGameTime ();
        NextMoving ();
	}

	/// <summary>
	/// Destroys the effects and objects this controller created, restores the perspective camera
	/// and then hands over to the base exit.
	/// </summary>
	public override void ExitGame()
	{
        //Quitar efecto celeste si es que aún existe
        if (EfectoCelestial != null)
        {
            Destroy(EfectoCelestial);
        }
        if (EfectoAyudaInstanciado != null)
        {
            Destroy(EfectoAyudaInstanciado);
        }
        AudioManager.Destroy();
        if (GEInstantiatePlayer != null)
        {
            Destroy (GEInstantiatePlayer);
        }
		Destroy (GEInstantiateProgressBarTimerGame);
		Destroy (GEInstantiateGEPanel);
		if (GEInstantiateBitHelp != null) {
			Destroy (GEInstantiateBitHelp);
		}
		Destroy (GEInstantiateLevelIngles5);
        Camera.main.orthographic = false;
		base.ExitGame();
	}

	public override string getPlayDescription()
	{
		// Describes the current exercise through its ToString.
		return actualJugadaRespuestas[move].ToString();
	}
		

	#region Georreferenciación

	#region Inicilización de los aviones
	/// <summary>
	/// Builds both paths around the landing strip: landing runs from the off-screen spawn point
	/// through an approach point to the strip, and take-off from the strip through a climb-out
	/// point to two off-screen points. Levels 1 and 2 come in from the top-left, 3 and 4 from the
	/// top-right; the viewport points are converted once with the start camera, so they stay fixed
	/// in world space after panning.
	/// </summary>
	private void InitializePlanePath() {
		if (level == 1 || level == 2) {
			planePathLanding [0] = Camera.main.ViewportToWorldPoint (new Vector3 (-1.1f, 1.4f, distance));
			planePathLanding [1] = new Vector3 (landingStrip.transform.position.x - 5.4f, landingStrip.transform.position.y + 3.4f, 0f);
			planePathLanding [2] = landingStrip.transform.position;
			planePathTakeOff [0] = landingStrip.transform.position;
			planePathTakeOff [1] = new Vector3 (landingStrip.transform.position.x + 2f, landingStrip.transform.position.y - 1.3f, 0f);
			planePathTakeOff [2] = Camera.main.ViewportToWorldPoint (new Vector3 (2f, -1.2f, distance));
			planePathTakeOff [3] = Camera.main.ViewportToWorldPoint (new Vector3 (2f, 1.4f, distance));
		} else {
			planePathLanding [0] = Camera.main.ViewportToWorldPoint (new Vector3 (1.5f, 1.4f, distance));
			planePathLanding [1] = new Vector3 (landingStrip.transform.position.x + 2.4f, landingStrip.transform.position.y + 1.4f, 0f);
			planePathLanding [2] = landingStrip.transform.position;
			planePathTakeOff [0] = landingStrip.transform.position;
			planePathTakeOff [1] = new Vector3 (landingStrip.transform.position.x - 3f, landingStrip.transform.position.y - 1.2f, 0f);
			planePathTakeOff [2] = Camera.main.ViewportToWorldPoint (new Vector3 (-2f, -1.1f, distance));
			planePathTakeOff [3] = Camera.main.ViewportToWorldPoint (new Vector3 (2f, -1.2f, distance));
		}
	}
	#endregion


	#region Solucionar tamaño del Texto. Puede desplazarse a una clase TextSize externa
	/// <summary>
	/// Word-wraps input at lineLength: words are appended with a leading space until the line would
	/// pass the limit, then the line is flushed with a newline and the next one starts with the
	/// word alone. Only the first line begins with a space; e.g. "Go to the park" builds " Go to
	/// the park" and returns "Go to the park". Splitting on single spaces keeps empty words from
	/// double spaces, and empty input returns an empty string.
	/// </summary>
	private string ResolveTextSize(string input, int lineLength)
	{
		string[] words = input.Split(" "[0]);
		string result = string.Empty;
		string line = string.Empty;

		foreach (string s in words)
		{
			string temp = line + " " + s;
			if (temp.Length > lineLength)
			{
				result = result + line + "\n";
				line = s;
			}
			else
			{
				line = temp;
			}
		}

		result += line;

		// Drops the first character: the leading space of the first line, or the newline produced
		// when the first word alone is longer than lineLength.
		return result.Substring(1, result.Length-1);
	}
    #endregion
    #endregion

}
