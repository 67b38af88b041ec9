/*
 * Runs a balance puzzle in which four baskets and initialBall numbered balls are spawned from a
 * random entry of JugadasLevel4Matematicas1.moves[inLevel], and the ball controllers report drops
 * back through BallInBasket. Once all four baskets hold a ball, their values are checked as an
 * equation whose signs flip with the parity of exerciseNow. A match goes through RightPosition and
 * NextMoving, which rebuilds the balls from a new entry, while a mismatch resets the baskets
 * through FailExerciseCustom. inLevel, move and exerciseNow are shared by these steps, and inLevel
 * rises when NextMoving runs with exerciseNow at 4 or 8.
 */
using System;
using UnityEngine;

public class Level4ControllerMatematicas1 : LevelController
{
	//assigned in inspector
	public int inLevel=0;
	public Animation[] CircleAnimation;
	public GameObject templateBall;
	public GameObject progressBar;
	public GameObject[] baskets;
	public GameObject[] balls;
	public GameObject[] markersBall;
	public GameObject[] markersBasket;
	public GameObject basketTemplate;
	public GameObject pointsText;
	public int actualPoints;
	private GUI restartButtom;
	
	public GameObject circle;
	public Sprite textureCircle;
	
	public bool hasHitPosition;
	
	public AudioClip hitSound;
	public AudioClip failSound;
	
	public GameObject hitParticle;
	public GameObject failParticle;
	
	public int rightPositionBall;
	public int valueMin = 10;
	public int valueMax = 50;
	public int initialBall = 3;
	
	public AudioClip putBallSound;
	
	public GameObject moves;

	public override void Start()
	{
		base.Start();
		startGame = true;
		
		this.PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f,0.2657775f,0f);
		// The prefab reference is replaced by its instance, so ExitGame later destroys the scene
		// copy. Start sets up its ProgressBarController, while health and SelfDestroy go through
		// ProgressBarControllerMatematicas1 on the same object.
		progressBar = (GameObject)Instantiate(progressBar);
		progressBar.GetComponent<ProgressBarController>().secTimer = timeGame;
		// The clip name is timeGame followed by "Matematicas1", so with a timeGame of 60 the clip
		// "60Matematicas1" must exist on the bar's animation.
		progressBar.GetComponent<ProgressBarController>().barTime.animation.Play(timeGame.ToString() + "Matematicas1");

		circle = (GameObject)Instantiate(circle);
		circle.GetComponent<SpriteRenderer>().sprite = textureCircle;

		moves = (GameObject)Instantiate(moves);

		pointsText  = GameObject.Find("TextoPuntos");
		actualPoints = 0;
		pointsText.GetComponent<TextMesh>().text = "" + (actualPoints);

		//Posicinar el puntaje
		GameObject MarkerPosition = GameObject.Find("GUI-Puntos");
		// Holds the marker's full width and height, not just its height; half of each is applied
		// below so the marker's edges meet the screen's top-left corner instead of its centre.
		Vector3 height = MarkerPosition.renderer.bounds.size;
		// Depth from the camera to this object, so ViewportToWorldPoint returns points on the same
		// plane as the level.
		float distanceZ = (transform.position - Camera.main.transform.position).z;
		float leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distanceZ)).x + height.x/2;
		float topBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, distanceZ)).y - height.y/2;
		MarkerPosition.transform.position = new Vector3(leftBorder, topBorder, transform.position.z);

		balls = new GameObject[initialBall];
		// Exactly four baskets, because BallInBasket reads indices 0 to 3 for the equation;
		// markersBasket needs at least four entries.
		baskets = new GameObject[4];

		// The int overload of Random.Range excludes its maximum, so move lies between 0 and
		// Count-1.
		move = (int)UnityEngine.Random.Range(0,JugadasLevel4Matematicas1.moves[inLevel].Count);


		for(int i=0;i<baskets.Length;i++)
		{
			baskets[i] = (GameObject)Instantiate(basketTemplate, markersBasket[i].transform.position, Quaternion.identity);
			baskets[i].GetComponent<BasketControllerMatematicas1>().SetShowValue(false);
		}
		
		// Swaps two ball markers so the balls do not always spawn in the same spots.
		markersBall = RandomArray(markersBall);
		//AQUI CREA LAS PELOTAS CLONANDO LA PELOTA INICIAL
		for(int i=0;i<initialBall;i++)
		{
			balls[i] = (GameObject)Instantiate(templateBall,markersBall[i].transform.position,Quaternion.identity);
			
			balls[i].GetComponent<BallControllerMatematicas1>().baskets = baskets;
			balls[i].GetComponent<BallControllerMatematicas1>().level = base.gameObject;
			
			
			
			// Each ball takes its value from the chosen entry, which must hold at least
			// initialBall values.
			balls[i].GetComponent<BallControllerMatematicas1>().ballValue=JugadasLevel4Matematicas1.moves[inLevel][move].balls[i];
		}
	}
	///Metodo que muestra los nuevos valores de las bolas y 
	void NextMoving()
	{
		//El circulo que rota detras del fondo del juego.
		
		if(exerciseNow % 2 != 0)
			circle.animation.Play("Circle half");
		else
			circle.animation.Play("Circle");
		// move is drawn against the current inLevel list; the increment for exerciseNow 4 or 8
		// happens afterwards, and the new balls then read moves[inLevel][move] from the raised
		// level.
		move = (int)UnityEngine.Random.Range(0,JugadasLevel4Matematicas1.moves[inLevel].Count);
		
		
		for(int i=0; i<baskets.Length; i++)
		{
			Instantiate(hitParticle, baskets[i].transform.position, Quaternion.identity);
			baskets[i].GetComponent<BasketControllerMatematicas1>().Reset();
		}
		
		Debug.Log("" + move + " - " + JugadasLevel4Matematicas1.moves[inLevel].Count + " - " + JugadasLevel4Matematicas1.moves[inLevel][move].ToString());
		
		if( exerciseNow==4  || exerciseNow==8  )
			inLevel++;
		
		markersBall = RandomArray(markersBall);
		for(int i=0; i<initialBall; i++ )
		{
			// The old ball at each index is destroyed before its replacement is spawned, and
			// basketSelected is cleared so the new ball starts detached.
			Destroy(balls[i]);
			balls[i] = (GameObject)(Instantiate(templateBall,markersBall[i].transform.position,Quaternion.identity));
			balls[i].GetComponent<BallControllerMatematicas1>().baskets = baskets;
			balls[i].GetComponent<BallControllerMatematicas1>().level = base.gameObject;
			
			
			
			balls[i].GetComponent<BallControllerMatematicas1>().ballValue=JugadasLevel4Matematicas1.moves[inLevel][move].balls[i];
			balls[i].GetComponent<BallControllerMatematicas1>().basketSelected = null;
		}
		
		// Advances the exercise only after the board is rebuilt for the next one.
		NextExercise(true);
	}
	
	public void BallInBasket(GameObject putBall, GameObject putBasket)
	{
		//Se verifica que el juego se haya terminado
		//this.waitToFinish es "true", si el usuario a finalizado el juego.
		
		if(!waitToFinish)
		{
			//Se verifica si ya hay una bola en la plataforma, si no la hay:
			//1. Al objeto de la bola se le establece la propiedad de plataforma (putBasket)
			//2. Al objeto de la plataforma se le establece el valor de la bola
			//3. De igual manera se codifica la plataforma de la bola (putBasket)
			
			if(putBasket.GetComponent<BasketControllerMatematicas1>().ball == null)
			{
				putBall.GetComponent<BallControllerMatematicas1>().basketSelected = putBasket;
				putBasket.GetComponent<BasketControllerMatematicas1>().setValue(putBall.GetComponent<BallControllerMatematicas1>().ballValue);
				putBasket.GetComponent<BasketControllerMatematicas1>().ball = putBall;
				putBall.GetComponent<BallControllerMatematicas1>().locked = true;
				putBall.transform.position = putBasket.transform.position;
				audio.PlayOneShot(putBallSound);
				
				
				// status stays true only when no basket is empty, so the answer is checked on the
				// last drop alone.
				bool status  = true;
				
				foreach(GameObject bucket in baskets)
				{
					if(bucket.GetComponent<BasketControllerMatematicas1>().ball == null)
						status=false;
				}
				
				if(status)
				{	
					//Verificar los valores de la operación
					int arriba = 0;
					int abajo = 0;
					
					progressBar.GetComponent<ProgressBarControllerMatematicas1>().health = exerciseNow;
					
					// On even exercises the check is b0+b1 == b2-b3, on odd ones b0-b1 == b2+b3;
					// for example, even with values 10, 20, 50, 20 gives 30 == 30, which is
					// correct.
					if(exerciseNow %2 == 0)
					{
						arriba  = baskets[0].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue
							+ baskets[1].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue;
						abajo = baskets[2].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue 
							- baskets[3].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue;
						
					}
					else
					{
						arriba  = baskets[0].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue
							- baskets[1].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue;
						abajo = baskets[2].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue 
							+ baskets[3].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue;
					}
					
					// A correct answer calls RightPosition, rebuilds through NextMoving and zeroes
					// rightPositionBall; any other result resets the board through
					// FailExerciseCustom.
					if(arriba == abajo)
					{
						RightPosition();
						NextMoving(); //ejecuto el metodo que cambia los valores de las plataformas y o bolas
						rightPositionBall = 0;
					}else

					FailExerciseCustom(putBall,putBasket);
				}
			}
			else
			{
				// An occupied basket leaves its ball in place, and only the dropped ball runs
				// FailMove.
				putBall.GetComponent<BallControllerMatematicas1>().FailMove();
			}
		}
	}
	
		//Metodo para fallar un ejercicio personalizado
	public void FailExerciseCustom(GameObject putBall, GameObject putBasket)
	{
		// Every ball runs FailMove and every basket is reset, so the player must refill all four;
		// health is then synced to exerciseNow.
		base.FailExercise();
		
		foreach(GameObject ball in balls)
		{
			ball.GetComponent<BallControllerMatematicas1>().FailMove();
		}
		
		foreach(GameObject bucket in baskets)
		{
			Instantiate(failParticle, bucket.transform.position, Quaternion.identity);
			bucket.GetComponent<BasketControllerMatematicas1>().Reset();
		}

		progressBar.GetComponent<ProgressBarControllerMatematicas1>().health = exerciseNow;
	}
	//eliminar pocicion ocupada por bola	
	public override void ExitPosition(GameObject ballExit)
	{
		// Subtracts the leaving ball's value from the running total, which BallInBasket sets back
		// to zero after a solved exercise.
		rightPositionBall-= ballExit.GetComponent<BallControllerMatematicas1>().ballValue;
	}
		
	//Metodo de la descripción del juego
	public override string getPlayDescription()
	{
		// Follows move and inLevel, so it changes whenever NextMoving picks a new entry.
		return JugadasLevel4Matematicas1.moves[inLevel][move].ToString();
	}
	
	//Metodo para salir del nivel
	//Siempre llamar a este metodo cuando se quiera salir del nivel
	public override void ExitGame()
	{
		// Unity defers Destroy to the end of the frame, so the loops below still run after this
		// object is marked for destruction.
		progressBar.GetComponent<ProgressBarControllerMatematicas1>().SelfDestroy();
		Destroy(this.gameObject);
		Destroy(circle);
		Destroy(moves);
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
	public GameObject[] RandomArray(GameObject[] a)
	{
		GameObject b;
		
		// Both draws use the int overload of Random.Range, which excludes its maximum, so indices
		// come from 0 to Length-2. The last element keeps its place, and the array needs at least
		// three elements for two different indices to exist.
		int indexID = UnityEngine.Random.Range(0, a.Length-1);

		int newIndex = indexID;

		while(newIndex == indexID)
			newIndex = (int)UnityEngine.Random.Range(0, a.Length-1);


		// Swaps in place and returns the same array that was passed in.
		b = a[newIndex];
		a[newIndex] = a[indexID];
		a[indexID] = b;

		return a;
	}
}
