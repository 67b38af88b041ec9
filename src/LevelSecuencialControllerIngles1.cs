/*
 * Runs a question sequence in which the player picks answers shown in five clouds. Start registers
 * sounds, finds the clouds and texts by name, wires in a heart controller, and after one second
 * fills the clouds for move 0. A click goes through OnClickButton. A right answer passes through
 * RightPosition, HideGlobos, CheckingGlobes and WaitForStartContinueExercise, which either goes on
 * to NextMoving or ends through FinishSecuencial and ExitGame. A wrong answer closes that cloud
 * and costs a heart. The shared state is move, the index into LevelMoves1, and canclick, which
 * Update re-enables only after every cloud has played its opening animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("Scripts/Menu/LevelSecuencialControllerIngles1")]
public class LevelSecuencialControllerIngles1 : MonoBehaviour {
	
	/// <summary>
	/// Gates OnClickButton. It is cleared on each accepted click and set again by
	/// EsperandoPorNubes, or straight away after a wrong answer.
	/// </summary>
	bool canclick = true;
	/// <summary>
	/// Raised once all five clouds have finished opening. EsperandoPorNubes turns it into canclick.
	/// </summary>
	bool canclick1 = false;
	bool AnimOn = false;
    /// <summary>
    /// Number of exercises NextExercise will count. It is also the denominator for the star
    /// percentage.
    /// </summary>
    public int exercise = 10;
    /// <summary>
    /// Each flag records that its cloud has been seen playing its opening animation during the
    /// current round.
    /// </summary>
    bool anim1 = false;
    bool anim2 = false;
    bool anim3 = false;
    bool anim4 = false;
    bool anim5 = false;
	
	public GameObject progressBar;
	GUI restartButtom;
	public int exerciseNow = 0;
	public bool isNextExercise = false;
	
	public bool finished = false;
	
	public GameObject hitParticle;
	public GameObject failParticle;
	
	public string description = "";
	public int wordPos = 0;
	
	public GameObject groupAnswerLevel1;
	
	
	public GameObject groupAnswerStandar;
	public GameObject GEHeartController;
	private GameObject GEInstantiateHeartController;
	private GameObject GEPackRobot;
	private Robot robot;
	
	
	//nubes centro arr Der Abab Izq Abj Der
	
	private GameObject GEButtonAnswer1;
	private GameObject GETextAnswer1;
	private GameObject GEButtonAnswer2;
	private GameObject GETextAnswer2;
	private GameObject GEButtonAnswer3;
	private GameObject GETextAnswer3;	
	
	private GameObject GEButtonAnswerStart;
	private GameObject GETextAnswerStart;
	
	
	private GameObject GEButtonAnswerFinish;
	private GameObject GETextAnswerFinish;
	
	
	
	/// <summary>
	/// Index of the current entry in LevelMoves1. It starts at 0 and is reset in ExitGame.
	/// </summary>
	public int move = 0;
	
	
	public Sprite spriteButtonRight;
	public Sprite spriteButtonFail;
    public Sprite spriteButtonStandar;
	
	
	JugadasLevelIngles1 jugadasLevel;
	
	private GameObject GEBackgroundLevel;
	
	
	
	public Sprite spriteBackGroundDay;
	public Sprite spriteBackGroundAfternoon;
	public Sprite spriteBackGroundNight;
	
	public GameObject Puntuacion;
	public GameObject TextoPregunta;
	
	public AudioManager  AudioManager;
	
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip gameMusic;
    public AudioClip apareceNubeSound;
    public AudioClip desapareceNubeSound;
    public AudioClip aparicionBitSound;
	
	void Awake(){
		jugadasLevel=JugadasLevelIngles1.getInstance();
	}

	// Use this for initialization
	void Start () {

		AudioManager  = GameObject.Find("_AudioManager").GetComponent<AudioManager> ();
		AudioManager.AddFX ("Fail", failSound, 1.0f);
		AudioManager.AddFX ("Hit", hitSound, 1.0f);
        AudioManager.AddFX("AparicionNube", apareceNubeSound, 0.5f);
        AudioManager.AddFX("DesaparicionNube", desapareceNubeSound, 1.00f);
        AudioManager.AddFX("LlegadaBit", aparicionBitSound, 0.30f);
		AudioManager.AddMusica (gameMusic);
		AudioManager.PlayMusica ();
		
		GETextAnswer1=GameObject.Find("TextoCentro");
		GEButtonAnswer1=GameObject.Find("NubeCentro");
		
		GETextAnswer2=GameObject.Find("TextoArrIzq");
		GEButtonAnswer2=GameObject.Find("NubeArrIzq");
		
		GETextAnswer3=GameObject.Find("TextoArrDer");
		GEButtonAnswer3=GameObject.Find("NubeArrDer");
		
		
		GETextAnswerStart=GameObject.Find("TextoAbjIzq");
		GEButtonAnswerStart=GameObject.Find("NubeAbjIzq");
		
		GETextAnswerFinish=GameObject.Find("TextoAbjDer");
		GEButtonAnswerFinish=GameObject.Find("NubeAbjDer");
		
		GEBackgroundLevel=GameObject.Find("BackgroundLevel");
		
		GEPackRobot = GameObject.Find("PackRobotPensativo");
		robot = GEPackRobot.GetComponent<Robot>();
		
		TextoPregunta = GameObject.Find("TextoPregunta");
		float Z = (this.TextoPregunta.transform.position- Camera.main.transform.position).z;
		// Pins the question text to the top centre of the viewport, keeping its depth from the
		// camera.
		this.TextoPregunta.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 1f, Z));
		
		
		GEInstantiateHeartController = (GameObject)Instantiate(GEHeartController);
		GEInstantiateHeartController.transform.parent=gameObject.transform;
		// The heart controller gets a reference back to this level.
		GEInstantiateHeartController.GetComponent<HeartsControllerIngles1>().levelSecuencialControllerIngles1=this;
		
		

		float posx = TextoPregunta.transform.position.x;
		// Lines the robot up horizontally with the question text.
		GEPackRobot.transform.position = new Vector3(posx,GEPackRobot.transform.position.y,GEPackRobot.transform.position.z);
		
		GEPackRobot.animation.Play("AparecerRobot");
		AudioManager.PlayFX("LlegadaBit");
		
		StartCoroutine(MostrarRespuestas());
		
	}
	
	
	void Update()
    {
		if(GEButtonAnswer1.animation.IsPlaying("AbrirGloboDespiece")){anim1 = true;}
        if(GEButtonAnswer2.animation.IsPlaying("AbrirGloboDespiece")){anim2 = true;}
        if(GEButtonAnswer3.animation.IsPlaying("AbrirGloboDespiece")){anim3 = true;}
        if(GEButtonAnswerStart.animation.IsPlaying("AbrirGloboDespiece")){anim4 = true;}
        if(GEButtonAnswerFinish.animation.IsPlaying("AbrirGloboDespiece")){anim5 = true;}
		
		// AnimOn becomes true only after every cloud has been seen opening. This stops the release
		// below from firing before the clouds start their animation.
		if(anim1 && anim2 && anim3 && anim4 && anim5){AnimOn = true;}
		
		// Once every cloud has finished opening, clicks are armed and the flags are cleared for
		// the next round.
		if(!GEButtonAnswer1.animation.IsPlaying("AbrirGloboDespiece") &&
		   !GEButtonAnswer2.animation.IsPlaying("AbrirGloboDespiece") &&
		   !GEButtonAnswer3.animation.IsPlaying("AbrirGloboDespiece") &&
		   !GEButtonAnswerStart.animation.IsPlaying("AbrirGloboDespiece") &&
		   !GEButtonAnswerFinish.animation.IsPlaying("AbrirGloboDespiece") && AnimOn)
		{
			canclick1 = true;
			AnimOn = false;
            anim1 = false;
            anim2 = false;
            anim3 = false;
            anim4 = false;
            anim5 = false;

		}	
		if(canclick1){
			// A new delayed coroutine starts on every frame that canclick1 stays true. The first
			// one to finish clears canclick1, so the later ones do nothing.
			StartCoroutine(EsperandoPorNubes(1.5f));
		}
	}
	
	
	/// <summary>
	/// After the delay it turns a pending canclick1 into canclick, so clicks open 1.5 seconds after
	/// the clouds settle.
	/// </summary>
	IEnumerator EsperandoPorNubes(float sec){
		yield return new WaitForSeconds(sec);
		if(canclick1)
		{
			canclick=true;
			canclick1=false;
		}	
	}
	
	IEnumerator MostrarRespuestas(){
		yield return new WaitForSeconds(1f);
		SetAnswers(jugadasLevel.LevelMoves1[move].respuestas);
	}
	
	
	/// <summary>
	/// Places five answers in the five clouds, removing each one from the working list as it is
	/// used. It needs at least five answers. Each Random.Range(0, Count) call picks a valid index
	/// in the shrinking list, for example 0 to 3 after the first removal from five. Each cloud
	/// keeps the answer's original index, which OnClickButton compares with
	/// indicerespuestacorrecta.
	/// </summary>
	void SetAnswers(List<string> ListRespuestasAux)
    {
		List<Answer> ListRespuestas = new List<Answer>();
		
		for(int i=0; i < ListRespuestasAux.Count; i++)
        {
			Answer temp = new Answer();
			temp.setAnswer(ListRespuestasAux[i]);
			temp.setAnswerIndex(i);
			ListRespuestas.Add(temp);
		}
		
		int newPos = 0;
        // On move 0 the centre cloud always shows answer 0, and only that cloud is opened.
        if (move == 0)
        {
            newPos = 0;
        }else
        {
            newPos = Random.Range(0, ListRespuestas.Count);
        }
		GETextAnswer1.GetComponent<TextMesh>().text = ListRespuestas[newPos].getAnswer();
		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().GELevel=gameObject;
		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().LevelSecuencialController=true;
        GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().answerindex = ListRespuestas[newPos].getAnswerIndex();
        GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().Abrir();
		ListRespuestas.RemoveAt(newPos);
		

        newPos = Random.Range(0, ListRespuestas.Count);
		GETextAnswer2.GetComponent<TextMesh>().text = ListRespuestas[newPos].getAnswer();
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().GELevel=gameObject;
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().LevelSecuencialController=true;
        GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().answerindex = ListRespuestas[newPos].getAnswerIndex();
        if (move != 0)
        {
            GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().Abrir();
		}
		ListRespuestas.RemoveAt(newPos);


        newPos = Random.Range(0, ListRespuestas.Count);
		GETextAnswer3.GetComponent<TextMesh>().text = ListRespuestas[newPos].getAnswer();
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().GELevel=gameObject;
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().LevelSecuencialController=true;
        GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().answerindex = ListRespuestas[newPos].getAnswerIndex();
        if (move != 0)
        {
            GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().Abrir();
		}
		ListRespuestas.RemoveAt(newPos);
		
		
        newPos = Random.Range(0, ListRespuestas.Count);
		GETextAnswerStart.GetComponent<TextMesh>().text = ListRespuestas[newPos].getAnswer();
		GEButtonAnswerStart.GetComponent<AnswerControllerIngles1>().GELevel=gameObject;
		GEButtonAnswerStart.GetComponent<AnswerControllerIngles1>().LevelSecuencialController=true;
        GEButtonAnswerStart.GetComponent<AnswerControllerIngles1>().answerindex = ListRespuestas[newPos].getAnswerIndex();
        if (move != 0)
        {
            GEButtonAnswerStart.GetComponent<AnswerControllerIngles1>().Abrir();
		}
		ListRespuestas.RemoveAt(newPos);
		
        newPos = Random.Range(0, ListRespuestas.Count);
		GETextAnswerFinish.GetComponent<TextMesh>().text = ListRespuestas[newPos].getAnswer();
		GEButtonAnswerFinish.GetComponent<AnswerControllerIngles1>().GELevel=gameObject;
		GEButtonAnswerFinish.GetComponent<AnswerControllerIngles1>().LevelSecuencialController=true;
        GEButtonAnswerFinish.GetComponent<AnswerControllerIngles1>().answerindex = ListRespuestas[newPos].getAnswerIndex();
        if (move != 0)
        {
            GEButtonAnswerFinish.GetComponent<AnswerControllerIngles1>().Abrir();
		}
		ListRespuestas.RemoveAt(newPos);
		
	}
	
	/// <summary>
	/// Shows the question on the robot, passing 40 as the second argument.
	/// </summary>
	void SetQuestion(string Pregunta)
    {
		robot.TextSpeak(Pregunta, 40);
	}
	
	void StartSecuencial()
    {
		StartCoroutine(WaitForStartSecuencialSpeak(2.0f));
	}
	
	IEnumerator WaitForStartSecuencialSpeakHelloAudio(float sec)
    {
        yield return new WaitForSeconds(sec);
        Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(0);
    }
	
	void FinishSecuencial()
    {
			StartCoroutine(WaitForFinishLevel(1.5f));
	}

	
	/// <summary>
	/// Reports a full completion (level 1, score 25, three stars) after the delay, then tears the
	/// level down.
	/// </summary>
	IEnumerator WaitForFinishLevel(float sec){
		yield return new WaitForSeconds(sec);
		MenuEndController._levelUp =true;
	    MenuEndController.score =25;
		MenuEndController._level=1;
		MenuEndController.star = 3;
		PlayerController.getInstance().LevelUp(1, 3);
		MenuEndController._enabledMenu = true;
		GameController.SetExitGame ();
		ExitGame();
		
	}

    IEnumerator WaitForStartSecuencialSpeak(float sec)
    {
        yield return new WaitForSeconds(sec);
        Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(jugadasLevel.LevelMoves1[move].preguntaaudio);
		SetQuestion(jugadasLevel.LevelMoves1[move].pregunta);
 	}

	/// <summary>
	/// The correct answer plays its audio, closes the clouds and shows the answer in the robot's
	/// speech bubble, and canclick stays false until Update re-arms it. A wrong answer closes only
	/// the clicked cloud, removes a heart and re-enables clicks at once.
	/// </summary>
	public void OnClickButton(GameObject GEButton, int answerindex) 
    {
		if(canclick)
		{ 
			canclick=false;
			if(answerindex == jugadasLevel.LevelMoves1[move].indicerespuestacorrecta)
            {
				Camera.main.GetComponent<AudiosInglesController>().startAudioRespuesta(jugadasLevel.LevelMoves1[move].respuestasaudios[answerindex]);
				RightPosition(GEButton);
				StartCoroutine(MostrarPalique(0.2f, answerindex));
			}
            else
            {
				FailExercise(GEButton);
				GEInstantiateHeartController.GetComponent<HeartsControllerIngles1>().RemoveLive();
				canclick=true;
			}
		}
		
	}
	

	/// <summary>
	/// Clears canclick again after the delay, in case it was set while the bubble was pending.
	/// </summary>
	IEnumerator MostrarPalique(float sec, int answerindex)
    { 
		yield return new WaitForSeconds(sec);
		robot.GloboPalique.MostrarMensaje(jugadasLevel.LevelMoves1[move].respuestas[answerindex] );
		canclick=false;
	}
	
	IEnumerator WaitForStartSpeak(float sec){
		yield return new WaitForSeconds(sec);
		GEPackRobot.SetActive(true);
	}
	
	
	/// <summary>
	/// Resets the progress counters and restores normal time scale.
	/// </summary>
	public virtual void ResetGame() {
		
		finished = false;
        exerciseNow = 0;
		
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Tears the level down. The metrics check must run before move is reset to 0. Metrics are
	/// saved only if the last move was reached and the player is logged in. It also resets the
	/// background, opens the gates, moves the robot back, closes all clouds and fades out the
	/// question text and its repeat buttons before destroying this object.
	/// </summary>
	public void ExitGame() 
    {
		AudioManager.Destroy();
		TextoPregunta.transform.position = new Vector3(0f, 24.54268f, 0f);
		
		if(move==jugadasLevel.LevelMoves1.Count-1 &&  PlayerController.getInstance()._login)
        {
			//Guardar métricas de la nueva partida
            Partida newMetrica = new Partida();
			MetricsController.getInstance().StartMetrics (newMetrica, 1);
            MetricsController.getInstance().AddAttributePlay(newMetrica, 3, 0f, 0, 0f, 5, exercise, 0);
			PlayerController.getInstance()._enanoActual._metrics.Add (newMetrica);
            PlayerController.getInstance().SaveGame();
			WebServiceController.getInstance().sendMetrics();
		}
		
		GEBackgroundLevel.GetComponent<BackgroundControllerIngles1>().ResetTodo();
		CameraControllerGames.getInstance().OpenGatesByLevel();
		move=0;
		GEPackRobot.transform.position = new Vector3(0f, 8.810712f, 0f);
		robot.GloboPalique.OcultarMensaje(true);
		robot.TextSpeak(string.Empty, 40);
		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswerStart.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswerFinish.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		LeanTween.alpha(TextoPregunta, 0.0f, 0.2f);
		
		if(TextoPregunta.transform.childCount > 0) 
		{ 
			foreach (Transform child in TextoPregunta.transform) 
			{
				if(child.name.StartsWith("BotonRepetir")){
					LeanTween.alpha(child.gameObject, 0.0f, 0.2f);
				}
            } 
		} 
		Destroy(gameObject);	
	}
	
	


	
	/// <summary>
	/// Sets isNextExercise, then counts up exerciseNow until it equals exercise. It returns false
	/// once the limit is reached, for example on the 11th call with exercise set to 10.
	/// </summary>
	public bool NextExercise()
    {
		isNextExercise = true;
		if(exerciseNow < exercise) {
			exerciseNow++;
			return true;
		} 
		return false;
		
	}
	
	/// <summary>
	/// Plays the fail sound, makes the robot unhappy and closes only the clicked cloud.
	/// </summary>
	public virtual void FailExercise(GameObject GEButton) 
    {
        
		AudioManager.PlayFX("Fail");
	
		robot.Unhappy();
		GEButton.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		
	}
	
	/// <summary>
	/// Plays the hit sound, then closes every cloud and starts the continue sequence through
	/// HideGlobos.
	/// </summary>
	public virtual void RightPosition(GameObject GEButton) 
    {
		AudioManager.PlayFX("Hit");
		GEButton.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		HideGlobos();

	}
	
	
	/// <summary>
	/// When move is 0, the clouds are refilled with move 1's answers before NextMoving increments
	/// move. NextMoving then opens all five clouds. The last move ends the level instead.
	/// </summary>
	IEnumerator WaitForStartContinueExercise(float sec){
		yield return new WaitForSeconds(sec);
		if(move == 0){
			SetAnswers(jugadasLevel.LevelMoves1[1].respuestas);
		}
		if(move != jugadasLevel.LevelMoves1.Count-1)
        {
			NextMoving();
		}else
		{
			FinishSecuencial();
		}
	}
	
	
	void HideGlobos()
    {
		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswerStart.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		GEButtonAnswerFinish.GetComponent<AnswerControllerIngles1>().Cerrar(true);
		StartCoroutine(CheckingGlobes(0.2f));
	}

	/// <summary>
	/// The robot shows happiness after every correct answer except on move 0. The next step follows
	/// 2 seconds later either way.
	/// </summary>
	IEnumerator CheckingGlobes(float sec){
		yield return new WaitForSeconds(sec);
		
		if(move != 0 ){
			robot.Happy();
			StartCoroutine(WaitForStartContinueExercise(2.0f));
		}else{
			StartCoroutine(WaitForStartContinueExercise(2.0f));
		}
	}
	
	void ShowGlobos()
    {
		robot.GloboPalique.OcultarMensaje(false);
		GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().Abrir();
		GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().Abrir();
		GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().Abrir();   
		GEButtonAnswerStart.GetComponent<AnswerControllerIngles1>().Abrir();
		GEButtonAnswerFinish.GetComponent<AnswerControllerIngles1>().Abrir();	
	}
	
	
	/// <summary>
	/// Swaps two different randomly chosen positions in place and returns the same array. The loop
	/// needs at least two elements to find a second index.
	/// </summary>
	public virtual GameObject[] RandomArray(GameObject[] a) 
    {
		GameObject tmp;
        int c = Random.Range(0,a.Length);
        int r = c;
        while (r == c) 
		{
            r = Random.Range(0, a.Length);
        }
 		tmp = a[r];
		a[r] = a[c];
		a[c] = tmp;	
		return a;
	}
	
	
	/// <summary>
	/// Advances move, then plays and shows that move's question and opens all five clouds. The
	/// question HUD appears only when leaving move 0. The background advances on reaching moves 2
	/// and 3. Each call also counts one exercise.
	/// </summary>
	void NextMoving()
    {
		if(move==0){
			TextoPregunta.animation.Play("AparecerHud");	
		}
		move++;
		Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(jugadasLevel.LevelMoves1[move].preguntaaudio);
		SetQuestion(jugadasLevel.LevelMoves1[move].pregunta);
		ShowGlobos();
		if(move == 2)
		{
			GEBackgroundLevel.GetComponent<BackgroundControllerIngles1>().Siguiente();
		}
		if(move == 3)
		{
			GEBackgroundLevel.GetComponent<BackgroundControllerIngles1>().Siguiente();
		}
		wordPos = 0;
		NextExercise();
	}

    /// <summary>
    /// Ends the level when the hearts run out. Stars come from the percentage of exercises reached:
    /// above 85 gives 3, above 55 gives 2, above 25 gives 1, otherwise 0. For example, 6 of 10 is
    /// 60%, which gives 2 stars and a score of 5 × (6 − 1) = 25.
    /// </summary>
    public void FinishGameHearts()
    {
        int star =0;

        float porciento = (float)exerciseNow / (float)exercise * 100f;
        if (porciento > 85)
        {
            star = 3;
        }
        else if (porciento > 55)
        {
            star = 2;
        }
        else if (porciento > 25)
        {
            star = 1;
        }
        else
        {
            star = 0;
        }
        GEButtonAnswer1.GetComponent<AnswerControllerIngles1>().Cerrar(true);
        GEButtonAnswer2.GetComponent<AnswerControllerIngles1>().Cerrar(true);
        GEButtonAnswer3.GetComponent<AnswerControllerIngles1>().Cerrar(true);
        GEButtonAnswerStart.GetComponent<AnswerControllerIngles1>().Cerrar(true);
        GEButtonAnswerFinish.GetComponent<AnswerControllerIngles1>().Cerrar(true);
        LeanTween.alpha(TextoPregunta, 0.0f, 0.2f);

        if (TextoPregunta.transform.childCount > 0)
        {
            foreach (Transform child in TextoPregunta.transform)
            {
                if (child.name.StartsWith("BotonRepetir"))
                {
                    LeanTween.alpha(child.gameObject, 0.0f, 0.2f);
                }
            }
        }

        MenuEndController.score = 5 * (exerciseNow - 1);
        MenuEndController._level = 1;
        MenuEndController.star = star;
        MenuEndController._enabledMenu = true;
        GameController.SetExitGame();
        ExitGame();
    }
	
}
