/*
 * Runs level selection and startup for a game scene. ActiveLevel stores the chosen index in static
 * state and updates the backdrop. StartGame or activateLevel then sets _startGame, and the next
 * Update shows the template, copies it into the scene as "Level" and clears the flag. SetExitGame
 * sets a flag that Update handles by clearing the active level. In demo mode, level 0 is chosen at
 * Start and the camera is sent to screen 4 every frame.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{	
		private static GameController _instance;

		/// <summary>
		/// -1 means no level is chosen. The field is static, so the static ActiveLevel can set it
		/// without an instance.
		/// </summary>
		private static int _levelActive = -1;
		public static bool _startGame = false;
		public static bool _exitGame = false;

		public static GameController Instance
		{
				get { return _instance; }
		}
	
		public GameObject[] levels;
	
		public MenuGames Menu;
		
		private GameObject level;
		public GameObject PantallaCarga;

		public bool isDemo;
		public GameObject ControlaCamara;
		
		public GameObject EtiquetaDemo;
		/// <summary>
		/// Every level template is hidden at start; only the copy made in initializeGame is meant
		/// to show. An exit left over from the last game scene is dropped.
		/// </summary>
		void Awake ()
		{
				_exitGame = false;
				for (int i=0; i< levels.Length; i++) {
						levels [i].SetActive (false);
				}
			
				// The menu is loaded from Resources at runtime. If several MenuEndController or
				// MenuStartController objects exist, the loops keep the last one found.
				var menu=Instantiate (Resources.Load ("Prefabs/General/_MenuGames"), Vector3.zero, Quaternion.identity) as GameObject;
				menu.name = "_MenuGames";
			
				Menu= menu.GetComponent<MenuGames>();
		
			
				MenuEndController[] array =  FindObjectsOfType(typeof(MenuEndController)) as MenuEndController[];
				foreach(MenuEndController obj in array)
				{
						menu.GetComponent<MenuGames>().MenuEndGame=obj;
				}
		
				MenuStartController[] startarray =  FindObjectsOfType(typeof(MenuStartController)) as MenuStartController[];
				foreach(MenuStartController startobj in startarray)
				{
						menu.GetComponent<MenuGames>().MenuStartGame=startobj;
				}
			
			
				
		}

		void Start()
		{
				Menu.Desactivar ();

				if (isDemo) {
						ControlaCamara=GameObject.Find("cameraController");
						ActiveLevel(0);
						MenuStartController._enabledMenu=true;

          				EtiquetaDemo = Instantiate (Resources.Load ("_EtiquetaDemo"))as GameObject;
				}
		}

		public static int GetLevelActive ()
		{
				return _levelActive;
		}

		public static void SetExitGame ()
		{
				GameController._exitGame = true;
		}

		void Update ()
		{
				if(isDemo)
				{
						ControlaCamara.GetComponent<CameraControllerGames> ().InstaGoToGameScreen (4);
				}
				//Si existe un nivel activo y el juego se prepara para iniciarse
				if (_levelActive > -1 && _startGame) {
						// activateLevel calls StartGame, which sets _startGame again. Clearing the
						// flag after initializeGame stops the level from being rebuilt every
						// frame.
						activateLevel (_levelActive);
						initializeGame ();
						_startGame = false;
				}

				if (_exitGame) {
						ExitGame ();
						_exitGame = false;
				}
		}

		


		public void activateLevel (int level)
		{
				if (_levelActive > 0)
						levels [_levelActive].SetActive (false);
				levels [level].SetActive(true);

				MenuEndController._level=level;

				StartGame ();	
		}

		public static void StartGame ()
		{
				Time.timeScale = 1;
				_startGame = true;
		}

		public void initializeGame ()
		{
				// A level already built is destroyed before the new copy is made.
				if (level != null)
						Destroy (level);
			
				// Instantiate works on a copy, so the template keeps the state activateLevel gave
				// it.
				level = (GameObject)Instantiate (levels [_levelActive], new Vector3 (0, 0, 0), Quaternion.identity);
				level.name = "Level";
		}

		public void ResetGame ()
		{
		
		}

		public void ExitGame ()
		{
				_exitGame = false;
				_levelActive = -1;
		}

		public static void ActiveLevel (int level)
		{
				_levelActive = level;
			
			GameObject FondoBackground=GameObject.Find("PreparaFondo");
			if(FondoBackground!=null)
						FondoBackground.GetComponent<ControladorFondo>().PrepararFondo(Application.loadedLevelName,_levelActive);
		
		}


	
}
