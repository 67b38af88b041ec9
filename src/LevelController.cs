using UnityEngine;
using System.Collections;

/// <summary>
/// Runs one level: countdown, scoring, stars and level-up, metrics, and the bonus mode where each
/// answer adds or removes time. Subclasses override the answer hooks and call back into
/// RightPosition, FailExercise and NextExercise.
/// </summary>
public class LevelController : MonoBehaviour {
	/*	Controla el ciclo de un nivel de un juego
	 * Se encarga de:
		- Controlar cuando se da por finalizado
		- Suma puntos
		- Muestra estrellas y controla que se puede subir de nivél, hacerlo o no según corresponda
		- Gestiona metricas
		- Gestiona la cuenta atrás del level
	*/
	public float timeGame = 60;
	public int exercise = 10;
	public bool finishedEnd = false;

	public float timeLeft = 0;
	public float timeExercise = 0;
	public int stars = 0;
	public int exerciseNow = 0;
	public bool isNextExercise = false;
	public float timeToHitExercise = 0;
	public float timeOffSetExercise = 0;
	public int failsExercise = 0;
	public int rightsExercise = 0;
	public bool hasNextExercise = false;
	
	public bool finished = false;
	public float TimerResetOffset = 0;
	public int move;
	public int level;
	public int totalFails = 0;
	public int totalRights = 0; 
	private Time totalTime;
	private Time exercisteTime;
	
	public int score;

	private ControlTiempoAtrasGeneric controlTiempoAtrasGeneric;

	public Partida partida = new Partida();
	// Each (timeGame/exercise) has to get the positions
	private float timeAnswerMin = 3;// in seconds
	private int scoreAnswerBase = 15;
	private int scoreAnswerMin = 2;
	public int scoreAnswerFails = 2;
	public bool startGame = false;
	
	public GameObject PuntuacionGameObject = null;
	public int PuntuacionesPosiciones = 0;
	
	public bool isIngles = false;

	public bool autoFinish = true;

	public float secondsTimeBeforeBonus;
	public bool waitToFinish = false;
	bool levelUp = false;

	public int scalefactorBonus = 1;
	public bool level5Bonus = false; 
	public int maxlevel5Bonus = 4; 
	public float timelevel5BonusBase = 0;
	public float timelevel5BonusMin = 0;
	public float timeLeftlevel5BonusExercise = 0;
	public float timelevel5BonusExercise = 0; 
	private float timerlevel5BonusResetOffsetExercise = 0;

	private float secondsTimeBeforeBonus5Level;

	public GameObject  GECounter;
	private GameObject GEInstantiateCounter; 

	bool startGame5LevelContinue = false;

	float lastUpdate = 0;

	private GUIStyle guistyle5LevelBonus;
	private bool showDanger5LevelBonus = false;
	public Texture2D backgroundDanger5LevelBonus;
	private LTRect bRectDanger5LevelBonus;

	public bool enableAutoEffectsFinish = true;

	public virtual void Awake()
	{
		MetricsController.getInstance().StartMetrics(partida,this.level);
		this.startGame = false;
		// The countdown starts from the full level time; Start copies it into timeLeft, so a
		// subclass must set timeGame before Start runs.
		this.timeExercise = this.timeGame;

		if(this.exerciseNow < this.exercise){
			this.hasNextExercise = true;
		}

		GameObject soundManagerGameObject = GameObject.Find("SoundManagerBackGround");

		if(soundManagerGameObject != null){
			soundManagerBackGround = soundManagerGameObject.GetComponent<AudioSource>();
		}

		if(soundManagerBackGround != null){
			this.soundManagerBackGround.Pause();
		}
	}

	public virtual void Start()
	{
		this.timeLeft = this.timeExercise;
		this.TimerResetOffset = Time.time;
		this.timeOffSetExercise = this.TimerResetOffset;
		
		//averiguamos base los segundos por ejercicio posible
		float timeExerciseBase = (this.timeGame/this.exercise); 
		//la mitad de el tiempo esta para dar por malo el ejercicio

		if(!level5Bonus){
			// Normal mode: answering faster than three quarters of the per-exercise share scores
			// on the speed scale. Example: 60 s over 10 exercises gives 6 s per exercise, so
			// timeAnswerMin is 4.5 s.
			this.timeAnswerMin = (timeExerciseBase*0.75f);
		}else{

			// Bonus mode keeps a second, per-exercise countdown beside the level countdown; both
			// are measured against Time.time offsets.
			this.timerlevel5BonusResetOffsetExercise = Time.time;

			this.timeLeftlevel5BonusExercise = timelevel5BonusBase;
			this.timelevel5BonusExercise = timelevel5BonusBase;

			this.timeAnswerMin = this.timelevel5BonusMin * 0.5f;

			if(GECounter != null){
				this.GEInstantiateCounter = (GameObject)Instantiate(this.GECounter);
				controlTiempoAtrasGeneric = this.GEInstantiateCounter.GetComponent<ControlTiempoAtrasGeneric>();
				controlTiempoAtrasGeneric.levelcontroller = this;
				controlTiempoAtrasGeneric.SetTime((int)(this.timeLeft));
			}

		}



		if(this.PuntuacionGameObject != null) {
			Destroy(this.PuntuacionGameObject);
		}
		
		// Any score display left over from before is destroyed first so only one ScoreController
		// is updated each frame.
		this.PuntuacionGameObject = Instantiate(Resources.Load("_Puntuaciones")) as GameObject;
		this.PuntuacionGameObject.GetComponent<ScoreController>().RecolocarPuntuaciones(this.PuntuacionesPosiciones);

		/////// **************** nivel 5 bonus pasar a fondo

		if(backgroundDanger5LevelBonus == null){
			backgroundDanger5LevelBonus = Resources.Load("Textures/TimeToLoseGraphic") as Texture2D;
		}
		guistyle5LevelBonus = new GUIStyle();
		guistyle5LevelBonus.normal.background = backgroundDanger5LevelBonus;

		bRectDanger5LevelBonus = new LTRect(0, 0, Screen.width, Screen.height, 1f);
		// Starts the warning overlay fully transparent; it only becomes visible when the time-low
		// flash tweens its alpha.
		LeanTween.alpha(bRectDanger5LevelBonus , 0, 0.1f);


		GameObject audioManagerLevelControllerGO = GameObject.Find("_AudioManager");
		if(audioManagerLevelControllerGO != null){
			this.audioManagerLevelController = audioManagerLevelControllerGO.GetComponent<AudioManager>();
			this.timetoFinishAudio = Resources.Load("Sounds/tic_tac") as AudioClip;
			this.audioManagerLevelController.AddFX("tic_tac",this.timetoFinishAudio,1);

			this.timetoFinishAudio = Resources.Load("Sounds/silvato") as AudioClip;
			this.audioManagerLevelController.AddFX("silvato",this.timetoFinishAudio,1);

		}

	}

	/// <summary>
	/// Closes the current exercise: adds its fails and rights to the totals, records a play metric
	/// with the time taken, scores it and resets the per-exercise counters. Returns false once
	/// exerciseNow has reached exercise, so the caller knows there is no further exercise.
	/// </summary>
	public virtual bool NextExercise(bool addpoints = true)
	{
		//insertamos el fallo anterior ya que no pasa por que pulsen el ok
		this.totalFails = this.totalFails + this.failsExercise;
		this.totalRights = this.totalRights + this.rightsExercise;
		
		//averiguamos los segundos que te llevó hacerlo
		this.timeToHitExercise = Time.time-this.timeOffSetExercise;
		MetricsController.getInstance().NewMetricPlay(partida,getPlayDescription() , this.rightsExercise,this.failsExercise,this.timeToHitExercise);
		this.isNextExercise = true;
		// Restart the per-exercise clock so the next exercise's time is measured from here.
		this.timeOffSetExercise = Time.time;
		//Comprovamos los fallos y calculamos el ExerciseBase que se lleva dependiendo del tiempo, recordar que si <= 0 se acabó el tiempo
		if(SystemConfig.getInstance().ModeDebug == true){
			Debug.Log(addpoints+" "+this.timeToHitExercise+" "+this.timeAnswerMin+" "+this.scoreAnswerBase+" "+this.failsExercise);
		}

		if(!level5Bonus){
			// Slower than timeAnswerMin earns only the minimum score, and only when addpoints is
			// true.
			if(this.timeToHitExercise > timeAnswerMin)
			{
				if(addpoints){
					this.score = this.score + (this.scoreAnswerMin*scalefactorBonus);
				}
				//si tarda mas de 3 segundos ganas minimo
				
			}
			else if(this.failsExercise == 0)
			{
				// The points shrink with the time taken, from the full base for an instant answer
				// down to the minimum score at timeAnswerMin. Example: base 15, minimum 2, 2.25 s
				// taken against 4.5 s gives 8 points before the multiplier; the int cast truncates.
				this.score = this.score + ( ((int)(this.scoreAnswerMin + (this.scoreAnswerBase - this.scoreAnswerMin)*(this.timeAnswerMin - this.timeToHitExercise)/this.timeAnswerMin))*scalefactorBonus);
				if(SystemConfig.getInstance().ModeDebug == true){
					Debug.Log("score "+this.scoreAnswerBase+" "+this.timeAnswerMin+" "+this.timeToHitExercise+" "+scalefactorBonus+" "+score);
				}
				//si tarda menos y lo hace bien gana puntos
				
			}
			else
			{
				//si tarda menos pero con fallos no gana puntos
			}
		}
		else{
			if(this.timeToHitExercise <= this.timeAnswerMin){
				if(this.scalefactorBonus < this.maxlevel5Bonus){
					this.scalefactorBonus++;
				}
				
			}else{
				this.scalefactorBonus = 1;
			}
			// Bonus mode always adds the minimum score times the current multiplier, whatever the
			// time taken.
			this.score = this.score + (this.scoreAnswerMin*scalefactorBonus);
		}

		this.rightsExercise = 0;
		this.failsExercise = 0;
		
		//Comprovamos si hay exercise para seguir y lo ponemos a 0. Si no hay terminamos el juego.
		if(this.exerciseNow < this.exercise)
		{
			this.exerciseNow++;
			return true;
		}else{
			return false;
		}

	}

	private bool sountTitacEnable = false;
	private bool sountFinishEnable = false;

	private AudioManager audioManagerLevelController;
	private AudioSource soundManagerBackGround;

	private AudioClip timetoFinishAudio;

	public virtual void Update()
	{
		// The score display is refreshed every frame, even before the game starts, so
		// PuntuacionGameObject must exist by then.
		PuntuacionGameObject.GetComponent<ScoreController>().ActualizarDatos(this.level,this.scalefactorBonus,this.score,isIngles);
		//cuando termina o lo termina el niño o se acaba el tiempo
		if(this.startGame==true){
			//si no es bonus
			if(!level5Bonus){

				//enabled effect for timer
				if(enableAutoEffectsFinish == true){

					// The tick-tock starts once at 11 seconds left; because of the else, the
					// whistle at zero plays on a later frame after the tick-tock has already
					// started.
					if(timeLeft <= 11 && !sountTitacEnable){
						sountTitacEnable = true;
						audioManagerLevelController.PlayFX("tic_tac");
					}else if(timeLeft <= 0 && !sountFinishEnable){
						audioManagerLevelController.StopFX();
						audioManagerLevelController.PlayFX("silvato");
						sountFinishEnable = true;
					}

					// The red flash runs 0.5 s in and 0.5 s out; the coroutine clears the flag
					// after 1 s, so the flash repeats every second while time is low.
					if(timeLeft <= 11 && timeLeft > 0 && !showDanger5LevelBonus){
						LeanTween.alpha(bRectDanger5LevelBonus , 0.6f, 0.5f);
						LeanTween.alpha(bRectDanger5LevelBonus , 0, 0.5f).setDelay(0.5f); 

						StartCoroutine(this.WaitForResetDangerLevelBonusGUI(1));
						showDanger5LevelBonus = true;
					}else if(timeLeft <= 0 && showDanger5LevelBonus){
						showDanger5LevelBonus = false;
					}

				}


				if(this.exerciseNow < this.exercise){
					this.hasNextExercise = true;
				
				}else{
					this.hasNextExercise = false;
				}
				
				if(this.timeLeft <= 0 && !this.finished)
				{
					this.finished = true;
				}



				if(this.autoFinish == true && this.exerciseNow == this.exercise){
					this.finished = true;
				}
				
				// finishedEnd makes sure the end sequence runs only once, even though finished
				// stays true on later frames.
				if(this.finished == true && this.finishedEnd == false && this.autoFinish == true) 
				{
					//controlamos que una vez finalizado no entre otra vez.
					this.finishedEnd = true;
					this.levelUp = false;
					//Obtenemos las estrellas
					float errorsNulls =  ((float)this.exerciseNow / (float)this.exercise)*100;
					if(errorsNulls > 85)
					{
						this.stars = 3;
					}
					else if(errorsNulls > 55)
					{
						this.stars = 2;
					}
					else if(errorsNulls > 25)
					{
						this.stars = 1;
					}
					else
					{
						this.stars = 0;
					}
					
					//si hay estrellas 
					if(this.stars >= 2)
					{
						//Levelup es una subida de nivel normal
						if( PlayerController.getInstance().LevelUp(this.level,this.stars))
						{
							levelUp = true;
						}
					}
					
					// A level cut short by the timer still stores the unfinished exercise for a
					// logged-in player.
					if((this.exerciseNow < this.exercise && PlayerController.getInstance()._login == true))
					{  					
						this.totalFails = this.totalFails + this.failsExercise;
						this.timeToHitExercise = Time.time-this.timeOffSetExercise;
						MetricsController.getInstance().SaveMetricNoEndMove(
							partida,
							getPlayDescription() , 
							this.timeToHitExercise,
							this.failsExercise
							);
					}
					
					
					//Saltamos al menú final
					waitToFinish = true;
					// If the level ended early, the end bubble is shown and the menu waits 1.5 s;
					// if every exercise was done, the level finishes at once.
					if(exerciseNow != exercise){
						InstantiateFinish();
						StartCoroutine(WaitForFinishAll(1.5f));
					}else{
						StartCoroutine(WaitForFinishAll(0));
					}
					
					
				}else{
					// The countdown only advances while the level is not finishing; pausing shifts
					// TimerResetOffset so this subtraction skips the paused time.
					this.timeLeft = this.timeExercise - (Time.time - TimerResetOffset);
				}

			//si es bonus
			}else{


				//mirar si muestra el teimplo, ya que se acaba el tiempo
				if((int)timeLeft <= 0){
					// When the bonus countdown reaches zero the controller switches to normal
					// mode, and that path then ends the level on the following frames.
					level5Bonus = false;
				}else{
					if(timeLeft <= 11 && !showDanger5LevelBonus){
						LeanTween.alpha(bRectDanger5LevelBonus , 0.6f, 0.5f);
						LeanTween.alpha(bRectDanger5LevelBonus , 0, 0.5f).setDelay(0.5f); 
						
						StartCoroutine(this.WaitForResetDangerLevelBonusGUI(1));
						showDanger5LevelBonus = true;
					}

					if(timeLeft > 11 && showDanger5LevelBonus){
						LeanTween.alpha(bRectDanger5LevelBonus , 0, 1f);
						showDanger5LevelBonus = false;
					}

					this.timeLeft = this.timeExercise - (Time.time - TimerResetOffset);

					//cada que pasa un segundo

					if((Time.time - lastUpdate) >= 1){
						lastUpdate = Time.time;
						controlTiempoAtrasGeneric.SetTime((int)timeLeft);
						controlTiempoAtrasGeneric.BajaSegundo();
					}

					if(startGame5LevelContinue){
						this.timeLeftlevel5BonusExercise = timelevel5BonusExercise - (Time.time - this.timerlevel5BonusResetOffsetExercise);
						if(this.timeLeftlevel5BonusExercise <= 0){
							// Running out of time on one exercise moves on to the next exercise
							// and resets the multiplier.
							NextExerciseBonus5Level(true, false);
						}
					}

				}
					
			}
		}
		
	}

	public GameObject GEFinishGame;
	private GameObject GEInstantiateFinishGame;
	
	private void InstantiateFinish(){
		//instancia levelbubblefinish y que explote allí
		GEInstantiateFinishGame = (GameObject)Instantiate(GEFinishGame);
		
		
		// Placed at the camera's x and y, with a fixed z in front of the scene.
		GEInstantiateFinishGame.transform.position = new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,-1.67f);
		string textShow = "Se acabó ";
		// die is set by FinishGameHearts, so the bubble says the game is over rather than that
		// time ran out.
		if(die){
			textShow += "el juego";
		}else{
			textShow += "el tiempo";
		}
		GEInstantiateFinishGame.GetComponent<TextFinishGame>().getextmesh.GetComponent<TextMesh>().text = textShow;
		
		//el control lo hace luego levelbubblefinish en  LevelController.FinishGame();
	}

	private void OnGUI()
	{
		if(showDanger5LevelBonus){
			GUI.DrawTexture(bRectDanger5LevelBonus.rect, backgroundDanger5LevelBonus);
		}
	}

	private IEnumerator WaitForResetDangerLevelBonusGUI(float sec)
	{
		yield return new WaitForSeconds (sec);

		showDanger5LevelBonus = false;
	}

	public bool die = false;//indica que pierde porque no tiene vidas

	void OnDestroy()
	{
		if(soundManagerBackGround != null){
			this.soundManagerBackGround.Play();
		}
	}

	/// <summary>
	/// Saves the play metrics, sends them only when a login token exists, then destroys the
	/// counter, the end bubble, the score display and this controller.
	/// </summary>
	public virtual void ExitGame()
	{
		//guardamos la metrica de la finalización
		MetricsController.getInstance().AddAttributePlay(partida,this.stars,this.timeGame,this.score,this.timeLeft,this.totalRights,this.exercise,this.totalFails);

		PlayerController.getInstance().SaveGame();//controla si no esta logeado

		if(PlayerController.getInstance()._login == true && PlayerController.getInstance()._access_token != null){
			WebServiceController.getInstance().sendMetrics();
		}

		CameraControllerGames.getInstance().OpenGatesByLevel();

		if(GEInstantiateCounter != null){
			Destroy(GEInstantiateCounter);
		}

		Destroy(GEInstantiateFinishGame);

		//Destruimos objetos
		Destroy(this.PuntuacionGameObject);
		Destroy(this.gameObject);
	}
	
	public virtual void ExitPosition(GameObject ballExit){}
	
	public virtual void CatchWord(GameObject word){}
	
	public virtual void RightPosition (GameObject word = null){
		if(level5Bonus){
			this.NextExerciseBonus5Level(false , true); 
			// Only in bonus mode: the counter is updated after the right answer has added time.
			controlTiempoAtrasGeneric.SetTime((int)timeLeft);
		}
		this.rightsExercise++;
	}

	/// <summary>
	/// Every call shortens the per-exercise bonus time by 20 %, never below timelevel5BonusMin.
	/// Example: 10 s becomes 8 s, then 6.4 s. A right answer adds the new exercise time to the
	/// level time, capped at 99 s.
	/// </summary>
	public virtual void NextExerciseBonus5Level(bool timeout, bool excersiceRight){
		float temptimeLeft = this.timelevel5BonusBase;

		this.timelevel5BonusBase = (temptimeLeft) - (temptimeLeft*0.2f);

		if(this.timelevel5BonusBase < this.timelevel5BonusMin){
			this.timelevel5BonusBase = this.timelevel5BonusMin;
		}

		this.timeLeftlevel5BonusExercise = this.timelevel5BonusBase;
		this.timelevel5BonusExercise = this.timelevel5BonusBase;

		this.timerlevel5BonusResetOffsetExercise = Time.time;

		if(timeout){
			//iniciar de nuevo el multiplicador
			scalefactorBonus = 1;
		}else if (excersiceRight) {

			if((this.timeLeftlevel5BonusExercise + this.timeLeft) > 99){
				// The level clock is restarted from the new total, because timeLeft is recomputed
				// from timeExercise and TimerResetOffset.
				this.timeLeft = 99;
				this.timeGame = 99;

				this.timeExercise = this.timeGame;
				this.TimerResetOffset = Time.time;
				controlTiempoAtrasGeneric.SetTime((int)timeLeft);
			}else{
				this.timeLeft = this.timeLeft + this.timeLeftlevel5BonusExercise;
				this.timeGame = this.timeLeft;

				this.timeExercise = this.timeGame;
				this.TimerResetOffset = Time.time;
				controlTiempoAtrasGeneric.SetTime((int)timeLeft);
			}

			

		}
	}

	public virtual void FailExercise(GameObject word = null)
	{
		//@@Comprobamos que no sea el último exercise
		if(this.exerciseNow < this.exercise)
		{
			// Fails are only counted while an exercise remains.
			this.failsExercise++;
		}
		if(SystemConfig.getInstance().ModeDebug == true){
			Debug.Log("FailExercise "+this.exerciseNow+" "+this.exercise+" "+this.failsExercise+" "+this.timeLeft);
		}

		if(level5Bonus){
			//restamos tiempo
			
			this.timeLeft = this.timeLeft* 0.5f;
			this.timeGame = this.timeGame*0.5f;
			this.timeExercise = this.timeGame;
			this.TimerResetOffset = Time.time;

			//pintamos timepo actual
			controlTiempoAtrasGeneric.SetTime((int)timeLeft);

			//restamos tiempo ejercicio actual
			this.NextExerciseBonus5Level(true, false);

			if(this.timeLeft < this.timeExercise){
				this.timeExercise = this.timeLeft*1;
			}
		}
	}



	


	/// <summary>
	/// Stores the time already elapsed so ContinueGameTime can shift the offset and the pause does
	/// not count. Normal and bonus mode each pause a different clock.
	/// </summary>
	public void PauseGameTime(){
		if(!level5Bonus){
			this.secondsTimeBeforeBonus = Time.time - this.TimerResetOffset;
			this.startGame = false;
		}else{
			this.startGame5LevelContinue = false;
			this.secondsTimeBeforeBonus5Level = Time.time - this.timerlevel5BonusResetOffsetExercise;
		}



	}

	public void ContinueGameTime(){
		if(!level5Bonus){
			
			// The per-exercise clock is restarted rather than shifted, so the pause does not count
			// toward the answer time.
			this.timeOffSetExercise = Time.time;
			this.TimerResetOffset = Time.time - this.secondsTimeBeforeBonus;
			this.startGame = true;

		}else{
			this.timerlevel5BonusResetOffsetExercise = Time.time - this.secondsTimeBeforeBonus5Level;
			this.startGame5LevelContinue = true;
		}
	}

	public virtual string getPlayDescription(){
		return "";
	}



	private IEnumerator WaitForFinishGameHearts(float sec)
	{
		yield return new WaitForSeconds (sec);
		
		this.finished = true;
		this.waitToFinish = false;
		
	}

	//control final rápido por hearts
	public void FinishGameHearts(){
		// Losing every heart sets die, and the finish runs through the normal finished path on the
		// next Update.
		die = true;
		
		waitToFinish = true;
		StartCoroutine(WaitForFinishGameHearts(0));
	}


	private IEnumerator WaitForFinishAll(float sec)
	{
		yield return new WaitForSeconds (sec);
		
		FinishGame();
		
	}
	
	/// <summary>
	/// Hands the results to the end menus through static fields. An unfinished level opens the
	/// solutions menu instead of the normal end menu.
	/// </summary>
	public void FinishGame(){

		//Enviamos los datos al ends para mostrarlos y subirlos a la BD
		MenuEndController.star = this.stars;
		MenuEndController._levelUp = levelUp;
		MenuEndController.score = this.score;
		MenuEndController._level = this.level;
		
		if(exerciseNow != exercise){
			//Abrir menú soluciones si no se acabó la partida
			MenuSolutionsController._enabledMenuSolutions = true;
			MenuSolutionsController._levelSolution = this.level;
		}else{
			MenuEndController._enabledMenu = true;//si ha terminado pasamos a final normal
		}
		
		if(PlayerController.getInstance()._login == true)
		{
			PlayerController.getInstance()._enanoActual._metrics.Add(partida);
		}

		// Shown only when level 4 is cleared with 3 stars in a game whose highest level is 5.
		if(this.level == 4 && this.stars == 3 && GamesManager.getInstance().myGameSelect.ConfigMaxgamelevel == 5)
		{
			MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertLevel4, false);
		}

		
		GameController.SetExitGame();
		this.ExitGame();
		
	}
	
	
}
