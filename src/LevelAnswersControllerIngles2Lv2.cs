using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// Nivel 2 del juego ingles para los buses
/// </summary>
public class LevelAnswersControllerIngles2Lv2 : LevelController {

	private GameObject GEPackRobot;
	private Robot robot;
	private GameObject GETextAnswer;
	/// <summary>
	/// Lista las jugadas que las palabras correctas y errores que posee como jugada actual los cuales son extraidos de la
	/// lista de jugadas de nivel 2.
	/// </summary>
	private List <JugadaRespuestasIngles2> actualJugadaRespuestas = new List<JugadaRespuestasIngles2>();
	private JugadasLevelIngles2 jugadasLevel;
	public GameObject progressBarTimerGame;
	private GameObject GEInstantiateProgressBarTimerGame;
	public Sprite spriteBackGround;
	public Sprite spriteBackGroundSky;
	private GameObject GEBackgroundSky;
	private GameObject GEBackground;
	public bool blockButton = false;
	public GameObject geAnswerLevel1;
	// GEGroupAnswer
	private GameObject[] geAnswers;
	private Vector2 distancelevel;
	private Vector2 distancebox;
	private Vector2 realleveldistance;
	private Vector2 vCenter;
	private Animation animationBus;
	private int countAnswersRight = 0;
	/// <summary>
	/// Gets the Game Object entersbus.
	/// </summary>
	private GameObject GEEnterBus;
	float fracComplete = 0;

	public Sprite spBlue;
	public Sprite spYellow;
	public Sprite spRed;
	public Sprite spBlack;
	public Sprite spGreen;
	public Sprite spOrange;
	public Sprite spPink;
	public Sprite spWhite;
	public Sprite spPurple;
	public Sprite spBrown; 
	private GameObject GEGroupAnswer;
	public Animation animationGEDoorBus;
	/// <summary>
	/// Tiempo que el personaje sea arrastrado sube y baja al olear su resultado.
	/// </summary>
	private float TimeAngryPeople = 0;
	/// <summary>
	/// Governs the animation of the angry person when he pulted his incorrect answer.
	/// </summary>
	private bool angryPeople = false;
	/// <summary>
	/// Gets the entry counter bus.
	/// </summary>
	private int countEnterBus = 0;
	public AudioManager AudioManager;
	/// <summary>
	/// Gets the hit sound.
	/// </summary>
	public AudioClip hitSound;
	/// <summary>
	/// Gets the fail sound.
	/// </summary>
	public AudioClip failSound;
	/// <summary>
	/// Gets the game music.
	/// </summary>
	public AudioClip gameMusic;
	/// <summary>
	/// Gets the guagua arrancando sound.
	/// </summary>
	public AudioClip GuaguaArrancandoSound;
	/// <summary>
	/// Gets the guagua frenando sound.
	/// </summary>
	public AudioClip GuaguaFrenandoSound;
	/// <summary>
	/// Gets the gente indignada sound.
	/// </summary>
	public AudioClip GenteIndignadaSound;
	/// <summary>
	/// Gets the salir globo sound.
	/// </summary>
	public AudioClip SalirGloboSound;
	public float journeyTime = 120f;
	/// <summary>
	/// Gets the secondsbefore.
	/// </summary>
	private float secondsBefore;
	/// <summary>
	/// Gets the G.O effect right.
	/// </summary>
	public GameObject GEEffectRight;
	/// <summary>
	/// Gets the G.O effect error.
	/// </summary>
	public GameObject GEEffectError;
	/// <summary>
	/// Gets the G.O heart controller.
	/// </summary>
	public GameObject GEHeartController;
	/// <summary>
	/// Gets the G.O instantiate heart controller.
	/// </summary>
	private GameObject GEInstantiateHeartController;
	/// <summary>
	/// Length time angry person.
	/// </summary>
	private float DurationAngryPeople = 1.5f;
	
	/// <summary>
	/// Starts the game.
	/// </summary>
	public override void Start(){
		base.Start ();
		PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f, 0.2657775f, 0);
		jugadasLevel = JugadasLevelIngles2.getInstance();
		jugadasLevel.ResetJugadasLevel();
		actualJugadaRespuestas = jugadasLevel.LevelMoves2;
		
		// The progress bar is created only once, even if Start runs again.
		if(GEInstantiateProgressBarTimerGame == null)
		{
			GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
			GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = this.gameObject;
		}
		GEInstantiateHeartController = (GameObject)Instantiate(GEHeartController);
		GEInstantiateHeartController.transform.parent = this.gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;
		GEBackgroundSky = GameObject.Find("BackgroundLevel");
		GEGroupAnswer = GameObject.Find("GEGroupAnswer");

		if(GEBackgroundSky != null)
		{
			GEBackgroundSky.GetComponent <SpriteRenderer>().sprite = spriteBackGroundSky;
		}
		GEBackground = GameObject.Find("fondo_level");
		
		GameObject GEbus = GameObject.Find("GEBus");
		this.animationBus = GEbus.GetComponent<Animation>();
		this.GEEnterBus = GameObject.Find("GEEnterBus");
		this.GEEnterBus.GetComponent<DestroyObjectsIngles2>().GELevel = this.gameObject;
		GameObject GoGEDoorBus = GameObject.Find("GEDoorBus");
		this.animationGEDoorBus = GoGEDoorBus.GetComponent<Animation>();
		// The first exercise is chosen at random from the freshly reset list. That list must not
		// be empty, or the indexing in WaitForStartSecuencialSpeak fails.
		move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
		GEPackRobot = GameObject.Find("PackRobotCustomIngles2");
		robot = GEPackRobot.GetComponent<Robot>();
		GameObject GECenter = GameObject.Find("GECenter");
		//Hide the level 4 background.
		GameObject BackgroudLevel4 = GameObject.Find("fondo_level4");
		BackgroudLevel4.GetComponent<SpriteRenderer>().enabled = false;
		vCenter = GECenter.transform.position;
		AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
		AudioManager.AddFX("Fail", this.failSound);
		AudioManager.AddFX("Hit", this.hitSound);
		AudioManager.AddFX("GuaguaArrancando", this.GuaguaArrancandoSound);
		AudioManager.AddFX("GuaguaFrenando", this.GuaguaFrenandoSound);
		AudioManager.AddFX("GenteIndignada", this.GenteIndignadaSound);
		AudioManager.AddFX("Plop", this.SalirGloboSound);
		AudioManager.AddMusica(this.gameMusic);
		AudioManager.PlayMusica();
		this.robot.animation.Play("AbrirGlobo");
		AudioManager.PlayFX("GuaguaFrenando");
		animationBus.Play ("EnterSceneBus");
		StartCoroutine(WaitForStartSecuencialSpeak(2f));
	}
	/// <summary>
	/// Makes that the people entered to the bus as was being moving.
	/// </summary>
	public override void Update()
	{
		// All movement and angry-state handling freezes while waitToFinish is set.
		if(!waitToFinish)
		{
			base.Update ();
			if(this.geAnswers != null)
			{
				for(int i= 0; i< this.geAnswers.Length; i++)
				{
					if(this.geAnswers[i] != null)
					{
						//Entered the bus.
						if(this.geAnswers[i].GetComponent<AnswerControllerIngles2>().moveRight == true)
						{
							// fracComplete grows from 0 toward 1 over journeyTime seconds, and is
							// used as the Slerp factor against the current position. The passenger
							// eases toward the bus entry.
							fracComplete = (Time.time - this.geAnswers[i].GetComponent<AnswerControllerIngles2>().startTimeMove) / journeyTime;
							this.geAnswers[i].transform.position = Vector3.Slerp(this.geAnswers[i].transform.position, this.GEEnterBus.transform.position, fracComplete);
						}
					}
				}
			}
			if(angryPeople)
			{
				// This loop has no null check on geAnswers itself. It relies on angryPeople only
				// becoming true in FailExercise, after SetAnswers has filled the array.
				for(int i= 0; i< this.geAnswers.Length; i++)
				{
					//Out from the bus.
					if(this.geAnswers[i] != null)
					{
						if(this.geAnswers[i].GetComponent<AnswerControllerIngles2>().moveRight == false)
						{
							if(this.geAnswers[i].transform.childCount > 0)
							{
								foreach (Transform child in this.geAnswers[i].transform) 
								{
									if(child.GetComponent<Animator>())
									{
										//Gets the total animation and it is subtract the change time when it is oleated the word.
										child.GetComponent<Animator>().SetFloat("ExitAngryPeople", DurationAngryPeople - (Time.time - TimeAngryPeople));
									}
								}	
							}
						}
					}
				}	
				//Out from the bus.
				if(DurationAngryPeople < Time.time - (TimeAngryPeople))
				{
					angryPeople = false;
				}
			}
		}
	}
	/// <summary>
	/// Waits For halthtime.
	/// </summary>
	/// <param name="sec">Sec.</param>
	IEnumerator WaitForStartSecuencialSpeak(float sec)
	{
		//Halth time for to see all to with has a bus until it is nearer at center scene as open to the door and it is shown with a question burble with the movement.
		yield return new WaitForSeconds(sec);    
		startGame = true;
		SetAnswers(actualJugadaRespuestas[move].respuestas);
		SetQuestion(actualJugadaRespuestas[move].pregunta);
		Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(actualJugadaRespuestas[move].preguntaaudio);
	}
	/// <summary>
	/// Sets the answers bus throughout the scene.
	/// </summary>
	/// <param name="ListRespuestasAux">Respuestas.</param>
	private void SetAnswers(List <string> ListRespuestasAux)
	{
		this.GEGroupAnswer.transform.position = new Vector3(0,15.32981f,0);
		countAnswersRight = 0;
		List<Answer> listAuxgenerico = new List< Answer >();
		wordposition(ListRespuestasAux.Count);
		for (int i = 0; i < ListRespuestasAux.Count; i++) 
		{
			Answer aux = new Answer();
			aux.setAnswer(ListRespuestasAux[i]);
			aux.setAnswerIndex(i);
			listAuxgenerico.Add(aux);
		}
		geAnswers = new GameObject[ListRespuestasAux.Count];
		for(int i=0;i<ListRespuestasAux.Count;i++)
		{
			// A random pick from the shrinking pool, removed at the end of the loop. This shuffles
			// the answers over the boxes while each box keeps its original answer index for the
			// click check.
			int index = UnityEngine.Random.Range(0,listAuxgenerico.Count);
			geAnswers[i]= (GameObject)Instantiate(geAnswerLevel1);
			// Determine position of each box.
			if(i == 0)
			{
				// The first box is shifted left by half the count in whole slots, using integer
				// division. With 4 answers at spacing 2 it starts at center - 4, and the others
				// follow at +2 each. An odd count is not fully centred, because 5/2 is 2.
				this.geAnswers[i].transform.position = new Vector2(vCenter.x - distancebox.x * (ListRespuestasAux.Count/2), vCenter.y);
			}
			else
			{
				this.geAnswers[i].transform.position = new Vector2(this.geAnswers[i-1].transform.position.x + distancebox.x, vCenter.y);
			}
			// Status  answerindex in the correct one to be affix both the head and people in the bus.
			this.geAnswers[i].transform.parent = this.GEGroupAnswer.transform;
			this.geAnswers[i].GetComponent<AnswerControllerIngles2>().GELevel= this.gameObject;
			// The box carries the index into respuestas, not its screen slot. OnClickButton
			// compares respuestas[answerindex], so this value must stay the original list
			// position.
			this.geAnswers[i].GetComponent<AnswerControllerIngles2>().answerindex= listAuxgenerico[index].getAnswerIndex();
			//Status  answer in the appropriate head.
			//AnswerPeople
			if(geAnswers[i].transform.childCount > 0)
			{
				foreach (Transform boxChild in geAnswers[i].transform) 
				{
					if(boxChild.gameObject.name.Equals("answerpeople"))
					{
						if(boxChild.transform.childCount > 0)
						{
							foreach (Transform peopleChild in boxChild.transform) 
							{
								if(peopleChild.gameObject.name.Equals("answerhead"))
								{
									GameObject GEanswerhead = peopleChild.gameObject;
									// The sprite is matched by exact uppercase colour name. Any
									// other string leaves the prefab's default head sprite.
									if(listAuxgenerico[index].getAnswer().Equals("BLUE"))
									{
										GEanswerhead.GetComponent<SpriteRenderer>().sprite = spBlue;
									}
									if(listAuxgenerico[index].getAnswer().Equals("BLACK"))
									{
										GEanswerhead.GetComponent<SpriteRenderer>().sprite = spBlack;
									}
									if(listAuxgenerico[index].getAnswer().Equals("YELLOW"))
									{
										GEanswerhead.GetComponent<SpriteRenderer>().sprite = spYellow;
									}
									if(listAuxgenerico[index].getAnswer().Equals("RED"))
									{
										GEanswerhead.GetComponent<SpriteRenderer>().sprite = spRed;
									}
									if(listAuxgenerico[index].getAnswer().Equals("GREEN"))
									{
										GEanswerhead.GetComponent<SpriteRenderer>().sprite = spGreen;
									}
									if(listAuxgenerico[index].getAnswer().Equals("ORANGE"))
									{
										GEanswerhead.GetComponent<SpriteRenderer>().sprite = spOrange;
									}
									if(listAuxgenerico[index].getAnswer().Equals("PINK"))
									{
										GEanswerhead.GetComponent<SpriteRenderer>().sprite = spPink;
									}
									if(listAuxgenerico[index].getAnswer().Equals("WHITE"))
									{
										GEanswerhead.GetComponent<SpriteRenderer>().sprite = spWhite;
									}
									if(listAuxgenerico[index].getAnswer().Equals("PURPLE"))
									{
										GEanswerhead.GetComponent<SpriteRenderer>().sprite = spPurple;
									}
									if(listAuxgenerico[index].getAnswer().Equals("BROWN"))
									{
										GEanswerhead.GetComponent<SpriteRenderer>().sprite = spBrown;
									}
								}
							}
						}
						boxChild.GetComponent<Animator>().SetTrigger ("RunPeople");
					}
				}
			}
			// Removing the chosen entry prevents the same answer from being placed twice. The pool
			// is empty once every box is filled.
			listAuxgenerico.RemoveAt(index);
		}
		this.blockButton = false;
		this.GEGroupAnswer.GetComponent<Animation>().Play ("EnterScenePeople");
	}
	/// <summary>
	/// A function that serve to know the place that the people in the bus should wait
	/// </summary>
	private void wordposition(int totalAnswers)
	{
		Vector3 distancecamerabackground = this.GEBackground.transform.position - Camera.main.transform.position;
		// Screen x = 0 at mid height, projected at the background's depth, gives the left edge of
		// the view in world units. Its x is negative when the camera sits at the origin, which is
		// why the next line negates it.
		distancelevel = Camera.main.ScreenToWorldPoint(new Vector3(0, Camera.main.pixelHeight/2, distancecamerabackground.z));
		// Negating and doubling turns the left-edge coordinate into the full visible width. An
		// edge at x = -8 gives a width of 16.
		Vector2 realdistancelevel = -distancelevel*2;
		// distancebox first holds one slot width so that two slots can be reserved as side
		// margins. Example: width 16 with 4 answers gives 4, margins leave 16 - 8 = 8, and the
		// final spacing is 8 / 4 = 2.
		distancebox =  realdistancelevel / totalAnswers;
		realleveldistance = realdistancelevel - distancebox * 2;
		distancebox = realleveldistance / totalAnswers;
	}
	private void SetQuestion(string Pregunta) //en este metodo se llamara a la funciones que se encargaran de hablar con el robot
	{
		robot.ShowSpeak();
		this.robot.animation.Play("AbrirGlobo");
		AudioManager.PlayFX("Plop");
		robot.TextSpeak(Pregunta, 40);
	}
	
	/// <summary>
	/// Next the moving.
	/// </summary>
	private void NextMoving()
	{
		// The finished exercise is removed before a new one is picked, so the same question is not
		// asked twice. This list is the singleton's LevelMoves2, so the removal changes that
		// shared list, and ResetJugadasLevel in Start is what refills it.
		actualJugadaRespuestas.RemoveAt(move);
		move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
		SetQuestion(actualJugadaRespuestas[move].pregunta);
		SetAnswers(actualJugadaRespuestas[move].respuestas);
		Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(actualJugadaRespuestas[move].preguntaaudio);
	}

	/// <summary>
	/// Raises the click button event.
	/// </summary>
	/// <param name="GEButton">GE button.</param>
	public void OnClickButton(GameObject GEButton, int answerindex)
	{
		//people not is move change
		if(!angryPeople)
		{
			//Choose the palabra right.
			if(actualJugadaRespuestas[move].respuestas[answerindex] == actualJugadaRespuestas[move].respuestas[actualJugadaRespuestas[move].indicerespuestacorrecta[0]])
			{
				//Start audio sound appropriate right answer.
				Camera.main.GetComponent<AudiosInglesController>().startAudioRespuesta(actualJugadaRespuestas[move].respuestasaudios[0]);
				RightPosition(GEButton);
			}
			//Choose the palabra is error.
			else
			{
				FailExercise(GEButton);
			}
		}
	}
	
	/// <summary>
	/// Catchs the word.
	/// </summary>
	/// <param name="word">Word.</param>
	public override void CatchWord(GameObject word)
	{
	}

	/// <summary>
	/// Rights the position.
	/// </summary>
	/// <param name="GEButton">GE button.</param>
	public override void RightPosition(GameObject GEButton = null) //en este metodo se llamara cuando la respuesta sea correcta
	{
		GEButton.GetComponent<AnswerControllerIngles2>().touchRight = true;
		// The door only opens on the first right answer of a round. countAnswersRight is reset to
		// 0 in SetAnswers.
		if(this.countAnswersRight == 0)
		{
			this.animationGEDoorBus.Play ("OpenDoorBus");
		}
		AudioManager.PlayFX("Hit");
		robot.Happy();
		GameObject instantiatedEffectRight = (GameObject)Instantiate(GEEffectRight, GEButton.GetComponent<AnswerControllerIngles2>().Cabeza.transform.position, Quaternion.identity);
		instantiatedEffectRight.renderer.sortingOrder = 5; 
		// Set on every right answer, and cleared again only when SetAnswers builds the next round.
		blockButton = true;
		this.countAnswersRight++;
		base.RightPosition(GEButton);

		if(GEButton.transform.childCount > 0)
		{
			foreach (Transform child in GEButton.transform) 
			{
				child.GetComponent<Animator>().SetTrigger ("EnterBus");
			}
		}
		GEButton.GetComponent<AnswerControllerIngles2>().moveRight = true;
		GEButton.GetComponent<AnswerControllerIngles2>().startTimeMove = Time.time;
		// The round ends only once the number of right taps reaches totalrepuestasigual, the count
		// of boxes that share the correct word.
		if(actualJugadaRespuestas[move].totalrepuestasigual == this.countAnswersRight)
		{
			robot.HideSpeak();
			NextExercise(true);
		}
		// The head is unparented before its animation starts. Because of this, destroying the box
		// in WaitForStartContinueExercise does not take the head with it.
		GEButton.GetComponent<AnswerControllerIngles2>().Cabeza.transform.parent = null;
		GEButton.GetComponent<AnswerControllerIngles2>().Cabeza.GetComponent<EliminarTextoIngles2>().StartAnimacion(2);
	}
	/// <summary>
	/// Exits the bus.
	/// </summary>
	public void exitBus()
	{
		this.countEnterBus++;
		// The bus leaves only when every required passenger has both been tapped and reached the
		// entry point. The entry count is cleared here, so the next round starts again from zero.
		if(actualJugadaRespuestas[move].totalrepuestasigual == this.countAnswersRight && this.countEnterBus == actualJugadaRespuestas[move].totalrepuestasigual)
		{
			this.countEnterBus = 0;
			// Saves the elapsed timer so it can be restored in WaitForStartContinueTime. The clock
			// is effectively paused while startGame is false between rounds.
			this.secondsBefore = Time.time - TimerResetOffset;
			startGame= false;
			StartCoroutine(WaitForStartExitBus(0));
			AudioManager.PlayFX("GuaguaArrancando");
			this.GEGroupAnswer.GetComponent<Animation>().Play ("ExitScenePeopleAbajo");
			if(this.GEGroupAnswer.transform.childCount > 0)
			{
				foreach (Transform child in this.GEGroupAnswer.transform) 
				{
					if(child.transform.childCount > 0)
					{
						foreach (Transform childpeople in child.transform) 
						{
							StartCoroutine(WaitForMove(UnityEngine.Random.value, childpeople));
						}
					}
				}
			}
			// The timings overlap on purpose. Boxes are destroyed after 1 s, and the timer resumes
			// after 2.5 s, which is after the next bus has started arriving at 1 s and NextMoving
			// runs at 1 s + 1.5 s.
			StartCoroutine(WaitForStartContinueExercise(1f));
			StartCoroutine(WaitForStartContinueTime(2.5f));

		}
	}
	/// <summary>
	/// Waits for Velocity move child.
	/// </summary>
	/// <param name="sec">Sec.</param>
	/// <param name="child">Child.</param>
	IEnumerator WaitForMove(float sec, Transform child)
	{
		// Make better the move of each character.
		yield return new WaitForSeconds(sec);   
		if(child != null)
		{
			child.GetComponent<Animator>().SetTrigger ("EnterBus");
		}
	}
	/// <summary>
	/// Waits for Continue times question.
	/// </summary>
	/// <param name="sec">Sec.</param>
	IEnumerator WaitForStartContinueTime(float sec)
	{
		yield return new WaitForSeconds(sec);    
		// Shifts the offset by the pause length, so that Time.time minus the offset resumes from
		// the value saved before the bus left.
		TimerResetOffset = Time.time - secondsBefore;
		startGame = true;
	}
	/// <summary>
	/// Waits for Exit exercise.
	/// </summary>
	/// <param name="sec">Sec.</param>
	IEnumerator WaitForStartExitBus(float sec)
	{
		//Wait for continue the exercise.
		yield return new WaitForSeconds(sec);    
		this.animationGEDoorBus.Play("CloseDoorBus");
		this.animationBus.Play ("ExitSceneBus");
	}
	/// <summary>
	/// Waits for Continue eta present near the stop.
	/// </summary>
	/// <param name="sec">Sec.</param>
	IEnumerator WaitForNextMoving(float sec)
	{
		//Wait for continue the exercise.
		yield return new WaitForSeconds(sec);    
		NextMoving();
	}
	/// <summary>
	/// Waits for Continue exercise.
	/// </summary>
	/// <param name="sec">Sec.</param>
	IEnumerator WaitForStartContinueExercise(float sec)
	{
		//Wait for continue the exercise.
		yield return new WaitForSeconds(sec);    
		for(int i=0;i<this.geAnswers.Length;i++)
		{
			//Delete boxes and people.
			Destroy(geAnswers[i]);
		}
		// When the last exercise is done, no new bus is brought in, and only the speech bubble is
		// hidden.
		if(this.exerciseNow == this.exercise)
		{
			//if exercises ended.
			robot.HideSpeak();
		}
		else
		{
			//if exercise not ended.

			this.animationBus.Play ("EnterSceneBus");
			AudioManager.PlayFX("GuaguaFrenando");
			StartCoroutine(WaitForNextMoving(1.5f));
		}
	}
	/// <summary>
	/// Fails the exercise.
	/// </summary>
	public override void FailExercise(GameObject GEButton)
	{
		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLiveIngles2();
		for(int i= 0; i< this.geAnswers.Length; i++)
		{
			//All people out from the bus.
			if(this.geAnswers[i] != null)
			{
				// Passengers who are already boarding are skipped and stay calm.
				if(this.geAnswers[i].GetComponent<AnswerControllerIngles2>().moveRight == false)
				{
					if(this.geAnswers[i].transform.childCount > 0)
					{
						foreach (Transform child in this.geAnswers[i].transform) 
						{
							//Make the event more random, and the people that out from the bus enough different
							float speedcopy = UnityEngine.Random.Range(0.5f, 3f);
							//the speed of the animation person.
							child.GetComponent<Animator>().speed =  speedcopy;
							child.GetComponent<Animator>().SetTrigger ("AngryPeople");
							// Each new wrong tap restarts the angry window. OnClickButton ignores
							// taps while angryPeople is true, so a wrong tap cannot stack on
							// another one.
							TimeAngryPeople = Time.time;
							angryPeople = true;  
						}	
					}
				}
			}
		}
		AudioManager.PlayFX("Fail");
		AudioManager.PlayFX("GenteIndignada");
		UnityEngine.Object.Instantiate(GEEffectError, GEButton.GetComponent<AnswerControllerIngles2>().Cabeza.transform.position, Quaternion.identity);
		robot.Unhappy();
		base.FailExercise(GEButton);
	}
	
	
	/// <summary>
	/// Exits the game.
	/// </summary>
	public override void ExitGame()
	{
		AudioManager.Destroy();
		Destroy(GEInstantiateHeartController);
		robot.HideSpeak();
		this.animationGEDoorBus.Play("CloseDoorBus");
		this.animationBus.Play ("ExitSceneBus");
		if(this.geAnswers != null)
		{
			for(int i=0;i<this.geAnswers.Length;i++)
			{
				Destroy(geAnswers[i]);
			}
		}
		base.ExitGame();
	}
	/// <summary>
	/// Gets the play description.
	/// </summary>
	/// <returns>The play description.</returns>
	public override string getPlayDescription() 
	{
		string result = actualJugadaRespuestas[move].ToString();
		return result;
	}
	/// <summary>
	/// Change the sentence to reach all words in the burble speak if it is short.
	/// </summary>
	private string ResolveTextSize(string input, int lineLength)
	{
		// Split the string into separate words.
		string[] words = input.Split(' ');
		
		string newSentence = string.Empty;
		string line = string.Empty;
		
		foreach (string word in words)
		{
			// See if the next word will go past the line length.
			string testLine = line + " " + word;
			
			// Example with lineLength 10: "RED BLUE GREEN" builds " RED BLUE", then " RED BLUE
			// GREEN" is 15 long, so " RED BLUE\n" is emitted and the line restarts as "GREEN".
			if (testLine.Length > lineLength)
			{
				// Add a line break to the sentence and reset the line to be
				// just the current word we're on.
				newSentence += line + "\n";
				line = word;
			}
			else
			{
				line = testLine;
			}
		}
		
		// Get any remaining characters.
		newSentence += line;
		// Drops the first character, which is the space that the first "line + " " + word"
		// prepends when line starts empty. If the very first word alone exceeds lineLength, a "\n"
		// is added first and the cut removes that instead. An empty input still yields " ", so
		// Substring always has at least one character to cut.
		return newSentence.Substring(1, newSentence.Length-1);
	}	
}
