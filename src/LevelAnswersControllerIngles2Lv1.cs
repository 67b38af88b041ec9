/*
 * Runs a quiz level in which the robot asks a question by text and audio, a row of answer people
 * is spawned under the bus, and the player taps them. A correct tap must match the next entry of
 * the move's ordered list of correct answer indices; it sends that person into the bus, while a
 * wrong tap costs a heart and makes the remaining people angry. Start waits two seconds and then
 * builds the first move. OnClickButton leads to RightPosition or FailExercise, and exitBus decides
 * whether the bus leaves and returns with a new move through NextMoving or a bonus level opens
 * first. The fields move, indexAnswersRight, countEnterBus, geAnswers and exerciseNowBonus carry
 * this progress between the calls.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public class LevelAnswersControllerIngles2Lv1 : LevelController
{
    private GameObject GEPackRobot;
    private Robot robot;    
    /// <summary>
    /// Moves still left to play; NextMoving removes each finished move so a random pick cannot
    /// repeat it.
    /// </summary>
    private List<JugadaRespuestasIngles2> actualJugadaRespuestas = new List<JugadaRespuestasIngles2>();
    private GameObject GETextAnswer;
    private JugadasLevelIngles2 jugadasLevel;
    public GameObject progressBarTimerGame ;
    private GameObject GEInstantiateProgressBarTimerGame;
    public Sprite spriteBackGround;
	public Sprite spriteBackGroundSky;
    private GameObject GEBackgroundSky;
    private GameObject GEBackground;
    public bool blockButton;	
    public GameObject geAnswerLevel1;
	/// <summary>
	/// The people of the current move, ordered left to right as placed; SetAnswers replaces the
	/// array on every move.
	/// </summary>
	private GameObject[] geAnswers;

	private Vector2 distancelevel;
	private Vector2 distancebox;
	private Vector2 realleveldistance;
	private Vector2 vCenter;

	/// <summary>
	/// Time scale of the movement into the bus: the interpolation fraction reaches 1 only after
	/// this many seconds.
	/// </summary>
	public float journeyTime = 120.0F;
	private Animation animationBus;
	/// <summary>
	/// Position in the move's ordered list of correct indices, i.e. how many correct taps the
	/// current move has received.
	/// </summary>
	private int indexAnswersRight;
	private GameObject GEEnterBus;
	private float fracComplete;
	private GameObject GEGroupAnswer;

	public Animation animationGEDoorBus;

    /// <summary>
    /// Seconds the angry animation lasts after a wrong tap, counted from TimeAngryPeople.
    /// </summary>
    private float DurationAngryPeople = 1.5f;
    public bool angryPeople = false;
    private float TimeAngryPeople;

    /// <summary>
    /// Counts exitBus calls; the move ends only when this equals the number of correct answers.
    /// </summary>
    private int countEnterBus = 0;

	public GameObject GEEffectRight;
	public GameObject GEEffectError;
	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip gameMusic;
	public AudioClip GuaguaArrancandoSound;
	public AudioClip GuaguaFrenandoSound;
	public AudioClip GenteIndignadaSound;
	public AudioClip SalirGloboSound;

    public GameObject GEBonusLevel;
    /// <summary>
    /// A bonus level opens after this many exercises completed in a row; any wrong tap resets
    /// exerciseNowBonus to zero.
    /// </summary>
    public int exerciseTotalBonus = 3;
    public int exerciseNowBonus = 0;
    /// <summary>
    /// Level time elapsed before a pause, kept so the clock can resume at the same reading.
    /// </summary>
    private float secondsBeforeBonus;

    public GameObject GEHeartController;
    private GameObject GEInstantiateHeartController;

	public override void Start()
	{
		base.Start();
        PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f, 0.2657775f, 0);
	    jugadasLevel = JugadasLevelIngles2.getInstance() as JugadasLevelIngles2;
        jugadasLevel.ResetJugadasLevel();
        actualJugadaRespuestas = jugadasLevel.LevelMoves1;

        // The progress bar is created only once and is given this level as its owner.
        if (GEInstantiateProgressBarTimerGame == null)
        {
            //INSTANCIAMOS BARRA GUAGUA DE TIEMPO
			GEInstantiateProgressBarTimerGame = ((GameObject)Instantiate(progressBarTimerGame));
            GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = this.gameObject;
        }

        GEInstantiateHeartController = (GameObject)Instantiate(GEHeartController);
        GEInstantiateHeartController.transform.parent = this.gameObject.transform;
        GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

		//EL FONDO
		GEBackgroundSky = GameObject.Find("BackgroundLevel") as GameObject;
		if (GEBackgroundSky != null)
		{
			GEBackgroundSky.GetComponent<SpriteRenderer>().sprite = spriteBackGroundSky;
		}
		GEBackground = GameObject.Find("fondo_level") as GameObject;

		//SE AÑADE EL AUTOBUS
		//EL EXTERIOR
		GameObject GEBus = GameObject.Find ("GEBus") as GameObject;
		animationBus = GEBus.GetComponent<Animation> ();
		//EL INTERIOR
		GEEnterBus = GameObject.Find ("GEEnterBus") as GameObject;
		GEEnterBus.GetComponent<DestroyObjectsIngles2> ().GELevel = this.gameObject;
		//LA PUERTA
		GameObject GEDoorBus = GameObject.Find ("GEDoorBus") as GameObject;
		animationGEDoorBus = GEDoorBus.GetComponent<Animation>();

		// The first move is chosen at random here, but its question and answers appear only after
		// the coroutine below finishes.
		move = UnityEngine.Random.Range(0,actualJugadaRespuestas.Count);
		GEGroupAnswer = GameObject.Find ("GEGroupAnswer");

		//EL ROBOT
		GEPackRobot = GameObject.Find ("PackRobotCustomIngles2");
		robot = GEPackRobot.GetComponent<Robot>();

		//LA POSICION CENTRAL DE N,N METROS
		GameObject GECenter = GameObject.Find("GECenter");
		vCenter = GECenter.transform.position;


		GameObject GECartelLevel4 = GameObject.Find("fondo_level4") ;
		SpriteRenderer sprRenderLevel4 = GECartelLevel4.GetComponent<SpriteRenderer>();
		sprRenderLevel4.enabled = false;

		AudioManager = GameObject.Find ("_AudioManager").GetComponent<AudioManager>() as AudioManager; 		
		AudioManager.AddFX("Fail", failSound, 1);
		AudioManager.AddFX("Hit", hitSound, 1);
		AudioManager.AddFX("GuaguaArrancando", GuaguaArrancandoSound, 1);
		AudioManager.AddFX("GuaguaFrenando", GuaguaFrenandoSound, 1);
		AudioManager.AddFX("GenteIndignada", GenteIndignadaSound, 1);
		AudioManager.AddFX("Plop", SalirGloboSound, 1);
		AudioManager.AddMusica (gameMusic);
		AudioManager.PlayMusica ();

		 //AUTOBUS ANIMACION DE ENTRADA
		animationBus.Play("EnterSceneBus");
		AudioManager.PlayFX("GuaguaFrenando");

		// Play starts two seconds later, which leaves room for the bus entry animation and the
		// braking sound.
		StartCoroutine(WaitForStartSecuencialSpeak(2.0f));


	}

	public override void Update()
	{
        if (!waitToFinish)
        {		
		    base.Update ();

		    //ANIMACION SALIDA RESPUESTA
		    if(geAnswers != null)
		    {
		    for(int j = 0; j < geAnswers.Length; j++)
		    {
			    if(geAnswers[j] != null && geAnswers[j].GetComponent<AnswerControllerIngles2>().moveRight == true)
			    {
				    //VECTOR DE MOVIMIENTO A LERP
				    fracComplete = (Time.time - geAnswers[j].GetComponent<AnswerControllerIngles2>().startTimeMove) / journeyTime;

				    //EL MOVIMIENTO DE LA BOLA
				    geAnswers[j].transform.position = Vector3.Slerp(geAnswers[j].transform.position, GEEnterBus.transform.position, fracComplete);
			    }
		    }
		    }

            //ANIMACION GENTE INDIGNADA
            if (angryPeople)
            {
                for (int j = 0; j < geAnswers.Length; j++)
                {
                    if (geAnswers[j] != null && geAnswers[j].GetComponent<AnswerControllerIngles2>().moveRight == false)
                    {
                        if (geAnswers[j].transform.childCount > 0)
                        {
                            foreach (Transform child in geAnswers[j].transform)
                            {
                                if (child.GetComponent<Animator>())
                                {
                                    // Passes the remaining angry time to the animator; 0.5 s after
                                    // a wrong tap it receives 1.5 - 0.5 = 1.0.
                                    child.GetComponent<Animator>().SetFloat("ExitAngryPeople", DurationAngryPeople - (Time.time - TimeAngryPeople));
                                }
                            }
                        }
                    }
                }

                // After DurationAngryPeople seconds the flag clears, and OnClickButton accepts
                // taps again.
                if ((Time.time - TimeAngryPeople) > DurationAngryPeople)
                    angryPeople = false;
            }
        }
	}

    //Unica llamada para empezar el juego despues haber escuchado las letras de arranque
	private IEnumerator WaitForStartSecuencialSpeak(float sec)
	{
		//ACABA DE HABLAR LA IA
		yield return new WaitForSeconds(sec);
		startGame = true;
		// Answers are placed before the question is shown here, while NextMoving uses the reverse
		// order.
		SetAnswers (actualJugadaRespuestas [move].respuestas);
        SetQuestion(actualJugadaRespuestas[move].pregunta);
	}

    private void SetAnswers(List<string> ListRespuestasAux)
	{
		//INICIALIZAMOS EL ORDEN DE COLOCACION DE LA RESPUESTA CORRECTA
		indexAnswersRight = 0;

		List<Answer> ListRespuestaTemp = new List<Answer>();

		// Must run before the loop, because the placement below reads distancebox.
		wordposition (ListRespuestasAux.Count);

		for (int i = 0; i < ListRespuestasAux.Count; i++) 
		{
			Answer itemanswer = new Answer ();
			itemanswer.setAnswer (ListRespuestasAux[i]);
			// Keeps the answer's original index, because the shuffle below changes the position on
			// screen but clicks are checked against this index.
			itemanswer.setAnswerIndex (i);
			ListRespuestaTemp.Add (itemanswer);
		}

		geAnswers = new GameObject[ListRespuestasAux.Count];

		for (int i = 0; i < ListRespuestasAux.Count; i++)
		{
			// Draws a random answer that has not yet been placed; it is removed at the end of the
			// iteration, so each answer appears exactly once.
			int rIndx = UnityEngine.Random.Range(0, ListRespuestaTemp.Count);
			
			//PRIMERO LE COLOCAMOS EN SU POSICION
			geAnswers[i] = ((GameObject)Instantiate (geAnswerLevel1)); 

			//PRIMERA POSICION
			if(i == 0)
			{
				//LA POSICION DE CAJA
				geAnswers[i].transform.position = new Vector2(vCenter.x - (distancebox.x * (ListRespuestasAux.Count/2)) , vCenter.y);
			}
			//EL RESTO DE POSICIONES
			else
			{
				geAnswers[i].transform.position = new Vector2(geAnswers[i-1].transform.position.x + distancebox.x, vCenter.y);
			}
			
			//PRIMERO LE INTRODUCIMOS EN EL ACORDEON EXTERRIOR
			geAnswers[i].transform.parent = GEGroupAnswer.transform;
			
			//CUANDO LE COLOCAMOS AHORA LO INTRODUCIMOS EN EL RESPECTIVO ACORDEON INTERIOR
			if(geAnswers[i].transform.childCount>0)
			{
				foreach (Transform child in geAnswers[i].transform)
				{
					//SI ES LA PERSONA LE CAMBIAMOS EL ORDER LAYER
					if (child.gameObject.name.Equals("answerpeople"))
					{
						//EL ORDER LAYER
						child.gameObject.GetComponent<SpriteRenderer>().sortingOrder = i * -1;
						
						//PINTAMOS LA PALABRA                        
						if(child.transform.childCount>0)
						{
							foreach (Transform childchild in child.transform)
							{
								if(childchild.gameObject.name.Equals("answertext"))
								{
									GETextAnswer = childchild.gameObject;
                                    GETextAnswer.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(ListRespuestaTemp[rIndx].getAnswer(),20);
								}
							}
                        }

                        child.GetComponent<Animator> ().SetTrigger ("RunPeople");
					}
				}
			}

			geAnswers[i].GetComponent<AnswerControllerIngles2>().GELevel = this.gameObject;
			// The clicked button reports this index to OnClickButton, where it is compared with
			// the correct indices and used to pick the answer audio.
			geAnswers [i].GetComponent<AnswerControllerIngles2> ().answerindex = ListRespuestaTemp[rIndx].getAnswerIndex();
			ListRespuestaTemp.RemoveAt(rIndx);
		}

        //Iniciamos la animacion de entrada de la gente en el vagón
		GEGroupAnswer.GetComponent<Animation> ().Play("EnterScenePeople");
		// Taps are unlocked only once the new row is built; RightPosition locks them again.
		blockButton = false;
	}

	private void wordposition(int totalAnswers)
	{
		//BACKGROUND POSITION
		Vector3 relativepositionbackgorund =  GEBackground.transform.position - Camera.main.transform.position;
		//DISTANCIA DE NUESTRO NIVEL ES EL ANCHO DE LA PANTALLA DE NUESRO DISPOSITIVO
        distancelevel = Camera.main.ScreenToWorldPoint(new Vector3(0, Camera.main.pixelHeight / 2, relativepositionbackgorund.z));
		//LES CONVERTIMOS EN POSITIVO
		Vector2 totaldistancelevel = (-distancelevel)* 2;
		//DITRIBUIMOS CON EL TOTAL DE PALABRAS DIVIDIENDO POR LA DISTANCIA SEGUN AMPLITUD
		distancebox = totaldistancelevel /(float)totalAnswers;
		
		//DISTANCIA DE LOS LIMITES DE CADA BACKGROUND LETRA
		realleveldistance = totaldistancelevel - (distancebox * 2);
		//REDISTRIBUIMOS CON LA NUEVA AMPLITUD
		distancebox = realleveldistance / (float)totalAnswers;
	}

	private void SetQuestion(string Pregunta)
	{
		// The question audio, the speech balloon animation and the pop sound start together with
		// the question text.
		Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(actualJugadaRespuestas [move].preguntaaudio);
		//ponemos animación para que salga el globo de pregunta (esta en prefab)
		robot.ShowSpeak();
		robot.animation.Play("AbrirGlobo");
		AudioManager.PlayFX("Plop");
		
        robot.TextSpeak(Pregunta, 40);
	}

	private void NextMoving() 
	{
		// The finished move is removed before a new index is drawn, so the index always points
		// into the shortened list.
		actualJugadaRespuestas.RemoveAt(move);
		move = UnityEngine.Random.Range(0,actualJugadaRespuestas.Count);
        SetQuestion(actualJugadaRespuestas[move].pregunta);
        SetAnswers(actualJugadaRespuestas[move].respuestas);
	}
	
	public void OnClickButton(GameObject GEButton, int answerindex)
	{   
		// Taps are ignored while the angry animation runs.
		if (!angryPeople)
		{
			// Correct answers must be tapped in the stored order: the tap has to equal the entry
			// at indexAnswersRight, not just any correct index.
			if (answerindex == actualJugadaRespuestas [move].indicerespuestacorrecta[indexAnswersRight])
			{
				// The answer audio list is indexed by the original answer index, not by the
				// position on screen.
				Camera.main.GetComponent<AudiosInglesController>().startAudioRespuesta(actualJugadaRespuestas[move].respuestasaudios[answerindex]);
				RightPosition(GEButton);
			}
			else
			{
				FailExercise(GEButton);
			}
		}
	}

	public override void CatchWord(GameObject word)
	{
	}

	public override void RightPosition(GameObject GEButton = null)
	{
        GEButton.GetComponent<AnswerControllerIngles2>().touchRight = true;
		//LA PRIMERA VEZ QUE LO TOQUE ABRE EL AUTOBOUS
		if (indexAnswersRight == 0)
		{
			animationGEDoorBus.Play("OpenDoorBus");
		}

		//EL AUDIO DE ESCRIBIR CORRECTO
		AudioManager.PlayFX("Hit");

		GameObject effectright = ((GameObject)Instantiate (GEEffectRight, GEButton.GetComponent<AnswerControllerIngles2>().Texto.transform.position, Quaternion.identity));
		effectright.renderer.sortingOrder = -4;

		robot.Happy ();        
		blockButton = true;
		indexAnswersRight ++;
		
		//OCULTAMOS EL BACKGROUND DEL NUMERO PARA QUE QUEDE LIMPIO
		GEButton.GetComponent<AnswerControllerIngles2>().Imagen.GetComponent<SpriteRenderer>().sortingOrder = -20;
		
		//AUDIO DE LA LETRA CORRECTA
		Camera.main.GetComponent<AudiosBonusIngles2>().startAudioLetra(GEButton.GetComponent<AnswerControllerIngles2>().Texto.GetComponent<TextMesh>().text);

		//QUE HAGA LA ANIMACION DE ENTRADA AL AUTOBUS DE ESE OBJETO
		base.RightPosition (GEButton);
		
		if(GEButton.transform.childCount>0)
		{
			foreach (Transform child in GEButton.transform)
			{
				child.GetComponent<Animator> ().SetTrigger ("EnterBus");
			}
		}        

		// Update starts moving this person toward the bus from this moment.
		GEButton.GetComponent<AnswerControllerIngles2>().moveRight = true;
		GEButton.GetComponent<AnswerControllerIngles2>().startTimeMove = Time.time;

        // When the last correct answer is tapped, the exercise is counted and the level clock
        // pauses; exitBus restarts the clock later.
        if (actualJugadaRespuestas[move].indicerespuestacorrecta.Count == indexAnswersRight)
        {
            NextExercise(true);
            PauseGameTime();
			exerciseNowBonus ++;
        }

		//ANIMACION BURBUJA
		GEButton.GetComponent<AnswerControllerIngles2>().Texto.transform.parent = null;
		GEButton.GetComponent<AnswerControllerIngles2>().Texto.GetComponent<EliminarTextoIngles2>().StartAnimacion(1);
	}

	public void exitBus()
	{
		countEnterBus ++;
		
		//SI ACABAMOS EL BUCLE
		if (actualJugadaRespuestas[move].indicerespuestacorrecta.Count == indexAnswersRight && countEnterBus == actualJugadaRespuestas[move].indicerespuestacorrecta.Count) 
		{
			countEnterBus = 0;
			ContinueGameTime();
            if (exerciseNowBonus == exerciseTotalBonus)
            {
                StartCoroutine(WaitForStartBonus(1.5F));
            }
            else
            {
                // Records the elapsed level time even on the normal path; ContinueGame's clock
                // restore is reached only after a bonus.
                secondsBeforeBonus = Time.time - TimerResetOffset;
                StartCoroutine(WaitForStartExitBus(0F));
                AudioManager.PlayFX("GuaguaArrancando");
                // The bus leaves at once and comes back one second later with the next move.
                StartCoroutine(WaitForStartContinueExercise(1.0F));
            }
        }
    }

    private IEnumerator WaitForStartBonus(float sec)
    {
		//SE ABRE EL NIVEL BONUS
		yield return new WaitForSeconds(sec);
        // Saves the elapsed level time, e.g. offset 10 at time 70 gives 60 s.
        secondsBeforeBonus = Time.time - TimerResetOffset;
        // The level clock stops during the bonus round; WaitForStartContinueTime starts it again.
        startGame = false;
        CameraControllerGames.getInstance().moveToMarker(2);
        GameObject GEInstantiateBonusLevel = (GameObject)Instantiate(GEBonusLevel);
        GEInstantiateBonusLevel.GetComponent<BonusIngles2>().GELevel = this.gameObject;
        // The bonus level runs with the camera on marker 2 and the timer bar hidden.
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().showProgress = false;
    }

    /// <summary>
    /// Returns from the bonus: the camera goes back, the bus leaves at 1.5 s, and it returns and
    /// the clock restarts at 2.5 s. The bonus streak then starts again from zero.
    /// </summary>
    public void ContinueGame()
    {
        CameraControllerGames.getInstance().moveToMarker(4);
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().showProgress = true;
        StartCoroutine(WaitForStartExitBus(1.5F));
        StartCoroutine(WaitForStartContinueExercise(2.5F));
        StartCoroutine(WaitForStartContinueTime(2.5F));
        exerciseNowBonus = 0;
    }

    private IEnumerator WaitForStartContinueTime(float sec)
    {
        yield return new WaitForSeconds(sec);
        timeOffSetExercise = Time.time;
        // Shifts the offset so the elapsed reading resumes where it stopped, leaving out the bonus
        // time; resuming at 100 after 60 s gives offset 40.
        TimerResetOffset = Time.time - secondsBeforeBonus;
        startGame = true;
    }

	private IEnumerator WaitForStartExitBus(float sec)
	{
		//EL AUTOBUS SALE
		yield return new WaitForSeconds(sec);
		robot.HideSpeak();
		animationGEDoorBus.Play("CloseDoorBus");
		animationBus.Play("ExitSceneBus");
	}

	private IEnumerator WaitForStartContinueExercise(float sec)
	{
		//VUELVE A APARECER EL AUTOBUS Y AUDIO DE FRENADO
		yield return new WaitForSeconds(sec);
		animationBus.Play("EnterSceneBus");
		AudioManager.PlayFX("GuaguaFrenando");

		//PRIMERO LOS DESTRUIMOS
		for (int i = 0; i < geAnswers.Length; i ++)
		{
			Destroy(geAnswers[i]);
		}

		//SI ES EL ULTIMO EJERCICIO ALEGRIA Y SALIMOS
		if (exerciseNow == exercise)
		{
			robot.HideSpeak();
		}
		//SINO LOS ACTUALIZA
		else
		{
			animationBus.Play("EnterSceneBus");
			//RECARGA EL AUDIO DE PREGUNTA DE LAS RESPUESTAS Y EL TEXTO DE PREGUNTA
			StartCoroutine(WaitForNextMoving(1.5F));
		}
    }

    private IEnumerator WaitForNextMoving(float sec)
    {
        yield return new WaitForSeconds(sec);
        NextMoving();
    }

	public override void FailExercise(GameObject GEButton)
	{
        GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLiveIngles2();
		// A wrong tap ends the bonus streak.
		exerciseNowBonus = 0;

		for (int i = 0; i < geAnswers.Length; i ++)
		{
			if(geAnswers[i] != null && geAnswers[i].GetComponent<AnswerControllerIngles2>().moveRight == false)
			{
				if(geAnswers[i] != null && geAnswers[i].transform.childCount>0)
				{
					foreach (Transform child in geAnswers[i].transform)
					{
						// Each person gets a random animation speed between 0.5 and 3, so the
						// crowd is not angry in step.
						float speedRandoaAnimation = UnityEngine.Random.Range(0.5F,3F);
						child.GetComponent<Animator> ().speed = speedRandoaAnimation;
						child.GetComponent<Animator> ().SetTrigger ("AngryPeople");
						// Starts the countdown that Update uses to feed the animators and to clear
						// angryPeople.
						TimeAngryPeople = Time.time;
						angryPeople = true;
					}
				}
			}
		}

        AudioManager.PlayFX("Fail");
        Instantiate(GEEffectError, GEButton.GetComponent<AnswerControllerIngles2>().Texto.transform.position, Quaternion.identity);

		AudioManager.PlayFX("GenteIndignada");
		
		robot.Unhappy ();
		base.FailExercise(GEButton);

	}

    public override void ExitGame()
    {
		// Audio, hearts and answer people are removed and the bus leaves before the base class
		// exits.
		AudioManager.Destroy ();
        Destroy(GEInstantiateHeartController);
        robot.HideSpeak();
		animationGEDoorBus.Play("CloseDoorBus");
		animationBus.Play("ExitSceneBus");
		for (int i = 0; i < geAnswers.Length; i ++)
		{
			Destroy(geAnswers[i]);
		}
        base.ExitGame();
    }

    public override string getPlayDescription()
    {
        // Describes the move now on screen, the entry selected by move.
        return actualJugadaRespuestas[move].ToString();
    }
}
