/*
 * Runs a three-door clock quiz. Each round picks a random move from the level's list, shows its
 * question either as robot speech or on an analog clock, and gives the three robots behind the
 * doors its answers in shuffled order. Coroutines open and close each door on random timers. A
 * robot click reaches OnClickButton, which sends it to RightPosition or FailExercise. After a
 * right answer, a chain of delayed coroutines closes all doors while Update eases them shut, then
 * either finishes the game or drops the used move and starts another; move, blockButton and
 * closeDoors are the state these steps share.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelAnswersControllerMatematicas2 : LevelController {

	/// <summary>
	/// Door background objects found by name in Start; LoadDoorBackground sets their sprites per
	/// answer from level 2 on.
	/// </summary>
	private GameObject GEdoorBackground1, GEdoorBackground2, GEdoorBackground3;
	
	public Sprite spriteDoorBackground1, spriteDoorBackground2, spriteDoorBackground3;
	
	/// <summary>
	/// Seconds a door stays open before WaitForCloseDoor plays its closing clip.
	/// </summary>
	public float TimeOpenDoors = 4;
	
	/// <summary>
	/// Upper bound for random door delays: the first opening waits 0 to TimeRandomDoors-1 whole
	/// seconds, a reopening waits 1 to TimeRandomDoors.
	/// </summary>
	public int TimeRandomDoors = 4;

	public GameObject GEAnswerStandar;

	public GameObject GEClockAnalog;

	public Sprite spriteClockRight,spriteClockFail;
	
	/// <summary>
	/// Filled in Start with Door1, Door2 and Door3; index 0 pairs with RobotIzq, 1 with RobotCentro
	/// and 2 with RobotDer throughout SetAnswers.
	/// </summary>
	private GameObject[] GEDoors= new GameObject[3];
	private GameObject GEPackRobot;
	private RobotCustomMatematicas2 robot;
	
	private GameObject GETextAnswer1,GETextAnswer2,GETextAnswer3;
	
	private JugadasLevelMatematicas2 jugadasLevel;
	
	/// <summary>
	/// Moves of the current level; NextMoving removes each answered entry, and move indexes into
	/// this list.
	/// </summary>
	private List<JugadaRespuestasMatematicas2> actualJugadaRespuestas = new List<JugadaRespuestasMatematicas2>();

	public Sprite spriteButtonRight,spriteButtonFail,spriteButtonStandar;

	public GameObject progressBarTimerGame;

	public Sprite spriteDoors, spriteBackGroundSky;

	// Objetos del nuevo robot
	private GameObject GEBackground;
	
	/// <summary>
	/// Set while a right answer is being shown; each robot's OnMouseDown ignores clicks while it is
	/// true, and SetAnswers clears it.
	/// </summary>
	public bool blockButton;
	
	private GameObject GEclockAnalogRobotito;

	//Almacenara si se estan cerrando las puertas
	private bool closeDoors;
	private RobotBad robotBadDoor1;
	private RobotBad robotBadDoor2;
	private RobotBad robotBadDoor3;
	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip puertaAbriendoSound;
	public AudioClip puertaCerrandoSound;
	public AudioClip gritoAlejandoseSound;
	public AudioClip felizAcercandoseSound;
	public AudioClip gameMusic;
	private GameObject GEInstantiateProgressBarTimerGame;
 	public GameObject PreguntaSuperior;
	public GameObject BarraInferior;
	public GameObject BarraPuntuacion;
	public float AnchoMaxBarraPuntuacion;
	public GameObject RobotIzq, RobotCentro, RobotDer;
	/// <summary>
	/// Door of the robot last answered correctly; its sortingOrder is dropped to -3 while the robot
	/// enters and set back to 2 afterwards or on exit.
	/// </summary>
	private GameObject PuertaElegida;
	public GameObject RelojPregunta;
	public GameObject GEHeartController;
	private GameObject GEInstantiateHeartController;
	

	public override void Start(){
		base.Start();
		// Game time stays paused until WaitForStartSecuencialSpeak resumes it after the intro
		// delay.
		startGame = true;
		PauseGameTime();
		jugadasLevel = JugadasLevelMatematicas2.getInstance();
		jugadasLevel.ResetJugadasLevel();
		
		// Levels 1 to 4 each pick their own move list; any other level keeps the empty list
		// created with the field.
		if(level == 1){
			actualJugadaRespuestas = jugadasLevel.LevelMoves1;
		}
		if(level == 2){
			actualJugadaRespuestas = jugadasLevel.LevelMoves2;
		}
		if(level == 3){
			actualJugadaRespuestas = jugadasLevel.LevelMoves3;
		}
		if(level == 4){
			actualJugadaRespuestas = jugadasLevel.LevelMoves4;
		}
		
		PuntuacionGameObject.transform.localScale = new Vector3 (0.2657775f,0.2657775f,0);
		
		GEBackground = GameObject.Find("BackgroundLevel");
		if (GEBackground != null)
		{
			GEBackground.GetComponent<SpriteRenderer>().sprite = spriteBackGroundSky;
		}

		// The heart controller is created as a child and linked back here so FailExercise can call
		// RemoveLive on it.
		GEInstantiateHeartController = (GameObject)Instantiate(GEHeartController);
		GEInstantiateHeartController.transform.parent = gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

		// The progress bar is created once and told which level object drives it.
		if(GEInstantiateProgressBarTimerGame == null){
			GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
			GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = gameObject;
		}
		
		// Integer Random.Range excludes the upper bound, so move lies in 0..Count-1.
		move = Random.Range(0,actualJugadaRespuestas.Count);

		// Door names must match the scene, and array order matters because SetAnswers and
		// WaitForOpenDoor pair each index with a fixed robot.
		GEDoors [0] = GameObject.Find ("Door1");
		GEDoors [1] = GameObject.Find ("Door2");
		GEDoors [2] = GameObject.Find ("Door3");
		
		GEdoorBackground1 = GameObject.Find("Door1Background");
        GEdoorBackground2= GameObject.Find("Door2Background");
		GEdoorBackground3 = GameObject.Find("Door3Background");
		
		// The inspector value is replaced by the scene object of this name.
		RelojPregunta = GameObject.Find("RelojPregunta");
		
		RobotIzq = GameObject.Find("RobotIzq");
		RobotCentro = GameObject.Find("RobotCentro");
		RobotDer = GameObject.Find("RobotDer");
		
		if (GEDoors != null) {
			foreach(GameObject GEDoor in GEDoors){
				if(GEDoor != null){
					GEDoor.GetComponent<SpriteRenderer>().sprite = spriteDoors;
				}
			}
		}
		
		GEPackRobot = GameObject.Find ("PackRobotCustom");
		// This robot's speech text is what SetQuestion writes the question into.
		robot = GEPackRobot.GetComponent<RobotCustomMatematicas2> ();

		StartCoroutine (WaitForStartSecuencialSpeak (2f));
		
		// Effects are registered under keys that the later PlayFX calls must match exactly.
		AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
        AudioManager.AddFX("Fail", failSound,1);
		AudioManager.AddFX("Hit", hitSound,1);
		AudioManager.AddFX("PuertaAbriendo", puertaAbriendoSound,1);
		AudioManager.AddFX("PuertaCerrando", puertaCerrandoSound,1);
		AudioManager.AddFX("Grito", gritoAlejandoseSound,1);
		AudioManager.AddFX("Feliz", felizAcercandoseSound,1);
		AudioManager.AddMusica(gameMusic);
        AudioManager.PlayMusica();

		PreguntaSuperior = GameObject.Find("TextoPregunta");

		// Keeps the question's current depth from the camera and pins it to the top centre of the
		// viewport, point (0.5, 1).
		float z = (PreguntaSuperior.transform.position-Camera.main.transform.position).z;
    	PreguntaSuperior.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f,1f,z));
	}
	
	/// <summary>
	/// After the delay, time resumes, answers and question are set, and only then are the robots
	/// started, because IniciarRobots plays float clips on the robots SetAnswers has just created.
	/// </summary>
	IEnumerator WaitForStartSecuencialSpeak(float sec){
		yield return new WaitForSeconds (sec);
		ContinueGameTime();

		SetAnswers(actualJugadaRespuestas[move].respuestas);
		SetQuestion (actualJugadaRespuestas[move].pregunta);
		IniciarRobots();
	}
	
	private void IniciarRobots(){
		RobotDer.GetComponent<NuevoRobotMatematicas2>().Iniciar();	
		RobotCentro.GetComponent<NuevoRobotMatematicas2>().Iniciar();	
		RobotIzq.GetComponent<NuevoRobotMatematicas2>().Iniciar();	
	}
	
	/// <summary>
	/// Deals the move's answers to the three robots in random order. Each step picks a random
	/// remaining answer, builds a robot variant matching tiporespuesta (0 digital, otherwise
	/// analog) at a random height, links it to its door and stores the answer's original index,
	/// then removes that answer so none repeats. The answer list needs at least three entries.
	/// </summary>
	private void SetAnswers(List<string> ListRespuestasAux){
		
		// Cancels the previous round's door timers before startRandomOpenDoors starts new ones.
		StopAllCoroutines();

		List<Answer> ListRespuestas = new List<Answer>();
		//Cargar las respuestas en un objeto con el texto y su id.
		for(int i=0;i<ListRespuestasAux.Count;i++){
	    	Answer AnswerAux = new Answer();
	    	AnswerAux.setAnswer(ListRespuestasAux[i]);
			AnswerAux.setAnswerIndex(i);
	    	ListRespuestas.Add(AnswerAux);
	    }

		int indiceAux = Random.Range(0,ListRespuestas.Count);

		//primera respuesta
		if(actualJugadaRespuestas[move].tiporespuesta == 0){
			// Range(0,3) yields 0, 1 or 2, selecting the low, middle or high variant.
			int robot = Random.Range(0,3);
			switch(robot){
				case 0:
		    	RobotIzq.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.DigitalAbajo);
				break;
				
				case 1:
		    	RobotIzq.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.DigitalCentro);
				break;
				
				case 2:
		    	RobotIzq.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.DigitalArriba);
				break;
				
				default:
				break;
			}
			// GELevel lets the robot's OnMouseDown reach this controller, and answerindex is what
			// it reports back.
			RobotIzq.GetComponent<NuevoRobotMatematicas2>().GELevel = gameObject;
			RobotIzq.GetComponent<NuevoRobotMatematicas2>().GEDoor = GEDoors[0];
			RobotIzq.GetComponent<NuevoRobotMatematicas2>().answerindex = ListRespuestas[indiceAux].getAnswerIndex();	
		} else {
			int robot = Random.Range(0,3);
			switch(robot){
				case 0:
		    	RobotIzq.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.AnalogicoAbajo);
				break;
				
				case 1:
		    	RobotIzq.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.AnalogicoCentro);
				break;
				
				case 2:
		    	RobotIzq.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.AnalogicoArriba);
				break;
				
				default:
				break;
			}
			RobotIzq.GetComponent<NuevoRobotMatematicas2>().GELevel = gameObject;
			RobotIzq.GetComponent<NuevoRobotMatematicas2>().GEDoor = GEDoors[0];
			RobotIzq.GetComponent<NuevoRobotMatematicas2>().answerindex = ListRespuestas[indiceAux].getAnswerIndex();	
		
		}
		
		// Door 1's background is chosen from the same answer the left robot shows.
		LoadDoorBackground(ListRespuestas[indiceAux].getAnswer(), 1);		
		
		// Removing shrinks the list, so the next draw ranges over the new count: with three
		// answers and index 1 drawn, the next pick comes from 0..1.
		ListRespuestas.RemoveAt(indiceAux);
		
		indiceAux= Random.Range(0,ListRespuestas.Count);
		
		//segunda respuesta
		if(actualJugadaRespuestas[move].tiporespuesta == 0){
			// Range(1,4) yields 1 to 3, matched by cases 1 to 3, giving the same three variants as
			// the other draws.
			int robot = Random.Range(1,4);
			switch(robot){				
				case 1:
		    	RobotCentro.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.DigitalAbajo);
				break;
				
				case 2:
		    	RobotCentro.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.DigitalCentro);
				break;
				
				case 3:
		    	RobotCentro.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.DigitalArriba);
				break;
				
				default:
				break;
			}
			RobotCentro.GetComponent<NuevoRobotMatematicas2>().GELevel = gameObject;
			RobotCentro.GetComponent<NuevoRobotMatematicas2>().GEDoor = GEDoors[1];
			RobotCentro.GetComponent<NuevoRobotMatematicas2>().answerindex = ListRespuestas[indiceAux].getAnswerIndex();	
		}else{
			int robot = Random.Range(0,3);
			switch(robot){
				case 0:
		    	RobotCentro.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.AnalogicoAbajo);
				break;
				
				case 1:
		    	RobotCentro.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.AnalogicoCentro);
				break;
				
				case 2:
		    	RobotCentro.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.AnalogicoArriba);
				break;
				
				default:
				break;
			}
			RobotCentro.GetComponent<NuevoRobotMatematicas2>().GELevel = gameObject;
			RobotCentro.GetComponent<NuevoRobotMatematicas2>().GEDoor = GEDoors[1];
			RobotCentro.GetComponent<NuevoRobotMatematicas2>().answerindex = ListRespuestas[indiceAux].getAnswerIndex();	
		}
		
		LoadDoorBackground(ListRespuestas[indiceAux].getAnswer(), 2);

		ListRespuestas.RemoveAt(indiceAux);
		
		indiceAux= Random.Range(0,ListRespuestas.Count);
		
		//tercera respuesta
		if(actualJugadaRespuestas[move].tiporespuesta == 0){
			int robot = Random.Range(1,4);
			switch(robot){				
				case 1:
		    	RobotDer.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.DigitalAbajo);
				break;
				
				case 2:
		    	RobotDer.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.DigitalCentro);
				break;	
						
				case 3:
		    	RobotDer.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.DigitalArriba);
				break;
				
				default:
				break;
			}
			RobotDer.GetComponent<NuevoRobotMatematicas2>().GELevel = gameObject;
			RobotDer.GetComponent<NuevoRobotMatematicas2>().GEDoor = GEDoors[2];
			RobotDer.GetComponent<NuevoRobotMatematicas2>().answerindex = ListRespuestas[indiceAux].getAnswerIndex();	
		}else{
			int robot = Random.Range(0, 3);
			switch(robot){
				case 0:
		    	RobotDer.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.AnalogicoAbajo);
				break;
				
				case 1:
		    	RobotDer.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.AnalogicoCentro);
				break;
				
				case 2:
		    	RobotDer.GetComponent<NuevoRobotMatematicas2>().CambiarRobot(Utils.getInstance().ResolveTextSize(ListRespuestas[indiceAux].getAnswer(),20), TipoRobot.AnalogicoArriba);
				break;
				
				default:
				break;
			}
			RobotDer.GetComponent<NuevoRobotMatematicas2>().GELevel = gameObject;
			RobotDer.GetComponent<NuevoRobotMatematicas2>().GEDoor = GEDoors[2];
			RobotDer.GetComponent<NuevoRobotMatematicas2>().answerindex = ListRespuestas[indiceAux].getAnswerIndex();	
		}
		
		LoadDoorBackground(ListRespuestas[indiceAux].getAnswer(), 3);
		
		ListRespuestas.RemoveAt(indiceAux);

		// Input is reopened and the door timers restart for the new round.
		blockButton = false;
		startRandomOpenDoors();
	}

	/// <summary>
	/// From level 2 on, sets a door's background from the number before ':' in the answer, then
	/// restarts that door's robot float. Example: "17:30" gives 17, which falls in 16 to 19 and
	/// picks spriteDoorBackground2; 7 to 15 picks the first sprite, everything else the third. A
	/// first field that is not an integer makes Convert.ToInt32 throw.
	/// </summary>
	private void LoadDoorBackground(string answer, int door){
		if(level>1){
			Sprite spriteDoorBackground = new Sprite();

		string[] arrayhora= answer.Split(':');
		int minute = System.Convert.ToInt32(arrayhora[0]);
		
		if(minute >= 7 && minute <= 15){
			spriteDoorBackground = spriteDoorBackground1;
		}else if(minute > 15 && minute < 20){
			spriteDoorBackground = spriteDoorBackground2;
		}else{
			spriteDoorBackground = spriteDoorBackground3;
		}
		
		switch(door){
				case 1:
				GEdoorBackground1.GetComponent<SpriteRenderer>().sprite = spriteDoorBackground;	
				RobotIzq.GetComponent<NuevoRobotMatematicas2>().ResetAnimacion();
				break;
				
				case 2:
				GEdoorBackground2.GetComponent<SpriteRenderer>().sprite = spriteDoorBackground;
				RobotCentro.GetComponent<NuevoRobotMatematicas2>().ResetAnimacion();
				break;
				
				case 3:
				GEdoorBackground3.GetComponent<SpriteRenderer>().sprite = spriteDoorBackground;
				RobotDer.GetComponent<NuevoRobotMatematicas2>().ResetAnimacion();
				break;
		}
		}
	}
	
	/// <summary>
	/// Marks every door closed so its WaitForOpenDoor will open it, then schedules each
	/// independently; with TimeRandomDoors 4 the delays are 0 to 3 seconds.
	/// </summary>
	private void startRandomOpenDoors(){	
		foreach(GameObject gedoor in GEDoors){
			gedoor.GetComponent<StatusDoor>().ClosedDoor = true;
			int segundo = Random.Range(0,TimeRandomDoors);
			StartCoroutine(WaitForOpenDoor(segundo,gedoor));	
		}
	}
	
	/// <summary>
	/// Stops every coroutine so no timer reopens a door, and stops the door clips so the transforms
	/// are left to Update's easing while closeDoors is set.
	/// </summary>
	private void closeAllDoors(){
		closeDoors=true;
		StopAllCoroutines();
		foreach(GameObject gedoor in GEDoors){
			gedoor.GetComponent<StatusDoor>().ClosedDoor = false;
			gedoor.animation.Stop();
		}
	}
	
	/// <summary>
	/// While closeDoors is set, doors with a positive quaternion y are slerped toward the identity
	/// rotation at deltaTime*5 each frame, and all others snap to zero Euler angles.
	/// </summary>
	public override void Update(){
		base.Update();
		if(closeDoors){
			foreach(GameObject door in GEDoors){
				if(door.transform.rotation.y > 0){
					if(door.transform.rotation.y < 110){
						Quaternion targetRotation = Quaternion.Euler(0, 0, 0);
						door.transform.rotation = Quaternion.Slerp(door.transform.rotation, targetRotation, Time.deltaTime * (5.0f));
				
					}else{
						door.transform.eulerAngles = new Vector3(0,0,0);
					}
				}else{
					door.transform.eulerAngles = new Vector3(0,0,0);
				}
				
			}
		}
    }
	
	/// <summary>
	/// After the delay, plays the opening sound, resets that door's robot, and opens the door only
	/// if it is still flagged closed. A door whose flag was cleared meanwhile, for example by a
	/// click, is skipped and its open/close cycle ends here.
	/// </summary>
	IEnumerator WaitForOpenDoor(float sec, GameObject gedoor){
		yield return new WaitForSeconds (sec);
		
		AudioManager.PlayFX("PuertaAbriendo");
		
		switch(gedoor.name){
		case "Door1":
			RobotIzq.GetComponent<NuevoRobotMatematicas2>().ResetAnimacion();
			break;
		case "Door2":
			RobotCentro.GetComponent<NuevoRobotMatematicas2>().ResetAnimacion();
			break;
		case "Door3":
			RobotDer.GetComponent<NuevoRobotMatematicas2>().ResetAnimacion();
		break;
		}
		
		if(gedoor.GetComponent<StatusDoor>().ClosedDoor){
			// Every clip whose name starts with "OpenDoor" is played unless it is already running.
			foreach(AnimationState animState in gedoor.animation){
				if(animState.name.StartsWith("OpenDoor")){
					if(!gedoor.animation.IsPlaying(animState.name)){
					  	gedoor.animation.Play(animState.name);
			   		}
				}
			}
			gedoor.GetComponent<StatusDoor>().ClosedDoor = false;
			// Schedules the matching close, which in turn schedules the next opening, so each door
			// cycles until StopAllCoroutines.
			StartCoroutine(WaitForCloseDoor(TimeOpenDoors,gedoor));
		}
    }
    
    /// <summary>
    /// Mirrors WaitForOpenDoor: it closes only a door still flagged open, then reopens it after 1
    /// to TimeRandomDoors seconds, which is 1 to 4 with the default.
    /// </summary>
    IEnumerator WaitForCloseDoor(float sec, GameObject gedoor){
		yield return new WaitForSeconds (sec);
		
		AudioManager.PlayFX("PuertaCerrando");
		
		if(!gedoor.GetComponent<StatusDoor>().ClosedDoor){
			foreach(AnimationState animState in gedoor.animation){
				if(animState.name.StartsWith("CloseDoor")){
					if(!gedoor.animation.IsPlaying(animState.name)){
					  	gedoor.animation.Play(animState.name);
			   		}
					
				}
			}
			gedoor.GetComponent<StatusDoor>().ClosedDoor = true;
			int randomTime = Random.Range(1,TimeRandomDoors+1);
			StartCoroutine(WaitForOpenDoor(randomTime,gedoor));
		}
    }
	
	/// <summary>
	/// Type 1 shows the question on the analog clock, so Pregunta must be "H:M", and clears the
	/// speech text; any other type speaks the text and hides the clock. The alpha checks keep a
	/// fade from replaying when the element is already in the target state.
	/// </summary>
	private void SetQuestion(string Pregunta){
		
		if(actualJugadaRespuestas[move].tipopregunta == 1){			
			if(PreguntaSuperior.GetComponent<SpriteRenderer>().color.a != 0){
				PreguntaSuperior.animation.Play("DesaparecerHud");
			}
			
			RelojPregunta.SetActive(true);
			
			if(RelojPregunta.GetComponent<SpriteRenderer>().color.a != 1){
				RelojPregunta.animation.Play("AparecerHud");
			}
			
			RelojPregunta.GetComponent<ClockAnalogRobotito>().UpdateClockAnalog(Pregunta);
			
			robot.TextSpeak(string.Empty);
		}else{
			if(PreguntaSuperior.GetComponent<SpriteRenderer>().color.a != 1){
				PreguntaSuperior.animation.Play("AparecerHud");
			}
			
			if(RelojPregunta.activeSelf) {
				if(RelojPregunta.GetComponent<SpriteRenderer>().color.a != 0){
					RelojPregunta.animation.Play("DesaparecerHud");
				}
			}
			RelojPregunta.SetActive(false);
			robot.TextSpeak(Pregunta);
		}
	}
	
	/// <summary>
	/// Drops the answered move and picks another from what remains. At least one move must remain,
	/// since Random.Range(0,0) returns 0 and indexing an empty list throws.
	/// </summary>
	void NextMoving(){
		actualJugadaRespuestas.RemoveAt(move);
		move = Random.Range(0,actualJugadaRespuestas.Count);
		SetQuestion (actualJugadaRespuestas[move].pregunta);
		SetAnswers(actualJugadaRespuestas[move].respuestas);
		startGame = true;
	}
    
    /// <summary>
    /// Clearing ClosedDoor makes any pending open for this door skip; a wrong answer sets it back
    /// through CerrarPuerta.
    /// </summary>
    public void OnClickButton(GameObject GEButton, int answerindex){
		GameObject GEDoor = GEButton.GetComponent<NuevoRobotMatematicas2>().GEDoor;
		GEDoor.GetComponent<StatusDoor> ().ClosedDoor = false;
		if(answerindex == actualJugadaRespuestas[move].indicerespuestacorrecta){
			RightPosition(GEButton);
		}else{
			FailExercise(GEButton);
		}
	}

	public override void CatchWord(GameObject word){
	}

	/// <summary>
	/// Plays the success sounds, lets the robot walk in behind its lowered door, blocks input and
	/// scores, then continues after 1.5 s and a further 1.3 s.
	/// </summary>
	public override void RightPosition (GameObject GEButton = null)
	{
		AudioManager.PlayFX("Hit");
		AudioManager.PlayFX("Feliz");
		
		GEButton.GetComponent<NuevoRobotMatematicas2>().DejarEntrarRobot();
		
		PuertaElegida = GEButton.GetComponent<NuevoRobotMatematicas2>().GEDoor;
		PuertaElegida.GetComponent<SpriteRenderer>().sortingOrder = -3;
		blockButton = true;

		base.RightPosition(null);

		NextExercise(true);
		
		StartCoroutine(WaitShowCorrectExercise(1.5f));
	}
	
	/// <summary>
	/// closeAllDoors has to run before the next coroutine starts, because its StopAllCoroutines
	/// would otherwise cancel that continuation.
	/// </summary>
	IEnumerator WaitShowCorrectExercise(float sec){
		yield return new WaitForSeconds (sec);
		
		PuertaElegida.GetComponent<SpriteRenderer>().sortingOrder = 2;
		
		closeAllDoors();
		
		StartCoroutine (WaitForStartContinueExercise (1.3f));
	}

	/// <summary>
	/// Clears closeDoors so Update stops easing, then ends the game when exerciseNow equals
	/// exercise, otherwise moves on.
	/// </summary>
	IEnumerator WaitForStartContinueExercise(float sec){
		yield return new WaitForSeconds (sec);
		
		closeDoors=false;
		
		if (exerciseNow == exercise) {			
			
			FinishGame ();
		} else {
			NextMoving();
		}
	}

	/// <summary>
	/// Throws the robot away and closes its door. Because CerrarPuerta flags the door closed, that
	/// door's pending WaitForCloseDoor finds it closed and stops rescheduling, so it stays shut
	/// until SetAnswers restarts the timers; one life is then removed.
	/// </summary>
	public override void FailExercise(GameObject GEButton){
		GEButton.GetComponent<NuevoRobotMatematicas2>().LanzarRobot();
		
		AudioManager.PlayFX("Fail");
		AudioManager.PlayFX("Grito");
		
		GEButton.GetComponent<NuevoRobotMatematicas2>().CerrarPuerta();

		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();

		base.FailExercise(GEButton);
	}



/// <summary>
/// Tear-down: stops timers, snaps doors to zero rotation, destroys hearts, robots and audio, and
/// leaves the clock active before the base exit.
/// </summary>
public override void ExitGame(){
		robot.HideSpeak();
				
		closeAllDoors();
				
		foreach(GameObject gedoor in GEDoors){
			gedoor.transform.eulerAngles = new Vector3(0,0,0);
		}
		
		Destroy(GEInstantiateHeartController);
		
		PreguntaSuperior.animation.Play("DesaparecerHud");
		
		robot.TextSpeak(string.Empty);
		
		if(PuertaElegida != null){
			PuertaElegida.GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
		
		RobotDer.GetComponent<NuevoRobotMatematicas2>().DestruirRobot();
		RobotCentro.GetComponent<NuevoRobotMatematicas2>().DestruirRobot();
		RobotIzq.GetComponent<NuevoRobotMatematicas2>().DestruirRobot();
		
		RelojPregunta.SetActive(true);
		
		AudioManager.Destroy();

		base.ExitGame();
	}

	/// <summary>
	/// Describes the current move through the move object's own ToString.
	/// </summary>
	public override string getPlayDescription(){
		return actualJugadaRespuestas[move].ToString();
	}
}
