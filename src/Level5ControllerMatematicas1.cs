using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Timed bonus level: each wheel shows a random question from the bonus list, and the wheel prefab
/// is chosen by the question's tipo.
/// </summary>
public class Level5ControllerMatematicas1 : LevelController
{
	//assigned in inspector
	public GameObject templateBall;
	public GameObject progressBar;
	public GameObject progressBarInstantiate;
	public GameObject[] baskets;
	public GameObject[] balls;
	public GameObject[] markersBall;
	public GameObject[] markersBasket;
	public GameObject basketTemplate;
	private GUI restartButtom;
	private Time totalTime;
	private Time exercisteTime;
	
	public bool hasHitPosition;
	
	public GameObject hitParticle;
	public GameObject failParticle;
	
	public int rightPositionBall;
	public int valueMin = 10;
	public int valueMax = 50;
	public int initialBall = 3;
	public int inLevel = 1;
	
	public bool isReady = true;
	public string description;
	public Animation[] CircleAnimation;
	public GameObject valueLevel;
	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip rotateSound;
	public AudioClip placeSound;
	public AudioClip failSound;
	public AudioClip gameMusic;
	public AudioClip putBallSound;
	private Vector3 CirclePosition;
	private Vector3[] InitPos = new Vector3[3];
	
	public GameObject GEHeartController;
	
	private Jugadas5Matematicas1 jugadasLevel;
	
	public GameObject GECircle0;
	public GameObject GECircle1;
	public GameObject GECircle2;
	public GameObject GECircle3;
	public GameObject GECircle4;
	private GameObject circleInstantiate;
	private bool checkloadwall=false;
	
	private List<JugadaRespuestasGeneral> actualJugadaRespuestas = new List<JugadaRespuestasGeneral>{};
	
	public GameObject progressBarTimerGame;
	private GameObject GEInstantiateProgressBarTimerGame;
	
	public GameObject fillpipe;
	private GameObject GEInstantiatefillpipe;

	public override void Start()
	{
		base.Start();
		
		startGame = true;
		
		jugadasLevel = Jugadas5Matematicas1.getInstance();
		
		jugadasLevel.ResetJugadasLevel();
		
		actualJugadaRespuestas = jugadasLevel.LevelMovesBonus;
		
		PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f,0.2657775f,0f);
		
		AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
		AudioManager.AddFX("Fail", failSound,1.0f);
		AudioManager.AddFX("Hit", hitSound,1.0f);
		AudioManager.AddFX("Colocar", placeSound,1.0f);
		AudioManager.AddFX("RotarRueda", rotateSound,1.0f);
		AudioManager.AddFX("GolpeBola", putBallSound,1.0f);
		AudioManager.AddMusica(gameMusic);
		AudioManager.PlayMusica();
	
		LoadWall();
		
		GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController5LevelBonus>().Level = this.gameObject;
		
		GEInstantiatefillpipe = (GameObject)Instantiate(fillpipe);
	}
	
	//metodo que carga los pines del muro para acertar
	private void LoadWall()
	{
		checkloadwall = false;
		if(circleInstantiate != null)
			Destroy(circleInstantiate);
		
		// The question is random each time, so one question can come up more than once.
		move = (int)UnityEngine.Random.Range(0,actualJugadaRespuestas.Count);
		
		// Only tipo 0 to 4 have a prefab; any other value leaves circleInstantiate unset or still
		// pointing at the destroyed wheel.
		switch(actualJugadaRespuestas[move].tipo)
		{	
			case 0:
				circleInstantiate =  (GameObject)Instantiate(GECircle0);
				break;
			case 1:
				circleInstantiate =  (GameObject)Instantiate(GECircle1);
				break;
			case 2:
				circleInstantiate =  (GameObject)Instantiate(GECircle2);
				break;
			case 3:
				circleInstantiate =  (GameObject)Instantiate(GECircle3);
				break;
			case 4:
				circleInstantiate =  (GameObject)Instantiate(GECircle4);
				break;
		}
		
		circleInstantiate.transform.position = new Vector3(-5f, 18.47071f, -8.100098f);
		circleInstantiate.transform.localEulerAngles = new Vector3(0,0,180);
		
		balls = new GameObject[initialBall];
		
		if( (GameObject)circleInstantiate.GetComponent<LinksMatematicas1>().valueLevel != null )
			circleInstantiate.GetComponent<LinksMatematicas1>().valueLevel.GetComponent<TextMesh>().text = actualJugadaRespuestas[move].pregunta.ToString();
		
		// This array is replaced right away; baskets ends up as the prefab's own array, so the
		// platforms belong to the wheel instance.
		baskets = new GameObject[circleInstantiate.GetComponent<LinksMatematicas1>().baskets.Length];
		
		baskets = circleInstantiate.GetComponent<LinksMatematicas1>().baskets;
		
		CirclePosition = new Vector3(-0.3435269f, 18.47071f, -8.100098f);
		
		markersBall = RandomArray(markersBall);
		
		for(int i = 0; i < baskets.Length; i++)
		{
			baskets[i].GetComponent<BasketControllerMatematicas1>().SetShowValue(false);	
		}
		
		for(int i=0;i<initialBall;i++)
		{
			balls[i] = (GameObject)Instantiate(templateBall,markersBall[i].transform.position,Quaternion.identity);
			
			balls[i].GetComponent<BallControllerMatematicas1>().radius = 1.0f;
			balls[i].GetComponent<BallControllerMatematicas1>().baskets = baskets;
			balls[i].GetComponent<BallControllerMatematicas1>().level = base.gameObject;

			// Ball i shows the i-th answer, and answerindex i is what the checks compare with
			// indicerespuestacorrecta.
			balls[i].GetComponent<BallControllerMatematicas1>().ballValue = (int) actualJugadaRespuestas[move].respuestas[i];
			balls[i].GetComponent<BallControllerMatematicas1>().answerindex = i;
			balls[i].name = "Ball"+i;
			
			// Saved so BallsCrash can put a ball back where it started.
			InitPos[i] = balls[i].transform.position;
			// The trigger child is added half a second later, so a freshly placed ball cannot
			// collide at once.
			StartCoroutine(AddSon(0.5f, i));
		}
				
		circleInstantiate.animation.Play("CircleMatematicasEnter");
		AudioManager.PlayFX("RotarRueda");
		// The level timer restarts only after the wheel's enter animation has had 1.5 s.
		StartCoroutine(WaitForStartTimeBonus(1.5f));
		
		checkloadwall = true;
		
	}

	IEnumerator WaitForStartTimeBonus(float sec)
	{
		 yield return new WaitForSeconds (sec);
		  ContinueGameTime();
	}

	public override void Update()
	{
		
		// Balls are only accepted while the wheel sits exactly at its rest position, that is after
		// the enter animation has ended.
		if(circleInstantiate.transform.position != CirclePosition)
			isReady = false;
		else
			isReady = true;

		
		// Only after LoadWall has finished, since baskets is replaced during it.
		if(checkloadwall)
		{
			for(int i=0; i<baskets.Length; i++)
			{
				if(baskets[i]!=null)
					if(baskets[i].GetComponent<BasketControllerMatematicas1>().ball!=null)
						baskets[i].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().SobreBasket = true;
			}
		}

		base.Update();
	}
	
	IEnumerator AddSon(float sec, int i)
	{
		yield return new WaitForSeconds(sec);
		
		GameObject ballson = new GameObject();
		ballson.name = "ColliderBall"+i;
		ballson.transform.parent = balls[i].transform;
		ballson.AddComponent<SphereCollider>();
		ballson.GetComponent<SphereCollider>().isTrigger = true;
		ballson.transform.position = balls[i].transform.position;
		ballson.AddComponent("CollidersLevel2Matematicas1");
		ballson.GetComponent<CollidersLevel2Matematicas1>().lvl5 = this;
	}
	
	IEnumerator WaitForEnterWall(float sec)
	{
		yield return new WaitForSeconds(sec);
		LoadWall();
	}
	
	public override void NextExerciseBonus5Level(bool timeout, bool excersiceRight)
	{
		base.NextExerciseBonus5Level(timeout, excersiceRight);
		///Siguiente Ejercicio
		if(timeout)
		{
			for(int i=0; i<balls.Length; i++)
			{
				Instantiate(failParticle, balls[i].transform.position, Quaternion.identity);
				Destroy(balls[i]);
			}
			AudioManager.PlayFX("RotarRueda");
			circleInstantiate.animation.Play("CircleMatematicasExit");
			
			//Esta es la función que detiene el juego
			this.PauseGameTime();
			
			//Instancia para esperar x segundos antes de dar la siguiente pregunta
			StartCoroutine(WaitForEnterWall(1.5f));
		}
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController5LevelBonus>().ResetProgressTime();
		
		
	}
	
	public void ColocarBola(GameObject putBall, GameObject putBasket)
	{
		//Se verifica que el juego se haya terminado
		//this.waitToFinish es "true", si el usuario a finalizado el juego.
		if(!waitToFinish)
		{
			//1. Al objeto de la bola se le establece la propiedad de plataforma (putBasket)
			//2. Al objeto de la plataforma se le establece el valor de la bola
			//3. De igual manera se codifica la plataforma de la bola (putBasket)
			
			putBall.GetComponent<BallControllerMatematicas1>().basketSelected = putBasket;
			
			// Tipo 0 platforms do not show the ball's value, so the chosen answer stays hidden.
			if(actualJugadaRespuestas[move].tipo!= 0)
				putBasket.GetComponent<BasketControllerMatematicas1>().setValue(putBall.GetComponent<BallControllerMatematicas1>().ballValue);
			
			putBasket.GetComponent<BasketControllerMatematicas1>().ball = putBall;
			
			putBall.GetComponent<BallControllerMatematicas1>().locked = true;
			putBall.rigidbody.isKinematic = true;
			
			putBall.transform.position = putBasket.transform.position;

			AudioManager.PlayFX("Colocar");
			
			
			///CASO 0:
			///Solo sirve para el caso de que el jugador deba indicar cuál es el resultado correcto de una operación.
			///
			if(actualJugadaRespuestas[move].tipo==0)
			{
				int ballanswerindex = baskets[0].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().answerindex; 
				//Si la pelota colocada corresponde a la respuesta correcta, entonces el jugador ha acertado.
				if(ballanswerindex == actualJugadaRespuestas[move].indicerespuestacorrecta[0])
				{
					NextMoving();
				}
				//el jugador ha fallado
				else
				{
					FailExerciseCustom(putBall, putBasket);
				}
			}
			
			///
			///CASO 1
			///Aqui el jugador debe llenar los espacios de las plataformas para que la operación de acierto
			///
			if(actualJugadaRespuestas[move].tipo==1)
			{
				// Counts the platforms whose ball index matches the expected answer at that
				// position; a wrong one fails the exercise at once.
				int conducta=0;
				for(int i=0; i<baskets.Length ; i++)
				{
					//Verificar si la plataforma no esta vacia
					if(baskets[i].GetComponent<BasketControllerMatematicas1>().ball!=null)
					{
						//Si la pelota colocada corresponde a la plataforma seleccionada, entonces el jugador va acertando
						int ballanswerindexpp = baskets[i].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().answerindex; 
						if(actualJugadaRespuestas[move].indicerespuestacorrecta[i]==ballanswerindexpp)
						{
							conducta+=1;//Va aumentando si es "catalogada" como respuesta correcta
						}
						//el jugador ha fallado
						else 
						{
							print("FALLASO!");
							FailExerciseCustom(putBall, putBasket);
						}
						
					}	
				}
				
				// Passes only when every expected index has been matched, which needs
				// indicerespuestacorrecta to have one entry per platform.
				if(conducta==actualJugadaRespuestas[move].indicerespuestacorrecta.Count)
				{
					print("Correcta");
					RightPositionCustom(putBall,putBasket);
				}
			}
			
			if(actualJugadaRespuestas[move].tipo==2)
			{
				int ballanswerindexde = baskets[0].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().answerindex; 
				//Si la pelota colocada corresponde a la respuesta correcta, entonces el jugador ha acertado.
				if(ballanswerindexde == actualJugadaRespuestas[move].indicerespuestacorrecta[0])
				{
					NextMoving();
				}
				//el jugador ha fallado
				else
				{
					FailExerciseCustom(putBall, putBasket);
				}
			}
			
			if(actualJugadaRespuestas[move].tipo==3 || actualJugadaRespuestas[move].tipo==4)
			{
				// Tipo 3 and 4 are checked only once both platforms are filled.
				if(baskets[0].GetComponent<BasketControllerMatematicas1>().ball!=null && 
					baskets[1].GetComponent<BasketControllerMatematicas1>().ball!=null)
				{
					int conductax=0;
					
					if(actualJugadaRespuestas[move].tipo==3)
					{
						//CASO 3 (SUMA)
						foreach(GameObject bucket in baskets)
						{
							int	answerIndex= bucket.GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().answerindex; 
							
							// Sum: order does not matter, only that each ball is one of the
							// expected answers.
							if(actualJugadaRespuestas[move].indicerespuestacorrecta.Contains(answerIndex))
							{
								conductax+=1;
							}
						}
						
						if(conductax==actualJugadaRespuestas[move].indicerespuestacorrecta.Count)
						{
							NextMoving();
						}
						else
						{
							FailExerciseCustom(putBall, putBasket);
						}
					}
					else
					{
						//CASO 4 (RESTA)
						for(int i=0; i<baskets.Length; i++)
						{
							int ballanswerindexdes = baskets[i].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().answerindex;
							// Difference: order matters, so each of the first two platforms must
							// hold exactly its expected answer.
							if(i<2 && actualJugadaRespuestas[move].indicerespuestacorrecta[i]==ballanswerindexdes)
							{
								conductax+=1;
							}
						}
						
						if(conductax == actualJugadaRespuestas[move].indicerespuestacorrecta.Count)
						{
							NextMoving();
						}
						else
						{
							FailExerciseCustom(putBall, putBasket);
						}
					}
				}
			}

			rightPositionBall=0;
		}
	}
	
		//Verificar si todas las bolas han sido colocadas		
	public void RightPositionCustom(GameObject ballRight = null, GameObject basketRight = null)
	{
		bool done = true;
		for(int i=0; i<balls.Length; i++)
		{
			// The next exercise starts only when every ball is locked on a platform.
			if(!balls[i].GetComponent<BallControllerMatematicas1>().locked)
				done = false;
		}
		
		if(done)
		{
			NextMoving();
		}
			
		progressBar.GetComponent<ProgressBarControllerMatematicas1>().health = exerciseNow;

	}
	
	//Metodo que verifica si la bola se ha colocado en alguna plataforma
	public void BallInBasket(GameObject putBall, GameObject putBasket)
	{
		if(isReady)
			if(putBasket.GetComponent<BasketControllerMatematicas1>().ball == null)
				ColocarBola(putBall, putBasket);
	}
	
	public void QuitarBola()
	{
		rightPositionBall--;
	}
	
	//Metodo que adelanta el siguiente ejercicio mediante la colocación correcta de la bola en la plataforma correcta
	void NextMoving()
	{
		RightPosition();
		
		NextExercise(true);
		
		if(exerciseNow < exercise)
			AudioManager.PlayFX("Hit");
		
		if(baskets != null)
		foreach(GameObject bucket in baskets)
		{
			Instantiate(hitParticle, bucket.transform.position, Quaternion.identity);
		}
		
		foreach(GameObject ball in balls)
		{
			Destroy(ball);
		}
		
		AudioManager.PlayFX("RotarRueda");
		circleInstantiate.animation.Play("CircleMatematicasExit");
		
		//Esta es la función que pone en pausa el juego
		this.PauseGameTime();
		
		StartCoroutine(WaitForEnterWall(1.5f));
	}
	
	//Metodo para fallar un ejercicio personalizado
	public void FailExerciseCustom(GameObject putBall, GameObject putBasket)
	{
		base.FailExercise();
		// A wrong answer also moves the exercise count on, so the bonus level continues instead of
		// repeating the question.
		NextExercise(true);
		AudioManager.PlayFX("Fail");
		
		foreach(GameObject ball in balls)
		{
			ball.GetComponent<BallControllerMatematicas1>().FailMove();
		}
		
		foreach(GameObject bucket in baskets)
		{
			Instantiate(failParticle, bucket.transform.position, Quaternion.identity);
			bucket.GetComponent<BasketControllerMatematicas1>().Reset();
		}
	}
	
	//metodo que devuelve la bola a su posicion inicial
	public void BallsCrash(GameObject go)
	{
		LeanTween.scale(go,Vector3.zero,.2f);
		// Ball names are "Ball" plus their index, set in LoadWall; removing the first four
		// characters gives the index into balls and InitPos.
		int id= Convert.ToInt32(go.name.Substring(4));
		
		Instantiate(failParticle, balls[id].transform.position, Quaternion.identity);
		
		balls[id].transform.position = InitPos[id];
		
		go.animation.Play("Ball NewMatematicas1");
	}
	
	//Metodo para salir del nivel
	//Siempre llamar a este metodo cuando se quiera salir del nivel
	public override void ExitGame()
	{
		Destroy(GEInstantiatefillpipe);
		Destroy(GEInstantiateProgressBarTimerGame);
		AudioManager.Destroy();
		Destroy(this.gameObject);
		Destroy(circleInstantiate);
		
		foreach(GameObject ball in balls)
		{
			Destroy(ball);
		}
		
		foreach(GameObject bucket in baskets)
		{
			Destroy(bucket);
		}
		base.ExitGame();
	}
	
	//Metodo para cambio de posicion
	public virtual GameObject[] RandomArray(GameObject[] a)
	{
		GameObject b;
		
		int indexID = UnityEngine.Random.Range(0, a.Length-1);

		int newIndex = indexID;

		while(newIndex == indexID)
			newIndex = (int)UnityEngine.Random.Range(0, a.Length-1);


		b = a[newIndex];
		a[newIndex] = a[indexID];
		a[indexID] = b;

		return a;
	}
	
	//METODO PARA DESCRIPCIÓN DEL EJERCICIO
	public override string getPlayDescription()
	{
		return actualJugadaRespuestas[move].pregunta.ToString();
	}
}
