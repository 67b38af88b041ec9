/*
 * Runs an English quiz level in which a robot speaks a question and three clouds each show one
 * answer from the current move, placed in random order. Start picks the move list by level, spawns
 * the timer, hearts and audio, and after one second shows the first question. Update watches the
 * clouds' opening animation and, through canclick1 and EsperandoPorNubes, turns on canclick half a
 * second after all three have opened. A correct click plays the answer audio, closes the clouds
 * and, after the audio delay, moves to another remaining move or finishes. A wrong click costs a
 * heart and unlocks clicking again.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class LevelAnswersControllerIngles1 : LevelController
{
	/// <summary>
	/// Set by Update once all three clouds have finished opening; EsperandoPorNubes turns it into
	/// canclick after a delay.
	/// </summary>
	bool canclick1 = false;

	bool AnimOn = false;

	/// <summary>
	/// Each flag latches once its cloud is seen playing the opening animation and stays true until
	/// clicking is unlocked; AnimOn is set when all three have latched.
	/// </summary>
	bool anim1 = false;
	bool anim2 = false;
	bool anim3 = false;

	public GameObject groupAnswerLevel1;
	public GameObject groupAnswerStandar;
	private GameObject InstantiateGroupAnswerStandar;
	private GameObject GEPackRobot;
	private Robot robot;

	private GameObject GEButtonAnswer1;
	private GameObject GETextAnswer1;

	private GameObject GEButtonAnswer2;
	private GameObject GETextAnswer2;

	private GameObject GEButtonAnswer3;
	private GameObject GETextAnswer3;

	JugadasLevelIngles1 jugadasLevel;

	public Sprite spriteButtonRight;
	public Sprite spriteButtonFail;
	public Sprite spriteButtonStandar;

    public GameObject progressBarTimerGame;
    public GameObject geScore;
    private GameObject GEInstantiateProgressBarTimerGame;
    private GameObject GEInstantiategeScore;

    public Sprite spriteBackGround;
    public Sprite spriteBackGroundSky;
    private GameObject GEBackground;

    /// <summary>
    /// Played moves are removed from this list in NextMoving, so a move is not asked twice; for a
    /// level other than 2, 3 or 4 it stays the empty list created here.
    /// </summary>
    List<JugadaRespuestasIngles1> actualJugadaRespuestas = new List<JugadaRespuestasIngles1>();

    /// <summary>
    /// Set true on a correct hit and false again when SetAnswers lays out the next answers.
    /// </summary>
    public bool blockButton = false;

	public GameObject Puntuacion;
	public GameObject TextoPregunta;


	public AudioManager        AudioManager;

	public AudioClip           hitSound;
	public AudioClip           failSound;
	public AudioClip           gameMusic;
	public AudioClip           apareceNubeSound;
	public AudioClip           desapareceNubeSound;
	public AudioClip           aparicionBitSound;

	public GameObject          GEHeartController;
	private GameObject         GEInstantiateHeartController;

	public GameObject          hitEffect;
	public GameObject          failEffect;

	/// <summary>
	/// Gates OnClickButton: cleared on each accepted click, restored at once after a wrong answer,
	/// and restored after a correct one only once the clouds reopen.
	/// </summary>
	bool canclick = true;
	/// <summary>
	/// Length of the correct answer's audio, raised to at least 3.2 seconds; it sets the delay
	/// before the next question.
	/// </summary>
	private float timeTofinishAudio;

    public override void Start()
    {
		base.Start ();

		isIngles = true;

		autoFinish = false;


		jugadasLevel = JugadasLevelIngles1.getInstance ();
		jugadasLevel.ResetJugadasLevel ();

		if(level == 2)
		{
			actualJugadaRespuestas = jugadasLevel.LevelMoves2;
		}
		if(level == 3)
		{
			actualJugadaRespuestas = jugadasLevel.LevelMoves3;
		}
		if(level == 4)
		{
			actualJugadaRespuestas = jugadasLevel.LevelMoves4;
		}

		GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = gameObject;
		
		GEInstantiateHeartController = (GameObject)Instantiate (GEHeartController);
		GEInstantiateHeartController.transform.parent = gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

        GEBackground = GameObject.Find ("BackgroundLevel");

        if (GEBackground != null) {
			GEBackground.animation.Play("PasoDiaEntero");
		}

		GEPackRobot = GameObject.Find ("PackRobotPensativo");
		robot = GEPackRobot.GetComponent<Robot>();
		robot.GloboPalique.OcultarTodo();

		// The integer Random.Range excludes its upper bound, so with 5 moves this picks 0 to 4.
		move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);

		this.PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f,0.2657775f,0.0f);

		AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();

		AudioManager.AddFX("Fail", failSound);
		AudioManager.AddFX("Hit", hitSound);
		AudioManager.AddFX("AparicionNube", apareceNubeSound,0.5f);
		AudioManager.AddFX("DesaparicionNube", desapareceNubeSound);
		AudioManager.AddFX("LlegadaBit", aparicionBitSound,0.3f);
		
		AudioManager.AddMusica(gameMusic);
		AudioManager.PlayMusica();

		GETextAnswer1 = GameObject.Find("TextoCentro");
		GEButtonAnswer1 = GameObject.Find("NubeCentro");

		GETextAnswer2 = GameObject.Find("TextoArrIzq");
		GEButtonAnswer2 = GameObject.Find("NubeArrIzq");
		
		GETextAnswer3 = GameObject.Find("TextoArrDer");
		GEButtonAnswer3 = GameObject.Find("NubeArrDer");

		Puntuacion = GameObject.Find ("Puntuacion");
		TextoPregunta = GameObject.Find ("TextoPregunta");

		TextoPregunta.animation.Play("AparecerHud");

		// Depth from the camera to the question text, so ViewportToWorldPoint keeps the text at
		// its current z while placing it at the top edge, slightly right of centre.
		float distance_to_screen = ( TextoPregunta.transform.position - Camera.main.transform.position).z;

		TextoPregunta.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.55f, 1.0f, distance_to_screen));

		// Aligns the robot horizontally under the question text.
		GEPackRobot.transform.position = new Vector3(TextoPregunta.transform.position.x, GEPackRobot.transform.position.y, GEPackRobot.transform.position.z);
		GEPackRobot.animation.Play ("AparecerRobot");

		AudioManager.PlayFX("LlegadaBit");

		StartCoroutine(WaitForStartSecuencialSpeak(1f));
    }

    public override void Update()
    {
    	base.Update();

        if (finished)
		{
			autoFinish = true;
		}

    		// The flags do not drop when an animation ends, so a cloud that finished opening early
    		// still counts.
    		if(GEButtonAnswer1.animation.IsPlaying("AbrirGloboDespiece"))
		{
			anim1=true;
		}
    		if(GEButtonAnswer2.animation.IsPlaying("AbrirGloboDespiece"))
		{
			anim2=true;
		}
    		if(GEButtonAnswer3.animation.IsPlaying("AbrirGloboDespiece"))
		{
			anim3=true;
		}


		if(anim1 == true && anim2 == true && anim3 == true)
		{
			AnimOn = true;
		}

		// Unlocks only after all three clouds were seen opening and none is still playing it;
		// clearing the flags stops a second unlock until the clouds open again.
		if(GEButtonAnswer1.animation.IsPlaying("AbrirGloboDespiece")==false && GEButtonAnswer2.animation.IsPlaying("AbrirGloboDespiece")==false && GEButtonAnswer3.animation.IsPlaying("AbrirGloboDespiece")==false && AnimOn == true)
		{
			canclick1 = true;
			AnimOn = false;
			anim1 = false; anim2 = false; anim3 = false;
		}
		
		// canclick1 stays true for the 0.5 seconds until a coroutine clears it, so a coroutine
		// starts every frame in that span; the first to finish sets canclick and clears canclick1,
		// and the later ones find it false and do nothing.
		if(canclick1 == true)
		{
			StartCoroutine(EsperandoPorNubes(0.5f));
		}
    }

    private IEnumerator EsperandoPorNubes(float sec){
		yield return new WaitForSeconds (sec);
		if(canclick1 == true)
		{
			canclick = true;
			canclick1 = false;
		}
	}

    private IEnumerator WaitForStartSecuencialSpeak (float sec)
    {
		yield return new WaitForSeconds(sec);

        startGame = true;
		
		SetAnswers(actualJugadaRespuestas[move].respuestas);
		SetQuestion(actualJugadaRespuestas[move].pregunta);

		Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(actualJugadaRespuestas[move].preguntaaudio);
    }
    
    private void SetAnswers(List<string> ListRespuestasAux)
    {
		// Hides the robot's speech bubble message before every exercise except the first.
		if(exerciseNow!=0)
		{
			robot.GloboPalique.OcultarMensaje(false);
		}
		// Wraps each answer with its original index, so the correct-answer check still works after
		// the answers are shuffled across the clouds.
		List<Answer> ListRespuestasAux2 = new List<Answer>();
		
		for(int i =0; i < ListRespuestasAux.Count ; i++)
		{
				Answer ans = new Answer ();
				ans.setAnswer(ListRespuestasAux[i]);
				ans.setAnswerIndex(i);
				ListRespuestasAux2.Add(ans);
		}
		
		// Draws without replacement: with three answers, picking 1 removes it, and the next draw
		// is from the two left, so each cloud gets a distinct answer; answerindex keeps the
		// original position.
		int randomIndex = UnityEngine.Random.Range(0, ListRespuestasAux2.Count);
		
		GETextAnswer1.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(ListRespuestasAux2[randomIndex].getAnswer());
		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().GELevel = gameObject;
		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().LevelSecuencialController = false;
		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().answerindex = ListRespuestasAux2[randomIndex].getAnswerIndex();
		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().Abrir();
		ListRespuestasAux2.RemoveAt(randomIndex);
		
		randomIndex = UnityEngine.Random.Range(0, ListRespuestasAux2.Count);
		
		GETextAnswer2.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(ListRespuestasAux2[randomIndex].getAnswer());
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().GELevel = gameObject;
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().LevelSecuencialController = false;
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().answerindex = ListRespuestasAux2[randomIndex].getAnswerIndex();
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().Abrir();
		ListRespuestasAux2.RemoveAt(randomIndex);

		randomIndex = UnityEngine.Random.Range(0, ListRespuestasAux2.Count);
		
		GETextAnswer3.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(ListRespuestasAux2[randomIndex].getAnswer());
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().GELevel = gameObject;
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().LevelSecuencialController = false;
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().answerindex = ListRespuestasAux2[randomIndex].getAnswerIndex();
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().Abrir();
		ListRespuestasAux2.RemoveAt(randomIndex);
		
		// Re-enables the buttons once the new answers are in place.
		blockButton = false;
    }
    
    private void SetQuestion(string Pregunta)
    {
		robot.TextSpeak(Pregunta);
    }

    private void NextMoving()
    {
        // Removes the move just answered, then picks the next one among those left.
        actualJugadaRespuestas.RemoveAt(move);

		move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);

		Camera.main.GetComponent<AudiosInglesController> ().startAudioPregunta(actualJugadaRespuestas[move].preguntaaudio);

		SetQuestion(actualJugadaRespuestas[move].pregunta);
		SetAnswers(actualJugadaRespuestas[move].respuestas);
    }

	private void HideGlobos()
	{
		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().Cerrar(true);

		// Together with CheckingGlobes the next step waits 0.2 + (timeTofinishAudio − 0.2)
		// seconds, so with the 3.2 minimum the next question comes 3.2 seconds after the correct
		// click.
		StartCoroutine(CheckingGlobes(0.2f));
	}

	private IEnumerator CheckingGlobes(float sec)
	{
		yield return new WaitForSeconds(sec);

		StartCoroutine(WaitForStartContinueExercise(timeTofinishAudio-0.2f));
	}
    
    public void OnClickButton(GameObject GEButton, int answerindex)
    {
		if (!waitToFinish && canclick)
		{
			canclick = false;

			// answerindex is the answer's position in the move's respuestas list, so it compares
			// directly with indicerespuestacorrecta.
			if(answerindex == actualJugadaRespuestas[move].indicerespuestacorrecta)
			{
				Camera.main.GetComponent<AudiosInglesController>().startAudioRespuesta(actualJugadaRespuestas[move].respuestasaudios[answerindex]);

				timeTofinishAudio = Camera.main.GetComponent<AudiosInglesController>().LenghtAudioRespuesta(actualJugadaRespuestas[move].respuestasaudios[answerindex]);

				// Both checks clamp to 3.2: a length of 0 or 2.5 becomes 3.2, while 4.0 is kept.
				if(timeTofinishAudio == 0.0f)
				{
					timeTofinishAudio = 3.2f;
				}

				if(timeTofinishAudio < 3.2f)
				{
					timeTofinishAudio = 3.2f;
				}


					// When this correct answer completes the final exercise, autoFinish is cleared
					// here and set again later by WaitForStartContinueExercise after the audio
					// delay, or by Update once finished is set.
					if((exerciseNow + 1) == exercise)
					{
						autoFinish = false;
					}

					RightPosition(GEButton);
					
					NextExercise(true);

					// Shows the chosen answer in the robot's bubble after 0.2 seconds.
					StartCoroutine(MostrarPalique(0.2f,answerindex));
			}else
			{
				FailExercise(GEButton);
				// A wrong answer only closes the clicked cloud, so the player can try the
				// remaining clouds right away.
				canclick = true;
			}
		}
    }

    private IEnumerator MostrarPalique(float sec, int answerindex)
	{
		yield return new WaitForSeconds(sec);

		robot.GloboPalique.MostrarMensaje(Utils.getInstance().ResolveTextSize(actualJugadaRespuestas[move].respuestas[answerindex],30));

		// Clears canclick again after the delay, so clicks stay locked until Update and
		// EsperandoPorNubes unlock them once the clouds have reopened.
		canclick = false;
	}

    public override void CatchWord(GameObject word)
    {
    }

    /// <summary>
    /// Plays the hit effect and sound, closes the clicked cloud and then all three through
    /// HideGlobos, which schedules the next question.
    /// </summary>
    public override void RightPosition(GameObject GEButton = null)
    {
		Instantiate(hitEffect, GEButton.transform.position, Quaternion.identity);
		AudioManager.PlayFX("Hit");
		robot.Happy();


		blockButton = true;

		GEButton.GetComponent<AnswerControllerIngles1>().Cerrar(true);

		HideGlobos();
    }

	/// <summary>
	/// Ends the level when the exercise count is reached; otherwise it asks the next question.
	/// </summary>
	private IEnumerator WaitForStartContinueExercise (float sec)
    {
		yield return new WaitForSeconds(sec);

		if(exerciseNow == exercise)
		{
			autoFinish = true;
		}else{
			NextMoving();
		}
    }
    
    /// <summary>
    /// Plays the fail sound, makes the robot unhappy, removes one heart and closes only the clicked
    /// cloud before the base handling, and spawns the fail effect at that cloud's position.
    /// </summary>
    public override void FailExercise(GameObject GEButton)
    {
		AudioManager.PlayFX("Fail");
		robot.Unhappy();

		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();

		GEButton.GetComponent<AnswerControllerIngles1>().Cerrar(false);

        base.FailExercise(GEButton);

		Instantiate(failEffect, GEButton.transform.position, Quaternion.identity);
    }

    /// <summary>
    /// Stops the audio, puts the robot and question text back at fixed positions, closes all
    /// clouds, clears the robot's text and destroys the heart controller before the base exit.
    /// </summary>
    public override void ExitGame()
    {
		AudioManager.Destroy();

		GEPackRobot.transform.position = new Vector3(0f, 8.810712f, 0f);
		TextoPregunta.transform.position = new Vector3(0f, 24.54268f, 0f);

		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().Cerrar(true);

		robot.GloboPalique.OcultarTodo();
		robot.TextSpeak(string.Empty);

		Destroy(GEInstantiateHeartController);

        base.ExitGame();
    }
    
    /// <summary>
    /// Describes the move currently in play by its ToString.
    /// </summary>
    public override string getPlayDescription()
    {
		return actualJugadaRespuestas[move].ToString();
    }
}
