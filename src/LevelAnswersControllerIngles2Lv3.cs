/*
 * Runs one quiz level where a number character shows a number and the player must pick its
 * matching answer from a set of floating buttons. Start resets and loads the level's moves, swaps
 * the background sprites (keeping the originals), spawns the timer bar, hearts and level
 * background, and registers sounds; it then picks a random move. Each round, SetAnswers lays out
 * shuffled answer buttons in two rows, and SetQuestion shows the number and starts delayed
 * coroutines that open the thought cloud and reveal the buttons. Button clicks come back through
 * OnClickButton into RightPosition or FailExercise. A right answer schedules cleanup, then
 * NextMoving drops the used move and starts the next one until the base exercise count is reached.
 * ExitGame restores the saved sprites and destroys the objects Start and SetAnswers created.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public class LevelAnswersControllerIngles2Lv3 : LevelController {
	//this objects are created for compound resolution
	GameObject GETextAnswer;

	//Jugadas
	JugadasLevelIngles2 jugadasLevel;

	/// <summary>
	/// Sprites put on a clicked button's "answerbackground" child: spriteButtonRight in
	/// RightPosition, spriteButtonFail in FailExercise.
	/// </summary>
	public Sprite spriteButtonRight, spriteButtonFail, spriteButtonStandar;
	public GameObject progressBarTimerGame;
	GameObject GEInstantiateProgressBarTimerGame;

	//this objects are fot layout of the game
	public Sprite spriteBackGround, spriteBackGroundSky;
	GameObject GEBackgroundSky;
	GameObject GEBackground;
	
	//array of answerbuttons
	public bool blockButton = false;
	public GameObject geAnswerLevel1;
	/// <summary>
	/// Buttons of the current round as built by SetAnswers: the first half is the top row and the
	/// rest the lower row. They are destroyed when the round ends and in ExitGame.
	/// </summary>
	GameObject[] geAnswers;
	
	//wordposition
	private Vector2 distancelevel = new Vector2();
	/// <summary>
	/// Horizontal step between neighbouring buttons, recomputed by wordposition before each row is
	/// laid out.
	/// </summary>
	private Vector2 distancebox = new Vector2();
	private float widthCube = 0.6F;
	private Vector2 realleveldistance = new Vector2();
	private Vector2 vCenter;

	//animation
	Animation animationNumber;

	//points and number of exercises
	private int countAnswersRight;

	//numbers
	GameObject GENumber;
	public Sprite sp1, sp2, sp3, sp4, sp5, sp6, sp7, sp8, sp9, sp10;
	
	/// <summary>
	/// Moves still available in this level; NextMoving removes each one once it is answered, so a
	/// move is not asked twice.
	/// </summary>
	List<JugadaRespuestasIngles2> actualJugadaRespuestas = new List<JugadaRespuestasIngles2>();
	/// <summary>
	/// Vertical offset subtracted from vCenter.y for both answer rows.
	/// </summary>
	public float ReposicionadorIds = 15F;

	//Bus
	GameObject GEParada;

	public GameObject GEEffectRight;
	public GameObject GEEffectFail;

	//background old sprite
	Sprite spriteBackGroundOld;
	/// <summary>
	/// Original sprites captured in Start so ExitGame can put them back.
	/// </summary>
	Sprite spriteBackGroundSkyOld;

	//Animation Numbers
	public RuntimeAnimatorController animationNumber1;
	public RuntimeAnimatorController animationNumber2;
	public RuntimeAnimatorController animationNumber3;
	public RuntimeAnimatorController animationNumber4;
	public RuntimeAnimatorController animationNumber5;
	public RuntimeAnimatorController animationNumber6;
	public RuntimeAnimatorController animationNumber7;
	public RuntimeAnimatorController animationNumber8;
	public RuntimeAnimatorController animationNumber9;
	public RuntimeAnimatorController animationNumber10;

	//Pensamiento
	public GameObject NubePensamiento;
	/// <summary>
	/// Set false while a question is being set up and true only once the cloud's opening clip has
	/// finished (WaitForIdleNube).
	/// </summary>
	public bool PensamientoReady = false;
	
	//Sonido
	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip saltoSound;
	public AudioClip gameMusic;

	//Background Level 3
	public GameObject GEBackgroundLevel3;
	GameObject GEInstantiateGEBackground;

	//Vidas
	public GameObject GEHeartController;
	GameObject GEInstantiateHeartController;
	
	// Use this for initialization
	public override void Start () {
		base.Start ();	

		PuntuacionGameObject.transform.localScale = new Vector3 (0.2657775f,0.2657775f,0);

		jugadasLevel = JugadasLevelIngles2.getInstance ();
		// Reset before LevelMoves3 is read, so the level starts from its full move set.
		jugadasLevel.ResetJugadasLevel ();
		actualJugadaRespuestas = jugadasLevel.LevelMoves3;
		
		if (GEInstantiateProgressBarTimerGame == null) {
			GEInstantiateProgressBarTimerGame = (GameObject)Instantiate (progressBarTimerGame);
			GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = gameObject;
		}

		GEInstantiateHeartController = (GameObject)Instantiate (GEHeartController);
		GEInstantiateHeartController.transform.parent = gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

		NubePensamiento = GameObject.Find ("NubePensamiento");

		GEBackgroundSky = GameObject.Find ("BackgroundLevel");
		//salvamos el sprite inicial
		spriteBackGroundSkyOld = GEBackgroundSky.GetComponent<SpriteRenderer> ().sprite;
		if (GEBackgroundSky != null)
			GEBackgroundSky.GetComponent<SpriteRenderer> ().sprite = spriteBackGroundSky;
		
		GEBackground = GameObject.Find ("fondo_level");

		//salvamos el sprite inicial
		spriteBackGroundOld = GEBackground.GetComponent<SpriteRenderer> ().sprite;

		if (GEBackground != null)
			GEBackground.GetComponent<SpriteRenderer> ().sprite = spriteBackGround;
		
		GEParada = GameObject.Find ("GEParada");
		GEParada.SetActive (false);
		
		GENumber = GameObject.Find ("GENumber");
		
		// Integer Random.Range excludes the upper bound, so move is a valid index 0..Count-1.
		move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
		
		GameObject TopController = GameObject.Find ("GETopLv3");
		// The GETopLv3 anchor is the reference point both answer rows are centred on.
		vCenter = TopController.transform.position;

		GEInstantiateGEBackground = (GameObject)Instantiate (GEBackgroundLevel3);
		GameObject fondoCielo = GameObject.Find ("fondo_level4");
		fondoCielo.GetComponent<SpriteRenderer>().enabled = true;



		startGame = true;
		
		AudioManager = GameObject.Find ("_AudioManager").GetComponent<AudioManager> ();
		AudioManager.AddFX ("Fail", failSound, 1f);
		AudioManager.AddFX ("Hit", hitSound, 1f);
		AudioManager.AddFX ("Salto", saltoSound, 1f);
		AudioManager.AddMusica (gameMusic);
		AudioManager.PlayMusica ();
		
		GENumber.GetComponent<NumerosIngles2> ().SetLogica (gameObject,3);

		// Answers are built before the question so geAnswers is filled by the time
		// WaitForActiveSpeakNumber iterates it two seconds later.
		SetAnswers (actualJugadaRespuestas [move].respuestas);
		SetQuestion(actualJugadaRespuestas[move].pregunta);
	}

	public void PlayReboteSound()
	{
		AudioManager.PlayFX ("Salto");
	}

	// Update is called once per frame
	public override void Update () {
		// While the base controller waits to finish, its per-frame logic is skipped.
		if(!waitToFinish)
		{
			base.Update ();
		}
	}

	/// <summary>
	/// Wraps each text in an Answer that remembers its original index, then fills the top row with
	/// the first Count/2 buttons and the lower row with the rest. Each button takes a random
	/// remaining Answer, which is then removed, so texts are shuffled without repeats while
	/// answerindex still points into respuestas. Example: 5 answers give a top row of 2 (5/2) and a
	/// lower row of 3 (indices 2 to 4).
	/// </summary>
	void SetAnswers(List<string> ListRespuestasAux)
	{
		countAnswersRight = 0;
		List<Answer> Answers = new List<Answer>();
		
		wordposition (ListRespuestasAux.Count / 2);
		
		for (int i=0; i<ListRespuestasAux.Count; i++)
		{
			Answer ans = new Answer();
			ans.setAnswer(ListRespuestasAux[i]);
			ans.setAnswerIndex(i);
			Answers.Add(ans);
		}
		
		geAnswers = new GameObject[ListRespuestasAux.Count];

		for (int i=0; i<ListRespuestasAux.Count/2; i++)
		{
			int randomIndex = UnityEngine.Random.Range(0,Answers.Count);
			geAnswers[i] = (GameObject)Instantiate (geAnswerLevel1);
			if (i == 0)
			{
				// The first button starts Count/2/2 steps left of centre. With 6 answers that is
				// 6/2/2 = 1 step, so the row of 3 sits at centre minus one step, centre, and
				// centre plus one step.
				geAnswers[i].transform.position = new Vector2(vCenter.x-distancebox.x*(ListRespuestasAux.Count/2/2), vCenter.y-ReposicionadorIds);
			}
			else
			{
				geAnswers[i].transform.position = new Vector2(geAnswers[i-1].transform.position.x+distancebox.x, vCenter.y-ReposicionadorIds);
			}
			if(geAnswers[i].transform.childCount>0)
			{
				foreach(Transform childAux in geAnswers[i].transform)
				{
					if(childAux.gameObject.name.Equals("answertext"))
					{
						GETextAnswer = childAux.gameObject;
						GETextAnswer.GetComponent<TextMesh>().text = ResolveTextSize(Answers[randomIndex].getAnswer(), 20);
					}
				}
			}
			
			geAnswers[i].GetComponent<AnswerControllerIngles2> ().GELevel = gameObject;
			geAnswers[i].GetComponent<AnswerControllerIngles2> ().answerindex = Answers[randomIndex].getAnswerIndex();
			// Buttons start at zero scale and stay invisible until their "AparecerId" clip plays.
			// RightPosition also relies on this zero scale to skip buttons that never appeared.
			geAnswers[i].transform.localScale = new Vector3(0,0,0);
			Answers.RemoveAt(randomIndex);
		}
		
		
		
		wordposition (ListRespuestasAux.Count / 2);
		
		for (int i=ListRespuestasAux.Count/2; i<ListRespuestasAux.Count; i++)
		{
			int randomIndex = UnityEngine.Random.Range(0,Answers.Count);
			geAnswers[i] = (GameObject)Instantiate (geAnswerLevel1);
			if (i == ListRespuestasAux.Count/2)
			{
				// The lower row uses the same horizontal layout, shifted 1.2 units below the top
				// row.
				geAnswers[i].transform.position = new Vector2(vCenter.x-distancebox.x*(ListRespuestasAux.Count/2/2), vCenter.y-1.2f-ReposicionadorIds);
			}
			else
			{
				geAnswers[i].transform.position = new Vector2(geAnswers[i-1].transform.position.x+distancebox.x, vCenter.y-1.2f-ReposicionadorIds);
			}
			if(geAnswers[i].transform.childCount>0)
			{
				foreach(Transform childAux in geAnswers[i].transform)
				{
					if(childAux.gameObject.name.Equals("answertext"))
					{
						GETextAnswer = childAux.gameObject;
						GETextAnswer.GetComponent<TextMesh>().text = ResolveTextSize(Answers[randomIndex].getAnswer(), 20);
					}
				}
			}
			
			
			geAnswers[i].GetComponent<AnswerControllerIngles2>().GELevel = gameObject;
			geAnswers[i].GetComponent<AnswerControllerIngles2>().answerindex = Answers[randomIndex].getAnswerIndex();
			geAnswers[i].transform.localScale = new Vector3(0,0,0);
			Answers.RemoveAt(randomIndex);
		}
		
		blockButton = false;
	}
	
	/// <summary>
	/// Plays a clip after a delay. When the clip is "AparecerId", it chains "IdFlotando" to start
	/// once that clip's length has elapsed.
	/// </summary>
	IEnumerator IniciarAnimacionEn(float Secs, Animation Animacion, string NombreAnimacion)
	{
		yield return new WaitForSeconds(Secs);
		Animacion.Play (NombreAnimacion);
		
		//Hacemos que una vez aparezca la animacion se ponga en repeat
		if (NombreAnimacion == "AparecerId")
		{
			StartCoroutine(IniciarAnimacionEn(Animacion[NombreAnimacion].length, Animacion, "IdFlotando"));
		}
	}
	
	/// <summary>
	/// Derives the button step from the world point at the screen's left edge, at mid height and at
	/// the background's depth. Example: left edge x = -5 and totalAnswers = 3 gives Aux 10, then
	/// 10/3 = 3.33, real 10 - 6.67 = 3.33, step 3.33/3 = 1.11, and 1.11 + 0.6 = 1.71. Only the x
	/// component is used by SetAnswers.
	/// </summary>
	private void wordposition(int totalAnswers)
	{
		Vector3 screenPosition = GEBackground.transform.position - Camera.main.transform.position;
		distancelevel = Camera.main.ScreenToWorldPoint (new Vector3 (0, Camera.main.pixelHeight / 2,screenPosition.z));
		Vector2 Auxdistancelevel = (-distancelevel) * 2;
		distancebox = Auxdistancelevel / totalAnswers;
		realleveldistance = Auxdistancelevel - distancebox*2;
		distancebox = realleveldistance / totalAnswers;
		distancebox.x = distancebox.x + widthCube;
	}

	/// <summary>
	/// Matches the upper-case English word ("ONE" to "TEN") to its sprite and eye placement; any
	/// other text leaves the previous sprite in place. It then plays the enter clip and, two
	/// seconds later, starts breathing and reveals the cloud and answers.
	/// </summary>
	private void SetQuestion(string Pregunta)
	{
		PensamientoReady = false;

		if (Pregunta.Equals ("ONE")) {
			GENumber.GetComponent<SpriteRenderer>().sprite = sp1;
			GENumber.GetComponent<NumerosIngles2>().RecolocarOjos(1, TipoObjeto.Numero);
		}
		if (Pregunta.Equals ("TWO")) {
			GENumber.GetComponent<SpriteRenderer>().sprite = sp2;
			GENumber.GetComponent<NumerosIngles2>().RecolocarOjos(2, TipoObjeto.Numero);
		}
		if (Pregunta.Equals ("THREE")) {
			GENumber.GetComponent<SpriteRenderer>().sprite = sp3;
			GENumber.GetComponent<NumerosIngles2>().RecolocarOjos(3, TipoObjeto.Numero);
		}
		if (Pregunta.Equals ("FOUR")) {
			GENumber.GetComponent<SpriteRenderer>().sprite = sp4;
			GENumber.GetComponent<NumerosIngles2>().RecolocarOjos(4, TipoObjeto.Numero);
		}
		if (Pregunta.Equals ("FIVE")) {
			GENumber.GetComponent<SpriteRenderer>().sprite = sp5;
			GENumber.GetComponent<NumerosIngles2>().RecolocarOjos(5, TipoObjeto.Numero);
		}
		if (Pregunta.Equals ("SIX")) {
			GENumber.GetComponent<SpriteRenderer>().sprite = sp6;
			GENumber.GetComponent<NumerosIngles2>().RecolocarOjos(6, TipoObjeto.Numero);
		}
		if (Pregunta.Equals ("SEVEN")) {
			GENumber.GetComponent<SpriteRenderer>().sprite = sp7;
			GENumber.GetComponent<NumerosIngles2>().RecolocarOjos(7, TipoObjeto.Numero);
		}
		if (Pregunta.Equals ("EIGHT")) {
			GENumber.GetComponent<SpriteRenderer>().sprite = sp8;
			GENumber.GetComponent<NumerosIngles2>().RecolocarOjos(8, TipoObjeto.Numero);
		}
		if (Pregunta.Equals ("NINE")) {
			GENumber.GetComponent<SpriteRenderer>().sprite = sp9;
			GENumber.GetComponent<NumerosIngles2>().RecolocarOjos(9, TipoObjeto.Numero);
		}
		if (Pregunta.Equals ("TEN")) {
			GENumber.GetComponent<SpriteRenderer>().sprite = sp10;
			GENumber.GetComponent<NumerosIngles2>().RecolocarOjos(10, TipoObjeto.Numero);
		}

		GENumber.GetComponent<Animation> ().Play ("EnterSceneNumber 1");
		StartCoroutine (WaitToBreath (2F, GENumber));
		StartCoroutine (WaitForActiveSpeakNumber (2F));
	}

	IEnumerator WaitToBreath(float sec, GameObject Objeto)
	{
		yield return new WaitForSeconds(sec);
		
		Objeto.GetComponent<Animation> ().Play ("RespirandoNumero");
	}

	IEnumerator WaitForActiveSpeakNumber(float sec)
	{
		yield return new WaitForSeconds(sec);

		//Pensamiento
		NubePensamiento.animation.Play ("AbrirGloboDespiece");
		
		for (int i=0; i<geAnswers.Length;i++)
		{
			// Each button appears after its own random delay between 0 and 1 second, so the
			// buttons pop in staggered.
			StartCoroutine(IniciarAnimacionEn(UnityEngine.Random.value, geAnswers[i].animation, "AparecerId"));
		}
		
		// The cloud switches to its idle loop only after the opening clip's full length, which is
		// also when PensamientoReady becomes true.
		StartCoroutine (WaitForIdleNube (NubePensamiento.animation ["AbrirGloboDespiece"].length));
	}

	IEnumerator WaitForIdleNube(float sec)
	{
		yield return new WaitForSeconds(sec);
		
		NubePensamiento.animation.Play ("GloboIdle");
		
		PensamientoReady = true;
	}

	/// <summary>
	/// Removes the finished move before drawing a new index, so the index range matches the
	/// shrunken list.
	/// </summary>
	private void NextMoving()
	{
		actualJugadaRespuestas.RemoveAt (move);
		move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
		SetQuestion(actualJugadaRespuestas[move].pregunta);
		SetAnswers (actualJugadaRespuestas [move].respuestas);

	}

	public void OnClickButton(GameObject GEButton, int answerindex)
	{
		//we compare the control point with the position of the box if it matches the right position
		if (actualJugadaRespuestas [move].respuestas [answerindex] == actualJugadaRespuestas [move].respuestas[actualJugadaRespuestas[move].indicerespuestacorrecta[0]])
		{
			//we start the correct answer audio
			Camera.main.GetComponent<AudiosInglesController>().startAudioRespuesta(actualJugadaRespuestas[move].respuestasaudios[0]);
			RightPosition (GEButton);
		}
		else //fail
		{
			FailExercise(GEButton);
		}
	}
	public override void CatchWord(GameObject word)
	{

	}
	/// <summary>
	/// Marks every button touchRight, so later clicks on wrong buttons no longer cost lives in
	/// FailExercise. It then parents the chosen button to the number at local (-1.2, 1, 0) and
	/// hides the other visible buttons. Finally it pauses the timer and schedules the number's exit
	/// at 1 s and round cleanup at 2 s.
	/// </summary>
	public override void RightPosition(GameObject GEButton = null)
	{
		GEButton.GetComponent<AnswerControllerIngles2>().touchRight = true;

		AudioManager.PlayFX ("Hit");
		Instantiate(GEEffectRight, GEButton.transform.position, Quaternion.identity);
		
		if(GEButton.transform.childCount>0)
		{
			foreach(Transform childAux in GEButton.transform)
			{
				if(childAux.gameObject.name.Equals("answerbackground") )
				{
					childAux.gameObject.GetComponent<SpriteRenderer>().sprite = spriteButtonRight;
				}
			}
		}

		for (int i=0; i<geAnswers.Length; i++) 
		{
			geAnswers[i].GetComponent<AnswerControllerIngles2>().touchRight = true;
		}
		
		blockButton = true;
		countAnswersRight++;
		
		base.RightPosition (GEButton);
		GEButton.GetComponent<AnswerControllerIngles2>().moveRight = true;
		GEButton.GetComponent<AnswerControllerIngles2>().startTimeMove = Time.time;

		GEButton.transform.parent = GENumber.transform;
		GEButton.transform.localPosition = new Vector3 (-1.2f,1,0);

		GEButton.animation.Play ("AparecerId");

		//Eliminamos el Pensamiento
		NubePensamiento.animation.Stop ();
		NubePensamiento.animation.Play ("CerrarGloboDespiece");

		for(int i=0; i<geAnswers.Length; i++)
		{
			// Buttons still at zero scale never appeared, so there is nothing to hide.
			if(geAnswers[i]!=GEButton && geAnswers[i].transform.localScale != new Vector3(0,0,0))
			{
				geAnswers[i].animation.Play("OcultarId");
			}
		}

		NextExercise (true);

		PauseGameTime ();

		StartCoroutine (WaitForStartExitBus (1F));
		StartCoroutine (WaitForStartContinueExercise (2F));
	}

	IEnumerator WaitForStartExitBus(float sec)
	{
		yield return new WaitForSeconds(sec);
		
		GENumber.GetComponent<Animation> ().Play ("ExitSceneNumber 1");
	}

	IEnumerator WaitForStartContinueExercise(float sec)
	{
		yield return new WaitForSeconds(sec);
		
		GENumber.GetComponent<Animation> ().Play ("ExitSceneNumber 1");

		// The timer resumes here, after the 2 s delay, paired with PauseGameTime in RightPosition.
		ContinueGameTime ();
		
		for (int i=0; i<geAnswers.Length; i++)
		{
			Destroy(geAnswers[i]);
		}
		
		// When exerciseNow equals exercise, the level is complete and no new move is started.
		if (exerciseNow == exercise)
		{}
		else
		{
			NextMoving();
		}
	}

	public override void FailExercise(GameObject GEButton)
	{
		// The touchRight guard means each wrong button costs at most one life, and none at all
		// after a right answer.
		if(!GEButton.GetComponent<AnswerControllerIngles2>().touchRight)
		{
			GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLiveIngles2();
			GEButton.GetComponent<AnswerControllerIngles2> ().touchRight = true;

			AudioManager.PlayFX ("Fail");
			
			if(GEButton.transform.childCount>0)
			{
				foreach(Transform childAux in GEButton.transform)
				{
					if(childAux.gameObject.name.Equals("answerbackground"))
					{
						childAux.gameObject.GetComponent<SpriteRenderer>().sprite = spriteButtonFail;
					}
				}
			}
		
			GEButton.animation.Play("OcultarId");
			
			base.FailExercise (GEButton);
		}
	}
	
	public override void ExitGame()
	{
		//Destruimos la animacion del numero
		GENumber.transform.position = new Vector3 (-9.1f, 17.6f, 0);
		
		Destroy (GEInstantiateHeartController);

		NubePensamiento.animation.Play ("CerrarGloboDespiece");
		
		AudioManager.Destroy ();

		// The number plays its exit clip only if the level ends before all exercises are done,
		// because a completed round has already played it.
		if (exerciseNow < exercise)
		{
			GENumber.GetComponent<Animation> ().Play ("ExitSceneNumber 1");
		}
		
		if (GEBackgroundSky != null) {
			GEBackgroundSky.GetComponent<SpriteRenderer>().sprite = spriteBackGroundSkyOld;
		}
		
		if (GEBackground != null) {
			GEBackground.GetComponent<SpriteRenderer>().sprite = spriteBackGroundOld;
		}

		//Destruimos el objeto
		Destroy (GEInstantiateGEBackground);
		
		GEParada.SetActive (true);
		
		for (int i=0; i<geAnswers.Length; i++) 
		{
			Destroy(geAnswers[i]);
		}
		
		base.ExitGame ();
	}
	
	public override string getPlayDescription()
	{
		return actualJugadaRespuestas[move].ToString();
	}
	
	/// <summary>
	/// Greedy word wrap: words are appended with a leading space until the line would exceed
	/// lineLength, then the line is flushed with "\n". Example with limit 20: "TWENTY ONE" builds "
	/// TWENTY ONE" (11 characters), and Substring(1) strips the leading space. If the first word
	/// alone is too long, the flushed empty line leaves a leading "\n", which Substring(1) removes
	/// instead.
	/// </summary>
	private string ResolveTextSize(string input, int lineLength) 
	{
		// " "[0] is the space character, so words are split on single spaces.
		string[] words = input.Split(" "[0]);
		string result = string.Empty;
		string line = string.Empty;

		foreach (string s in words)
		{
			string temp = line + " " + s;
			if (temp.Length > lineLength)
			{
				result += line + "\n";
				line = s;
			}
			else
			{
				line = temp;
			}
		}
		
		result += line;
		
		return result.Substring(1, result.Length - 1);
	}
}
